/*
 * Holds the data of a clickable zone: a click condition and instruction, the flow objects and
 * cursors chosen by whether that condition holds, and an item that can be used on the zone with
 * its own condition, instruction and two links. Scripts, conditions and object links live in
 * ArticyValue wrappers created with each field, while the two cursors and the owner IDs are plain
 * fields. Every setter except the owner IDs reads the old value, stores the new one and reports
 * both through ArticyDatabase.ObjectNotifications under the owner's IDs and a name prefixed
 * "ZoneCondition.". Because of this, OwnerId and OwnerInstanceId should be set before the other
 * properties, or the reports carry IDs of zero. setProp and getProp expose the same properties to
 * script code by bare name, and CloneObject builds a new feature whose wrappers and scripts are
 * cloned rather than shared.
 */
namespace Articy.LanveNor.Features {
    using System;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Constraints;
using Articy.Unity.Utils;
using UnityEngine;
using Articy.LanveNor;

    /// <summary>
    /// Feature data of a clickable zone: the click condition and instruction, where a click leads
    /// and which cursor shows when the condition holds or fails, and the item that can be used on
    /// the zone with its condition, instruction and links. Each change is reported under the
    /// owner's IDs.
    /// </summary>
    [System.SerializableAttribute()]
    public class ZoneConditionFeature : IArticyBaseObject, IFlowObject, IObjectCloning, IPropertyProvider {
        #region Internal property fields
        /// <summary>
        /// Cursors are stored directly rather than in a wrapper, so cloning copies them by
        /// assignment through the setters.
        /// </summary>
        [SerializeField()]
        private Articy.LanveNor.MouseCursor mCursorIfConditionTrue;
        [SerializeField()]
        private Articy.LanveNor.MouseCursor mCursorIfConditionFalse;
        /// <summary>
        /// Both owner IDs start at zero and their setters raise no report; every change report from
        /// the other setters carries whatever values they hold at that moment.
        /// </summary>
        [SerializeField()]
        private ulong mOwnerId;
        [SerializeField()]
        private uint mOwnerInstanceId;
        /// <summary>
        /// Each wrapper is created along with the feature, so on a freshly constructed instance the
        /// getters can call GetValue without a null check.
        /// </summary>
        [SerializeField()]
        private ArticyValueArticyScriptCondition mClickCondition = new ArticyValueArticyScriptCondition();
        [SerializeField()]
        private ArticyValueArticyScriptInstruction mOnClickInstruction = new ArticyValueArticyScriptInstruction();
        /// <summary>
        /// Object links are kept as ArticyValueArticyObject wrappers; CloneProperties clones these
        /// wrappers themselves, not just the objects they return.
        /// </summary>
        [SerializeField()]
        private ArticyValueArticyObject mIfConditionTrue = new ArticyValueArticyObject();
        [SerializeField()]
        private ArticyValueArticyObject mIfConditionFalse = new ArticyValueArticyObject();
        [SerializeField()]
        private ArticyValueArticyObject mItemToInteractWith = new ArticyValueArticyObject();
        [SerializeField()]
        private ArticyValueArticyScriptCondition mInteractionCondition = new ArticyValueArticyScriptCondition();
        [SerializeField()]
        private ArticyValueArticyObject mLinkIfItemValid = new ArticyValueArticyObject();
        [SerializeField()]
        private ArticyValueArticyObject mLinkIfItemInvalid = new ArticyValueArticyObject();
        [SerializeField()]
        private ArticyValueArticyScriptInstruction mInstructionIfItemValid = new ArticyValueArticyScriptInstruction();
        #endregion
        /// <summary>
        /// Condition that decides whether a click on the zone goes to IfConditionTrue.
        /// </summary>
        public ArticyScriptCondition ClickCondition {
            get {
                // Reads through the generic ArticyValue<ArticyScriptCondition> view of the
                // wrapper; every script property in this class follows the same cast pattern.
                return ((ArticyValue<ArticyScriptCondition>)mClickCondition).GetValue();
            }
            set {
                // The old condition is fetched before SetValue so the report can carry both
                // states; the new value is then read back from the wrapper rather than taken from
                // value.
                ArticyScriptCondition script = ((ArticyValue<ArticyScriptCondition>)mClickCondition).GetValue();
                ((ArticyValue<ArticyScriptCondition>)mClickCondition).SetValue(value);
                // The class has no Id member of its own, so the change goes out under OwnerId and
                // OwnerInstanceId, with the property name prefixed "ZoneCondition." to tell it
                // apart from the owner's own properties.
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ZoneCondition.ClickCondition",script, ((ArticyValue<ArticyScriptCondition>)mClickCondition).GetValue());
            }
        }
        /// <summary>
        /// Instruction run when the zone is clicked and ClickCondition holds.
        /// </summary>
        public ArticyScriptInstruction OnClickInstruction {
            get {
                return ((ArticyValue<ArticyScriptInstruction>)mOnClickInstruction).GetValue();
            }
            set {
                ArticyScriptInstruction script = ((ArticyValue<ArticyScriptInstruction>)mOnClickInstruction).GetValue();
                ((ArticyValue<ArticyScriptInstruction>)mOnClickInstruction).SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ZoneCondition.OnClickInstruction",script, ((ArticyValue<ArticyScriptInstruction>)mOnClickInstruction).GetValue());
            }
        }
        /// <summary>
        /// Flow object the click leads to when ClickCondition holds.
        /// </summary>
        public ArticyObject IfConditionTrue {
            get {
                return mIfConditionTrue.GetValue();
            }
            set {
                // Same old-then-new order as the script setters: the wrapper is read before
                // SetValue and again after it for the report.
                ArticyObject __curVal__ = this.mIfConditionTrue.GetValue();
                mIfConditionTrue.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ZoneCondition.IfConditionTrue",__curVal__, mIfConditionTrue.GetValue());
            }
        }
        /// <summary>
        /// Flow object the click leads to when ClickCondition fails.
        /// </summary>
        public ArticyObject IfConditionFalse {
            get {
                return mIfConditionFalse.GetValue();
            }
            set {
                ArticyObject __curVal__ = this.mIfConditionFalse.GetValue();
                mIfConditionFalse.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ZoneCondition.IfConditionFalse",__curVal__, mIfConditionFalse.GetValue());
            }
        }
        /// <summary>
        /// Mouse cursor shown over the zone when ClickCondition holds.
        /// </summary>
        public Articy.LanveNor.MouseCursor CursorIfConditionTrue {
            get {
                return this.mCursorIfConditionTrue;
            }
            set {
                Articy.LanveNor.MouseCursor __curVal__ = this.mCursorIfConditionTrue;
                // A plain field: the old value is kept in a local, the field is assigned, and the
                // report uses the fully qualified ArticyDatabase name.
                this.mCursorIfConditionTrue = value;
                Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ZoneCondition.CursorIfConditionTrue", __curVal__, this.mCursorIfConditionTrue);
            }
        }
        /// <summary>
        /// Mouse cursor shown over the zone when ClickCondition fails.
        /// </summary>
        public Articy.LanveNor.MouseCursor CursorIfConditionFalse {
            get {
                return this.mCursorIfConditionFalse;
            }
            set {
                Articy.LanveNor.MouseCursor __curVal__ = this.mCursorIfConditionFalse;
                this.mCursorIfConditionFalse = value;
                Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ZoneCondition.CursorIfConditionFalse", __curVal__, this.mCursorIfConditionFalse);
            }
        }
        /// <summary>
        /// Item the zone reacts to when it is used on it.
        /// </summary>
        public ArticyObject ItemToInteractWith {
            get {
                return mItemToInteractWith.GetValue();
            }
            set {
                // Reading the current value before SetValue keeps the pair in the report in
                // before-then-after order, as in every other wrapped setter.
                ArticyObject __curVal__ = this.mItemToInteractWith.GetValue();
                mItemToInteractWith.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ZoneCondition.ItemToInteractWith",__curVal__, mItemToInteractWith.GetValue());
            }
        }
        /// <summary>
        /// Condition checked when ItemToInteractWith is used on the zone.
        /// </summary>
        public ArticyScriptCondition InteractionCondition {
            get {
                return ((ArticyValue<ArticyScriptCondition>)mInteractionCondition).GetValue();
            }
            set {
                ArticyScriptCondition script = ((ArticyValue<ArticyScriptCondition>)mInteractionCondition).GetValue();
                ((ArticyValue<ArticyScriptCondition>)mInteractionCondition).SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ZoneCondition.InteractionCondition",script, ((ArticyValue<ArticyScriptCondition>)mInteractionCondition).GetValue());
            }
        }
        /// <summary>
        /// Flow object the item use leads to when InteractionCondition holds.
        /// </summary>
        public ArticyObject LinkIfItemValid {
            get {
                return mLinkIfItemValid.GetValue();
            }
            set {
                ArticyObject __curVal__ = this.mLinkIfItemValid.GetValue();
                mLinkIfItemValid.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ZoneCondition.LinkIfItemValid",__curVal__, mLinkIfItemValid.GetValue());
            }
        }
        /// <summary>
        /// Flow object the item use leads to otherwise.
        /// </summary>
        public ArticyObject LinkIfItemInvalid {
            get {
                return mLinkIfItemInvalid.GetValue();
            }
            set {
                ArticyObject __curVal__ = this.mLinkIfItemInvalid.GetValue();
                mLinkIfItemInvalid.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ZoneCondition.LinkIfItemInvalid",__curVal__, mLinkIfItemInvalid.GetValue());
            }
        }
        /// <summary>
        /// Instruction run when the item use is valid.
        /// </summary>
        public ArticyScriptInstruction InstructionIfItemValid {
            get {
                return ((ArticyValue<ArticyScriptInstruction>)mInstructionIfItemValid).GetValue();
            }
            set {
                ArticyScriptInstruction script = ((ArticyValue<ArticyScriptInstruction>)mInstructionIfItemValid).GetValue();
                ((ArticyValue<ArticyScriptInstruction>)mInstructionIfItemValid).SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ZoneCondition.InstructionIfItemValid",script, ((ArticyValue<ArticyScriptInstruction>)mInstructionIfItemValid).GetValue());
            }
        }
        /// <summary>
        /// ID of the object this feature is added to.
        /// </summary>
        public ulong OwnerId {
            get {
                return this.mOwnerId;
            }
            set {
                // Unlike the other setters, no change report is raised here, so moving the feature
                // to a new owner is silent and later reports simply use the new ID.
                this.mOwnerId = value;
            }
        }
        /// <summary>
        /// instance ID of the object this feature is added to.
        /// </summary>
        public uint OwnerInstanceId {
            get {
                return this.mOwnerInstanceId;
            }
            set {
                this.mOwnerInstanceId = value;
            }
        }

