using System;
using System.Reflection;

namespace PubSubSystem
{
    /// <summary>
    /// Finds message types by the names the Inspector stores (for example "OpenOption").
    /// </summary>
    public static class MessageTypes
    {
        /// <summary>
        /// Returns the type that implements <see cref="IMessage"/> with this full name, looking in
        /// every loaded assembly, or null when there is none.
        /// </summary>
        public static Type Resolve(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }

            Type type = Type.GetType(typeName);
            if (type == null)
            {
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    type = assembly.GetType(typeName);
                    if (type != null)
                    {
                        break;
                    }
                }
            }

            return type != null && typeof(IMessage).IsAssignableFrom(type) ? type : null;
        }
    }
}
