/*
 * Holds a skill's name, description, image reference and two script conditions, and exposes them
 * to script code by name. The two texts are stored raw: their main getters pass them through
 * Resolve, while the Unresolved_ getters return them as stored. The image and conditions live in
 * serialized wrappers accessed through GetValue and SetValue. Every setter captures the old value,
 * stores the new one and reports the change under the owner's ids. Cloning copies the raw texts
 * and clones the image wrapper and both conditions; the constraint class lazily builds one
 * constraint per property.
 */
using System;
using UnityEngine;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Constraints;

namespace Articy.LanveNor.Features
{
    [Serializable()]
    public class SkillDataFeature : IArticyBaseObject, IFlowObject, IObjectCloning, IPropertyProvider
    {
        /// <summary>
        /// Raw text as set. Read it through NomeSkill for the resolved form, or through
        /// Unresolved_NomeSkill to get it unchanged.
        /// </summary>
        [SerializeField]
        private String mNomeSkill;
        
        [SerializeField]
        private String mDescrizioneSkill;
        
        [SerializeField]
        private ArticyValueArticyObject mImmagineSkill = new ArticyValueArticyObject();
        
        [SerializeField]
        private ArticyValueArticyScriptCondition mVariabileAla = new ArticyValueArticyScriptCondition();
        
        [SerializeField]
        private ArticyValueArticyScriptCondition mVariabileSkill = new ArticyValueArticyScriptCondition();
        
        [SerializeField]
        private ulong mOwnerId;
        
        [SerializeField]
        private uint mOwnerInstanceId;
        
        public String Unresolved_NomeSkill
        {
            get
            {
                return this.mNomeSkill;
            }
        }
        
        /// <summary>
        /// The getter calls Resolve on every read and keeps no cached result. The setter stores
        /// value as given, unresolved.
        /// </summary>
        public String NomeSkill
        {
            get
            {
                return this.Resolve(this.mNomeSkill);
            }
            set
            {
                var oldValue = this.mNomeSkill;
                this.mNomeSkill = value;
                // The path string joins the feature name SkillData with the property name. The
                // report is raised even when the text did not change.
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "SkillData.NomeSkill", oldValue, this.mNomeSkill);
            }
        }
        
        public String Unresolved_DescrizioneSkill
        {
            get
            {
                return this.mDescrizioneSkill;
            }
        }
        