        #region Internal (deep) cloing
        /// <summary>
        /// Copies the properties of this object to the given new parent.
        /// </summary>
        /// <param name="aClone">Instance of class that this object needs to clone its values to.</param>
        /// <param name="aFirstClassParent">The new parent.</param>
        private void CloneProperties(object aClone, ArticyObject aFirstClassParent) {
            // Throws InvalidCastException when aClone is not a ZoneConditionFeature, since the
            // cast is direct.
            ZoneConditionFeature clone = ((ZoneConditionFeature)(aClone));
            // Script values are cloned through their own CloneObject with the clone as parent,
            // then assigned through the public setter, so each one raises a change report; a null
            // script is skipped and the clone keeps whatever its fresh wrapper holds.
            if ((this.ClickCondition != null)) {
                clone.ClickCondition = ((ArticyScriptCondition)(this.ClickCondition.CloneObject(clone, aFirstClassParent)));
            }
            if ((this.OnClickInstruction != null)) {
                clone.OnClickInstruction = ((ArticyScriptInstruction)(this.OnClickInstruction.CloneObject(clone, aFirstClassParent)));
            }
            // Link wrappers are cloned whole and assigned to the field directly, replacing the
            // clone's own new wrapper and raising no change report.
            if ((this.mIfConditionTrue != null)) {
                clone.mIfConditionTrue = ((ArticyValueArticyObject)(this.mIfConditionTrue.CloneObject(clone, aFirstClassParent)));
            }
            if ((this.mIfConditionFalse != null)) {
                clone.mIfConditionFalse = ((ArticyValueArticyObject)(this.mIfConditionFalse.CloneObject(clone, aFirstClassParent)));
            }
            // Cursors are copied by value through the setters, and each copy raises a report on
            // the clone.
            clone.CursorIfConditionTrue = this.CursorIfConditionTrue;
            clone.CursorIfConditionFalse = this.CursorIfConditionFalse;
            if ((this.mItemToInteractWith != null)) {
                clone.mItemToInteractWith = ((ArticyValueArticyObject)(this.mItemToInteractWith.CloneObject(clone, aFirstClassParent)));
            }
            if ((this.InteractionCondition != null)) {
                clone.InteractionCondition = ((ArticyScriptCondition)(this.InteractionCondition.CloneObject(clone, aFirstClassParent)));
            }
            if ((this.mLinkIfItemValid != null)) {
                clone.mLinkIfItemValid = ((ArticyValueArticyObject)(this.mLinkIfItemValid.CloneObject(clone, aFirstClassParent)));
            }
            if ((this.mLinkIfItemInvalid != null)) {
                clone.mLinkIfItemInvalid = ((ArticyValueArticyObject)(this.mLinkIfItemInvalid.CloneObject(clone, aFirstClassParent)));
            }
            if ((this.InstructionIfItemValid != null)) {
                clone.InstructionIfItemValid = ((ArticyScriptInstruction)(this.InstructionIfItemValid.CloneObject(clone, aFirstClassParent)));
            }
            // OwnerId is copied last, so every report raised above by the clone's setters carries
            // an OwnerId of zero, the clone's default.
            clone.OwnerId = this.OwnerId;
        }
        /// <summary>
        /// Clones this object deeply, while making sure all links still are right.
        /// </summary>
        /// <param name="aParent">The new parent of the clone.</param>
        /// <param name="aFirstClassParent">The first class parent of the clone.</param>
        /// <returns>the clone.</returns>
        public object CloneObject(object aParent, ArticyObject aFirstClassParent)
        {
            // A new instance with fresh wrappers and zero owner IDs, which CloneProperties then
            // fills in.
            ZoneConditionFeature clone = new ZoneConditionFeature();
            // Plain copy
            CloneProperties(clone, aFirstClassParent);
            return clone;
        }
        #endregion

