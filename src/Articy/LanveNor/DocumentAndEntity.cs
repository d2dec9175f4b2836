/*
 * Holds the data of two exported object kinds, Document and Entity, so that game code can read and
 * change them at runtime. Every property setter stores the new value and then reports the property
 * name with its old and new value through ArticyDatabase.ObjectNotifications. Display name and
 * text are stored as a localization key plus an optional overwrite. Reading them picks the
 * overwrite when it is non-empty, or else the localized text for the key, and passes the result
 * through Resolve. setProp and getProp map property names given as strings onto the typed
 * properties and hand unknown names to the base class, while CloneProperties copies the fields
 * into a clone before the base class copies its own. Entity adds an attachment list and a preview
 * image to the same set of properties.
 */
using System.Collections.Generic;
using UnityEngine;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Utils;
using System;

namespace Articy.LanveNor
{
    /// <summary>
    /// Document carries a localizable display name and text, together with color, external id,
    /// position, z-index, size and short id. The backing fields are private and marked
    /// SerializeField so Unity stores them, while writes from code go through the reporting
    /// setters.
    /// </summary>
    [Serializable()]
    public class Document : ArticyObject, IDocument, IPropertyProvider, IObjectWithColor, IObjectWithDisplayName, IObjectWithLocalizableDisplayName, IObjectWithUnresolvedDisplayName, IObjectWithText, IObjectWithLocalizableText, IObjectWithUnresolvedText, IObjectWithExternalId, IObjectWithShortId, IObjectWithPosition, IObjectWithZIndex, IObjectWithSize
    {
        /// <summary>
        /// The key has only a getter, so in this code it changes only through serialization or when
        /// CloneProperties copies the field.
        /// </summary>
        [SerializeField]
        private string mLocaKey_DisplayName;
        public string LocaKey_DisplayName
        {
            get { return mLocaKey_DisplayName; }
        }

        /// <summary>
        /// The empty string means no overwrite. Any other value, such as one set through
        /// DisplayName, takes the place of the localized text. Setting DisplayName back to "" makes
        /// the getters fall back to the key.
        /// </summary>
        [SerializeField]
        private string mOverwritten_DisplayName = "";
        /// <summary>
        /// Gives the text before Resolve runs: either the overwrite as stored or the localization
        /// of mLocaKey_DisplayName. With no overwrite, the localized text is returned here
        /// unchanged, while DisplayName returns it after Resolve.
        /// </summary>
        public string Unresolved_DisplayName
        {
            get 
            {
                // A non-empty overwrite wins, and the key is then not looked up at all.
                if (mOverwritten_DisplayName != "")
                    return mOverwritten_DisplayName;
                else
                    return ArticyDatabase.Localization.Localize(mLocaKey_DisplayName);
            }
        }

        public string DisplayName
        {
            get 
            {
                // The overwrite, or else the localized text from Unresolved_DisplayName, is passed
                // through Resolve.
                if (mOverwritten_DisplayName != "")
                    return this.Resolve(mOverwritten_DisplayName);
                else
                    return this.Resolve(Unresolved_DisplayName);
            }
            // The old value is read through Unresolved_DisplayName before the field changes, so
            // the report carries the previous overwrite or, if there was none, the localized text.
            // The new value reported is the raw overwrite, which is "" when the overwrite is
            // cleared, even though the getter will then return the localized text.
            set 
            {
                string oldValue = Unresolved_DisplayName;
                mOverwritten_DisplayName = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "DisplayName", oldValue, mOverwritten_DisplayName);
            }
        }

