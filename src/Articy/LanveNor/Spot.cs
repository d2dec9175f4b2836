/*
 * Holds an object's display name, text, color, position, size, z-index, preview image and outline,
 * visibility and selection settings, each kept in a serialized field behind a public property.
 * Every setter records the old value, stores the new one and reports the pair to
 * ArticyDatabase.ObjectNotifications under the property's name. DisplayName and Text are
 * localized: a non-empty overwrite string wins over the localization key, and the plain getters
 * also pass the result through Resolve(this). setProp and getProp map exact property names onto
 * these properties for scripts and defer other names to the base type, and CloneProperties copies
 * these values onto a clone.
 */
using System;
namespace Articy.LanveNor
{
    using Articy.Unity.Interfaces;
    using Articy.Unity;
    using UnityEngine;
    
    
    public class Spot : Articy.Unity.ArticyObject, Articy.Unity.Interfaces.ISpot, Articy.Unity.Interfaces.IPropertyProvider, Articy.Unity.Interfaces.IObjectWithColor, Articy.Unity.Interfaces.IObjectWithDisplayName, Articy.Unity.Interfaces.IObjectWithLocalizableDisplayName, Articy.Unity.Interfaces.IObjectWithUnresolvedDisplayName, Articy.Unity.Interfaces.IObjectWithPreviewImage, Articy.Unity.Interfaces.IObjectWithText, Articy.Unity.Interfaces.IObjectWithLocalizableText, Articy.Unity.Interfaces.IObjectWithUnresolvedText, Articy.Unity.Interfaces.IObjectWithExternalId, Articy.Unity.Interfaces.IObjectWithShortId, Articy.Unity.Interfaces.IObjectWithPosition, Articy.Unity.Interfaces.IObjectWithZIndex, Articy.Unity.Interfaces.IObjectWithSize
    {
        
        /// <summary>
        /// Holds a display name set at runtime. The empty string marks it unset, so setting
        /// DisplayName to "" makes the getters fall back to the localization key again.
        /// </summary>
        [SerializeField()]
        private string mOverwritten_DisplayName = "";
        
        /// <summary>
        /// Key passed to ArticyDatabase.Localization.Localize when no overwrite is set. Within this
        /// class only CloneProperties assigns it; the public property is read-only.
        /// </summary>
        [SerializeField()]
        private string mLocaKey_DisplayName;
        
        [SerializeField()]
        private UnityEngine.Color mColor;
        
        /// <summary>
        /// Same role as mOverwritten_DisplayName, for Text: while it is empty, the localized text
        /// for mLocaKey_Text is used.
        /// </summary>
        [SerializeField()]
        private string mOverwritten_Text = "";
        
        [SerializeField()]
        private string mLocaKey_Text;
        
        [SerializeField()]
        private string mExternalId;
        
        [SerializeField()]
        private UnityEngine.Vector2 mPosition;
        
        [SerializeField()]
        private float mZIndex;
        
        [SerializeField()]
        private UnityEngine.Vector2 mSize;
        
        /// <summary>
        /// Starts as a fresh instance. Assigning null through the setter or setProp is accepted,
        /// and CloneProperties then skips the image.
        /// </summary>
        [SerializeField()]
        private Articy.Unity.PreviewImage mPreviewImage = new Articy.Unity.PreviewImage();
        
        [SerializeField()]
        private uint mShortId;
        
        [SerializeField()]
        private VisibilityModes mVisibility;
        
        [SerializeField()]
        private bool mShowDisplayName;
        
        [SerializeField()]
        private UnityEngine.Color mDisplayNameColor;
        
        [SerializeField()]
        private int mDisplayNameSize;
        
        [SerializeField()]
        private UnityEngine.Color mOutlineColor;
        
        [SerializeField()]
        private float mOutlineSize;
        
        [SerializeField()]
        private OutlineStyle mOutlineStyle;
        
        [SerializeField()]
        private bool mDropShadow;
        
        [SerializeField()]
        private SelectabilityModes mSelectability;
        
        public string LocaKey_DisplayName
        {
            get
            {
                return this.mLocaKey_DisplayName;
            }
        }
        
        /// <summary>
        /// Returns the string before Resolve runs: the overwrite when one is set, otherwise the
        /// localized string for the key.
        /// </summary>
        public string Unresolved_DisplayName
        {
            get
            {
                if ((this.mOverwritten_DisplayName != ""))
                {
                    return this.mOverwritten_DisplayName;
                }
                return ArticyDatabase.Localization.Localize(this.mLocaKey_DisplayName);
            }
        }
        