        #region Localization
        /// <summary>
        /// Return true if the given property has been overwritten by the current locale, false otherwise.
        /// </summary>
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty) {
            // Every branch returns false, the same as the fallback, so no name, listed or not,
            // ever counts as overwritten.
            if (aProperty == "ClickCondition") return false;
            if (aProperty == "OnClickInstruction") return false;
            if (aProperty == "IfConditionTrue") return false;
            if (aProperty == "IfConditionFalse") return false;
            if (aProperty == "CursorIfConditionTrue") return false;
            if (aProperty == "CursorIfConditionFalse") return false;
            if (aProperty == "ItemToInteractWith") return false;
            if (aProperty == "InteractionCondition") return false;
            if (aProperty == "LinkIfItemValid") return false;
            if (aProperty == "LinkIfItemInvalid") return false;
            if (aProperty == "InstructionIfItemValid") return false;
            return false;
        }

        /// <summary>
        /// Sets a property by name; unknown names are ignored.
        /// </summary>
        public void setProp(string aProperty, object aValue) {
            // Names are bare and case-sensitive, without the "ZoneCondition." prefix used in
            // change reports, and an unknown name reaches the end and does nothing. Scripts and
            // cursors are cast directly, so a value of another type throws InvalidCastException.
            if (aProperty == "ClickCondition") { ClickCondition = (ArticyScriptCondition)aValue; return; }
            if (aProperty == "OnClickInstruction") { OnClickInstruction = (ArticyScriptInstruction)aValue; return; }
            // Object links are not cast but passed through BaseScriptFragments.ObjectToModelRep,
            // so script code may pass any value that method turns into an ArticyObject.
            if (aProperty == "IfConditionTrue") { this.IfConditionTrue=Articy.Unity.Interfaces.BaseScriptFragments.ObjectToModelRep(aValue); return; }
            if (aProperty == "IfConditionFalse") { this.IfConditionFalse=Articy.Unity.Interfaces.BaseScriptFragments.ObjectToModelRep(aValue); return; }
            if (aProperty == "CursorIfConditionTrue") { CursorIfConditionTrue = (Articy.LanveNor.MouseCursor)aValue; return; }
            if (aProperty == "CursorIfConditionFalse") { CursorIfConditionFalse = (Articy.LanveNor.MouseCursor)aValue; return; }
            if (aProperty == "ItemToInteractWith") { this.ItemToInteractWith=Articy.Unity.Interfaces.BaseScriptFragments.ObjectToModelRep(aValue); return; }
            if (aProperty == "InteractionCondition") { InteractionCondition = (ArticyScriptCondition)aValue; return; }
            if (aProperty == "LinkIfItemValid") { this.LinkIfItemValid=Articy.Unity.Interfaces.BaseScriptFragments.ObjectToModelRep(aValue); return; }
            if (aProperty == "LinkIfItemInvalid") { this.LinkIfItemInvalid=Articy.Unity.Interfaces.BaseScriptFragments.ObjectToModelRep(aValue); return; }
            if (aProperty == "InstructionIfItemValid") { InstructionIfItemValid = (ArticyScriptInstruction)aValue; return; }
            
        }
        /// <summary>
        /// Gets a property by name; null when the name is not a property of this feature.
        /// </summary>
        public ScriptDataProxy getProp(string aProperty) {
            // Each matched property is wrapped in a new ScriptDataProxy; the getters run, so
            // script values come from their wrappers at the time of the call.
            if (aProperty == "ClickCondition") return new ScriptDataProxy(this.ClickCondition);
            if (aProperty == "OnClickInstruction") return new ScriptDataProxy(this.OnClickInstruction);
            if (aProperty == "IfConditionTrue") return new ScriptDataProxy(this.IfConditionTrue);
            if (aProperty == "IfConditionFalse") return new ScriptDataProxy(this.IfConditionFalse);
            if (aProperty == "CursorIfConditionTrue") return new ScriptDataProxy(this.CursorIfConditionTrue);
            if (aProperty == "CursorIfConditionFalse") return new ScriptDataProxy(this.CursorIfConditionFalse);
            if (aProperty == "ItemToInteractWith") return new ScriptDataProxy(this.ItemToInteractWith);
            if (aProperty == "InteractionCondition") return new ScriptDataProxy(this.InteractionCondition);
            if (aProperty == "LinkIfItemValid") return new ScriptDataProxy(this.LinkIfItemValid);
            if (aProperty == "LinkIfItemInvalid") return new ScriptDataProxy(this.LinkIfItemInvalid);
            if (aProperty == "InstructionIfItemValid") return new ScriptDataProxy(this.InstructionIfItemValid);
            // An unknown name yields null instead of being passed to a base class, so callers must
            // check the result before using it.
            return null;
        }
        #endregion

	}
}
