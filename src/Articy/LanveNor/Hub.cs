/*
 * Holds a flow hub's editable data and reports every change through
 * ArticyDatabase.ObjectNotifications.ReportChanged with the old and new value. The data is two
 * localizable strings (each with a per-instance overwrite), colour, position, z-order, size, a
 * numeric short id, and its input and output pin lists. Scripts reach the same properties by name
 * through setProp and getProp, which hand names not matched here to the base class.
 * CloneProperties copies every field onto a fresh instance and deep-clones each pin with the clone
 * as its parent, then lets the base class copy its own part. For the localized strings, a
 * non-empty overwrite always takes precedence over the localization key.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Utils;

using UnityEngine;

namespace Articy.LanveNor
{
    /// <summary>
    /// Serializable, so Unity stores the [SerializeField] backing fields below with the object.
    /// </summary>
    [Serializable()]
    public class Hub : ArticyObject, IHub
    {
        #region ArticyObject implementation
        /// <summary>
        /// aClone must be a Hub, or the cast below throws InvalidCastException. Plain values go
        /// through the public setters, so each one also raises a change report for the clone. The
        /// four localization fields are assigned directly and raise no report.
        /// </summary>
        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            Hub lClone = (Hub)aClone;
            
            lClone.mLocaKey_DisplayName = mLocaKey_DisplayName;
            lClone.mOverwritten_DisplayName = mOverwritten_DisplayName;
            lClone.Color = Color;
            lClone.mLocaKey_Text = mLocaKey_Text;
            lClone.mOverwritten_Text = mOverwritten_Text;
            lClone.ExternalId = ExternalId;
            lClone.Position = Position;
            lClone.ZIndex = ZIndex;
            lClone.Size = Size;
            lClone.ShortId = ShortId;
            
            //clone list with element type InputPin...
            List<InputPin> lInputPinsList = new List<InputPin>();
            // Each pin is cloned with the new hub as parent and the same first-class parent, so
            // the copy gets its own pin objects instead of sharing them with this hub. An empty
            // pin list gives an empty new list.
            for(int i = 0; i < this.InputPins.Count; i++)
            {
                lInputPinsList.Add((InputPin)this.InputPins[i].CloneObject(lClone, aFirstClassParent));
            }
            // Assigned through the setter, so the clone's value container receives the new list
            // and a change report is raised.
            lClone.InputPins = lInputPinsList;
            //clone list with element type OutputPin...
            List<OutputPin> lOutputPinsList = new List<OutputPin>();
            for(int i = 0; i < this.OutputPins.Count; i++)
            {
                lOutputPinsList.Add((OutputPin)this.OutputPins[i].CloneObject(lClone, aFirstClassParent));
            }
            lClone.OutputPins = lOutputPinsList;
            
            // Base-class members are copied only after everything declared in this class, pins
            // included.
            base.CloneProperties(lClone, aFirstClassParent);
        }
        public override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            if (aProperty == "DisplayName") { return this.mOverwritten_DisplayName != ""; }
            if (aProperty == "Text") { return this.mOverwritten_Text != ""; }
            
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }
        /// <summary>
        /// Matches aProperty by exact, case-sensitive name and returns at the first match; unknown
        /// names fall through to base.setProp. Strings pass through Convert.ToString, so a null
        /// value stores "" (no overwrite) and reads fall back to the key. ZIndex uses
        /// Convert.ToSingle, so a boxed int 3 becomes 3f, and ShortId uses Convert.ToUInt32. Color,
        /// Vector2 and the lists are direct casts and need that exact boxed type.
        /// </summary>
        public override void setProp(string aProperty, object aValue)
        {
            //handle property DisplayName...
            if(aProperty == "DisplayName") { DisplayName = Convert.ToString(aValue); return; }
            //handle property Color...
            if(aProperty == "Color") { Color = (global::UnityEngine.Color)aValue; return; }
            //handle property Text...
            if(aProperty == "Text") { Text = Convert.ToString(aValue); return; }
            //handle property ExternalId...
            if(aProperty == "ExternalId") { ExternalId = Convert.ToString(aValue); return; }
            //handle property Position...
            if(aProperty == "Position") { Position = (global::UnityEngine.Vector2)aValue; return; }
            //handle property ZIndex...
            if(aProperty == "ZIndex") { ZIndex = Convert.ToSingle(aValue); return; }
            //handle property Size...
            if(aProperty == "Size") { Size = (global::UnityEngine.Vector2)aValue; return; }
            //handle property ShortId...
            if(aProperty == "ShortId") { ShortId = Convert.ToUInt32(aValue); return; }
            //handle property InputPins...
            if(aProperty == "InputPins") { InputPins = (global::System.Collections.Generic.List<InputPin>)aValue; return; }
            //handle property OutputPins...
            if(aProperty == "OutputPins") { OutputPins = (global::System.Collections.Generic.List<OutputPin>)aValue; return; }
            base.setProp(aProperty, aValue);
        }
        /// <summary>
        /// Wraps the current value in a ScriptDataProxy. DisplayName and Text come from their
        /// resolved getters, not the raw key or overwrite. Names not matched here go to
        /// base.getProp.
        /// </summary>
        public override Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            //handle property DisplayName...
            if(aProperty == "DisplayName") { return new Articy.Unity.Interfaces.ScriptDataProxy(DisplayName); }
            //handle property Color...
            if(aProperty == "Color") { return new Articy.Unity.Interfaces.ScriptDataProxy(Color); }
            //handle property Text...
            if(aProperty == "Text") { return new Articy.Unity.Interfaces.ScriptDataProxy(Text); }
            //handle property ExternalId...
            if(aProperty == "ExternalId") { return new Articy.Unity.Interfaces.ScriptDataProxy(ExternalId); }
            //handle property Position...
            if(aProperty == "Position") { return new Articy.Unity.Interfaces.ScriptDataProxy(Position); }
            //handle property ZIndex...
            if(aProperty == "ZIndex") { return new Articy.Unity.Interfaces.ScriptDataProxy(ZIndex); }
            //handle property Size...
            if(aProperty == "Size") { return new Articy.Unity.Interfaces.ScriptDataProxy(Size); }
            //handle property ShortId...
            if(aProperty == "ShortId") { return new Articy.Unity.Interfaces.ScriptDataProxy(ShortId); }
            //handle property InputPins...
            if(aProperty == "InputPins") { return new Articy.Unity.Interfaces.ScriptDataProxy(InputPins); }
            //handle property OutputPins...
            if(aProperty == "OutputPins") { return new Articy.Unity.Interfaces.ScriptDataProxy(OutputPins); }
            
            return base.getProp(aProperty);
        }
        #endregion
        
        #region Properties
        #region DisplayName
        #region string ILocalizableObject.LocaKey_DisplayName property...
        /// <summary>
        /// Localization key for the display name. Setting an overwrite leaves it untouched, so
        /// clearing the overwrite makes the key-based text appear again.
        /// </summary>
        [SerializeField]
        private string mLocaKey_DisplayName;
        /// <summary>
        /// An empty string means no overwrite. Every reader compares with "", so a null here would
        /// count as an overwrite.
        /// </summary>
        [SerializeField]
        private string mOverwritten_DisplayName = "";
        public string LocaKey_DisplayName { get { return mLocaKey_DisplayName; } }
        #endregion

        #region string IObjectWithLocalizableDisplayName.Unresolved_DisplayName property...
        /// <summary>
        /// Returns the overwrite when one is set, otherwise the key looked up through
        /// ArticyDatabase.Localization. No Resolve step is applied, unlike DisplayName.
        /// </summary>
        public string Unresolved_DisplayName 
        { 
            get 
            { 
                if(mOverwritten_DisplayName != "") { return mOverwritten_DisplayName; } 
                return Articy.Unity.ArticyDatabase.Localization.Localize(mLocaKey_DisplayName); 
            } 
        }
        #endregion

        #region string IObjectWithDisplayName.DisplayName property...
        /// <summary>
        /// Applies Resolve against this object to whichever source is active: the overwrite if
        /// non-empty, otherwise the text localized from the key.
        /// </summary>
        public string DisplayName 
        { 
            get 
            { 
                if(mOverwritten_DisplayName != "") { return mOverwritten_DisplayName.Resolve(this); } 
                return Articy.Unity.ArticyDatabase.Localization.Localize(mLocaKey_DisplayName).Resolve(this); 
            } 
            set
            {
                // The old value is read before the write and through Unresolved_DisplayName, so
                // the report carries what was shown before. With no overwrite and key K, the old
                // value is K's localized text; after setting "Gate", the new value reported is
                // "Gate". Setting "" removes the overwrite and reports an empty new value, and
                // later reads fall back to the key.
                global::System.String lOldValue = this.Unresolved_DisplayName; 
                mOverwritten_DisplayName = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "DisplayName", lOldValue, mOverwritten_DisplayName);
            }
        }
        #endregion
        #endregion

        #region Color
        #region Color IObjectWithColor.Color property...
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
                // Like the other plain properties below, the setter captures the old value, stores
                // the new one and reports both, even when they are equal.
                global::UnityEngine.Color lOldValue = this.mColor;

                this.mColor = value;
                
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "Color", lOldValue, this.mColor);
            }
        }
        #endregion
        #endregion

        #region Text
        #region string ILocalizableObject.LocaKey_Text property...
        /// <summary>
        /// Localization key for the text, used whenever mOverwritten_Text is empty.
        /// </summary>
        [SerializeField]
        private string mLocaKey_Text;
        /// <summary>
        /// Starts empty so Text and Unresolved_Text use the key until a value is assigned.
        /// </summary>
        [SerializeField]
        private string mOverwritten_Text = "";
        public string LocaKey_Text { get { return mLocaKey_Text; } }
        #endregion

        #region string IObjectWithLocalizableText.Unresolved_Text property...
        public string Unresolved_Text 
        { 
            get 
            { 
                // Same precedence as the display name: the overwrite wins, otherwise the key is
                // localized.
                if(mOverwritten_Text != "") { return mOverwritten_Text; } 
                return Articy.Unity.ArticyDatabase.Localization.Localize(mLocaKey_Text); 
            } 
        }
        #endregion

        #region string IObjectWithText.Text property...
        public string Text 
        { 
            get 
            { 
                // Resolve is applied to the overwrite or to the localized key text, in that order of
                // preference.
                if(mOverwritten_Text != "") { return mOverwritten_Text.Resolve(this); } 
                return Articy.Unity.ArticyDatabase.Localization.Localize(mLocaKey_Text).Resolve(this); 
            } 
            set
            {
                // Same pattern as DisplayName. The report gets the previously visible text,
                // localized from mLocaKey_Text when no overwrite existed, plus the raw new
                // overwrite.
                global::System.String lOldValue = this.Unresolved_Text; 
                mOverwritten_Text = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "Text", lOldValue, mOverwritten_Text);
            }
        }
        #endregion
        #endregion

        #region ExternalId
        #region string IObjectWithExternalId.ExternalId property...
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
                global::System.String lOldValue = this.mExternalId;

                this.mExternalId = value;
                
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "ExternalId", lOldValue, this.mExternalId);
            }
        }
        #endregion
        #endregion

        #region Position
        #region Vector2 IObjectWithPosition.Position property...
        [SerializeField]
        private Vector2 mPosition;
        /// <summary>
        /// Position, ZIndex and Size are plain stored values; only the setter adds a change report.
        /// </summary>
        public Vector2 Position
        {
            get
            {
                return mPosition;
            }
            set
            {
                global::UnityEngine.Vector2 lOldValue = this.mPosition;

                this.mPosition = value;
                
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "Position", lOldValue, this.mPosition);
            }
        }
        #endregion
        #endregion

        #region ZIndex
        #region float IObjectWithZIndex.ZIndex property...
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
                global::System.Single lOldValue = this.mZIndex;

                this.mZIndex = value;
                
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "ZIndex", lOldValue, this.mZIndex);
            }
        }
        #endregion
        #endregion

        #region Size
        #region Vector2 IObjectWithSize.Size property...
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
                global::UnityEngine.Vector2 lOldValue = this.mSize;

                this.mSize = value;
                
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "Size", lOldValue, this.mSize);
            }
        }
        #endregion
        #endregion

        #region ShortId
        #region uint IObjectWithShortId.ShortId property...
        [SerializeField]
        private uint mShortId;
        /// <summary>
        /// ShortId is a uint; setProp converts any convertible number to it.
        /// </summary>
        public uint ShortId
        {
            get
            {
                return mShortId;
            }
            set
            {
                global::System.UInt32 lOldValue = this.mShortId;

                this.mShortId = value;
                
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, this.InstanceId, "ShortId", lOldValue, this.mShortId);
            }
        }
        #endregion
        #endregion

        #region InputPins
        #region Articy.LanveNor.InputPin[] IPinOwner.InputPins property...
        /// <summary>
        /// The container is created with the object, so the InputPins getter always has a container
        /// to read from, even on a new hub.
        /// </summary>
        [SerializeField]
        private ArticyValueListInputPin mInputPins = new ArticyValueListInputPin() ;
        public List<InputPin> InputPins
        {
            get
            {
                return mInputPins.GetValue();
            }
            set
            {
                var lOldValue = this.mInputPins.GetValue();
                
                this.mInputPins.SetValue(value);
                
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "InputPins", lOldValue, this.mInputPins.GetValue());
            }
        }
        #endregion
        
        /// <summary>
        /// Builds a new list on each call. Adding or removing entries in the result leaves the
        /// hub's pins unchanged, though the pin objects themselves are shared.
        /// </summary>
        public List<IInputPin> GetInputPins()
        {
            return InputPins.Cast<IInputPin>().ToList();
        }
        #endregion

        #region OutputPins
        #region Articy.LanveNor.OutputPin[] IPinOwner.OutputPins property...
        /// <summary>
        /// Created with the object for the same reason as mInputPins.
        /// </summary>
        [SerializeField]
        private ArticyValueListOutputPin mOutputPins = new ArticyValueListOutputPin() ;
        public List<OutputPin> OutputPins
        {
            get
            {
                return mOutputPins.GetValue();
            }
            set
            {
                var lOldValue = this.mOutputPins.GetValue();
                
                this.mOutputPins.SetValue(value);
                
                ArticyDatabase.ObjectNotifications.ReportChanged(Id, InstanceId, "OutputPins", lOldValue, this.mOutputPins.GetValue());
            }
        }
        #endregion
        
        /// <summary>
        /// Works like GetInputPins: a fresh list holding the hub's own OutputPin objects.
        /// </summary>
        public List<IOutputPin> GetOutputPins()
        {
            return OutputPins.Cast<IOutputPin>().ToList();
        }
        #endregion
        
        #endregion
    }
}
