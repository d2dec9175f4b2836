/*
 * Builds, on first use, the constraint descriptors for the two properties of
 * DialogZonePropertiesFeature. The getters call EnsureConstraints before returning a field.
 */
namespace Articy.LanveNor.Features {
    using Articy.LanveNor;
    using Articy.Unity;
    using Articy.Unity.Constraints;
    
    public class DialogZonePropertiesFeatureConstraint {
        
        private bool mLoadedConstraints;
        private ReferenceSlotConstraint mDialogToPlay;
        private ScriptConstraint mStartDialogueCondition;
        
        public ReferenceSlotConstraint DialogToPlay {
            get {
                this.EnsureConstraints();
                return this.mDialogToPlay;
            }
        }
        
        public ScriptConstraint StartDialogueCondition {
            get {
                this.EnsureConstraints();
                return this.mStartDialogueCondition;
            }
        }
        
        public virtual void EnsureConstraints() {
            // After the first call, the same two instances are returned every time.
            if (this.mLoadedConstraints) {
                return;
            }
            this.mLoadedConstraints = true;
            // The first argument limits the reference slot to the Dialogue type, in the same
            // semicolon-terminated list form used elsewhere.
            this.mDialogToPlay = new ReferenceSlotConstraint("Dialogue;", "", "None;", "");
            // The script constraint is created with the kind "Condition", matching the condition
            // type of the property.
            this.mStartDialogueCondition = new ScriptConstraint("Condition", "");
        }
    }
}
