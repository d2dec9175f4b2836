/*
 * Represents a condition node. It holds a display name and a text that come from localization
 * unless overridden, along with layout data, ids, a script expression, and lists of input and
 * output pins, and it evaluates the expression to a boolean. Every public setter stores the new
 * value and then reports the property name with its old and new value to
 * ArticyDatabase.ObjectNotifications. setProp and getProp map property names onto these same
 * setters and getters, so changes made by name are reported too. CloneProperties copies each value
 * onto a clone and deep-clones the expression and the pins, so the clone owns its own copies.
 */
namespace Articy.LanveNor
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Articy.Unity;
    using Articy.Unity.Interfaces;
    using Articy.Unity.Utils;
    using Articy.Unity.Localization;
    using UnityEngine;
    using System.Linq;

    public class Condition : Articy.Unity.ArticyObject, Articy.Unity.Interfaces.ICondition, Articy.Unity.Interfaces.IConditionEvaluator, Articy.Unity.Interfaces.IPropertyProvider, Articy.Unity.Interfaces.IInputPinsOwner, Articy.Unity.Interfaces.IOutputPinsOwner, Articy.Unity.Interfaces.IObjectWithColor, Articy.Unity.Interfaces.IObjectWithDisplayName, Articy.Unity.Interfaces.IObjectWithLocalizableDisplayName, Articy.Unity.Interfaces.IObjectWithUnresolvedDisplayName, Articy.Unity.Interfaces.IObjectWithText, Articy.Unity.Interfaces.IObjectWithLocalizableText, Articy.Unity.Interfaces.IObjectWithUnresolvedText, Articy.Unity.Interfaces.IObjectWithExternalId, Articy.Unity.Interfaces.IObjectWithShortId, Articy.Unity.Interfaces.IObjectWithPosition, Articy.Unity.Interfaces.IObjectWithZIndex, Articy.Unity.Interfaces.IObjectWithSize
    {

        /// <summary>
        /// This key is looked up in ArticyDatabase.Localization when no override is set. It has no
        /// setter here; only CloneProperties writes it.
        /// </summary>
        [UnityEngine.SerializeField]
        string mLocaKey_DisplayName;

        /// <summary>
        /// An empty string means there is no override, and any non-empty string replaces the
        /// localized display name. It starts as "" so the comparisons against "" hold for a fresh
        /// object.
        /// </summary>
        [UnityEngine.SerializeField]
        string mOverwritten_DisplayName = "";

        public string LocaKey_DisplayName { get { return this.mLocaKey_DisplayName; } }

        public string Unresolved_DisplayName {
            get {

                // use the unresolved overwritten text if available
                if(mOverwritten_DisplayName != "")
                    return mOverwritten_DisplayName;

                // This line is reached only when the override is empty, so the result is the
                // localized text for the key, still unresolved.
                return Articy.Unity.ArticyDatabase.Localization.Localize(LocaKey_DisplayName);
            } }

        public string DisplayName { 
            get {
                // This check repeats the one in Unresolved_DisplayName, so both branches pass the
                // same string to Resolve.
                if(mOverwritten_DisplayName != "")
                    return this.Resolve(mOverwritten_DisplayName);
                return this.Resolve(Unresolved_DisplayName);
            }
            // The old value reported is Unresolved_DisplayName, which may be the localized text,
            // while the new value is the raw override. Assigning "" clears the override, and the
            // getter then falls back to localization.
            set { var oVal = Unresolved_DisplayName; mOverwritten_DisplayName = value; ArticyDatabase.ObjectNotifications.ReportChanged(Id, base.InstanceId, "DisplayName", oVal, mOverwritten_DisplayName); }
        }

        /// <summary>
        /// This key is used for Text the same way mLocaKey_DisplayName is used for DisplayName.
        /// </summary>
        [UnityEngine.SerializeField]
        string mLocaKey_Text;

        /// <summary>
        /// An empty string means no override, and the localized text for mLocaKey_Text is used
        /// instead.
        /// </summary>
        [UnityEngine.SerializeField]
        string mOverwritten_Text = "";

        public string LocaKey_Text { get { return this.mLocaKey_Text; } }

        public string Unresolved_Text {
            get {

                // use the unresolved overwritten text if available
                if(mOverwritten_Text != "")
                    return mOverwritten_Text;

                // This line is reached only with an empty override, so it returns the unresolved
                // localized text.
                return Articy.Unity.ArticyDatabase.Localization.Localize(LocaKey_Text);
            } }

        public string Text { 
            get {
                if(mOverwritten_Text != "")
                    return this.Resolve(mOverwritten_Text);
                return this.Resolve(Unresolved_Text);
            }
            // The old value may be localized text, while the reported new value is the raw
            // override; setting "" restores the localized text.
            set { var oVal = Unresolved_Text; mOverwritten_Text = value; ArticyDatabase.ObjectNotifications.ReportChanged(Id, base.InstanceId, "Text", oVal, mOverwritten_Text); }
        }

        public string ExternalId {
            get { return this.mExternalId; }
            // The same pattern holds for every plain field: capture the old value, assign, then
            // report. The report is sent even when the new value equals the old one.
            set { var oVal = this.mExternalId; this.mExternalId = value; ArticyDatabase.ObjectNotifications.ReportChanged(Id, base.InstanceId, "ExternalId", oVal, this.mExternalId); }
        }

        public UnityEngine.Vector2 Position {
            get { return this.mPosition; }
            set { var oVal = this.mPosition; this.mPosition = value; ArticyDatabase.ObjectNotifications.ReportChanged(Id, base.InstanceId, "Position", oVal, this.mPosition); }
        }

        public float ZIndex {
            get { return this.mZIndex; }
            set { var oVal = this.mZIndex; this.mZIndex = value; ArticyDatabase.ObjectNotifications.ReportChanged(Id, base.InstanceId, "ZIndex", oVal, this.mZIndex); }
        }

        public UnityEngine.Vector2 Size {
            get { return this.mSize; }
            set { var oVal = this.mSize; this.mSize = value; ArticyDatabase.ObjectNotifications.ReportChanged(Id, base.InstanceId, "Size", oVal, this.mSize); }
        }

        public uint ShortId {
            get { return this.mShortId; }
            set { var oVal = this.mShortId; this.mShortId = value; ArticyDatabase.ObjectNotifications.ReportChanged(Id, base.InstanceId, "ShortId", oVal, this.mShortId); }
        }

        /// <summary>
        /// The setter reads the old script from the wrapper before SetValue, so the notification
        /// carries both the previous and the new script.
        /// </summary>
        public ArticyScriptCondition Expression {
            get { return this.mExpression.GetValue(); }
            set { var oVal = this.mExpression.GetValue(); this.mExpression.SetValue((ArticyScriptCondition)value); ArticyDatabase.ObjectNotifications.ReportChanged(Id, base.InstanceId, "Expression", oVal, this.mExpression.GetValue()); }
        }

        public UnityEngine.Color Color {
            get { return this.mColor; }
            set { var oVal = this.mColor; this.mColor = value; ArticyDatabase.ObjectNotifications.ReportChanged(Id, base.InstanceId, "Color", oVal, this.mColor); }
        }

        public System.Collections.Generic.List<Articy.LanveNor.InputPin> InputPins {
            get { return this.mInputPins.GetValue(); }
            // As with Expression, the old value is read from the wrapper before SetValue.
            set { var oVal = this.mInputPins.GetValue(); this.mInputPins.SetValue(value); ArticyDatabase.ObjectNotifications.ReportChanged(Id, base.InstanceId, "InputPins", oVal, this.mInputPins.GetValue()); }
        }

        public System.Collections.Generic.List<Articy.LanveNor.OutputPin> OutputPins {
            get { return this.mOutputPins.GetValue(); }
            set { var oVal = this.mOutputPins.GetValue(); this.mOutputPins.SetValue(value); ArticyDatabase.ObjectNotifications.ReportChanged(Id, base.InstanceId, "OutputPins", oVal, this.mOutputPins.GetValue()); }
        }

        /// <summary>
        /// Cast and ToList build a new list of the interface type, so adding or removing items on
        /// the result leaves InputPins unchanged. The pin objects themselves are not copied.
        /// </summary>
        public List<Articy.Unity.Interfaces.IInputPin> GetInputPins()
        {
            return this.InputPins.Cast<IInputPin>().ToList();
        }

        /// <summary>
        /// This builds a new list in the same way, so changes to the result's membership do not
        /// reach OutputPins.
        /// </summary>
        public List<Articy.Unity.Interfaces.IOutputPin> GetOutputPins()
        {
            return this.OutputPins.Cast<IOutputPin>().ToList();
        }

        /// <summary>
        /// Both arguments are optional and are passed unchanged to the script. The result is
        /// whatever CallScript returns for the current Expression.
        /// </summary>
        public bool Evaluate([System.Runtime.InteropServices.Optional]Articy.Unity.IBaseScriptMethodProvider aMethodProvider, [System.Runtime.InteropServices.Optional]Articy.Unity.Interfaces.IGlobalVariables aGlobalVariables)
        {
            return this.Expression.CallScript(aMethodProvider, aGlobalVariables);
        }

        [UnityEngine.SerializeField]
        string mExternalId;
        [UnityEngine.SerializeField]
        UnityEngine.Vector2 mPosition;
        [UnityEngine.SerializeField]
        float mZIndex;
        [UnityEngine.SerializeField]
        UnityEngine.Vector2 mSize;
        [UnityEngine.SerializeField]
        uint mShortId;
        /// <summary>
        /// Expression and the pin lists live in wrapper objects created at construction, so their
        /// properties read and write through GetValue and SetValue instead of a plain field.
        /// </summary>
        [UnityEngine.SerializeField]
        Articy.Unity.ArticyValueArticyScriptCondition mExpression = new Articy.Unity.ArticyValueArticyScriptCondition();
        [UnityEngine.SerializeField]
        UnityEngine.Color mColor;
        [UnityEngine.SerializeField]
        ArticyValueListInputPin mInputPins = new ArticyValueListInputPin();
        [UnityEngine.SerializeField]
        ArticyValueListOutputPin mOutputPins = new ArticyValueListOutputPin();

        /// <summary>
        /// This fills a clone that already exists. aFirstClassParent is passed unchanged to every
        /// nested CloneObject call and to the base class.
        /// </summary>
        protected override void CloneProperties(object aClone, Articy.Unity.ArticyObject aFirstClassParent)
        {
            var lCloned = (Condition)aClone;
            // Keys and overrides are copied into the fields directly, bypassing the setters, so no
            // change is reported for them and no localization lookup happens.
            lCloned.mLocaKey_DisplayName = this.mLocaKey_DisplayName;

            lCloned.mOverwritten_DisplayName = this.mOverwritten_DisplayName;
            lCloned.mLocaKey_Text = this.mLocaKey_Text;

            lCloned.mOverwritten_Text = this.mOverwritten_Text;
            // These values go through the public setters, so each one reports a change on the
            // clone.
            lCloned.ExternalId = this.ExternalId;
            lCloned.Position = this.Position;
            lCloned.ZIndex = this.ZIndex;
            lCloned.Size = this.Size;
            lCloned.ShortId = this.ShortId;
            // With a null expression, the clone's Expression is never assigned.
            if (this.Expression != null) {
                lCloned.Expression = (ArticyScriptCondition)this.Expression.CloneObject(lCloned, aFirstClassParent);
            }

            lCloned.Color = this.Color;
                    // Each pin is cloned with lCloned as its owner, which gives the clone separate
                    // pin objects. With two input pins, the loop runs for counter0 0 and 1, and i0
                    // ends with two clones in the original order.
                    var i0 = new System.Collections.Generic.List<Articy.LanveNor.InputPin>();
        int counter0 = 0;
        for (counter0 = 0; (counter0 < this.InputPins.Count); counter0 = (counter0 + 1))
        {
            i0.Add((InputPin)this.InputPins[counter0].CloneObject(lCloned, aFirstClassParent));
        }

            lCloned.InputPins = i0;
                    var i1 = new System.Collections.Generic.List<Articy.LanveNor.OutputPin>();
        // counter0 is reused from the input loop and reset to 0 before counting the output pins.
        counter0 = 0;
        for (counter0 = 0; (counter0 < this.OutputPins.Count); counter0 = (counter0 + 1))
        {
            i1.Add((OutputPin)this.OutputPins[counter0].CloneObject(lCloned, aFirstClassParent));
        }

            lCloned.OutputPins = i1;
            // The base class copies its own state last, after all Condition members are set.
            base.CloneProperties(lCloned, aFirstClassParent);
        }
        /// <summary>
        /// Returns true for DisplayName or Text only when the override of that property is
        /// non-empty.
        /// </summary>
        public override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            if(aProperty == "DisplayName" && mOverwritten_DisplayName != "")
                return true;
            if(aProperty == "Text" && mOverwritten_Text != "")
                return true;
            // Any other name, and DisplayName or Text whose override is empty, is answered by the
            // base class.
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }
        /// <summary>
        /// Names are matched exactly and are case-sensitive. Unknown names go to the base class.
        /// The Position, Size, Color and pin-list branches use a hard cast, so a value of another
        /// type throws; ShortId goes through Convert.ToUInt32 and accepts any convertible number.
        /// </summary>
        public override void setProp(string aProperty, object aValue)
        {
            // Convert.ToString turns a null value into an empty string, so passing null clears the
            // override.
            if ((aProperty == "DisplayName"))
            {
                this.DisplayName = System.Convert.ToString(aValue);
                return;
            }
            if ((aProperty == "Text"))
            {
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
                this.Position = ((UnityEngine.Vector2)(aValue));
                return;
            }
            if ((aProperty == "ZIndex"))
            {
                // Convert.ToSingle maps null to 0 and parses strings, so a non-numeric string
                // throws.
                this.ZIndex = System.Convert.ToSingle(aValue);
                return;
            }
            if ((aProperty == "Size"))
            {
                this.Size = ((UnityEngine.Vector2)(aValue));
                return;
            }
            if ((aProperty == "ShortId"))
            {
                // A negative number such as -1 is out of range for uint, so Convert.ToUInt32
                // throws an OverflowException.
                this.ShortId = System.Convert.ToUInt32(aValue);
                return;
            }
            if ((aProperty == "Expression"))
            {
                // A null value passes this cast and is stored as the new expression.
                this.Expression = ((ArticyScriptCondition)(aValue));
                return;
            }
            if ((aProperty == "Color"))
            {
                this.Color = ((UnityEngine.Color)(aValue));
                return;
            }
            if ((aProperty == "InputPins"))
            {
                this.InputPins = ((System.Collections.Generic.List<Articy.LanveNor.InputPin>)(aValue));
                return;
            }
            if ((aProperty == "OutputPins"))
            {
                this.OutputPins = ((System.Collections.Generic.List<Articy.LanveNor.OutputPin>)(aValue));
                return;
            }
            base.setProp(aProperty, aValue);
        }
        /// <summary>
        /// This wraps the current value in a ScriptDataProxy. Names that match none of the branches
        /// are passed to the base class.
        /// </summary>
        public override Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            if ((aProperty == "DisplayName"))
            {
                // DisplayName and Text return the resolved text, not the raw override or the
                // localization key.
                return new Articy.Unity.Interfaces.ScriptDataProxy(this.DisplayName);
            }
            if ((aProperty == "Text"))
            {
                return new Articy.Unity.Interfaces.ScriptDataProxy(this.Text);
            }
            if ((aProperty == "ExternalId"))
            {
                return new Articy.Unity.Interfaces.ScriptDataProxy(this.ExternalId);
            }
            if ((aProperty == "Position"))
            {
                return new Articy.Unity.Interfaces.ScriptDataProxy(this.Position);
            }
            if ((aProperty == "ZIndex"))
            {
                return new Articy.Unity.Interfaces.ScriptDataProxy(this.ZIndex);
            }
            if ((aProperty == "Size"))
            {
                return new Articy.Unity.Interfaces.ScriptDataProxy(this.Size);
            }
            if ((aProperty == "ShortId"))
            {
                return new Articy.Unity.Interfaces.ScriptDataProxy(this.ShortId);
            }
            if ((aProperty == "Expression"))
            {
                return new Articy.Unity.Interfaces.ScriptDataProxy(this.Expression);
            }
            if ((aProperty == "Color"))
            {
                return new Articy.Unity.Interfaces.ScriptDataProxy(this.Color);
            }
            if ((aProperty == "InputPins"))
            {
                return new Articy.Unity.Interfaces.ScriptDataProxy(this.InputPins);
            }
            if ((aProperty == "OutputPins"))
            {
                return new Articy.Unity.Interfaces.ScriptDataProxy(this.OutputPins);
            }
            return base.getProp(aProperty);
        }

    }
}
