// Stand-in for the articy:draft Unity runtime's object notifications (articy runtime, not available here).
using System;

namespace Articy.Unity
{
    /// <summary>Reports changes of object properties made through their setters.</summary>
    public class ArticyObjectNotifications
    {
        /// <summary>Raised with (id, instance id, property, old value, new value) on every reported change.</summary>
        public event Action<ulong, uint, string, object, object> Changed;

        /// <summary>Reports that property aProperty of object aId/aInstanceId changed.</summary>
        public void ReportChanged(ulong aId, uint aInstanceId, string aProperty, object aOldValue, object aNewValue)
        {
            Changed?.Invoke(aId, aInstanceId, aProperty, aOldValue, aNewValue);
        }
    }
}
