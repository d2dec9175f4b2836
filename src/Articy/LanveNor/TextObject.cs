/*
 * Represents a text object whose fields Unity serializes and whose property setters each send the
 * old and new value to ArticyDatabase.ObjectNotifications under the property's name. DisplayName
 * and Text each pair a localization key with an overwrite string: an empty overwrite means the
 * value is looked up through ArticyDatabase.Localization, a non-empty one replaces it, and either
 * way the getter passes the result through Resolve. CloneProperties copies this state into a
 * clone. setProp and getProp let scripts write and read the same properties by string name,
 * handing any other name to the base class.
 */
using System;
using System.Collections.Generic;
using Articy.Unity;
using Articy.Unity.Interfaces;
using UnityEngine;

namespace Articy.LanveNor
{
    [Serializable]
    public class TextObject : ArticyObject, ITextObject, IPropertyProvider, IObjectWithColor, IObjectWithDisplayName, IObjectWithLocalizableDisplayName, IObjectWithUnresolvedDisplayName, IObjectWithPreviewImage, IObjectWithText, IObjectWithLocalizableText, IObjectWithUnresolvedText, IObjectWithAttachments, IObjectWithExternalId, IObjectWithShortId, IObjectWithPosition, IObjectWithZIndex, IObjectWithSize
    {
        /// <summary>
        /// should be localized by ArticyLocalizer, but can be disabled for this object
        /// </summary>
        [SerializeField]
        private string mOverwritten_DisplayName = "";

        /// <summary>
        /// Key handed to Localize when no overwrite is set; it has no setter here, so it changes
        /// only through serialization or through CloneProperties on a clone.
        /// </summary>
        [SerializeField]
        private string mLocaKey_DisplayName;