        [SerializeField]
        private Color mColor;
        public Color Color
        {
            get { return mColor; }
            // There is no equality check, so assigning the same color still sends a change report.
            set 
            {
                Color oldValue = mColor;
                mColor = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "Color", oldValue, mColor);
            }
        }

        [SerializeField]
        private string mLocaKey_Text;
        public string LocaKey_Text
        {
            get { return mLocaKey_Text; }
        }

        /// <summary>
        /// Same rule as for the display name: only "" counts as no overwrite.
        /// </summary>
        [SerializeField]
        private string mOverwritten_Text = "";
        public string Unresolved_Text
        {
            get 
            {
                if (mOverwritten_Text != "")
                    return mOverwritten_Text;
                else
                    return ArticyDatabase.Localization.Localize(mLocaKey_Text);
            }
        }

        /// <summary>
        /// Reads the same way as DisplayName: a non-empty overwrite, or else the localized key
        /// text, and either one is passed through Resolve.
        /// </summary>
        public string Text
        {
            get 
            {
                if (mOverwritten_Text != "")
                    return this.Resolve(mOverwritten_Text);
                else
                    return this.Resolve(Unresolved_Text);
            }
            // As in the DisplayName setter, the reported old value is unresolved text and the new
            // value is the stored overwrite.
            set 
            {
                string oldValue = Unresolved_Text;
                mOverwritten_Text = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "Text", oldValue, mOverwritten_Text);
            }
        }

        [SerializeField]
        private string mExternalId;
        public string ExternalId
        {
            get { return mExternalId; }
            set 
            {
                string oldValue = mExternalId;
                mExternalId = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "ExternalId", oldValue, mExternalId);
            }
        }

        [SerializeField]
        private Vector2 mPosition;
        public Vector2 Position
        {
            get { return mPosition; }
            set 
            {
                Vector2 oldValue = mPosition;
                mPosition = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "Position", oldValue, mPosition);
            }
        }

        [SerializeField]
        private float mZIndex;
        public float ZIndex
        {
            get { return mZIndex; }
            set 
            {
                float oldValue = mZIndex;
                mZIndex = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "ZIndex", oldValue, mZIndex);
            }
        }

        [SerializeField]
        private Vector2 mSize;
        public Vector2 Size
        {
            get { return mSize; }
            set 
            {
                Vector2 oldValue = mSize;
                mSize = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "Size", oldValue, mSize);
            }
        }

        [SerializeField]
        private uint mShortId;
        public uint ShortId
        {
            get { return mShortId; }
            set 
            {
                uint oldValue = mShortId;
                mShortId = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "ShortId", oldValue, mShortId);
            }
        }

        /// <summary>
        /// Fills a clone with this object's values. The loca keys and overwrites are copied
        /// straight into the private fields, so they cause no change report and no localization
        /// lookup. The other values go through the public setters, so each of those assignments
        /// reports a change on the clone. Color, Vector2, float and uint are value types, so the
        /// clone gets its own copies. The base class copies its part last.
        /// </summary>
        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            // The cast throws InvalidCastException if aClone is not a Document.
            var typedClone = (Document)aClone;
            
            typedClone.mLocaKey_DisplayName = this.mLocaKey_DisplayName;
            typedClone.mOverwritten_DisplayName = this.mOverwritten_DisplayName;
            typedClone.Color = this.Color;
            typedClone.mLocaKey_Text = this.mLocaKey_Text;
            typedClone.mOverwritten_Text = this.mOverwritten_Text;
            typedClone.ExternalId = this.ExternalId;
            typedClone.Position = this.Position;
            typedClone.ZIndex = this.ZIndex;
            typedClone.Size = this.Size;
            typedClone.ShortId = this.ShortId;

            base.CloneProperties(typedClone, aFirstClassParent);
        }

        /// <summary>
        /// Returns true when the localized property named by aProperty has an overwrite; other
        /// property names are answered by the base call.
        /// </summary>
        public override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            // For example, after DisplayName has been set to "", this test fails and the answer
            // comes from the base call.
            if (aProperty == "DisplayName" && mOverwritten_DisplayName != "")
                return true;
        
            if (aProperty == "Text" && mOverwritten_Text != "")
                return true;
        
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }


        /// <summary>
        /// Names are compared exactly and case-sensitively; an unknown name falls through to the
        /// base class. Strings, ZIndex and ShortId go through Convert, so a number or other
        /// convertible value is accepted there, while Color, Position and Size are unboxed by cast
        /// and need a value of exactly that type.
        /// </summary>
        public override void setProp(string aProperty, object aValue )
        {
            // Convert.ToString returns the empty string for null, so setProp("DisplayName", null)
            // clears the overwrite, and the getter returns the localized text again.
            if (aProperty == "DisplayName") { this.DisplayName = Convert.ToString(aValue); return; }
            // Unboxing null into Color throws NullReferenceException, and a boxed value of another
            // type throws InvalidCastException. The same holds for Position and Size with Vector2.
            if (aProperty == "Color") { this.Color = (Color)aValue; return; }
            if (aProperty == "Text") { this.Text = Convert.ToString(aValue); return; }
            if (aProperty == "ExternalId") { this.ExternalId = Convert.ToString(aValue); return; }
            if (aProperty == "Position") { this.Position = (Vector2)aValue; return; }
            // Convert.ToSingle turns null into 0 and parses a string using the current culture.
            // For example, the int 3 becomes 3f.
            if (aProperty == "ZIndex") { this.ZIndex = Convert.ToSingle(aValue); return; }
            if (aProperty == "Size") { this.Size = (Vector2)aValue; return; }
            // Convert.ToUInt32 throws OverflowException for a negative or too large number such as
            // -1. It rounds a fractional value to the nearest even integer, so 2.5 gives 2, and it
            // turns null into 0.
            if (aProperty == "ShortId") { this.ShortId = Convert.ToUInt32(aValue); return; }
            base.setProp(aProperty, aValue);
        }

        /// <summary>
        /// Each value is read through its public getter, so DisplayName and Text come back resolved
        /// rather than as the raw overwrite that setProp stored. A name not listed here goes to the
        /// base class.
        /// </summary>
        public override Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            if (aProperty == "DisplayName")      return new ScriptDataProxy(this.DisplayName);
            if (aProperty == "Color")      return new ScriptDataProxy(this.Color);
            if (aProperty == "Text")      return new ScriptDataProxy(this.Text);
            if (aProperty == "ExternalId")      return new ScriptDataProxy(this.ExternalId);
            if (aProperty == "Position")      return new ScriptDataProxy(this.Position);
            if (aProperty == "ZIndex")      return new ScriptDataProxy(this.ZIndex);
            if (aProperty == "Size")      return new ScriptDataProxy(this.Size);
            if (aProperty == "ShortId")      return new ScriptDataProxy(this.ShortId);
            return base.getProp(aProperty);
        }

        
    }
}