        public String DescrizioneSkill
        {
            get
            {
                return this.Resolve(this.mDescrizioneSkill);
            }
            set
            {
                var oldValue = this.mDescrizioneSkill;
                this.mDescrizioneSkill = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "SkillData.DescrizioneSkill", oldValue, this.mDescrizioneSkill);
            }
        }
        
        /// <summary>
        /// The wrapper field is never null after construction because of its initializer, so
        /// GetValue is called on it without a check.
        /// </summary>
        public ArticyObject ImmagineSkill
        {
            get
            {
                return this.mImmagineSkill.GetValue();
            }
            set
            {
                // oldValue is read from the wrapper before SetValue updates it.
                var oldValue = this.mImmagineSkill.GetValue();
                this.mImmagineSkill.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "SkillData.ImmagineSkill", oldValue, this.mImmagineSkill.GetValue());
            }
        }
        
        /// <summary>
        /// Both conditions use the same wrapper type and the same get, set and report sequence as
        /// ImmagineSkill; only the reported path string differs.
        /// </summary>
        public ArticyScriptCondition VariabileAla
        {
            get
            {
                return this.mVariabileAla.GetValue();
            }
            set
            {
                var oldValue = this.mVariabileAla.GetValue();
                this.mVariabileAla.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "SkillData.VariabileAla", oldValue, this.mVariabileAla.GetValue());
            }
        }
        
        public ArticyScriptCondition VariabileSkill
        {
            get
            {
                return this.mVariabileSkill.GetValue();
            }
            set
            {
                var oldValue = this.mVariabileSkill.GetValue();
                this.mVariabileSkill.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "SkillData.VariabileSkill", oldValue, this.mVariabileSkill.GetValue());
            }
        }
        
        public ulong OwnerId
        {
            get
            {
                return this.mOwnerId;
            }
            set
            {
                this.mOwnerId = value;
            }
        }
        
        public uint OwnerInstanceId
        {
            get
            {
                return this.mOwnerInstanceId;
            }
            set
            {
                this.mOwnerInstanceId = value;
            }
        }
        
        /// <summary>
        /// The texts are copied from the Unresolved_ getters. Copying NomeSkill instead would store
        /// the already resolved text in the clone in place of the raw source.
        /// </summary>
        private void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            SkillDataFeature clonableObject = ((SkillDataFeature)(aClone));
            clonableObject.NomeSkill = this.Unresolved_NomeSkill;
            clonableObject.DescrizioneSkill = this.Unresolved_DescrizioneSkill;
            // The image is cloned as a whole wrapper and assigned straight to the field. This
            // replaces the clone's freshly built wrapper without the setter, so no report is
            // raised for it. The null check is on the wrapper, not on its value.
            if ((this.mImmagineSkill != null))
            {
                clonableObject.mImmagineSkill = ((ArticyValueArticyObject)(this.mImmagineSkill.CloneObject(clonableObject, aFirstClassParent)));
            }
            // The conditions are cloned by value with the clone as parent and assigned through the
            // setters, so each raises a change report on the clone. A null condition is skipped,
            // and the clone keeps its empty default wrapper.
            if ((this.VariabileAla != null))
            {
                clonableObject.VariabileAla = ((ArticyScriptCondition)(this.VariabileAla.CloneObject(clonableObject, aFirstClassParent)));
            }
            if ((this.VariabileSkill != null))
            {
                clonableObject.VariabileSkill = ((ArticyScriptCondition)(this.VariabileSkill.CloneObject(clonableObject, aFirstClassParent)));
            }
            // OwnerId is copied last, after the setters above have already reported with the
            // clone's owner id still 0. OwnerInstanceId is not copied.
            clonableObject.OwnerId = this.OwnerId;
        }
        
        public object CloneObject(object aParent, ArticyObject aFirstClassParent)
        {
            SkillDataFeature clonableObject = new SkillDataFeature();
            this.CloneProperties(clonableObject, aFirstClassParent);
            return clonableObject;
        }
        
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return false;
        }
        
        /// <summary>
        /// Text values go through Convert.ToString, so null becomes an empty string and a number
        /// becomes its string form. The image goes through ObjectToModelRep to become an
        /// ArticyObject. The conditions are plain casts, so a value of another type throws
        /// InvalidCastException. Names that match nothing are ignored.
        /// </summary>
        public void setProp(string aProperty, object aValue)
        {
            if ((aProperty == "NomeSkill"))
            {
                this.NomeSkill = (Convert.ToString(aValue));
                return;
            }
            if ((aProperty == "DescrizioneSkill"))
            {
                this.DescrizioneSkill = (Convert.ToString(aValue));
                return;
            }
            if ((aProperty == "ImmagineSkill"))
            {
                this.ImmagineSkill = (BaseScriptFragments.ObjectToModelRep(aValue));
                return;
            }
            if ((aProperty == "VariabileAla"))
            {
                this.VariabileAla = ((ArticyScriptCondition)(aValue));
                return;
            }
            if ((aProperty == "VariabileSkill"))
            {
                this.VariabileSkill = ((ArticyScriptCondition)(aValue));
                return;
            }
        }
        
        /// <summary>
        /// Text is returned resolved, not raw, so a script reading NomeSkill sees the output of
        /// Resolve. Unknown names yield null.
        /// </summary>
        public ScriptDataProxy getProp(string aProperty)
        {
            if ((aProperty == "NomeSkill"))
            {
                return new ScriptDataProxy(this.NomeSkill);
            }
            if ((aProperty == "DescrizioneSkill"))
            {
                return new ScriptDataProxy(this.DescrizioneSkill);
            }
            if ((aProperty == "ImmagineSkill"))
            {
                return new ScriptDataProxy(this.ImmagineSkill);
            }
            if ((aProperty == "VariabileAla"))
            {
                return new ScriptDataProxy(this.VariabileAla);
            }
            if ((aProperty == "VariabileSkill"))
            {
                return new ScriptDataProxy(this.VariabileSkill);
            }
            return null;
        }
    }
    
    public class SkillDataFeatureConstraint
    {
        private bool mLoadedConstraints;
        private TextConstraint mNomeSkill;
        private TextConstraint mDescrizioneSkill;
        private ReferenceSlotConstraint mImmagineSkill;
        private ScriptConstraint mVariabileAla;
        private ScriptConstraint mVariabileSkill;
        
        public TextConstraint NomeSkill
        {
            get
            {
                EnsureConstraints();
                return this.mNomeSkill;
            }
        }
        
        public TextConstraint DescrizioneSkill
        {
            get
            {
                EnsureConstraints();
                return this.mDescrizioneSkill;
            }
        }
        
        public ReferenceSlotConstraint ImmagineSkill
        {
            get
            {
                EnsureConstraints();
                return this.mImmagineSkill;
            }
        }
        
        public ScriptConstraint VariabileAla
        {
            get
            {
                EnsureConstraints();
                return this.mVariabileAla;
            }
        }
        
        public ScriptConstraint VariabileSkill
        {
            get
            {
                EnsureConstraints();
                return this.mVariabileSkill;
            }
        }
        
        /// <summary>
        /// Builds all five constraints on the first read of any property. The flag is set first, so
        /// later calls return without replacing instances already handed out.
        /// </summary>
        public virtual void EnsureConstraints()
        {
            if (this.mLoadedConstraints)
            {
                return;
            }
            this.mLoadedConstraints = true;
            this.mNomeSkill = new TextConstraint(2048, "", null, false, false);
            this.mDescrizioneSkill = new TextConstraint(2048, "", null, false, true);
            // The allowed object types are one long semicolon-terminated list, followed by a
            // second list that starts with None.
            this.mImmagineSkill = new ReferenceSlotConstraint("FlowFragment;Dialogue;DialogueFragment;Condition;Instruction;Hub;Jump;Entity;Location;Link;Path;Spot;Zone;LocationText;LocationImage;Document;TextObject;Journey;Asset;", "", "None;Image;Video;Audio;Document;Misc;All;", "");
            // Both conditions get the same ScriptConstraint arguments, so the two script slots are
            // constrained alike.
            this.mVariabileAla = new ScriptConstraint("Condition", "");
            this.mVariabileSkill = new ScriptConstraint("Condition", "");
        }
    }
}
