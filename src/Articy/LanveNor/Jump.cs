/*
 * Holds a jump node: a color, an overwritable localized text, layout values, a target object with
 * a target pin, and input and output pins. Each public setter stores the value and reports the old
 * and new values through ArticyDatabase.ObjectNotifications. setProp and getProp map script
 * property names onto these members, and setProp converts a script value for Target with
 * ObjectToModelRep. CloneProperties copies everything into another Jump, cloning the target
 * wrapper and every pin against the clone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.LanveNor;

namespace Articy.LanveNor
{
    public class Jump : ArticyObject, IJump
    {
        #region Properties

        [SerializeField]
        private Color mColor;

        /// <summary>
        /// Color and the plain value properties below keep the old value, assign, then report. The
        /// code does not compare the values first, so writing an equal value is still reported.
        /// </summary>
        public Color Color
        {
            get
            {
                return this.mColor;
            }
            set
            {
                var oldValue = mColor;
                mColor = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "Color",
                    oldValue, mColor);
            }
        }

        [SerializeField]
        private String mLocaKey_Text;

        /// <summary>
        /// Runtime replacement for Text. A non-empty value wins over mLocaKey_Text, and setting
        /// Text to an empty string brings back the key's localized text.
        /// </summary>
        [SerializeField]
        private String mOverwritten_Text = "";

        public String LocaKey_Text
        {
            get { return mLocaKey_Text; }
        }

        /// <summary>
        /// Text before Resolve is applied. The Text setter reports this as the old value, so the
        /// old value is the localized text when nothing had been overwritten.
        /// </summary>
        public String Unresolved_Text
        {
            get
            {
                if (mOverwritten_Text != "")
                    return mOverwritten_Text;
                return ArticyDatabase.Localization.Localize(mLocaKey_Text);
            }
        }

        public String Text
        {
            // Both branches pass through Resolve, so getProp("Text") also returns the resolved
            // form.
            get
            {
                if (mOverwritten_Text != "")
                    return this.Resolve(mOverwritten_Text);
                return this.Resolve(ArticyDatabase.Localization.Localize(mLocaKey_Text));
            }
            // Only the overwrite changes. The reported new value is the raw assigned string, not a
            // resolved one.
            set
            {
                var oldValue = Unresolved_Text;
                mOverwritten_Text = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "Text",
                    oldValue, mOverwritten_Text);
            }
        }

        [SerializeField]
        private String mExternalId;

        public String ExternalId
        {
            get
            {
                return mExternalId;
            }
            set
            {
                var oldValue = mExternalId;
                mExternalId = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "ExternalId",
                    oldValue, mExternalId);
            }
        }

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
                var oldValue = mPosition;
                mPosition = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "Position",
                    oldValue, mPosition);
            }
        }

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
                var oldValue = mZIndex;
                mZIndex = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "ZIndex",
                    oldValue, mZIndex);
            } 
        }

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
                var oldValue = mSize;
                mSize = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "Size",
                    oldValue, mSize);
            }
        }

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
                var oldValue = mShortId;
                mShortId = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "ShortId",
                    oldValue, mShortId);
            }
        }

        /// <summary>
        /// The target object is held in a wrapper. CloneProperties clones this wrapper itself
        /// rather than reading Target.
        /// </summary>
        [SerializeField]
        private ArticyValueArticyObject mTarget = new ArticyValueArticyObject();

        public ArticyObject Target
        {
            get { return mTarget.GetValue(); }
            // oldValue is the target read from the wrapper before SetValue changes it.
            set
            {
                var oldValue = mTarget.GetValue();
                mTarget.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "Target",
                    oldValue, mTarget.GetValue());
            } 
        }

        [SerializeField]
        private ulong mTargetPin;
        
        /// <summary>
        /// TargetPin is stored independently of Target, so assigning a new Target leaves this value
        /// as it was.
        /// </summary>
        public ulong TargetPin
        {
            get
            {
                return mTargetPin;
            }
            set
            {
                var oldValue = mTargetPin;
                mTargetPin = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "TargetPin",
                    oldValue, mTargetPin);
            }   
        }

        [SerializeField]
        private ArticyValueListInputPin mInputPins = new ArticyValueListInputPin();

        public List<InputPin> InputPins
        {
            get { return mInputPins.GetValue(); }
            // The old list is read before SetValue and the new one is read back after it, so the
            // report shows what the wrapper holds on each side of the write.
            set
            {
                var oldValue = mInputPins.GetValue();
                mInputPins.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "InputPins",
                    oldValue, mInputPins.GetValue());
            }
        }

        [SerializeField]
        private ArticyValueListOutputPin mOutputPins = new ArticyValueListOutputPin();

        public List<OutputPin> OutputPins
        {
            get { return mOutputPins.GetValue(); }
            set
            {
                var oldValue = mOutputPins.GetValue();
                mOutputPins.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "OutputPins",
                    oldValue, mOutputPins.GetValue());
            }
        }

        #endregion
        #region LINQ-to-Objects Type Conversions

        /// <summary>
        /// Cast checks each pin against the interface, and ToList returns a new list, so changing
        /// it leaves InputPins as it was.
        /// </summary>
        public System.Collections.Generic.List<Articy.Unity.Interfaces.IInputPin> GetInputPins()
        {
            return this.InputPins.Cast<Articy.Unity.Interfaces.IInputPin>().ToList();
        }

        /// <summary>
        /// Same conversion for the output pins.
        /// </summary>
        public System.Collections.Generic.List<Articy.Unity.Interfaces.IOutputPin> GetOutputPins()
        {
            return this.OutputPins.Cast<Articy.Unity.Interfaces.IOutputPin>().ToList();
        }

        #endregion

        #region Methods

        /// <summary>
        /// aClone must be a Jump, or the cast throws InvalidCastException.
        /// </summary>
        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            Jump lClone = (Jump)aClone;
            lClone.Color = Color;
            // The text fields are copied straight into the clone's fields, so no change is
            // reported for them. Color above and the value properties below pass through setters
            // and report under the clone's Id and InstanceId.
            lClone.mLocaKey_Text = mLocaKey_Text;
            lClone.mOverwritten_Text = mOverwritten_Text;
            lClone.ExternalId = ExternalId;
            lClone.Position = Position;
            lClone.ZIndex = ZIndex;
            lClone.Size = Size;
            lClone.ShortId = ShortId;
            // The cloned wrapper is assigned to the field, not through Target, so no Target change
            // is reported on the clone. TargetPin is then copied as a plain number.
            if (mTarget != null) lClone.mTarget = (ArticyValueArticyObject)mTarget.CloneObject(lClone, aFirstClassParent);
            lClone.TargetPin = TargetPin;
            {
                // Each pin is cloned in order with lClone as owner, so the clone owns its own
                // pins. Empty lists stay empty.
                var lCollection = new List<InputPin>();
                for (int i = 0; i < InputPins.Count; i++)
                {
                    lCollection.Add((InputPin)InputPins[i].CloneObject(lClone, aFirstClassParent));
                }
                lClone.InputPins = lCollection;
            }
            {
                var lCollection = new List<OutputPin>();
                for (int i = 0; i < OutputPins.Count; i++)
                {
                    lCollection.Add((OutputPin)OutputPins[i].CloneObject(lClone, aFirstClassParent));
                }
                lClone.OutputPins = lCollection;
            }
            // Base state is copied last, after all of Jump's fields are set.
            base.CloneProperties(lClone, aFirstClassParent);
        }

        /// <summary>
        /// A non-empty Text overwrite reports true when aProperty names Text.
        /// </summary>
        public override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            // Only a non-empty overwrite answers true here. When Text is not overwritten, the base
            // class still decides, whereas Instruction answers false directly.
            if (aProperty == "Text" && mOverwritten_Text != "")
                return true;
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }

        /// <summary>
        /// Sets a property by name. Target accepts any script value and turns it into a model
        /// object through ObjectToModelRep. ShortId is converted like ZIndex; TargetPin needs a boxed
        /// value of exactly ulong, or the unboxing cast throws.
        /// </summary>
        public override void setProp(string aProperty, object aValue)
        {
            switch (aProperty)
            {
                case "Color":
                    Color = (UnityEngine.Color)aValue;
                    break;
                case "Text":
                    // Convert.ToString turns null into an empty string, so a null script value
                    // clears the overwrite and the localized text returns.
                    Text = Convert.ToString(aValue);
                    break;
                case "ExternalId":
                    ExternalId = Convert.ToString(aValue);
                    break;
                case "Position":
                    Position = (UnityEngine.Vector2)aValue;
                    break;
                case "ZIndex":
                    // Convert.ToSingle takes any IConvertible; for example, a boxed int 2 becomes
                    // 2f.
                    ZIndex = Convert.ToSingle(aValue);
                    break;
                case "Size":
                    Size = (UnityEngine.Vector2)aValue;
                    break;
                case "ShortId":
                    // Convert.ToUInt32 throws OverflowException for values outside the uint range,
                    // such as -1.
                    ShortId = Convert.ToUInt32(aValue);
                    break;
                case "Target":
                    // ObjectToModelRep turns the script value into an ArticyObject before the
                    // setter stores it and reports the change.
                    Target = global::Articy.Unity.Interfaces.BaseScriptFragments.ObjectToModelRep(aValue);
                    break;
                case "TargetPin":
                    // Unboxing needs exactly a ulong: a boxed int 5 throws InvalidCastException,
                    // while a boxed (ulong)5 works.
                    TargetPin = (System.UInt64)aValue;
                    break;
                case "InputPins":
                    // The given pins are stored as they are and not cloned, unlike in
                    // CloneProperties.
                    InputPins = (List<InputPin>)aValue;
                    break;
                case "OutputPins":
                    OutputPins = (List<OutputPin>)aValue;
                    break;
                default:
                    base.setProp(aProperty, aValue);
                    break;
            }
        }

        /// <summary>
        /// Reads properties by name for scripts. Text comes back resolved, and Target is returned
        /// as the stored object. Other names go to the base class.
        /// </summary>
        public override global::Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            switch (aProperty)
            {
                case "Color":
                    return new global::Articy.Unity.Interfaces.ScriptDataProxy(Color);
                case "Text":
                    return new global::Articy.Unity.Interfaces.ScriptDataProxy(Text);
                case "ExternalId":
                    return new global::Articy.Unity.Interfaces.ScriptDataProxy(ExternalId);
                case "Position":
                    return new global::Articy.Unity.Interfaces.ScriptDataProxy(Position);
                case "ZIndex":
                    return new global::Articy.Unity.Interfaces.ScriptDataProxy(ZIndex);
                case "Size":
                    return new global::Articy.Unity.Interfaces.ScriptDataProxy(Size);
                case "ShortId":
                    return new global::Articy.Unity.Interfaces.ScriptDataProxy(ShortId);
                case "Target":
                    return new global::Articy.Unity.Interfaces.ScriptDataProxy(Target);
                case "TargetPin":
                    return new global::Articy.Unity.Interfaces.ScriptDataProxy(TargetPin);
                case "InputPins":
                    return new global::Articy.Unity.Interfaces.ScriptDataProxy(InputPins);
                case "OutputPins":
                    return new global::Articy.Unity.Interfaces.ScriptDataProxy(OutputPins);
                default:
                    return base.getProp(aProperty);
            }
        }

        #endregion
    }
}
