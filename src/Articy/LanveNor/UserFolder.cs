/*
 * Represents a user folder with the same serialized-field and change-notification scheme, reduced
 * to DisplayName, ExternalId, ShortId and ZIndex. DisplayName pairs a localization key with an
 * overwrite string. An empty overwrite falls back to ArticyDatabase.Localization, and the getter
 * passes the result through Resolve. Each setter reports the old and new value to
 * ArticyDatabase.ObjectNotifications, and setProp and getProp expose the four properties by name,
 * passing other names to the base class.
 */
using System;
using Articy.Unity;
using Articy.Unity.Interfaces;
using UnityEngine;

namespace Articy.LanveNor
{
    [Serializable]
    public class UserFolder : ArticyObject, IUserFolder, IPropertyProvider, IObjectWithDisplayName, IObjectWithLocalizableDisplayName, IObjectWithUnresolvedDisplayName, IObjectWithExternalId, IObjectWithShortId, IObjectWithZIndex
    {
        /// <summary>
        /// should be localized by ArticyLocalizer, but can be disabled for this object
        /// </summary>
        [SerializeField]
        private string mOverwritten_DisplayName = "";

        [SerializeField]
        private string mLocaKey_DisplayName;

        public string LocaKey_DisplayName => mLocaKey_DisplayName;
        /// <summary>
        /// Returns the overwrite when it is non-empty, otherwise Localize of the key, with no
        /// Resolve applied; setters capture this as the old value.
        /// </summary>
        public string Unresolved_DisplayName => mOverwritten_DisplayName != "" ? mOverwritten_DisplayName : Articy.Unity.ArticyDatabase.Localization.Localize(mLocaKey_DisplayName);
        public string DisplayName
        {
            // Both branches call Resolve; with an overwrite set, both give the same result.
            get => mOverwritten_DisplayName != "" ? this.Resolve(mOverwritten_DisplayName) : this.Resolve(Unresolved_DisplayName);
            set
            {
                // Read before the assignment so the notification holds the previous text; the
                // reported new value is the raw overwrite, and assigning "" restores the localized
                // name.
                var oldUnresolved = Unresolved_DisplayName;
                mOverwritten_DisplayName = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "DisplayName", oldUnresolved, mOverwritten_DisplayName);
            }
        }
        [SerializeField]
        private string mExternalId;

        public string ExternalId 
        {
            get => mExternalId;
            set
            {
                // The setter makes no equality check, so assigning the same id still reports a
                // change.
                var old_value = mExternalId;
                mExternalId = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "ExternalId", old_value, mExternalId);
            }
        }

        [SerializeField]
        private uint mShortId;

        public uint ShortId 
        {
            get => mShortId;
            set
            {
                var old_value = mShortId;
                mShortId = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "ShortId", old_value, mShortId);
            }
        }

        [SerializeField]
        private float mZIndex;

        public float ZIndex 
        {
            get => mZIndex;
            set
            {
                var old_value = mZIndex;
                mZIndex = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "ZIndex", old_value, mZIndex);
            }
        }

        /// <summary>
        /// The key and overwrite are copied into fields without notification, while ExternalId,
        /// ShortId and ZIndex go through the clone's setters and each reports a change; the base
        /// copy runs last.
        /// </summary>
        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            var clone                     = (UserFolder)aClone;
            clone.mLocaKey_DisplayName    = mLocaKey_DisplayName;
            clone.mOverwritten_DisplayName= mOverwritten_DisplayName;
            clone.ExternalId              = ExternalId;
            clone.ShortId                 = ShortId;
            clone.ZIndex                  = ZIndex;
            base.CloneProperties(aClone, aFirstClassParent);
        }

        /// <summary>
        /// An empty overwrite counts as not overwritten. No Text is held here, so "Text" goes to
        /// the base check.
        /// </summary>
        public override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            // A non-empty overwrite returns true when DisplayName is asked about.
            if (aProperty == "DisplayName" && mOverwritten_DisplayName != "") return true;
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }

        /// <summary>
        /// Convert.ToString turns null into "", so a null DisplayName clears the overwrite. ShortId
        /// throws OverflowException for negative values. ZIndex parses numeric strings with the
        /// current culture.
        /// </summary>
        public override void setProp(string aProperty, object aValue)
        {
            if (aProperty == "DisplayName") { DisplayName = Convert.ToString(aValue); return; }
            if (aProperty == "ExternalId") { ExternalId = Convert.ToString(aValue); return; }
            if (aProperty == "ShortId") { ShortId = Convert.ToUInt32(aValue); return; }
            if (aProperty == "ZIndex") { ZIndex = Convert.ToSingle(aValue); return; }
            base.setProp(aProperty, aValue);
        }

        /// <summary>
        /// DisplayName is returned resolved, and other names fall through to base.getProp.
        /// </summary>
        public override ScriptDataProxy getProp(string aProperty)
        {
            if (aProperty == "DisplayName") { return new ScriptDataProxy(DisplayName); } 
            if (aProperty == "ExternalId") { return new ScriptDataProxy(ExternalId); } 
            if (aProperty == "ShortId") { return new ScriptDataProxy(ShortId); } 
            if (aProperty == "ZIndex") { return new ScriptDataProxy(ZIndex); } 
            return base.getProp(aProperty);
        }
    }
}
