/*
 * Holds one flow fragment node's serialized data and exposes it as properties. Display name and
 * text are each stored as a localization key plus an overwrite string. An empty overwrite means
 * the localized string is used, and the resolving getters pass the result through
 * ArticyTextExtension.Resolve. setProp and getProp map a property-name string onto these same
 * properties, so script writes go through the notifying setters, and unmatched names go to the
 * base class. CloneProperties copies each field into a clone, re-parents the preview image and
 * pins to that clone, and then lets the base class copy its own part.
 */
using System.Collections.Generic;
using UnityEngine;
using Articy.Unity;
using Articy.Unity.Interfaces;
using System;
using System.Linq;

namespace Articy.LanveNor // represents the articy:draw project name in which you can add GVs and general functionalities
{
    /// <summary>
    /// A flow fragment: a container node of the flow with display name, text, preview image,
    /// attachments and pins, in the form of Dialogue. Its input pins lead into its first child and
    /// its output pins lead on; every public setter reports the old and new value to
    /// ArticyDatabase.ObjectNotifications under the property name.
    /// </summary>
    public class FlowFragment:ArticyObject, IFlowFragment
    {
        /// <summary>
        /// Access goes through the wrapper's GetValue and SetValue, and cloning goes through its
        /// CustomClone, never through the field directly.
        /// </summary>
        [SerializeField]
        private ArticyValueArticyModelList mAttachments = new ArticyValueArticyModelList();
        /// <summary>
        /// Objects attached to the fragment.
        /// </summary>
        public List<ArticyObject> Attachments
        {
            get
            {
                return mAttachments.GetValue();
            }
            set
            {
                // The old value is read before SetValue so the report carries the prior value. The
                // new value is read back from the wrapper rather than taken from value.
                var _old = mAttachments.GetValue();
                mAttachments.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id,this.InstanceId, "Attachments",_old,mAttachments.GetValue());
            }
        }

        //---------------------------------------------------------------------

        [SerializeField]
        private string mLocaKey_DisplayName;
        /// <summary>
        /// Localization key of the display name.
        /// </summary>
        public string LocaKey_DisplayName
        {
            get
            {
                return this.mLocaKey_DisplayName;
            }
        }

        //---------------------------------------------------------------------

        [SerializeField]
        private string mOverwritten_DisplayName = "";
        /// <summary>
        /// Returns the overwrite if there is one, otherwise the localized string for the key, with
        /// no markup resolution. The display name setter uses this as the old value it reports.
        /// </summary>
        public string Unresolved_DisplayName
        {
            get
            {
                // The empty string marks "not overwritten", so assigning "" to DisplayName clears
                // the overwrite and brings back the localized key's string. A null overwrite
                // counts as set, because null != "" is true.
                if(this.mOverwritten_DisplayName != "")
                {
                    return this.mOverwritten_DisplayName;
                }
                return ArticyDatabase.Localization.Localize(mLocaKey_DisplayName);
            }
        }

        //---------------------------------------------------------------------

