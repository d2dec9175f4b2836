/*
 * Holds one dialogue fragment's data: three localized texts (MenuText, StageDirections, Text), a
 * speaker reference, layout values, and input and output pins. Every setter reports the old and
 * new value to ArticyDatabase.ObjectNotifications. Each localized text keeps a read-only loca key
 * and an overwrite string; its getter uses the overwrite when that is not "" and the localized key
 * text otherwise, then runs the result through ArticyTextExtension.Resolve. setProp and getProp
 * expose the same properties to scripts by exact name and pass any other name to ArticyObject.
 * CloneProperties copies keys and overwrites directly, clones the speaker wrapper and every pin
 * for the new owner, and calls the base class last.
 */
using System.Collections.Generic;
using UnityEngine;
using Articy.Unity;
using Articy.Unity.Interfaces;
using System;
using System.Linq;

namespace Articy.LanveNor // represents the articy:draw project name in which you can add GVs and general functionalities
{
    public class DialogueFragment:ArticyObject, IDialogueFragment
    {

        //---------------------------------------------------------------------

        [SerializeField]
        private string mLocaKey_MenuText;
        /// <summary>
        /// No setter exists; within this class only CloneProperties writes the key.
        /// </summary>
        public string LocaKey_MenuText
        {
            get
            {
                return this.mLocaKey_MenuText;
            }
        }

        //---------------------------------------------------------------------

        [SerializeField]
        private string mOverwritten_MenuText = "";
        /// <summary>
        /// No Resolve step here: a set overwrite is returned as stored, and otherwise the localized
        /// text of the key. An overwrite "Go" returns "Go"; an overwrite "" returns
        /// Localize(mLocaKey_MenuText).
        /// </summary>
        public string Unresolved_MenuText
        {
            get
            {
                if(this.mOverwritten_MenuText != "")
                {
                    return this.mOverwritten_MenuText;
                }
                return ArticyDatabase.Localization.Localize(mLocaKey_MenuText);
            }
        }
        public string MenuText
        {
            get
            {
                // Resolve gets the overwrite when one exists and otherwise the localized key text.
                if(this.mOverwritten_MenuText != "")
                {
                    return ArticyTextExtension.Resolve(this, mOverwritten_MenuText);
                }
                return ArticyTextExtension.Resolve(this, Unresolved_MenuText);
            }
            set
            {
                // Captured before the assignment, because afterwards Unresolved_MenuText would
                // return the new value. The report thus pairs the previous unresolved text with
                // the new overwrite, and assigning "" makes later reads use the key again.
                var unres = Unresolved_MenuText;
                mOverwritten_MenuText = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id,this.InstanceId, "MenuText", unres, mOverwritten_MenuText);
            }
        }

        //---------------------------------------------------------------------

        [SerializeField]
        private string mLocaKey_StageDirections;
        /// <summary>
        /// Read-only like the other loca keys; only CloneProperties copies it into a new fragment.
        /// </summary>
        public string LocaKey_StageDirections
        {
            get
            {
                return this.mLocaKey_StageDirections;
            }
        }

        //---------------------------------------------------------------------

