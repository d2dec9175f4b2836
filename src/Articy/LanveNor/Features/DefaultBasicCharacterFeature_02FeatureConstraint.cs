/*
 * Builds, on first use, the constraint descriptors for the four properties of
 * DefaultBasicCharacterFeature_02Feature. Each getter calls EnsureConstraints first, so all four
 * are created together on the first access to any of them.
 */
namespace Articy.LanveNor.Features {
    using Articy.Unity;
    using Articy.Unity.Constraints;
    
    public class DefaultBasicCharacterFeature_02FeatureConstraint {
        
        private bool mLoadedConstraints;
        private TextConstraint mPersonality;
        private EnumConstraint mQuest_State;
        private ReferenceStripConstraint mReferenceStrip;
        private TextConstraint mInstructions;
        
        public TextConstraint Personality {
            get {
                this.EnsureConstraints();
                return this.mPersonality;
            }
        }
        
        public EnumConstraint Quest_State {
            get {
                this.EnsureConstraints();
                return this.mQuest_State;
            }
        }
        
        public ReferenceStripConstraint ReferenceStrip {
            get {
                this.EnsureConstraints();
                return this.mReferenceStrip;
            }
        }
        
        public TextConstraint Instructions {
            get {
                this.EnsureConstraints();
                return this.mInstructions;
            }
        }
        
        public virtual void EnsureConstraints() {
            // Once the flag is set, the getters keep returning the instances built the first time.
            if (this.mLoadedConstraints) {
                return;
            }
            this.mLoadedConstraints = true;
            // Personality and Instructions get identical text constraints.
            this.mPersonality = new TextConstraint(2048, "", null, true, true);
            this.mQuest_State = new EnumConstraint(false, "BySortIndex");
            // The second and fourth arguments are semicolon-separated lists naming the object
            // types and asset kinds the strip constraint accepts, each list ending with a
            // semicolon.
            this.mReferenceStrip = new ReferenceStripConstraint(10000, "FlowFragment;Dialogue;DialogueFragment;Condition;Instruction;Hub;Jump;Entity;Location;Link;Path;Spot;Zone;LocationText;LocationImage;Document;TextObject;Journey;Asset;", "", "None;Image;Video;Audio;Document;Misc;All;", "");
            this.mInstructions = new TextConstraint(2048, "", null, true, true);
        }
    }
}