        [SerializeField]
        private PreviewImage mPreviewImage = new PreviewImage();
        /// <summary>
        /// The fragment's preview image.
        /// </summary>
        public PreviewImage PreviewImage
        {
            get
            {
                return mPreviewImage;
            }
            set
            {
                var _old = mPreviewImage;
                mPreviewImage = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id,this.InstanceId, "PreviewImage",_old,mPreviewImage);
            }
        }
        /// <summary>
        /// The getter resolves embedded markup through ArticyTextExtension; when not overwritten it
        /// passes the localized string for the loca key to Resolve.
        /// </summary>
        public string DisplayName
        {
            get
            {
                // In the other branch the overwrite is empty, so Unresolved_DisplayName there
                // always yields the localized string for mLocaKey_DisplayName.
                if(this.mOverwritten_DisplayName != "")
                {
                    return ArticyTextExtension.Resolve(this, mOverwritten_DisplayName);
                }
                return ArticyTextExtension.Resolve(this, Unresolved_DisplayName);
            }
            set
            {
                // Read before the field changes, so the report's old value is the unresolved text
                // (the previous overwrite or the localized string), not the resolved one. The new
                // value reported is the raw overwrite.
                var unres = Unresolved_DisplayName;
                mOverwritten_DisplayName = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id,this.InstanceId, "DisplayName", unres, mOverwritten_DisplayName);
            }
        }

        //---------------------------------------------------------------------

        [SerializeField]
        private Color mColor;
        /// <summary>
        /// The fragment's colour.
        /// </summary>
        public Color Color
        {
            get
            {
                return mColor;
            }
            set
            {
                var _old = mColor;
                mColor = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id,this.InstanceId, "Color",_old,mColor);
            }
        }

        //---------------------------------------------------------------------

        [SerializeField]
        private string mLocaKey_Text;
        /// <summary>
        /// Localization key of the text.
        /// </summary>
        public string LocaKey_Text
        {
            get
            {
                return this.mLocaKey_Text;
            }
        }

        //---------------------------------------------------------------------

        [SerializeField]
        private string mOverwritten_Text = "";
        public string Unresolved_Text
        {
            get
            {
                // Same rule as for the display name: a non-empty overwrite wins, and "" falls back
                // to the localized text for mLocaKey_Text.
                if(this.mOverwritten_Text != "")
                {
                    return this.mOverwritten_Text;
                }
                return ArticyDatabase.Localization.Localize(mLocaKey_Text);
            }
        }
        /// <summary>
        /// The text, resolved; an overwrite set here wins over the localized key.
        /// </summary>
        public string Text
        {
            get
            {
                if(this.mOverwritten_Text != "")
                {
                    return ArticyTextExtension.Resolve(this, mOverwritten_Text);
                }
                return ArticyTextExtension.Resolve(this, Unresolved_Text);
            }
            set
            {
                // As with DisplayName, the reported old value is the unresolved text and the new
                // value is the raw overwrite, with no markup resolved on either side.
                var unres = Unresolved_Text;
                mOverwritten_Text = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id,this.InstanceId, "Text", unres, mOverwritten_Text);
            }
        }

        //---------------------------------------------------------------------

        [SerializeField]
        private string mExternalId;
        /// <summary>
        /// The external id.
        /// </summary>
        public string ExternalId
        {
            get
            {
                return mExternalId;
            }
            set
            {
                var _old = mExternalId;
                mExternalId = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id,this.InstanceId, "ExternalId",_old,mExternalId);
            }
        }

        //---------------------------------------------------------------------

        [SerializeField]
        private Vector2 mPosition;
        /// <summary>
        /// Position in the flow view.
        /// </summary>
        public Vector2 Position
        {
            get
            {
                return mPosition;
            }
            set
            {
                var _old = mPosition;
                mPosition = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id,this.InstanceId, "Position",_old,mPosition);
            }
        }

        //---------------------------------------------------------------------

        [SerializeField]
        private float mZIndex;
        /// <summary>
        /// Drawing order in the flow view.
        /// </summary>
        public float ZIndex
        {
            get
            {
                return mZIndex;
            }
            set
            {
                var _old = mZIndex;
                mZIndex = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id,this.InstanceId, "ZIndex",_old,mZIndex);
            }
        }

        //---------------------------------------------------------------------

        [SerializeField]
        private Vector2 mSize;
        /// <summary>
        /// Size in the flow view.
        /// </summary>
        public Vector2 Size
        {
            get
            {
                return mSize;
            }
            set
            {
                var _old = mSize;
                mSize = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id,this.InstanceId, "Size",_old,mSize);
            }
        }

        //---------------------------------------------------------------------

        [SerializeField]
        private uint mShortId;
        /// <summary>
        /// The short id.
        /// </summary>
        public uint ShortId
        {
            get
            {
                return mShortId;
            }
            set
            {
                var _old = mShortId;
                mShortId = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id,this.InstanceId, "ShortId",_old,mShortId);
            }
        }

        //---------------------------------------------------------------------

        [SerializeField]
        private ArticyValueListInputPin mInputPins = new ArticyValueListInputPin();
        /// <summary>
        /// Input pins; their connections lead into the first child.
        /// </summary>
        public List<InputPin> InputPins
        {
            get
            {
                return mInputPins.GetValue();
            }
            set
            {
                var _old = mInputPins.GetValue();
                mInputPins.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id,this.InstanceId, "InputPins",_old,mInputPins.GetValue());
            }
        }
        [SerializeField]
        private ArticyValueListOutputPin mOutputPins = new ArticyValueListOutputPin();
        /// <summary>
        /// Output pins; their connections lead to the next nodes.
        /// </summary>
        public List<OutputPin> OutputPins
        {
            get
            {
                return mOutputPins.GetValue();
            }
            set
            {
                var _old = mOutputPins.GetValue();
                mOutputPins.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id,this.InstanceId, "OutputPins",_old,mOutputPins.GetValue());
            }
        }
        /// <summary>
        /// Cast keeps the same pin objects while ToList builds a new list. Adding to or removing
        /// from the result leaves InputPins unchanged, but changes made to a pin inside it are seen
        /// through InputPins.
        /// </summary>
        public List<IInputPin> GetInputPins()
        {
            return InputPins.Cast<IInputPin>().ToList();
        }

        /// <summary>
        /// Builds a new list of the output pins on each call.
        /// </summary>
        public List<IOutputPin> GetOutputPins()
        {
            return OutputPins.Cast<IOutputPin>().ToList();
        }

        //---------------------------------------------------------------------

        protected
    override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            // The direct cast throws InvalidCastException if aClone is not a FlowFragment.
            var clone = (FlowFragment)aClone;
            // The attachments are copied by the wrapper's CustomClone, and the key and overwrite
            // fields are assigned directly, so none of these report a change. The later
            // assignments through public setters such as Color and ExternalId do report on the
            // clone.
            this.mAttachments.CustomClone(clone.mAttachments);
            clone.mLocaKey_DisplayName = this.mLocaKey_DisplayName;
            clone.mOverwritten_DisplayName = this.mOverwritten_DisplayName;
            // The preview image is cloned with the clone as its parent rather than shared. When
            // this object's image is null, the clone's PreviewImage is left as it was.
            if (PreviewImage != null) clone.PreviewImage = (PreviewImage)PreviewImage.CloneObject(clone, aFirstClassParent);
            clone.Color = Color;
            clone.mLocaKey_Text = this.mLocaKey_Text;
            clone.mOverwritten_Text = this.mOverwritten_Text;
            clone.ExternalId = this.ExternalId;
            clone.Position = this.Position;
            clone.ZIndex = this.ZIndex;
            clone.Size = this.Size;
            clone.ShortId = this.ShortId;
            // Each pin is cloned against the clone and aFirstClassParent. The shown OutputPin
            // clone takes its OwnerInstanceId from aFirstClassParent.InstanceId, so the cloned
            // pins point at the new instance.
            var cloneInputPins = new List<InputPin>();
            for(var index = 0; index < this.InputPins.Count; index++)
            { cloneInputPins.Add((InputPin)this.InputPins[index].CloneObject(clone, aFirstClassParent)); }
            // Assigning through the setter reports an InputPins change on the clone, with the
            // clone's earlier list as the old value.
            clone.InputPins = cloneInputPins;
            var cloneOutputPins = new List<OutputPin>();
            for(var index = 0; index < this.OutputPins.Count; index++)
            { cloneOutputPins.Add((OutputPin)this.OutputPins[index].CloneObject(clone, aFirstClassParent)); }
            clone.OutputPins = cloneOutputPins;
            // The base class copies its part only after every field of this class has been set on
            // the clone.
            base.CloneProperties(clone, aFirstClassParent);
        }
        /// <summary>
        /// True when the property named by aProperty, the display name or the text, is overwritten.
        /// </summary>
        public
    override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            // Names are matched exactly and case-sensitively, so "displayName" does not match here
            // and falls through to the base. An overwrite counts only when it is not "", and a
            // null overwrite also counts as one.
            if(aProperty == "DisplayName" && this.mOverwritten_DisplayName != "")
            {
                return true;
            }
            if(aProperty == "Text" && this.mOverwritten_Text != "")
            {
                return true;
            }
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }
        /// <summary>
        /// Each branch assigns through the public setter, so a write by name sends the same change
        /// notification as a direct assignment. Names are compared exactly, and any name not listed
        /// goes to base.setProp.
        /// </summary>
        public override void setProp(string aProperty, object aValue)
        {
            if (aProperty == "Attachments")
            {
                // The direct cast needs the runtime type to be a List<ArticyObject>, or a type
                // derived from it; any other list type throws InvalidCastException.
                Attachments = ((System.Collections.Generic.List<ArticyObject>)aValue);
            }
            else
            if (aProperty == "DisplayName")
            {
                // Convert.ToString turns a null value into "", which the getters read as "not
                // overwritten", so writing null restores the localized display name.
                DisplayName = (System.Convert.ToString(aValue));
            }
            else
            if (aProperty == "PreviewImage")
            {
                PreviewImage = ((PreviewImage)aValue);
            }
            else
            if (aProperty == "Color")
            {
                // Unboxing needs a boxed Color; a null or any other value type throws.
                Color = ((Color)aValue);
            }
            else
            if (aProperty == "Text")
            {
                // Same as DisplayName: a null value becomes "" and clears the text overwrite.
                Text = (System.Convert.ToString(aValue));
            }
            else
            if (aProperty == "ExternalId")
            {
                ExternalId = (System.Convert.ToString(aValue));
            }
            else
            if (aProperty == "Position")
            {
                Position = ((Vector2)aValue);
            }
            else
            if (aProperty == "ZIndex")
            {
                // Convert.ToSingle accepts any convertible number, so an int 3 becomes 3f. A
                // non-numeric string throws FormatException.
                ZIndex = (System.Convert.ToSingle(aValue));
            }
            else
            if (aProperty == "Size")
            {
                Size = ((Vector2)aValue);
            }
            else
            if (aProperty == "ShortId")
            {
                // Convert.ToUInt32 turns a long 5 into 5u, but a negative value or one above
                // uint.MaxValue throws OverflowException.
                ShortId = (System.Convert.ToUInt32(aValue));
            }
            else
            if (aProperty == "InputPins")
            {
                // The direct cast needs the runtime type to be a List<InputPin>, or a type derived
                // from it; a List<IInputPin> throws InvalidCastException.
                InputPins = ((System.Collections.Generic.List<InputPin>)aValue);
            }
            else
            if (aProperty == "OutputPins")
            {
                // The same cast rule applies, with List<OutputPin>.
                OutputPins = ((System.Collections.Generic.List<OutputPin>)aValue);
            }
            else
            base.setProp(aProperty, aValue);
        }
        /// <summary>
        /// Returns each value wrapped in a ScriptDataProxy, using the same names as setProp; names
        /// not listed go to base.getProp.
        /// </summary>
        public override ScriptDataProxy getProp(string aProperty)
        {
            if (aProperty == "Attachments")
            {
                return new ScriptDataProxy(Attachments);
            }
            else
            if (aProperty == "DisplayName")
            {
                // Returns the resolved display name, not the key or the raw overwrite. Reading it
                // with getProp and writing it back with setProp therefore stores the resolved text
                // as the overwrite.
                return new ScriptDataProxy(DisplayName);
            }
            else
            if (aProperty == "PreviewImage")
            {
                return new ScriptDataProxy(PreviewImage);
            }
            else
            if (aProperty == "Color")
            {
                return new ScriptDataProxy(Color);
            }
            else
            if (aProperty == "Text")
            {
                // Like DisplayName, this yields the resolved text, so any markup in the overwrite
                // or the localized string has already been resolved.
                return new ScriptDataProxy(Text);
            }
            else
            if (aProperty == "ExternalId")
            {
                return new ScriptDataProxy(ExternalId);
            }
            else
            if (aProperty == "Position")
            {
                return new ScriptDataProxy(Position);
            }
            else
            if (aProperty == "ZIndex")
            {
                return new ScriptDataProxy(ZIndex);
            }
            else
            if (aProperty == "Size")
            {
                return new ScriptDataProxy(Size);
            }
            else
            if (aProperty == "ShortId")
            {
                return new ScriptDataProxy(ShortId);
            }
            else
            if (aProperty == "InputPins")
            {
                // The proxy wraps the pin list that the InputPins getter returns, not a copy made
                // by GetInputPins.
                return new ScriptDataProxy(InputPins);
            }
            else
            if (aProperty == "OutputPins")
            {
                return new ScriptDataProxy(OutputPins);
            }
            else
            return base.getProp(aProperty);
        }
    }
}