        /// <summary>
        /// Example: with an empty overwrite and a key that localizes to "Harbor", this returns the
        /// result of Resolve on "Harbor"; once "Dock" is set, the key is ignored and "Dock" is
        /// resolved instead.
        /// </summary>
        public string DisplayName
        {
            get
            {
                if ((this.mOverwritten_DisplayName != ""))
                {
                    return this.mOverwritten_DisplayName.Resolve(this);
                }
                return ArticyDatabase.Localization.Localize(this.mLocaKey_DisplayName).Resolve(this);
            }
            set
            {
                // The old value is the unresolved text, not the raw field, so with an empty
                // overwrite and a key localizing to "Harbor", setting "Dock" reports old "Harbor"
                // and new "Dock".
                string old = this.Unresolved_DisplayName;
                this.mOverwritten_DisplayName = value;
                // in your code, use DisplayName = newValue; to set the data and automatically propagate the change
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "DisplayName", old, this.mOverwritten_DisplayName);
            }
        }
        
        public UnityEngine.Color Color
        {
            get
            {
                return this.mColor;
            }
            set
            {
                // There is no equality check, so assigning the color the object already has still
                // sends a report with identical old and new values.
                UnityEngine.Color old = this.mColor;
                this.mColor = value;
                // in your code, use Color = newValue; to set the data and automatically propagate the change
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "Color", old, this.mColor);
            }
        }
        
        /// <summary>
        /// The raw key for Text. It is read-only, so changing the text at runtime means writing
        /// Text, which sets an overwrite instead of a new key.
        /// </summary>
        public string LocaKey_Text
        {
            get
            {
                return this.mLocaKey_Text;
            }
        }
        
        /// <summary>
        /// Counterpart of Unresolved_DisplayName for the text: overwrite first, else the localized
        /// key, with no Resolve step.
        /// </summary>
        public string Unresolved_Text
        {
            get
            {
                if ((this.mOverwritten_Text != ""))
                {
                    return this.mOverwritten_Text;
                }
                return ArticyDatabase.Localization.Localize(this.mLocaKey_Text);
            }
        }
        
        /// <summary>
        /// Resolves the same string Unresolved_Text would return. getProp("Text") goes through this
        /// getter, so scripts read the resolved form.
        /// </summary>
        public string Text
        {
            get
            {
                if ((this.mOverwritten_Text != ""))
                {
                    return this.mOverwritten_Text.Resolve(this);
                }
                return ArticyDatabase.Localization.Localize(this.mLocaKey_Text).Resolve(this);
            }
            set
            {
                // The old value again comes from the unresolved getter. A null value is stored as
                // given and makes Unresolved_Text return null, since null differs from "".
                string old = this.Unresolved_Text;
                this.mOverwritten_Text = value;
                // in your code, use Text = newValue; to set the data and automatically propagate the change
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "Text", old, this.mOverwritten_Text);
            }
        }
        
        /// <summary>
        /// Plain stored string with no localization. setProp converts with Convert.ToString, so a
        /// null value arrives here as an empty string.
        /// </summary>
        public string ExternalId
        {
            get
            {
                return this.mExternalId;
            }
            set
            {
                string old = this.mExternalId;
                this.mExternalId = value;
                // in your code, use ExternalId = newValue; to set the data and automatically propagate the change
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "ExternalId", old, this.mExternalId);
            }
        }
        
        public UnityEngine.Vector2 Position
        {
            get
            {
                return this.mPosition;
            }
            set
            {
                UnityEngine.Vector2 old = this.mPosition;
                // Vector2 is a struct, so old holds a copy and the report carries the values
                // before and after, not two references to the same data.
                this.mPosition = value;
                // in your code, use Position = newValue; to set the data and automatically propagate the change
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "Position", old, this.mPosition);
            }
        }
        
        /// <summary>
        /// No range is enforced; any float, including negatives or NaN, is stored and reported.
        /// </summary>
        public float ZIndex
        {
            get
            {
                return this.mZIndex;
            }
            set
            {
                float old = this.mZIndex;
                this.mZIndex = value;
                // in your code, use ZIndex = newValue; to set the data and automatically propagate the change
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "ZIndex", old, this.mZIndex);
            }
        }
        
        public UnityEngine.Vector2 Size
        {
            get
            {
                return this.mSize;
            }
            set
            {
                // As with Position, a struct copy. Neither component is checked, so zero or
                // negative sizes are stored.
                UnityEngine.Vector2 old = this.mSize;
                this.mSize = value;
                // in your code, use Size = newValue; to set the data and automatically propagate the change
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "Size", old, this.mSize);
            }
        }
        
        public Articy.Unity.PreviewImage PreviewImage
        {
            get
            {
                return this.mPreviewImage;
            }
            set
            {
                // The old value is the object being replaced. The setter swaps references and
                // leaves the old object unchanged, so code holding it keeps the previous image
                // object.
                Articy.Unity.PreviewImage old = this.mPreviewImage;
                this.mPreviewImage = value;
                // in your code, use PreviewImage = newValue; to set the data and automatically propagate the change
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "PreviewImage", old, this.mPreviewImage);
            }
        }
        
        public uint ShortId
        {
            get
            {
                return this.mShortId;
            }
            set
            {
                uint old = this.mShortId;
                this.mShortId = value;
                // in your code, use ShortId = newValue; to set the data and automatically propagate the change
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "ShortId", old, this.mShortId);
            }
        }
        
        /// <summary>
        /// Enum values are stored unchecked, so a value cast from an integer outside the defined
        /// members is kept as it is.
        /// </summary>
        public VisibilityModes Visibility
        {
            get
            {
                return this.mVisibility;
            }
            set
            {
                VisibilityModes old = this.mVisibility;
                this.mVisibility = value;
                // in your code, use Visibility = newValue; to set the data and automatically propagate the change
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "Visibility", old, this.mVisibility);
            }
        }
        
        /// <summary>
        /// Only stored and reported; the DisplayName getters in this class do not read this flag.
        /// </summary>
        public bool ShowDisplayName
        {
            get
            {
                return this.mShowDisplayName;
            }
            set
            {
                bool old = this.mShowDisplayName;
                this.mShowDisplayName = value;
                // in your code, use ShowDisplayName = newValue; to set the data and automatically propagate the change
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "ShowDisplayName", old, this.mShowDisplayName);
            }
        }
        
        public UnityEngine.Color DisplayNameColor
        {
            get
            {
                return this.mDisplayNameColor;
            }
            set
            {
                UnityEngine.Color old = this.mDisplayNameColor;
                this.mDisplayNameColor = value;
                // in your code, use DisplayNameColor = newValue; to set the data and automatically propagate the change
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "DisplayNameColor", old, this.mDisplayNameColor);
            }
        }
        
        /// <summary>
        /// Stored without bounds; zero or negative sizes are kept and reported like any other
        /// value.
        /// </summary>
        public int DisplayNameSize
        {
            get
            {
                return this.mDisplayNameSize;
            }
            set
            {
                int old = this.mDisplayNameSize;
                this.mDisplayNameSize = value;
                // in your code, use DisplayNameSize = newValue; to set the data and automatically propagate the change
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "DisplayNameSize", old, this.mDisplayNameSize);
            }
        }
        
        public UnityEngine.Color OutlineColor
        {
            get
            {
                return this.mOutlineColor;
            }
            set
            {
                UnityEngine.Color old = this.mOutlineColor;
                this.mOutlineColor = value;
                // in your code, use OutlineColor = newValue; to set the data and automatically propagate the change
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "OutlineColor", old, this.mOutlineColor);
            }
        }
        
        /// <summary>
        /// Any float is kept, including 0 or a negative value, and the setter does not touch
        /// OutlineStyle.
        /// </summary>
        public float OutlineSize
        {
            get
            {
                return this.mOutlineSize;
            }
            set
            {
                float old = this.mOutlineSize;
                this.mOutlineSize = value;
                // in your code, use OutlineSize = newValue; to set the data and automatically propagate the change
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "OutlineSize", old, this.mOutlineSize);
            }
        }
        
        public OutlineStyle OutlineStyle
        {
            get
            {
                return this.mOutlineStyle;
            }
            set
            {
                OutlineStyle old = this.mOutlineStyle;
                this.mOutlineStyle = value;
                // in your code, use OutlineStyle = newValue; to set the data and automatically propagate the change
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "OutlineStyle", old, this.mOutlineStyle);
            }
        }
        
        public bool DropShadow
        {
            get
            {
                return this.mDropShadow;
            }
            set
            {
                bool old = this.mDropShadow;
                this.mDropShadow = value;
                // in your code, use DropShadow = newValue; to set the data and automatically propagate the change
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "DropShadow", old, this.mDropShadow);
            }
        }
        
        public SelectabilityModes Selectability
        {
            get
            {
                return this.mSelectability;
            }
            set
            {
                SelectabilityModes old = this.mSelectability;
                this.mSelectability = value;
                // in your code, use Selectability = newValue; to set the data and automatically propagate the change
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "Selectability", old, this.mSelectability);
            }
        }
        
        /// <summary>
        /// Localization keys and overwrites are copied straight into the fields, so the copy sends
        /// no notification and runs no localization. The other properties go through their setters,
        /// so each one sends a change report for the clone. PreviewImage is cloned, so the clone
        /// has an instance of its own.
        /// </summary>
        protected override void CloneProperties(System.Object aClone, ArticyObject aFirstClassParent)
        {
            // Copy all "local" properties and locally overwritten properties, then let the base type copy its own:
            LanveNor.Spot lCast = ((LanveNor.Spot)(aClone));
            // Assigning the fields rather than DisplayName keeps an unset overwrite empty. Copying
            // through the property would store the resolved text as an overwrite and cut the link
            // to the key.
            lCast.mLocaKey_DisplayName = this.mLocaKey_DisplayName;
            lCast.mOverwritten_DisplayName = this.mOverwritten_DisplayName;
            lCast.Color = this.Color;
            lCast.mLocaKey_Text = this.mLocaKey_Text;
            lCast.mOverwritten_Text = this.mOverwritten_Text;
            lCast.ExternalId = this.ExternalId;
            lCast.Position = this.Position;
            lCast.ZIndex = this.ZIndex;
            lCast.Size = this.Size;
            // When this image is null, the clone's field is not touched, so it keeps whatever
            // instance it already holds.
            if ((this.PreviewImage != null))
            {
                lCast.PreviewImage = ((Articy.Unity.PreviewImage)(this.PreviewImage.CloneObject(lCast, aFirstClassParent)));
            }
            lCast.ShortId = this.ShortId;
            lCast.Visibility = this.Visibility;
            lCast.ShowDisplayName = this.ShowDisplayName;
            lCast.DisplayNameColor = this.DisplayNameColor;
            lCast.DisplayNameSize = this.DisplayNameSize;
            lCast.OutlineColor = this.OutlineColor;
            lCast.OutlineSize = this.OutlineSize;
            lCast.OutlineStyle = this.OutlineStyle;
            lCast.DropShadow = this.DropShadow;
            lCast.Selectability = this.Selectability;
            // Runs last, after the clone's own Spot values and their change reports are in place.
            base.CloneProperties(lCast, aFirstClassParent);
        }
        
        /// <summary>
        /// Returns true when the property named by aProperty, DisplayName or Text, is overwritten.
        /// Other names are checked by the base type.
        /// </summary>
        public override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            // A matching name whose overwrite is empty does not return false here; it falls
            // through to the base check. Example: with Text overwritten and DisplayName not,
            // "Text" gives true and "DisplayName" goes to the base type.
            if (((aProperty == "DisplayName") && (this.mOverwritten_DisplayName != "")))
            {
                return true;
            }
            if (((aProperty == "Text") && (this.mOverwritten_Text != "")))
            {
                return true;
            }
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }
        
        public override void setProp(string aProperty, object aValue)
        {
            // Names are matched exactly and case-sensitively, one after another. The first match
            // assigns through the public setter, so a change report follows, and returns.
            // Unmatched names such as "displayName" or "Feature.Field" go to the base type.
            if ((aProperty == "DisplayName"))
            {
                // Convert.ToString turns null into an empty string, which clears the overwrite so
                // the localized key applies again; a number such as 5 becomes "5".
                this.DisplayName = System.Convert.ToString(aValue);
                return;
            }
            if ((aProperty == "Color"))
            {
                // Unboxing casts need the exact boxed type. For example, a wrong type for Color
                // throws InvalidCastException, unlike the Convert calls used for strings, numbers
                // and bools.
                this.Color = ((UnityEngine.Color)(aValue));
                return;
            }
            if ((aProperty == "Text"))
            {
                // Same conversion as DisplayName: a null value clears the text overwrite.
                this.Text = System.Convert.ToString(aValue);
                return;
            }
            if ((aProperty == "ExternalId"))
            {
                this.ExternalId = System.Convert.ToString(aValue);
                return;
            }
            if ((aProperty == "Position"))
            {
                // Unboxing a null aValue into Vector2 throws NullReferenceException rather than
                // setting a default.
                this.Position = ((UnityEngine.Vector2)(aValue));
                return;
            }
            if ((aProperty == "ZIndex"))
            {
                // Convert.ToSingle accepts numbers of other types, so int 3 becomes 3f. Strings
                // are parsed with the current culture, so whether "2,5" or "2.5" parses depends on
                // locale. Null gives 0.
                this.ZIndex = System.Convert.ToSingle(aValue);
                return;
            }
            if ((aProperty == "Size"))
            {
                this.Size = ((UnityEngine.Vector2)(aValue));
                return;
            }
            if ((aProperty == "PreviewImage"))
            {
                // A reference cast: null is accepted and stored, and a value of another type
                // throws InvalidCastException.
                this.PreviewImage = ((Articy.Unity.PreviewImage)(aValue));
                return;
            }
            // A negative number such as -1 makes Convert.ToUInt32 throw OverflowException; a
            // double such as 2.5 rounds to the even neighbour, 2.
            if ((aProperty == "ShortId"))
            {
                // Convert.ToUInt32 accepts any convertible numeric value, as ZIndex does.
                this.ShortId = System.Convert.ToUInt32(aValue);
                return;
            }
            if ((aProperty == "Visibility"))
            {
                this.Visibility = ((VisibilityModes)(aValue));
                return;
            }
            if ((aProperty == "ShowDisplayName"))
            {
                // Convert.ToBoolean reads "True" and "False" in any letter case and treats any
                // nonzero number as true. Null gives false, and other strings throw
                // FormatException.
                this.ShowDisplayName = System.Convert.ToBoolean(aValue);
                return;
            }
            if ((aProperty == "DisplayNameColor"))
            {
                this.DisplayNameColor = ((UnityEngine.Color)(aValue));
                return;
            }
            if ((aProperty == "DisplayNameSize"))
            {
                // Convert.ToInt32 rounds a fractional value to the nearest even integer: 2.5 gives
                // 2 and 3.5 gives 4.
                this.DisplayNameSize = System.Convert.ToInt32(aValue);
                return;
            }
            if ((aProperty == "OutlineColor"))
            {
                this.OutlineColor = ((UnityEngine.Color)(aValue));
                return;
            }
            if ((aProperty == "OutlineSize"))
            {
                this.OutlineSize = System.Convert.ToSingle(aValue);
                return;
            }
            if ((aProperty == "OutlineStyle"))
            {
                this.OutlineStyle = ((OutlineStyle)(aValue));
                return;
            }
            if ((aProperty == "DropShadow"))
            {
                this.DropShadow = System.Convert.ToBoolean(aValue);
                return;
            }
            if ((aProperty == "Selectability"))
            {
                this.Selectability = ((SelectabilityModes)(aValue));
                return;
            }
            base.setProp(aProperty, aValue);
        }
        
        public override ScriptDataProxy getProp(string aProperty)
        {
            // Uses the same names as setProp, in the same order, and reads through the public
            // getters. DisplayName and Text therefore come back resolved, not as keys or
            // unresolved text, and unknown names go to the base type.
            if ((aProperty == "DisplayName"))
            {
                return new ScriptDataProxy(this.DisplayName);
            }
            if ((aProperty == "Color"))
            {
                return new ScriptDataProxy(this.Color);
            }
            if ((aProperty == "Text"))
            {
                return new ScriptDataProxy(this.Text);
            }
            if ((aProperty == "ExternalId"))
            {
                return new ScriptDataProxy(this.ExternalId);
            }
            if ((aProperty == "Position"))
            {
                return new ScriptDataProxy(this.Position);
            }
            if ((aProperty == "ZIndex"))
            {
                return new ScriptDataProxy(this.ZIndex);
            }
            if ((aProperty == "Size"))
            {
                return new ScriptDataProxy(this.Size);
            }
            if ((aProperty == "PreviewImage"))
            {
                // Returns the stored reference, which may be null after a null was set.
                return new ScriptDataProxy(this.PreviewImage);
            }
            if ((aProperty == "ShortId"))
            {
                return new ScriptDataProxy(this.ShortId);
            }
            if ((aProperty == "Visibility"))
            {
                return new ScriptDataProxy(this.Visibility);
            }
            if ((aProperty == "ShowDisplayName"))
            {
                return new ScriptDataProxy(this.ShowDisplayName);
            }
            if ((aProperty == "DisplayNameColor"))
            {
                return new ScriptDataProxy(this.DisplayNameColor);
            }
            if ((aProperty == "DisplayNameSize"))
            {
                return new ScriptDataProxy(this.DisplayNameSize);
            }
            if ((aProperty == "OutlineColor"))
            {
                return new ScriptDataProxy(this.OutlineColor);
            }
            if ((aProperty == "OutlineSize"))
            {
                return new ScriptDataProxy(this.OutlineSize);
            }
            if ((aProperty == "OutlineStyle"))
            {
                return new ScriptDataProxy(this.OutlineStyle);
            }
            if ((aProperty == "DropShadow"))
            {
                return new ScriptDataProxy(this.DropShadow);
            }
            if ((aProperty == "Selectability"))
            {
                return new ScriptDataProxy(this.Selectability);
            }
            return base.getProp(aProperty);
        }
    }
}
