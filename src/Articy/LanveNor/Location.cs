/*
 * Location is a serializable articy object that holds attachments, a localizable display name and
 * text, a preview image, a color, an external id, a short id, and its position, z-index and size.
 * Each setter records the old value, stores the new one and reports both through
 * ArticyDatabase.ObjectNotifications.ReportChanged. DisplayName and Text each pair a localization
 * key with an overwrite string, where an empty overwrite selects the localized value, and both are
 * resolved on every read. setProp and getProp map name strings onto these properties and pass
 * unknown names to the base class. CloneProperties copies the fields into a new Location before
 * calling the base.
 */
using System;
using System.Collections.Generic;
using Articy.Unity;
using Articy.Unity.Interfaces;
using UnityEngine;
using Articy.Unity.Utils;

namespace Articy.LanveNor
{
    public class Location : ArticyObject, ILocation, IPropertyProvider, IObjectWithColor, IObjectWithDisplayName, IObjectWithLocalizableDisplayName, IObjectWithUnresolvedDisplayName, IObjectWithPreviewImage, IObjectWithText, IObjectWithLocalizableText, IObjectWithUnresolvedText, IObjectWithAttachments, IObjectWithExternalId, IObjectWithShortId, IObjectWithPosition, IObjectWithZIndex, IObjectWithSize
    {
        #region Properties of articy object data model
        /// <summary>
        /// The list wrapper is created at construction, so Attachments can be read on a fresh
        /// Location. The list is read and replaced only through GetValue and SetValue.
        /// </summary>
        [SerializeField] private ArticyValueArticyModelList mAttachments = new ArticyValueArticyModelList();
        public System.Collections.Generic.List<ArticyObject> Attachments
        {
            get
            {
                return mAttachments.GetValue();
            }
            // The old value is read before SetValue, and the change is reported after it.
            set
            {
                var oldValue = mAttachments.GetValue();
                mAttachments.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "Attachments", oldValue, mAttachments.GetValue());
            }
        }

