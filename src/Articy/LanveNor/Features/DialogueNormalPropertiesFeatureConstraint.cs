/*
 * Builds, on first use, the single enum constraint for ActorEmotion. The getter calls
 * EnsureConstraints before returning it.
 */
namespace Articy.LanveNor.Features {
    using Articy.LanveNor;
    using Articy.Unity;
    using Articy.Unity.Constraints;
    
    public class DialogueNormalPropertiesFeatureConstraint {
        
        private bool mLoadedConstraints;
        private EnumConstraint mActorEmotion;
        
        public EnumConstraint ActorEmotion {
            get {
                this.EnsureConstraints();
                return this.mActorEmotion;
            }
        }
        
        public virtual void EnsureConstraints() {
            // After the first call, the flag makes this return at once and the same instance is
            // reused.
            if (this.mLoadedConstraints) {
                return;
            }
            this.mLoadedConstraints = true;
            this.mActorEmotion = new EnumConstraint(false, "BySortIndex");
        }
    }
}