namespace Articy.LanveNor
{
    /// <summary>
    /// Entity has the same properties as Document plus attachments and a preview image. Its
    /// attachments sit in an ArticyValueArticyModelList wrapper that is read and written only
    /// through GetValue and SetValue.
    /// </summary>
    [Serializable()]
    public class Entity : ArticyObject, IEntity, IPropertyProvider, IObjectWithColor, IObjectWithDisplayName, IObjectWithLocalizableDisplayName, IObjectWithUnresolvedDisplayName, IObjectWithPreviewImage, IObjectWithText, IObjectWithLocalizableText, IObjectWithUnresolvedText, IObjectWithAttachments, IObjectWithExternalId, IObjectWithShortId, IObjectWithPosition, IObjectWithZIndex, IObjectWithSize
    {
        /// <summary>
        /// The wrapper is created with the object, so the Attachments getter has an instance to
        /// call GetValue on.
        /// </summary>
        [SerializeField]
        private ArticyValueArticyModelList mAttachments = new ArticyValueArticyModelList();

        public List<ArticyObject> Attachments
        {
            get { return mAttachments.GetValue(); }
            set 
            {
                // The list is read before SetValue replaces it, so the report carries the earlier
                // contents.
                List<ArticyObject> oldValue = mAttachments.GetValue();
                mAttachments.SetValue(value);
                // The new value in the report is read back through GetValue after SetValue, not
                // taken from the argument.
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "Attachments", oldValue, mAttachments.GetValue());
            }
        }

