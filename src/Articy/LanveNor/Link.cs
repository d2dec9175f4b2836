/*
 * Link is a serializable articy object with a color, localizable text, a target object, canvas
 * position, size and z-order, and display options. Every public setter follows one pattern: it
 * reads the old value, stores the new one, then passes both to
 * ArticyDatabase.ObjectNotifications.ReportChanged under the property's name. Text is held as a
 * localization key plus an optional overwrite, and resolved on each read. setProp and getProp map
 * property-name strings onto these same setters and getters, and hand any unknown name to the base
 * class. CloneProperties copies every field into a fresh Link and then lets the base copy its own
 * state.
 */
using System;
using Articy.Unity;
using Articy.Unity.Interfaces;
using UnityEngine;
using Articy.Unity.Utils;

namespace Articy.LanveNor
{
    /// <summary>
    /// The color, text, external id, short id, position, z-index, size and target interfaces listed
    /// here are served by the matching properties below, and IPropertyProvider is served by setProp
    /// and getProp.
    /// </summary>
    public class Link : ArticyObject, ILink, IPropertyProvider, IObjectWithColor, IObjectWithText, IObjectWithLocalizableText, IObjectWithUnresolvedText, IObjectWithExternalId, IObjectWithShortId, IObjectWithPosition, IObjectWithZIndex, IObjectWithSize, IObjectWithTarget
    {
        #region Properties of articy object data model
        /// <summary>
        /// Unity serializes this private field because of [SerializeField], so stored data goes
        /// straight into the field and bypasses the setter and its change report.
        /// </summary>
        [SerializeField] private UnityEngine.Color mColor;
        public UnityEngine.Color Color
        {
            get
            {
                return mColor;
            }
            set
            {
                // The old value is captured before the write so that ReportChanged receives both
                // the before and after values. Every setter in this class repeats the same three
                // steps.
                Color oldValue = mColor;
                mColor = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "Color", oldValue, mColor);
            }
        }

        /// <summary>
        /// The key has no public setter. Outside serialization, only CloneProperties writes it.
        /// </summary>
        [SerializeField] private string mLocaKey_Text;
        public string LocaKey_Text
        {
            get
            {
                return mLocaKey_Text;
            }
        }
        /// <summary>
        /// An empty string means there is no overwrite, and it is the default, so a fresh Link
        /// takes its text from localization. Any other value replaces the localized text.
        /// </summary>
        [SerializeField] private string mOverwritten_Text = "";
        public string Unresolved_Text
        {
            get
            {
                // Example: with an overwrite of "Go left", the getter returns "Go left" and never
                // consults the key. With an overwrite of "", the getter falls through to the
                // localized lookup.
                if (mOverwritten_Text != "")
                {
                    return mOverwritten_Text;
                }
                // The key is looked up with an empty argument array, so no format arguments are
                // supplied to the localized string.
                return ArticyDatabase.Localization.Localize(mLocaKey_Text, new object[] { });
            }
        }
        public string Text
        {
            get
            {
                // Text returns the same source string that Unresolved_Text picks, but passes it
                // through ArticyTextExtension.Resolve with this object as context. The overwrite
                // branch calls Resolve directly, which saves a second check of the overwrite.
                if (mOverwritten_Text != "")
                {
                    return ArticyTextExtension.Resolve(this, mOverwritten_Text);
                }
                return ArticyTextExtension.Resolve(this, Unresolved_Text);
            }
            set
            {
                // The reported old value is the unresolved text, which is either the overwrite or
                // the localized string, and not the resolved Text. The reported new value is the
                // raw overwrite. Assigning "" clears the overwrite, so later reads fall back to
                // the localization key.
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

        /// <summary>
        /// The wrapper is created at construction, so Target can be read on a fresh Link without a
        /// null wrapper. The referenced object is stored and read only through SetValue and
        /// GetValue.
        /// </summary>
        [SerializeField] private ArticyValueArticyObject mTarget = new ArticyValueArticyObject();
        public ArticyObject Target
        {
            get
            {
                return mTarget.GetValue();
            }
            set
            {
                var oldValue = mTarget.GetValue();
                mTarget.SetValue(value);
                // The new value is read back from the wrapper after SetValue, so the notification
                // carries what the wrapper actually holds, not necessarily the argument that was
                // passed in.
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "Target", oldValue, mTarget.GetValue());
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

        [SerializeField] private VisibilityModes mVisibility;
        public VisibilityModes Visibility
        {
            get
            {
                return mVisibility;
            }
            set
            {
                VisibilityModes oldValue = mVisibility;
                mVisibility = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "Visibility", oldValue, mVisibility);
            }
        }

        [SerializeField] private bool mShowDisplayName;
        public bool ShowDisplayName
        {
            get
            {
                return mShowDisplayName;
            }
            set
            {
                bool oldValue = mShowDisplayName;
                mShowDisplayName = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "ShowDisplayName", oldValue, mShowDisplayName);
            }
        }

        [SerializeField] private UnityEngine.Color mDisplayNameColor;
        public UnityEngine.Color DisplayNameColor
        {
            get
            {
                return mDisplayNameColor;
            }
            set
            {
                UnityEngine.Color oldValue = mDisplayNameColor;
                mDisplayNameColor = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "DisplayNameColor", oldValue, mDisplayNameColor);
            }
        }

