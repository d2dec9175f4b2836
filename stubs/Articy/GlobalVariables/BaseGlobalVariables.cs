// Stand-in for the articy:draft Unity runtime's BaseGlobalVariables (articy runtime, not available here).
using System;
using System.Collections.Generic;
using Articy.Unity.Interfaces;
using UnityEngine;

namespace Articy.Unity
{
    /// <summary>
    /// The store of the articy global variables. The generated subclass registers every variable
    /// in Init ("Ns.name" with its default); a variable's slot is its ordinal among the registered
    /// variables of its type, which the generated typed properties use. Every change is reported
    /// to the listeners of Notifications.
    /// </summary>
    public abstract class BaseGlobalVariables : IGlobalVariables
    {
        /// <summary>Every variable name, filled by the generated static constructor.</summary>
        protected static List<string> variableNames = new List<string>();

        private readonly List<bool> boolValues = new List<bool>();
        private readonly List<int> intValues = new List<int>();
        private readonly List<string> stringValues = new List<string>();
        private readonly List<string> boolNames = new List<string>();
        private readonly List<string> intNames = new List<string>();
        private readonly List<string> stringNames = new List<string>();
        private readonly Dictionary<string, object> defaults = new Dictionary<string, object>();
        private readonly Dictionary<string, KeyValuePair<Type, int>> slots = new Dictionary<string, KeyValuePair<Type, int>>();
        private readonly Dictionary<string, object> variables = new Dictionary<string, object>();
        private readonly GlobalVariablesNotifications notifications = new GlobalVariablesNotifications();

        /// <summary>Every variable name of the generated store.</summary>
        public static IEnumerable<string> VariableNames { get { return variableNames; } }

        /// <summary>Live map of variable name to current value (boxed as its type).</summary>
        public Dictionary<string, object> Variables { get { return variables; } }

        /// <summary>The listeners of variable changes.</summary>
        public GlobalVariablesNotifications Notifications { get { return notifications; } }

        /// <summary>True for the shadow copy the flow player uses to forecast branches.</summary>
        public bool IsInShadowState { get; private set; }

        /// <summary>Registers every variable (generated: calls each namespace's RegisterVariables).</summary>
        public virtual void Init()
        {
        }

        /// <summary>A new T, initialized, with the values of ArticyDatabase.DefaultGlobalVariables.</summary>
        protected static T CreateGlobalVariablesClone<T>() where T : BaseGlobalVariables, new()
        {
            var clone = new T();
            clone.Init();
            if (ArticyDatabase.DefaultGlobalVariables != null)
            {
                clone.CopyValuesFrom(ArticyDatabase.DefaultGlobalVariables);
            }
            return clone;
        }

        /// <summary>Registers a boolean variable in the next boolean slot.</summary>
        public void RegisterVariable(string aName, bool aDefault)
        {
            Register(aName, typeof(bool), boolNames, boolValues, aDefault);
        }

        /// <summary>Registers an integer variable in the next integer slot.</summary>
        public void RegisterVariable(string aName, int aDefault)
        {
            Register(aName, typeof(int), intNames, intValues, aDefault);
        }

        /// <summary>Registers a string variable in the next string slot.</summary>
        public void RegisterVariable(string aName, string aDefault)
        {
            Register(aName, typeof(string), stringNames, stringValues, aDefault ?? "");
        }

        private void Register<T>(string aName, Type aType, List<string> aNames, List<T> aValues, T aDefault)
        {
            if (slots.ContainsKey(aName))
            {
                return;
            }
            slots[aName] = new KeyValuePair<Type, int>(aType, aValues.Count);
            aNames.Add(aName);
            aValues.Add(aDefault);
            defaults[aName] = aDefault;
            variables[aName] = aDefault;
        }

        /// <summary>The boolean in slot aIndex.</summary>
        public bool Internal_GetVariableValueBoolean(int aIndex)
        {
            return boolValues[aIndex];
        }

        /// <summary>Sets the boolean in slot aIndex, notifying on change.</summary>
        public void Internal_SetVariableValueBoolean(int aIndex, bool aValue)
        {
            if (boolValues[aIndex] == aValue)
            {
                return;
            }
            boolValues[aIndex] = aValue;
            Changed(boolNames[aIndex], aValue);
        }

        /// <summary>The integer in slot aIndex.</summary>
        public int Internal_GetVariableValueInt32(int aIndex)
        {
            return intValues[aIndex];
        }

        /// <summary>Sets the integer in slot aIndex, notifying on change.</summary>
        public void Internal_SetVariableValueInt32(int aIndex, int aValue)
        {
            if (intValues[aIndex] == aValue)
            {
                return;
            }
            intValues[aIndex] = aValue;
            Changed(intNames[aIndex], aValue);
        }

