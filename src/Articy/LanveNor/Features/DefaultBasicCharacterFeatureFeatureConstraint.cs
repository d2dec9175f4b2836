/*
 * Builds, on first use, the constraint descriptors for the three properties of
 * DefaultBasicCharacterFeatureFeature. Every getter calls EnsureConstraints first, so callers
 * never see a null field.
 */
namespace Articy.LanveNor.Features {
    using Articy.Unity;
    using Articy.Unity.Constraints;
    
    public class DefaultBasicCharacterFeatureFeatureConstraint {
        
        private bool mLoadedConstraints;
        private TextConstraint mSequence;
        private EnumConstraint mQuest_State;
        private TextConstraint mInstruction;
        
        public TextConstraint Sequence {
            get {
                this.EnsureConstraints();
                return this.mSequence;
            }
        }
        
        public EnumConstraint Quest_State {
            get {
                this.EnsureConstraints();
                return this.mQuest_State;
            }
        }
        
        public TextConstraint Instruction {
            get {
                this.EnsureConstraints();
                return this.mInstruction;
            }
        }
        
        public virtual void EnsureConstraints() {
            // The flag is set before the objects are built. After the first call, every getter
            // returns the same instances.
            if (this.mLoadedConstraints) {
                return;
            }
            this.mLoadedConstraints = true;
            // Sequence and Instruction get the same text constraint except for the fourth
            // argument, which is true here and false for Instruction.
            this.mSequence = new TextConstraint(2048, "", null, true, true);
            this.mQuest_State = new EnumConstraint(false, "BySortIndex");
            this.mInstruction = new TextConstraint(2048, "", null, false, true);
        }
    }
}