        [SerializeField]
        private string mLocaKey_DisplayName;
        public string LocaKey_DisplayName
        {
            get { return mLocaKey_DisplayName; }
        }

        [SerializeField]
        private string mOverwritten_DisplayName = "";
        public string Unresolved_DisplayName
        {
            get 
            {
                if (mOverwritten_DisplayName != "")
                    return mOverwritten_DisplayName;
                else
                    return ArticyDatabase.Localization.Localize(mLocaKey_DisplayName);
            }
        }

        public string DisplayName
        {
            get 
            {
                if (mOverwritten_DisplayName != "")
                    return this.Resolve(mOverwritten_DisplayName);
                else
                    return this.Resolve(Unresolved_DisplayName);
            }
            set 
            {
                // As in Document, the unresolved text is read before the overwrite changes, so the
                // report shows what was in effect before.
                string oldValue = Unresolved_DisplayName;
                mOverwritten_DisplayName = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "DisplayName", oldValue, mOverwritten_DisplayName);
            }
        }

        [SerializeField]
        private Color mColor;
        public Color Color
        {
            get { return mColor; }
            set 
            {
                Color oldValue = mColor;
                mColor = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "Color", oldValue, mColor);
            }
        }

        [SerializeField]
        private string mLocaKey_Text;
        public string LocaKey_Text
        {
            get { return mLocaKey_Text; }
        }

        [SerializeField]
        private string mOverwritten_Text = "";
        public string Unresolved_Text
        {
            get 
            {
                if (mOverwritten_Text != "")
                    return mOverwritten_Text;
                else
                    return ArticyDatabase.Localization.Localize(mLocaKey_Text);
            }
        }

        public string Text
        {
            get 
            {
                if (mOverwritten_Text != "")
                    return this.Resolve(mOverwritten_Text);
                else
                    return this.Resolve(Unresolved_Text);
            }
            set 
            {
                string oldValue = Unresolved_Text;
                mOverwritten_Text = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "Text", oldValue, mOverwritten_Text);
            }
        }

        [SerializeField]
        private string mExternalId;
        public string ExternalId
        {
            get { return mExternalId; }
            set 
            {
                string oldValue = mExternalId;
                mExternalId = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "ExternalId", oldValue, mExternalId);
            }
        }

        [SerializeField]
        private Vector2 mPosition;
        public Vector2 Position
        {
            get { return mPosition; }
            set 
            {
                Vector2 oldValue = mPosition;
                mPosition = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "Position", oldValue, mPosition);
            }
        }

        [SerializeField]
        private float mZIndex;
        public float ZIndex
        {
            get { return mZIndex; }
            set 
            {
                float oldValue = mZIndex;
                mZIndex = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "ZIndex", oldValue, mZIndex);
            }
        }

        [SerializeField]
        private Vector2 mSize;
        public Vector2 Size
        {
            get { return mSize; }
            set 
            {
                Vector2 oldValue = mSize;
                mSize = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "Size", oldValue, mSize);
            }
        }

        /// <summary>
        /// Starts as a new PreviewImage. The setter stores the given reference as is and reports
        /// the old and new references.
        /// </summary>
        [SerializeField]
        private PreviewImage mPreviewImage = new PreviewImage();
        public PreviewImage PreviewImage
        {
            get { return mPreviewImage; }
            set 
            {
                PreviewImage oldValue = mPreviewImage;
                mPreviewImage = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "PreviewImage", oldValue, mPreviewImage);
            }
        }

        [SerializeField]
        private uint mShortId;
        public uint ShortId
        {
            get { return mShortId; }
            set 
            {
                uint oldValue = mShortId;
                mShortId = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "ShortId", oldValue, mShortId);
            }
        }

        /// <summary>
        /// Differs from Document in two ways. First, the attachment list is copied by calling
        /// CustomClone on this object's wrapper with the clone's wrapper as the target, rather than
        /// through the Attachments setter, so that copy sends no change report. Second, the preview
        /// image is cloned.
        /// </summary>
        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            var typedClone = (Entity)aClone;
            
            // This comes before the other fields are copied, and the clone's wrapper field itself
            // is not reassigned.
            mAttachments.CustomClone(typedClone.mAttachments);
            
            typedClone.mLocaKey_DisplayName = this.mLocaKey_DisplayName;
            typedClone.mOverwritten_DisplayName = this.mOverwritten_DisplayName;
            typedClone.Color = this.Color;
            typedClone.mLocaKey_Text = this.mLocaKey_Text;
            typedClone.mOverwritten_Text = this.mOverwritten_Text;
            typedClone.ExternalId = this.ExternalId;
            typedClone.Position = this.Position;
            typedClone.ZIndex = this.ZIndex;
            typedClone.Size = this.Size;
            // The PreviewImage is cloned, so the clone and this object do not share one instance.
            if (this.PreviewImage != null)
                typedClone.PreviewImage = (PreviewImage)this.PreviewImage.CloneObject(typedClone, aFirstClassParent);
            typedClone.ShortId = this.ShortId;

            base.CloneProperties(typedClone, aFirstClassParent);
        }

        public override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            // Only the overwrite of the property named by aProperty counts, as in Document.
            if (aProperty == "DisplayName" && mOverwritten_DisplayName != "")
                return true;
        
            if (aProperty == "Text" && mOverwritten_Text != "")
                return true;
        
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }


        public override void setProp(string aProperty, object aValue )
        {
            // This is a reference cast: null passes through as null, and a value that is not a
            // List<ArticyObject> throws InvalidCastException.
            if (aProperty == "Attachments") { this.Attachments = (List<ArticyObject>)aValue; return; }
            if (aProperty == "DisplayName") { this.DisplayName = Convert.ToString(aValue); return; }
            if (aProperty == "Color") { this.Color = (Color)aValue; return; }
            if (aProperty == "Text") { this.Text = Convert.ToString(aValue); return; }
            if (aProperty == "ExternalId") { this.ExternalId = Convert.ToString(aValue); return; }
            if (aProperty == "Position") { this.Position = (Vector2)aValue; return; }
            if (aProperty == "ZIndex") { this.ZIndex = Convert.ToSingle(aValue); return; }
            if (aProperty == "Size") { this.Size = (Vector2)aValue; return; }
            // Same cast rule as for Attachments. A PreviewImage passed here is stored through the
            // setter without the CloneObject step that CloneProperties uses.
            if (aProperty == "PreviewImage") { this.PreviewImage = (PreviewImage)aValue; return; }
            if (aProperty == "ShortId") { this.ShortId = Convert.ToUInt32(aValue); return; }
            base.setProp(aProperty, aValue);
        }

        public override Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            // The proxy wraps whatever list the wrapper's GetValue returns.
            if (aProperty == "Attachments")      return new ScriptDataProxy(this.Attachments);
            if (aProperty == "DisplayName")      return new ScriptDataProxy(this.DisplayName);
            if (aProperty == "Color")      return new ScriptDataProxy(this.Color);
            if (aProperty == "Text")      return new ScriptDataProxy(this.Text);
            if (aProperty == "ExternalId")      return new ScriptDataProxy(this.ExternalId);
            if (aProperty == "Position")      return new ScriptDataProxy(this.Position);
            if (aProperty == "ZIndex")      return new ScriptDataProxy(this.ZIndex);
            if (aProperty == "Size")      return new ScriptDataProxy(this.Size);
            // Wraps the current PreviewImage reference, which may be the one a caller passed to
            // setProp.
            if (aProperty == "PreviewImage")      return new ScriptDataProxy(this.PreviewImage);
            if (aProperty == "ShortId")      return new ScriptDataProxy(this.ShortId);
            return base.getProp(aProperty);
        }

        
    }
}