        [SerializeField] private int mDisplayNameSize;
        public int DisplayNameSize
        {
            get
            {
                return mDisplayNameSize;
            }
            set
            {
                int oldValue = mDisplayNameSize;
                mDisplayNameSize = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "DisplayNameSize", oldValue, mDisplayNameSize);
            }
        }

        [SerializeField] private SelectabilityModes mSelectability;
        public SelectabilityModes Selectability
        {
            get
            {
                return mSelectability;
            }
            set
            {
                SelectabilityModes oldValue = mSelectability;
                mSelectability = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "Selectability", oldValue, mSelectability);
            }
        }

        [SerializeField] private bool mDropShadow;
        public bool DropShadow
        {
            get
            {
                return mDropShadow;
            }
            set
            {
                bool oldValue = mDropShadow;
                mDropShadow = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "DropShadow", oldValue, mDropShadow);
            }
        }

        #endregion

        #region functions

        /// <summary>
        /// aClone must be a Link, or the cast throws InvalidCastException. Most values are copied
        /// through the public setters, so each copy also fires ReportChanged for the clone's Id and
        /// InstanceId.
        /// </summary>
        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            var lClone = (Link)aClone;
            lClone.Color = Color;
            // These two text fields are written directly. LocaKey_Text has no setter, and the Text
            // setter would only set the overwrite while also running a localization lookup for its
            // old value. A direct write copies the key and the overwrite unchanged and sends no
            // notification.
            lClone.mLocaKey_Text = mLocaKey_Text;
            lClone.mOverwritten_Text = mOverwritten_Text;
            lClone.ExternalId = ExternalId;
            lClone.Position = Position;
            lClone.ZIndex = ZIndex;
            lClone.Size = Size;
            // The target wrapper is cloned with the new Link as its parent, instead of sharing one
            // wrapper between both objects. If mTarget is null, the clone keeps the empty wrapper
            // it was constructed with.
            if (mTarget != null)
            {
                lClone.mTarget = (ArticyValueArticyObject)mTarget.CloneObject(lClone, aFirstClassParent);
            }
            lClone.ShortId = ShortId;
            lClone.Visibility = Visibility;
            lClone.ShowDisplayName = ShowDisplayName;
            lClone.DisplayNameColor = DisplayNameColor;
            lClone.DisplayNameSize = DisplayNameSize;
            lClone.Selectability = Selectability;
            lClone.DropShadow = DropShadow;

            // The base class copies its own state only after all of Link's fields are in place.
            base.CloneProperties(lClone, aFirstClassParent);
        }

        /// <summary>
        /// Returns true when aProperty names Text and the text is overwritten. Other names are
        /// passed on to the base.
        /// </summary>
        public override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            if (aProperty == "Text" && mOverwritten_Text != "")
            {
                return true;
            }
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }

        /// <summary>
        /// The property name is compared exactly and case-sensitively. The first match assigns
        /// through the public setter, which fires the change report, and returns. A name that
        /// matches nothing, such as "text", falls through to base.setProp.
        /// </summary>
        public override void setProp(string aProperty, object aValue)
        {
            
            if (aProperty == "Color")
            {
                // This is an unboxing cast, so aValue must be a boxed UnityEngine.Color. Any other
                // type throws InvalidCastException. The same holds for the Vector2, enum and
                // PreviewImage casts below.
                Color = (UnityEngine.Color) aValue;
                return;
            }
            if (aProperty == "Text")
            {
                // Convert.ToString(null) returns an empty string. So setProp("Text", null) clears
                // the overwrite, and Text goes back to the localized value.
                Text = Convert.ToString(aValue);
                return;
            }
            if (aProperty == "ExternalId")
            {
                ExternalId = Convert.ToString(aValue);
                return;
            }
            if (aProperty == "Target")
            {
                // The incoming value is first converted to an ArticyObject by
                // BaseScriptFragments.ObjectToModelRep, and the result is then stored by the
                // Target setter.
                Target = BaseScriptFragments.ObjectToModelRep(aValue);
                return;
            }
            if (aProperty == "Position")
            {
                Position = (UnityEngine.Vector2) aValue;
                return;
            }
            if (aProperty == "ZIndex")
            {
                // Convert.ToSingle accepts any IConvertible value. For example, an int 3 becomes
                // 3f, and the string "2.5" is parsed using the current culture.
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
                // Convert.ToUInt32 throws OverflowException for a negative number such as -1, and
                // FormatException for a non-numeric string.
                ShortId = Convert.ToUInt32(aValue);
                return;
            }
            if (aProperty == "Visibility")
            {
                Visibility = (VisibilityModes) aValue;
                return;
            }
            if (aProperty == "ShowDisplayName")
            {
                ShowDisplayName = Convert.ToBoolean(aValue);
                return;
            }
            if (aProperty == "DisplayNameColor")
            {
                DisplayNameColor = (UnityEngine.Color) aValue;
                return;
            }
            if (aProperty == "DisplayNameSize")
            {
                DisplayNameSize = Convert.ToInt32(aValue);
                return;
            }
            if (aProperty == "Selectability")
            {
                Selectability = (SelectabilityModes) aValue;
                return;
            }
            if (aProperty == "DropShadow")
            {
                DropShadow = Convert.ToBoolean(aValue);
                return;
            }
            
            
            base.setProp(aProperty, aValue);
        }
        
        /// <summary>
        /// getProp recognizes the same names as setProp and wraps the getter's result in a
        /// ScriptDataProxy. Any name it does not recognize goes to base.getProp.
        /// </summary>
        public override ScriptDataProxy getProp(string aProperty)
        {
            
            if (aProperty == "Color")
            {
                return new ScriptDataProxy(Color);
            }
            if (aProperty == "Text")
            {
                // This returns the resolved Text. So after setProp("Text", x), getProp("Text")
                // returns Resolve applied to x, which can differ from x.
                return new ScriptDataProxy(Text);
            }
            if (aProperty == "ExternalId")
            {
                return new ScriptDataProxy(ExternalId);
            }
            if (aProperty == "Target")
            {
                return new ScriptDataProxy(Target);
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
            if (aProperty == "Visibility")
            {
                return new ScriptDataProxy(Visibility);
            }
            if (aProperty == "ShowDisplayName")
            {
                return new ScriptDataProxy(ShowDisplayName);
            }
            if (aProperty == "DisplayNameColor")
            {
                return new ScriptDataProxy(DisplayNameColor);
            }
            if (aProperty == "DisplayNameSize")
            {
                return new ScriptDataProxy(DisplayNameSize);
            }
            if (aProperty == "Selectability")
            {
                return new ScriptDataProxy(Selectability);
            }
            if (aProperty == "DropShadow")
            {
                return new ScriptDataProxy(DropShadow);
            }
            
            
            return base.getProp(aProperty);
        }

        #endregion
    }
}
