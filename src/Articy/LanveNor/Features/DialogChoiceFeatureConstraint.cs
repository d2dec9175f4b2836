/*
 * Builds, on first use, the two enum constraint descriptors for DialogChoiceFeature. Each getter
 * calls EnsureConstraints first, so neither field is read before it is created.
 */
namespace Articy.LanveNor.Features {
    using Articy.LanveNor;
    using Articy.Unity;
    using Articy.Unity.Constraints;
    
    public class DialogChoiceFeatureConstraint {
        
        private bool mLoadedConstraints;
        private EnumConstraint mDialogChoiceType;
        private EnumConstraint mActorEmotion;
        
        public EnumConstraint DialogChoiceType {
            get {
                this.EnsureConstraints();
                return this.mDialogChoiceType;
            }
        }
        
        public EnumConstraint ActorEmotion {
            get {
                this.EnsureConstraints();
                return this.mActorEmotion;
            }
        }
        
        public virtual void EnsureConstraints() {
            // The flag makes the first call the only one that allocates. Later calls return at
            // once.
            if (this.mLoadedConstraints) {
                return;
            }
            this.mLoadedConstraints = true;
            // Both enum properties get identical constraints.
            this.mDialogChoiceType = new EnumConstraint(false, "BySortIndex");
            this.mActorEmotion = new EnumConstraint(false, "BySortIndex");
        }
    }
}
