/*
 * Holds the editing constraints for the quest base data properties and builds them lazily. Each
 * public property getter calls EnsureConstraints before returning its field. The first read of any
 * property therefore creates all nine constraint objects at once. Every later read returns those
 * same instances.
 */
using UnityEngine;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Constraints;

namespace Articy.LanveNor.Features
{
    public class QuestBaseDataFeatureConstraint
    {
        /// <summary>
        /// Guard flag for the one-time setup in EnsureConstraints; it stays false until the first
        /// property read.
        /// </summary>
        private bool mLoadedConstraints;
        private BooleanConstraint mTrackable;
        private BooleanConstraint mTrack;
        private BooleanConstraint mAbandonable;
        private EnumConstraint mState;
        private TextConstraint mFailureDescription;
        private TextConstraint mSuccessDescription;
        private TextConstraint mQuestTitle;
        private TextConstraint mQuestDescription;
        private ReferenceSlotConstraint mEndQuestDialog;
        
        public BooleanConstraint Trackable
        {
            get
            {
                EnsureConstraints();
                return this.mTrackable;
            }
        }
        
        public BooleanConstraint Track
        {
            get
            {
                EnsureConstraints();
                return this.mTrack;
            }
        }
        
        public BooleanConstraint Abandonable
        {
            get
            {
                EnsureConstraints();
                return this.mAbandonable;
            }
        }
        
        public EnumConstraint State
        {
            get
            {
                EnsureConstraints();
                return this.mState;
            }
        }
        
        public TextConstraint FailureDescription
        {
            get
            {
                EnsureConstraints();
                return this.mFailureDescription;
            }
        }
        
        public TextConstraint SuccessDescription
        {
            get
            {
                EnsureConstraints();
                return this.mSuccessDescription;
            }
        }
        
        public TextConstraint QuestTitle
        {
            get
            {
                EnsureConstraints();
                return this.mQuestTitle;
            }
        }
        
        public TextConstraint QuestDescription
        {
            get
            {
                EnsureConstraints();
                return this.mQuestDescription;
            }
        }
        
        public ReferenceSlotConstraint EndQuestDialog
        {
            get
            {
                EnsureConstraints();
                return this.mEndQuestDialog;
            }
        }
        
        /// <summary>
        /// Virtual, so a subclass can replace the setup. The flag is set before the constraints are
        /// built, and later calls return early, so instances that callers already hold are never
        /// rebuilt or replaced.
        /// </summary>
        public virtual void EnsureConstraints()
        {
            if (this.mLoadedConstraints)
            {
                return;
            }
            this.mLoadedConstraints = true;
            this.mTrackable = new BooleanConstraint(false);
            this.mTrack = new BooleanConstraint(false);
            this.mAbandonable = new BooleanConstraint(false);
            this.mState = new EnumConstraint(false, "BySortIndex");
            // The failure and success descriptions get identical arguments. The other texts differ
            // only in the two trailing flags: (true, true) here, (false, false) for the title and
            // (false, true) for the quest description.
            this.mFailureDescription = new TextConstraint(2048, "", null, true, true);
            this.mSuccessDescription = new TextConstraint(2048, "", null, true, true);
            this.mQuestTitle = new TextConstraint(2048, "", null, false, false);
            this.mQuestDescription = new TextConstraint(2048, "", null, false, true);
            // The slot's type list is a semicolon-terminated string naming two object types,
            // Dialogue and DialogueFragment.
            this.mEndQuestDialog = new ReferenceSlotConstraint("Dialogue;DialogueFragment;", "", "None;", "");
        }
    }
}