        public string LocaKey_DisplayName => mLocaKey_DisplayName;
        /// <summary>
        /// Returns the overwrite when it is non-empty, otherwise the localized string for the key,
        /// without calling Resolve; for example, with overwrite "" and a key K it returns
        /// Localize(K).
        /// </summary>
        public string Unresolved_DisplayName => mOverwritten_DisplayName != "" ? mOverwritten_DisplayName : Articy.Unity.ArticyDatabase.Localization.Localize(mLocaKey_DisplayName);
        public string DisplayName
        {
            // Both branches end in Resolve, and with an overwrite set the first branch gives the
            // same result as the second, because Unresolved_DisplayName then returns the overwrite
            // itself.
            get => mOverwritten_DisplayName != "" ? this.Resolve(mOverwritten_DisplayName) : this.Resolve(Unresolved_DisplayName);
            set
            {
                // The old value is read before the assignment so the notification carries the text
                // as it stood. Assigning "" clears the overwrite and the getter falls back to the
                // localized key. The new value reported is the raw overwrite, not the localized or
                // resolved text.
                var oldUnresolved = Unresolved_DisplayName;
                mOverwritten_DisplayName = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "DisplayName", oldUnresolved, mOverwritten_DisplayName);
            }
        }
        [SerializeField]
        private ArticyValueArticyModelList mAttachments = new ArticyValueArticyModelList();
        public List<ArticyObject> Attachments
        {
            get => mAttachments.GetValue();
            set
            {
                // oldValue is the list as it stood before SetValue, read while it still holds the
                // old contents.
                var oldValue = mAttachments.GetValue();
                mAttachments.SetValue(value);
                // The new value is read back through GetValue after SetValue, so listeners receive
                // what the wrapper holds after the call.
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "Attachments", oldValue, mAttachments.GetValue());
            }
        }
        [SerializeField]
        private PreviewImage mPreviewImage = new PreviewImage();
        public PreviewImage PreviewImage
        {
            // Returns the stored instance, so this class reports nothing when members of that
            // instance change; only assigning through the setter reports.
            get => mPreviewImage;
            set
            {
                var old_value = mPreviewImage;
                mPreviewImage = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "PreviewImage", old_value, mPreviewImage);
            }
        }

        [SerializeField]
        private Color mColor;

        public Color Color 
        {
            get => mColor;
            set
            {
                // Same pattern as every setter here: keep the old value, assign, then report under
                // the name string that setProp and getProp also use. The setter makes no equality
                // check, so assigning an equal value is still reported.
                var old_value = mColor;
                mColor = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "Color", old_value, mColor);
            }
        }

        /// <summary>
        /// should be localized by ArticyLocalizer, but can be disabled for this object
        /// </summary>
        [SerializeField]
        private string mOverwritten_Text = "";

        [SerializeField]
        private string mLocaKey_Text;

        public string LocaKey_Text => mLocaKey_Text;
        /// <summary>
        /// Same lookup as Unresolved_DisplayName, using the Text overwrite and key.
        /// </summary>
        public string Unresolved_Text => mOverwritten_Text != "" ? mOverwritten_Text : Articy.Unity.ArticyDatabase.Localization.Localize(mLocaKey_Text);
        public string Text
        {
            get => mOverwritten_Text != "" ? this.Resolve(mOverwritten_Text) : this.Resolve(Unresolved_Text);
            set
            {
                // As with DisplayName, the old value is read before the overwrite changes, and
                // assigning "" restores the localized text.
                var oldUnresolved = Unresolved_Text;
                mOverwritten_Text = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "Text", oldUnresolved, mOverwritten_Text);
            }
        }
        [SerializeField]
        private string mExternalId;

        public string ExternalId 
        {
            get => mExternalId;
            set
            {
                var old_value = mExternalId;
                mExternalId = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "ExternalId", old_value, mExternalId);
            }
        }

        [SerializeField]
        private Vector2 mPosition;

        public Vector2 Position 
        {
            get => mPosition;
            set
            {
                var old_value = mPosition;
                mPosition = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "Position", old_value, mPosition);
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

        [SerializeField]
        private Vector2 mSize;

        public Vector2 Size 
        {
            get => mSize;
            set
            {
                var old_value = mSize;
                mSize = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "Size", old_value, mSize);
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

        /// <summary>
        /// Keys and overwrites are written straight into the clone's fields, so the clone raises no
        /// notification for them. Color, ExternalId, Position, ZIndex, Size and ShortId go through
        /// the clone's setters, so each one reports a change on the clone. The base copy runs last.
        /// </summary>
        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            var clone                     = (TextObject)aClone;
            clone.mLocaKey_DisplayName    = mLocaKey_DisplayName;
            clone.mOverwritten_DisplayName= mOverwritten_DisplayName;
            // The list is not assigned; CustomClone is called with the clone's list as its target.
            mAttachments.CustomClone(clone.mAttachments);
            // A null PreviewImage is skipped, leaving the clone's field unchanged. Otherwise the
            // image is cloned, passing the clone and the first-class parent, and assigned through
            // the setter, which reports a change.
            if (PreviewImage != null) clone.PreviewImage = (PreviewImage)PreviewImage.CloneObject(clone, aFirstClassParent);
            clone.Color                   = Color;
            clone.mLocaKey_Text           = mLocaKey_Text;
            clone.mOverwritten_Text       = mOverwritten_Text;
            clone.ExternalId              = ExternalId;
            clone.Position                = Position;
            clone.ZIndex                  = ZIndex;
            clone.Size                    = Size;
            clone.ShortId                 = ShortId;
            base.CloneProperties(aClone, aFirstClassParent);
        }

        /// <summary>
        /// An empty overwrite counts as not overwritten, which matches the getters falling back to
        /// localization.
        /// </summary>
        public override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            // Each overwrite makes this return true only for the property it belongs to.
            if (aProperty == "DisplayName" && mOverwritten_DisplayName != "") return true;
            if (aProperty == "Text" && mOverwritten_Text != "") return true;
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }

        public override void setProp(string aProperty, object aValue)
        {
            // Strings, ZIndex and ShortId go through Convert, so null becomes "" or 0 and numeric
            // strings are accepted; the other cases are plain casts and throw on a wrong type.
            if (aProperty == "DisplayName") { DisplayName = Convert.ToString(aValue); return; }
            // Example: a boxed Vector3 passed for Position throws InvalidCastException, because
            // unboxing needs the exact type, and null for Color or Size throws
            // NullReferenceException. Null is accepted for Attachments and PreviewImage.
            if (aProperty == "Attachments") { Attachments = (List<ArticyObject>)(aValue); return; }
            if (aProperty == "PreviewImage") { PreviewImage = (PreviewImage)(aValue); return; }
            if (aProperty == "Color") { Color = (Color)(aValue); return; }
            if (aProperty == "Text") { Text = Convert.ToString(aValue); return; }
            if (aProperty == "ExternalId") { ExternalId = Convert.ToString(aValue); return; }
            if (aProperty == "Position") { Position = (Vector2)(aValue); return; }
            // Example: "1.5" becomes 1.5f, parsed with the current culture. For ShortId, -1 throws
            // OverflowException.
            if (aProperty == "ZIndex") { ZIndex = Convert.ToSingle(aValue); return; }
            if (aProperty == "Size") { Size = (Vector2)(aValue); return; }
            if (aProperty == "ShortId") { ShortId = Convert.ToUInt32(aValue); return; }
            base.setProp(aProperty, aValue);
        }

        /// <summary>
        /// DisplayName and Text come back resolved, not as the raw overwrite or key, and each
        /// result is wrapped in a new ScriptDataProxy. Unmatched names go to base.getProp.
        /// </summary>
        public override ScriptDataProxy getProp(string aProperty)
        {
            if (aProperty == "DisplayName") { return new ScriptDataProxy(DisplayName); } 
            if (aProperty == "Attachments") { return new ScriptDataProxy(Attachments); } 
            if (aProperty == "PreviewImage") { return new ScriptDataProxy(PreviewImage); } 
            if (aProperty == "Color") { return new ScriptDataProxy(Color); } 
            if (aProperty == "Text") { return new ScriptDataProxy(Text); } 
            if (aProperty == "ExternalId") { return new ScriptDataProxy(ExternalId); } 
            if (aProperty == "Position") { return new ScriptDataProxy(Position); } 
            if (aProperty == "ZIndex") { return new ScriptDataProxy(ZIndex); } 
            if (aProperty == "Size") { return new ScriptDataProxy(Size); } 
            if (aProperty == "ShortId") { return new ScriptDataProxy(ShortId); } 
            return base.getProp(aProperty);
        }
    }
}