        /// <summary>
        /// The display name's localization key has no public setter. Outside serialization, only
        /// CloneProperties writes it.
        /// </summary>
        [SerializeField] private string mLocaKey_DisplayName;
        public string LocaKey_DisplayName
        {
            get
            {
                return mLocaKey_DisplayName;
            }
        }
        /// <summary>
        /// "" means the display name is not overwritten, and it is the default. Any other value
        /// replaces the localized display name for both the unresolved and the resolved read.
        /// </summary>
        [SerializeField] private string mOverwritten_DisplayName = "";
        public string Unresolved_DisplayName
        {
            get
            {
                if (mOverwritten_DisplayName != "")
                {
                    return mOverwritten_DisplayName;
                }
                // The display-name key is looked up with no format arguments.
                return ArticyDatabase.Localization.Localize(mLocaKey_DisplayName, new object[] { });
            }
        }
        public string DisplayName
        {
            get
            {
                if (mOverwritten_DisplayName != "")
                {
                    return ArticyTextExtension.Resolve(this, mOverwritten_DisplayName);
                }
                return ArticyTextExtension.Resolve(this, Unresolved_DisplayName);
            }
            set
            {
                // As with Text, the reported old value is the unresolved display name and the
                // reported new value is the raw overwrite. Assigning "" clears the overwrite, so
                // the display name reverts to its localized value.
                string oldValue = Unresolved_DisplayName;
                mOverwritten_DisplayName = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "DisplayName", oldValue, mOverwritten_DisplayName);
            }
        }

        /// <summary>
        /// A fresh Location starts with its own PreviewImage instance. The setter replaces the
        /// reference and reports the old and new instances.
        /// </summary>
        [SerializeField] private PreviewImage mPreviewImage = new PreviewImage();
        public PreviewImage PreviewImage
        {
            get
            {
                return mPreviewImage;
            }
            set
            {
                PreviewImage oldValue = mPreviewImage;
                mPreviewImage = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "PreviewImage", oldValue, mPreviewImage);
            }
        }

        [SerializeField] private UnityEngine.Color mColor;
        public UnityEngine.Color Color
        {
            get
            {
                return mColor;
            }
            set
            {
                UnityEngine.Color oldValue = mColor;
                mColor = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "Color", oldValue, mColor);
            }
        }

        [SerializeField] private string mLocaKey_Text;
        public string LocaKey_Text
        {
            get
            {
                return mLocaKey_Text;
            }
        }
        /// <summary>
        /// This field uses the same empty-means-localized rule as mOverwritten_DisplayName, but
        /// applies it to Text.
        /// </summary>
        [SerializeField] private string mOverwritten_Text = "";
        public string Unresolved_Text
        {
            get
            {
                if (mOverwritten_Text != "")
                {
                    return mOverwritten_Text;
                }
                return ArticyDatabase.Localization.Localize(mLocaKey_Text, new object[] { });
            }
        }
        public string Text
        {
            get
            {
                if (mOverwritten_Text != "")
                {
                    return ArticyTextExtension.Resolve(this, mOverwritten_Text);
                }
                return ArticyTextExtension.Resolve(this, Unresolved_Text);
            }
            set
            {
                string oldValue = Unresolved_Text;
                mOverwritten_Text = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "Text", oldValue, mOverwritten_Text);
            }
        }

        [SerializeField] private string mExternalId;
        public string ExternalId
        {
            get
            {
                return mExternalId;
            }
            set
            {
                string oldValue = mExternalId;
                mExternalId = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "ExternalId", oldValue, mExternalId);
            }
        }

        [SerializeField] private UnityEngine.Vector2 mPosition;
        public UnityEngine.Vector2 Position
        {
            get
            {
                return mPosition;
            }
            set
            {
                UnityEngine.Vector2 oldValue = mPosition;
                mPosition = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "Position", oldValue, mPosition);
            }
        }

        [SerializeField] private float mZIndex;
        public float ZIndex
        {
            get
            {
                return mZIndex;
            }
            set
            {
                float oldValue = mZIndex;
                mZIndex = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "ZIndex", oldValue, mZIndex);
            }
        }

        [SerializeField] private UnityEngine.Vector2 mSize;
        public UnityEngine.Vector2 Size
        {
            get
            {
                return mSize;
            }
            set
            {
                UnityEngine.Vector2 oldValue = mSize;
                mSize = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "Size", oldValue, mSize);
            }
        }

        [SerializeField] private uint mShortId;
        public uint ShortId
        {
            get
            {
                return mShortId;
            }
            set
            {
                uint oldValue = mShortId;
                mShortId = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "ShortId", oldValue, mShortId);
            }
        }
        #endregion

        #region functions

        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            var lClone = (Location)aClone;
            // CustomClone fills the clone's existing attachments wrapper without going through the
            // Attachments setter, so no change is reported for this field.
            mAttachments.CustomClone(lClone.mAttachments);
            // The keys and overwrites are copied directly, which sends no notification and does
            // not trigger a localization lookup.
            lClone.mLocaKey_DisplayName = mLocaKey_DisplayName;
            lClone.mOverwritten_DisplayName = mOverwritten_DisplayName;
            // The preview image is deep-cloned with the new Location as its parent. If the source
            // image is null, the clone keeps the default PreviewImage it was constructed with.
            if (PreviewImage != null) lClone.PreviewImage = (PreviewImage)PreviewImage.CloneObject(lClone, aFirstClassParent);
            // The remaining values go through the public setters, so each one fires ReportChanged
            // for the clone.
            lClone.Color = Color;
            lClone.mLocaKey_Text = mLocaKey_Text;
            lClone.mOverwritten_Text = mOverwritten_Text;
            lClone.ExternalId = ExternalId;
            lClone.Position = Position;
            lClone.ZIndex = ZIndex;
            lClone.Size = Size;
            lClone.ShortId = ShortId;

            base.CloneProperties(lClone, aFirstClassParent);
        }

        /// <summary>
        /// Returns true for "DisplayName" or "Text" when that property's own overwrite is set.
        /// </summary>
        public override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            if (aProperty == "DisplayName" && mOverwritten_DisplayName != "")
            {
                return true;
            }
            if (aProperty == "Text" && mOverwritten_Text != "")
            {
                return true;
            }
            // Any other name, or "DisplayName" or "Text" while that property's overwrite is "", is
            // decided by the base class.
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }

        public override void setProp(string aProperty, object aValue)
        {
            
            if (aProperty == "Attachments")
            {
                // The value must be a List<ArticyObject>. Any other list type throws
                // InvalidCastException, while null passes the cast and is handed to the setter.
                Attachments = (System.Collections.Generic.List<ArticyObject>) aValue;
                return;
            }
            if (aProperty == "DisplayName")
            {
                // Convert.ToString(null) returns "", which clears the display-name overwrite.
                DisplayName = Convert.ToString(aValue);
                return;
            }
            if (aProperty == "PreviewImage")
            {
                PreviewImage = (PreviewImage) aValue;
                return;
            }
            if (aProperty == "Color")
            {
                Color = (UnityEngine.Color) aValue;
                return;
            }
            if (aProperty == "Text")
            {
                Text = Convert.ToString(aValue);
                return;
            }
            if (aProperty == "ExternalId")
            {
                ExternalId = Convert.ToString(aValue);
                return;
            }
            if (aProperty == "Position")
            {
                Position = (UnityEngine.Vector2) aValue;
                return;
            }
            if (aProperty == "ZIndex")
            {
                ZIndex = Convert.ToSingle(aValue);
                return;
            }
            if (aProperty == "Size")
            {
                Size = (UnityEngine.Vector2) aValue;
                return;
            }
            if (aProperty == "ShortId")
            {
                ShortId = Convert.ToUInt32(aValue);
                return;
            }
            
            
            
            // Names that none of the checks above match, including differently cased ones, are
            // passed to the base class.
            base.setProp(aProperty, aValue);
        }
        
        /// <summary>
        /// getProp recognizes the same names as setProp and returns each property's current getter
        /// value wrapped in a ScriptDataProxy.
        /// </summary>
        public override ScriptDataProxy getProp(string aProperty)
        {
            
            if (aProperty == "Attachments")
            {
                return new ScriptDataProxy(Attachments);
            }
            if (aProperty == "DisplayName")
            {
                // DisplayName is returned resolved, so it can differ from the string last passed
                // to setProp.
                return new ScriptDataProxy(DisplayName);
            }
            if (aProperty == "PreviewImage")
            {
                return new ScriptDataProxy(PreviewImage);
            }
            if (aProperty == "Color")
            {
                return new ScriptDataProxy(Color);
            }
            if (aProperty == "Text")
            {
                return new ScriptDataProxy(Text);
            }
            if (aProperty == "ExternalId")
            {
                return new ScriptDataProxy(ExternalId);
            }
            if (aProperty == "Position")
            {
                return new ScriptDataProxy(Position);
            }
            if (aProperty == "ZIndex")
            {
                return new ScriptDataProxy(ZIndex);
            }
            if (aProperty == "Size")
            {
                return new ScriptDataProxy(Size);
            }
            if (aProperty == "ShortId")
            {
                return new ScriptDataProxy(ShortId);
            }
            
            
            

            return base.getProp(aProperty);
        }

        #endregion
    }
}