        [SerializeField]
        private string mOverwritten_StageDirections = "";
        public string Unresolved_StageDirections
        {
            get
            {
                if(this.mOverwritten_StageDirections != "")
                {
                    return this.mOverwritten_StageDirections;
                }
                return ArticyDatabase.Localization.Localize(mLocaKey_StageDirections);
            }
        }
        /// <summary>
        /// Same rule as MenuText: when the overwrite is empty, mLocaKey_StageDirections is
        /// localized, and both branches pass through Resolve.
        /// </summary>
        public string StageDirections
        {
            get
            {
                if(this.mOverwritten_StageDirections != "")
                {
                    return ArticyTextExtension.Resolve(this, mOverwritten_StageDirections);
                }
                return ArticyTextExtension.Resolve(this, Unresolved_StageDirections);
            }
            set
            {
                // Read before the write for the same reason as in MenuText.
                var unres = Unresolved_StageDirections;
                mOverwritten_StageDirections = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id,this.InstanceId, "StageDirections", unres, mOverwritten_StageDirections);
            }
        }

        //---------------------------------------------------------------------

        [SerializeField]
        private ArticyValueArticyObject mSpeaker = new ArticyValueArticyObject();
        /// <summary>
        /// The speaker is held in an ArticyValueArticyObject wrapper, so reads and writes go
        /// through GetValue and SetValue rather than the field.
        /// </summary>
        public Articy.Unity.ArticyObject Speaker
        {
            get
            {
                return mSpeaker.GetValue();
            }
            set
            {
                // _old is read before SetValue changes the wrapper, so the report carries the
                // previous speaker.
                var _old = mSpeaker.GetValue();
                mSpeaker.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id,this.InstanceId, "Speaker",_old,mSpeaker.GetValue());
            }
        }

        //---------------------------------------------------------------------

        [SerializeField]
        private float mSplitHeight;
        public float SplitHeight
        {
            get
            {
                return mSplitHeight;
            }
            set
            {
                // Like every plain setter in this class, no comparison is made, so the report is
                // sent even when the new value equals the old one.
                var _old = mSplitHeight;
                mSplitHeight = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id,this.InstanceId, "SplitHeight",_old,mSplitHeight);
            }
        }

        //---------------------------------------------------------------------

        [SerializeField]
        private Color mColor;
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
                if(this.mOverwritten_Text != "")
                {
                    return this.mOverwritten_Text;
                }
                return ArticyDatabase.Localization.Localize(mLocaKey_Text);
            }
        }
        /// <summary>
        /// Follows the MenuText rule with mLocaKey_Text and mOverwritten_Text: a non-empty
        /// overwrite wins, and either branch is resolved.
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
                // Captured before the write, since afterwards Unresolved_Text would already return
                // the new overwrite.
                var unres = Unresolved_Text;
                mOverwritten_Text = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id,this.InstanceId, "Text", unres, mOverwritten_Text);
            }
        }

        //---------------------------------------------------------------------

        [SerializeField]
        private string mExternalId;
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
        public List<InputPin> InputPins
        {
            get
            {
                return mInputPins.GetValue();
            }
            set
            {
                // The old list is read before SetValue, the new one after it.
                var _old = mInputPins.GetValue();
                mInputPins.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id,this.InstanceId, "InputPins",_old,mInputPins.GetValue());
            }
        }
        [SerializeField]
        private ArticyValueListOutputPin mOutputPins = new ArticyValueListOutputPin();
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
        /// Builds a new list on each call; changing the returned list leaves InputPins unchanged,
        /// though the pin objects are shared.
        /// </summary>
        public List<IInputPin> GetInputPins()
        {
            return InputPins.Cast<IInputPin>().ToList();
        }

        public List<IOutputPin> GetOutputPins()
        {
            return OutputPins.Cast<IOutputPin>().ToList();
        }

        //---------------------------------------------------------------------

        protected
    override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            // The cast throws InvalidCastException if aClone is not a DialogueFragment.
            var clone = (DialogueFragment)aClone;
            // Keys and overwrites are copied field to field without notifications, so the clone
            // shows the same overwritten or localized state as this fragment for all three texts.
            clone.mLocaKey_MenuText = this.mLocaKey_MenuText;
            clone.mOverwritten_MenuText = this.mOverwritten_MenuText;
            clone.mLocaKey_StageDirections = this.mLocaKey_StageDirections;
            clone.mOverwritten_StageDirections = this.mOverwritten_StageDirections;
            // The wrapper itself is cloned into the field, bypassing the Speaker setter, so no
            // Speaker change is reported. If mSpeaker is null, the clone keeps the wrapper created
            // by its own field initializer.
            if(this.mSpeaker != null)
            {
                clone.mSpeaker = (ArticyValueArticyObject)this.mSpeaker.CloneObject(clone, aFirstClassParent);
            }
            // From here on, values go through the public setters, so each sends a change
            // notification on the clone.
            clone.SplitHeight = this.SplitHeight;
            clone.Color = Color;
            clone.mLocaKey_Text = this.mLocaKey_Text;
            clone.mOverwritten_Text = this.mOverwritten_Text;
            clone.ExternalId = this.ExternalId;
            clone.Position = this.Position;
            clone.ZIndex = this.ZIndex;
            clone.Size = this.Size;
            clone.ShortId = this.ShortId;
            // Each input pin is cloned with the new fragment as owner, giving the clone fresh pin
            // objects in the same order; an empty list stays empty.
            var cloneInputPins = new List<InputPin>();
            for(var index = 0; index < this.InputPins.Count; index++)
            { cloneInputPins.Add((InputPin)this.InputPins[index].CloneObject(clone, aFirstClassParent)); }
            clone.InputPins = cloneInputPins;
            var cloneOutputPins = new List<OutputPin>();
            // Output pins are cloned the same way, so no pin object ends up shared between the two
            // fragments.
            for(var index = 0; index < this.OutputPins.Count; index++)
            { cloneOutputPins.Add((OutputPin)this.OutputPins[index].CloneObject(clone, aFirstClassParent)); }
            clone.OutputPins = cloneOutputPins;
            // The base copy runs last, after all of this class's fields are set on the clone.
            base.CloneProperties(clone, aFirstClassParent);
        }
        public
    override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            // True if the text named by aProperty is overwritten; other names go to the base class.
            if(aProperty == "MenuText" && this.mOverwritten_MenuText != "")
            {
                return true;
            }
            if(aProperty == "StageDirections" && this.mOverwritten_StageDirections != "")
            {
                return true;
            }
            if(aProperty == "Text" && this.mOverwritten_Text != "")
            {
                return true;
            }
            // A matching name whose overwrite is "" also reaches this base call rather than
            // returning false at once.
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }
        /// <summary>
        /// Dispatches on the exact, case-sensitive property name; an unmatched name, such as
        /// "menutext", goes to ArticyObject.setProp. Each branch uses the public setter, so script
        /// writes send the usual change notifications.
        /// </summary>
        public override void setProp(string aProperty, object aValue)
        {
            if (aProperty == "MenuText")
            {
                // Convert.ToString turns a null aValue into "", which clears the MenuText
                // overwrite so reads fall back to the loca key.
                MenuText = (System.Convert.ToString(aValue));
            }
            else
            if (aProperty == "StageDirections")
            {
                StageDirections = (System.Convert.ToString(aValue));
            }
            else
            if (aProperty == "Speaker")
            {
                // Unlike the other branches, the script value is first passed through
                // ObjectToModelRep instead of being cast, and the result goes to the Speaker
                // setter.
                Speaker = (BaseScriptFragments.ObjectToModelRep(aValue));
            }
            else
            if (aProperty == "SplitHeight")
            {
                // Convert.ToSingle accepts any convertible number or numeric string, so an int 3
                // becomes 3.0f; a double beyond float range becomes infinity.
                SplitHeight = (System.Convert.ToSingle(aValue));
            }
            else
            if (aProperty == "Color")
            {
                // Unboxing requires aValue to be a boxed Color exactly; another type or null
                // throws.
                Color = ((Color)aValue);
            }
            else
            if (aProperty == "Text")
            {
                // As with MenuText, a null aValue becomes "" and clears the Text overwrite.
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
                // Position and Size need a boxed Vector2 exactly; any other type throws on
                // unboxing.
                Position = ((Vector2)aValue);
            }
            else
            if (aProperty == "ZIndex")
            {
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
                // Convert.ToUInt32 throws OverflowException outside 0..4294967295, such as for -1,
                // and rounds fractions half to even, so 2.5 becomes 2.
                ShortId = (System.Convert.ToUInt32(aValue));
            }
            else
            if (aProperty == "InputPins")
            {
                // A direct cast: aValue must be a List<InputPin> or null; the pins are taken as
                // they are and are not re-owned.
                InputPins = ((System.Collections.Generic.List<InputPin>)aValue);
            }
            else
            if (aProperty == "OutputPins")
            {
                OutputPins = ((System.Collections.Generic.List<OutputPin>)aValue);
            }
            else
            base.setProp(aProperty, aValue);
        }
        /// <summary>
        /// Returns the resolved MenuText, StageDirections and Text, so a value read here may differ
        /// from the raw overwrite written through setProp; unmatched names go to the base.
        /// </summary>
        public override ScriptDataProxy getProp(string aProperty)
        {
            if (aProperty == "MenuText")
            {
                return new ScriptDataProxy(MenuText);
            }
            else
            if (aProperty == "StageDirections")
            {
                return new ScriptDataProxy(StageDirections);
            }
            else
            if (aProperty == "Speaker")
            {
                return new ScriptDataProxy(Speaker);
            }
            else
            if (aProperty == "SplitHeight")
            {
                return new ScriptDataProxy(SplitHeight);
            }
            else
            if (aProperty == "Color")
            {
                return new ScriptDataProxy(Color);
            }
            else
            if (aProperty == "Text")
            {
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