        /// <summary>The string in slot aIndex; aResolve asks for resolved text (strings here hold no markup).</summary>
        public string Internal_GetVariableValueString(int aIndex, bool aResolve)
        {
            return stringValues[aIndex];
        }

        /// <summary>Sets the string in slot aIndex, notifying on change.</summary>
        public void Internal_SetVariableValueString(int aIndex, string aValue)
        {
            aValue = aValue ?? "";
            if (stringValues[aIndex] == aValue)
            {
                return;
            }
            stringValues[aIndex] = aValue;
            Changed(stringNames[aIndex], aValue);
        }

        private void Changed(string aName, object aValue)
        {
            variables[aName] = aValue;
            notifications.Notify(aName, aValue);
        }

        /// <summary>
        /// The variable's value converted to T (an int read as float, for instance); default(T) for an
        /// unknown name or a value that does not convert.
        /// </summary>
        public T GetVariableByString<T>(string aName, bool aResolve = false)
        {
            object value;
            if (aName == null || !variables.TryGetValue(aName, out value))
            {
                Debug.LogWarning("articy: unknown global variable '" + aName + "'");
                return default(T);
            }
            try
            {
                return (T)Convert.ChangeType(value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException)
            {
                return default(T);
            }
        }

        /// <summary>Sets the variable, converting aValue to its registered type; an unknown name is ignored.</summary>
        public void SetVariableByString(string aName, object aValue)
        {
            KeyValuePair<Type, int> slot;
            if (aName == null || !slots.TryGetValue(aName, out slot))
            {
                Debug.LogWarning("articy: unknown global variable '" + aName + "'");
                return;
            }
            if (slot.Key == typeof(bool))
            {
                Internal_SetVariableValueBoolean(slot.Value, (bool)ConvertTo(aValue, typeof(bool)));
            }
            else if (slot.Key == typeof(int))
            {
                Internal_SetVariableValueInt32(slot.Value, (int)ConvertTo(aValue, typeof(int)));
            }
            else
            {
                Internal_SetVariableValueString(slot.Value, (string)ConvertTo(aValue, typeof(string)));
            }
        }

        private static object ConvertTo(object aValue, Type aType)
        {
            if (aValue == null)
            {
                return aType == typeof(string) ? "" : Activator.CreateInstance(aType);
            }
            if (aType == typeof(int) && (aValue is double || aValue is float || aValue is decimal))
            {
                return (int)Math.Round(Convert.ToDouble(aValue));
            }
            if (!(aValue is IConvertible))
            {
                aValue = aValue.ToString();
            }
            return Convert.ChangeType(aValue, aType, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>True when aName is a registered boolean variable.</summary>
        public bool IsVariableOfTypeBoolean(string aName)
        {
            return IsOfType(aName, typeof(bool));
        }

        /// <summary>True when aName is a registered integer variable.</summary>
        public bool IsVariableOfTypeInteger(string aName)
        {
            return IsOfType(aName, typeof(int));
        }

        /// <summary>True when aName is a registered string variable.</summary>
        public bool IsVariableOfTypeString(string aName)
        {
            return IsOfType(aName, typeof(string));
        }

        private bool IsOfType(string aName, Type aType)
        {
            KeyValuePair<Type, int> slot;
            return aName != null && slots.TryGetValue(aName, out slot) && slot.Key == aType;
        }

        /// <summary>Sets every variable back to its registered default, notifying each change.</summary>
        public void ResetVariables()
        {
            foreach (var entry in new List<KeyValuePair<string, object>>(defaults))
            {
                SetVariableByString(entry.Key, entry.Value);
            }
        }

        /// <summary>Copies every value of aSource (same generated type) without notifying.</summary>
        internal void CopyValuesFrom(BaseGlobalVariables aSource)
        {
            CopyList(aSource.boolValues, boolValues, boolNames);
            CopyList(aSource.intValues, intValues, intNames);
            CopyList(aSource.stringValues, stringValues, stringNames);
        }

        private void CopyList<T>(List<T> aFrom, List<T> aTo, List<string> aNames)
        {
            for (var i = 0; i < aFrom.Count && i < aTo.Count; i++)
            {
                aTo[i] = aFrom[i];
                variables[aNames[i]] = aFrom[i];
            }
        }

        /// <summary>A new store of the same type with the same values, marked as shadow state (for forecasts).</summary>
        internal BaseGlobalVariables CreateShadowCopy()
        {
            var shadow = (BaseGlobalVariables)Activator.CreateInstance(GetType(), true);
            shadow.Init();
            shadow.CopyValuesFrom(this);
            shadow.IsInShadowState = true;
            return shadow;
        }
    }
}
