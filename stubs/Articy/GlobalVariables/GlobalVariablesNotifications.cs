// Stand-in for the articy:draft Unity runtime's global variable notifications (articy runtime, not available here).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Articy.Unity
{
    /// <summary>
    /// Listeners of global variable changes, by pattern: an exact name ("GameState.orologio"), a
    /// namespace ("Indicatori.*") or everything ("*"). A listener gets the full name and the new
    /// value boxed as the variable's type, and may set variables itself.
    /// </summary>
    public class GlobalVariablesNotifications
    {
        private readonly List<KeyValuePair<string, Action<string, object>>> listeners = new List<KeyValuePair<string, Action<string, object>>>();

        /// <summary>Calls aListener on every change of a variable matching aPattern.</summary>
        public void AddListener(string aPattern, Action<string, object> aListener)
        {
            listeners.Add(new KeyValuePair<string, Action<string, object>>(aPattern, aListener));
        }

        /// <summary>Removes a listener added with the same pattern.</summary>
        public void RemoveListener(string aPattern, Action<string, object> aListener)
        {
            listeners.RemoveAll(l => l.Key == aPattern && l.Value == aListener);
        }

        /// <summary>
        /// Calls the matching listeners in the order they were added. A listener whose owner (a
        /// Unity object) has been destroyed is dropped instead of called.
        /// </summary>
        internal void Notify(string aName, object aValue)
        {
            foreach (var listener in listeners.ToArray())
            {
                if (!Matches(listener.Key, aName))
                {
                    continue;
                }
                var owner = listener.Value.Target as UnityEngine.Object;
                if (!ReferenceEquals(owner, null) && owner == null)
                {
                    listeners.Remove(listener);
                    continue;
                }
                listener.Value(aName, aValue);
            }
        }

        private static bool Matches(string aPattern, string aName)
        {
            if (aPattern == "*" || aPattern == aName)
            {
                return true;
            }
            return aPattern != null && aPattern.EndsWith(".*") && aName.StartsWith(aPattern.Substring(0, aPattern.Length - 1), StringComparison.Ordinal);
        }
    }
}
