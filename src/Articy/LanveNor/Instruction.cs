/*
 * Holds an instruction node: a localized display name and text that can be overwritten at runtime,
 * layout values, a script expression, a color, and input and output pins. Every public setter
 * stores the new value and then reports the old and new values to
 * ArticyDatabase.ObjectNotifications under the property's name. Evaluate runs the stored
 * expression. setProp and getProp let scripts read and write the same properties by string name,
 * and pass unknown names to the base class. CloneProperties copies all of this into another
 * Instruction, cloning the expression and the pins against the clone before the base class copies
 * its own state.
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
    /// <summary>
    /// Implements IOutcomeEvaluator through Evaluate, which runs the script held in Expression.
    /// </summary>
    public class Instruction : ArticyObject, IInstruction, IOutcomeEvaluator
    {
        #region Properties

        /// <summary>
        /// Key looked up through ArticyDatabase.Localization when no overwrite is set. No public
        /// setter writes it; besides serialization, CloneProperties is the only writer in this
        /// class.
        /// </summary>
        [SerializeField]
        private String mLocaKey_DisplayName;

        /// <summary>
        /// Runtime replacement for the localized display name. A non-empty value wins over the key
        /// in both getters, and setting DisplayName to an empty string makes the getters use the
        /// key again.
        /// </summary>
        [SerializeField]
        private String mOverwritten_DisplayName = "";

        public String LocaKey_DisplayName
        {
            get { return mLocaKey_DisplayName; }
        }

        /// <summary>
        /// Returns the text before Resolve is applied: the overwrite if it is non-empty, else the
        /// key's localized text. The DisplayName setter uses this as the old value it reports.
        /// </summary>
        public String Unresolved_DisplayName
        {
            get
            {
                if (mOverwritten_DisplayName != "")
                    return mOverwritten_DisplayName;
                return ArticyDatabase.Localization.Localize(mLocaKey_DisplayName);
            }
        }

        public String DisplayName
        {
            // Makes the same choice as Unresolved_DisplayName and then passes the result through
            // Resolve, so callers and getProp receive the resolved form.
            get
            {
                if (mOverwritten_DisplayName != "")
                    return this.Resolve(mOverwritten_DisplayName);
                return this.Resolve(ArticyDatabase.Localization.Localize(mLocaKey_DisplayName));
            }
            // Only the overwrite field changes; the key stays as it was. The reported new value is
            // the raw overwrite, while the old value is the localized text when nothing was
            // overwritten before. Example: the key localizes to "Door", the overwrite is empty,
            // and "Gate" is assigned; the report carries old "Door" and new "Gate".
            set
            {
                var oldValue = Unresolved_DisplayName;
                mOverwritten_DisplayName = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "DisplayName",
                    oldValue, mOverwritten_DisplayName);
            }
        }

        [SerializeField]
        private String mLocaKey_Text;

        /// <summary>
        /// Same rules as mOverwritten_DisplayName, applied to Text.
        /// </summary>
        [SerializeField]
        private String mOverwritten_Text = "";

        public String LocaKey_Text
        {
            get { return mLocaKey_Text; }
        }

        public String Unresolved_Text
        {
            get
            {
                if (mOverwritten_Text != "")
                    return mOverwritten_Text;
                return ArticyDatabase.Localization.Localize(mLocaKey_Text);
            }
        }

        /// <summary>
        /// Mirrors DisplayName. The overwrite comes first, else the localized key, and both
        /// branches pass through Resolve. The setter reports Unresolved_Text as the old value and
        /// leaves mLocaKey_Text untouched.
        /// </summary>
        public String Text
        {
            get
            {
                if (mOverwritten_Text != "")
                    return this.Resolve(mOverwritten_Text);
                return this.Resolve(ArticyDatabase.Localization.Localize(mLocaKey_Text));
            }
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

        /// <summary>
        /// ExternalId and the plain value properties after it (Position, ZIndex, Size, ShortId,
        /// Color) share one pattern: keep the old value, assign, then report. The code does not
        /// compare the values first, so a write that stores an equal value is still reported.
        /// </summary>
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
        /// The script is held in a wrapper, and the Expression property reads and writes only
        /// through its GetValue and SetValue.
        /// </summary>
        [SerializeField]
        private ArticyValueArticyScriptInstruction mExpression = new ArticyValueArticyScriptInstruction();

        public ArticyScriptInstruction Expression
        {
            get { return mExpression.GetValue(); }
            // oldValue is read from the wrapper before SetValue changes it.
            set
            {
                var oldValue = mExpression.GetValue();
                mExpression.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "Expression",
                    oldValue, mExpression.GetValue());
            } 
        }

        [SerializeField]
        private Color mColor;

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
        private ArticyValueListInputPin mInputPins = new ArticyValueListInputPin();

        /// <summary>
        /// Assigning a list reports the change under "InputPins". CloneProperties shows how a clone
        /// gets its own pin objects.
        /// </summary>
        public List<InputPin> InputPins
        {
            get { return mInputPins.GetValue(); }
            // oldValue is the list read before SetValue.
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
            // Same order as InputPins. The reported new value is read back from the wrapper after
            // SetValue rather than taken from the argument.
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
        /// Builds a new list typed as the interface. Cast checks each element, and ToList makes a
        /// list separate from InputPins, so adding to or removing from the result does not change
        /// the pins.
        /// </summary>
        public System.Collections.Generic.List<Articy.Unity.Interfaces.IInputPin> GetInputPins()
        {
            return this.InputPins.Cast<Articy.Unity.Interfaces.IInputPin>().ToList();
        }

        /// <summary>
        /// Same conversion as GetInputPins, for the output pins.
        /// </summary>
        public System.Collections.Generic.List<Articy.Unity.Interfaces.IOutputPin> GetOutputPins()
        {
            return this.OutputPins.Cast<Articy.Unity.Interfaces.IOutputPin>().ToList();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs the instruction's script through CallScript. Both arguments default to null and are
        /// passed on unchanged, so CallScript alone decides what a null provider or variable set
        /// means.
        /// </summary>
        public void Evaluate(Articy.Unity.IBaseScriptMethodProvider aMethodProvider = null, Articy.Unity.Interfaces.IGlobalVariables aGlobalVariables = null)
        {
            Expression.CallScript(aMethodProvider, aGlobalVariables);
        }

        /// <summary>
        /// aClone must be an Instruction, or the cast throws InvalidCastException.
        /// </summary>
        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            Instruction lClone = (Instruction)aClone;
            // The localization fields are assigned directly, so no change is reported for them.
            // The value properties below go through their setters and report changes under the
            // clone's Id and InstanceId.
            lClone.mLocaKey_DisplayName = mLocaKey_DisplayName;
            lClone.mOverwritten_DisplayName = mOverwritten_DisplayName;
            lClone.mLocaKey_Text = mLocaKey_Text;
            lClone.mOverwritten_Text = mOverwritten_Text;
            lClone.ExternalId = ExternalId;
            lClone.Position = Position;
            lClone.ZIndex = ZIndex;
            lClone.Size = Size;
            lClone.ShortId = ShortId;
            // The expression is cloned with the clone as owner, so the copy does not share this
            // script object. A null expression leaves the clone's wrapper as it was created.
            if (Expression != null) lClone.Expression = (ArticyScriptInstruction)Expression.CloneObject(lClone, aFirstClassParent);
            lClone.Color = Color;
            {
                // Each pin is cloned in order into a new list with lClone as owner, so the clone
                // gets its own pins in the same order. An empty pin list gives the clone an empty
                // list.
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
            // The base class copies its own state only after this type's fields are set.
            base.CloneProperties(lClone, aFirstClassParent);
        }

        /// <summary>
        /// Returns true when the text named by aProperty has been overwritten. Other property
        /// names go to the base class.
        /// </summary>
        public override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            // For DisplayName and Text the answer comes from this class alone; the base class is
            // never asked about those two names.
            if (aProperty == "DisplayName")
                return mOverwritten_DisplayName != "";
            if (aProperty == "Text")
                return mOverwritten_Text != "";
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }

        /// <summary>
        /// Sets a property by name for scripts. The string properties go through Convert.ToString,
        /// ZIndex through Convert.ToSingle and ShortId through Convert.ToUInt32. The other cases
        /// are direct casts, so a boxed value of another type throws InvalidCastException. Names
        /// not listed here go to the base class.
        /// </summary>
        public override void setProp(string aProperty, object aValue)
        {
            switch (aProperty)
            {
                case "DisplayName":
                    // Convert.ToString returns an empty string for null, so setting DisplayName
                    // from a null script value clears the overwrite and the key's text shows
                    // again.
                    DisplayName = Convert.ToString(aValue);
                    break;
                case "Text":
                    Text = Convert.ToString(aValue);
                    break;
                case "ExternalId":
                    ExternalId = Convert.ToString(aValue);
                    break;
                case "Position":
                    Position = (UnityEngine.Vector2)aValue;
                    break;
                case "ZIndex":
                    // Convert.ToSingle accepts any IConvertible; for example, a boxed int 3
                    // becomes 3f. A string is parsed with the current culture.
                    ZIndex = Convert.ToSingle(aValue);
                    break;
                case "Size":
                    Size = (UnityEngine.Vector2)aValue;
                    break;
                case "ShortId":
                    // Values outside 0 to 4294967295, such as -1, make Convert.ToUInt32 throw
                    // OverflowException.
                    ShortId = Convert.ToUInt32(aValue);
                    break;
                case "Expression":
                    Expression = (ArticyScriptInstruction)aValue;
                    break;
                case "Color":
                    Color = (UnityEngine.Color)aValue;
                    break;
                case "InputPins":
                    // The pins in the given list are not cloned here, unlike in CloneProperties.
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
        /// Reads properties by name for scripts. DisplayName and Text come back resolved, as their
        /// getters return them, not as the raw overwrite. Names not listed here go to the base
        /// class.
        /// </summary>
        public override global::Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            switch (aProperty)
            {
                case "DisplayName":
                    return new global::Articy.Unity.Interfaces.ScriptDataProxy(DisplayName);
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
                case "Expression":
                    return new global::Articy.Unity.Interfaces.ScriptDataProxy(Expression);
                case "Color":
                    return new global::Articy.Unity.Interfaces.ScriptDataProxy(Color);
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
