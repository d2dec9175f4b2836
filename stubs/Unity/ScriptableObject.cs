// Stand-in for UnityEngine's ScriptableObject (Unity engine, not available here).
using System;

namespace UnityEngine
{
    /// <summary>A data asset not attached to a GameObject.</summary>
    public class ScriptableObject : Object
    {
        /// <summary>Creates an instance with its serializable fields created, as Unity does.</summary>
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));

        /// <summary>Creates an instance of the type with its serializable fields created.</summary>
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            SerializedFields.InitFields(so);
            Engine.InvokeMessage(so, "Awake");
            Engine.InvokeMessage(so, "OnEnable");
            return so;
        }
    }
}
