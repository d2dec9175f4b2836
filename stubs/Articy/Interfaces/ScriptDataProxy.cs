// Stand-in for the articy:draft Unity runtime's ScriptDataProxy (articy runtime, not available here).
namespace Articy.Unity.Interfaces
{
    /// <summary>Wraps a property value handed to scripts by getProp.</summary>
    public class ScriptDataProxy
    {
        /// <summary>Wraps aValue.</summary>
        public ScriptDataProxy(object aValue)
        {
            Value = aValue;
        }

        /// <summary>The wrapped value.</summary>
        public object Value { get; private set; }

        /// <summary>The wrapped value as a string (null for a null proxy or value).</summary>
        public static explicit operator string(ScriptDataProxy aProxy)
        {
            if (aProxy == null || aProxy.Value == null)
            {
                return null;
            }
            return aProxy.Value as string ?? aProxy.Value.ToString();
        }
    }
}
