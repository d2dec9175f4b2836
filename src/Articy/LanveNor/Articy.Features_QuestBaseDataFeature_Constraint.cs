/*
 * Supplies lazily built editor constraints for six quest properties: boolean constraints for
 * Trackable, Track and Abandonable, an enum constraint for State, and text constraints for
 * QuestTitle and QuestDescription. Every getter first calls EnsureConstraints. That method creates
 * all six objects on the first call and returns at once on later ones, so callers share one set of
 * instances. FailureDescription, SuccessDescription and EndQuestDialog have no constraint property
 * here.
 */
using UnityEngine;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Constraints;
using Articy.LanveNor;
using Articy.LanveNor.GlobalVariables;

namespace Articy.LanveNor // namespace
{
namespace Features // IFeature namespace
{

public class QuestBaseDataFeatureConstraint  // IFeature Constraint
{
        private bool mLoadedConstraints = false;
        private Articy.Unity.Constraints.BooleanConstraint mTrackable;
        private Articy.Unity.Constraints.BooleanConstraint mTrack;
        private Articy.Unity.Constraints.BooleanConstraint mAbandonable;
        private Articy.Unity.Constraints.EnumConstraint mState;
        private Articy.Unity.Constraints.TextConstraint mQuestTitle;
        private Articy.Unity.Constraints.TextConstraint mQuestDescription;

        public Articy.Unity.Constraints.BooleanConstraint Trackable { get { EnsureConstraints(); return mTrackable; } }
        public Articy.Unity.Constraints.BooleanConstraint Track { get { EnsureConstraints(); return mTrack; } }
        public Articy.Unity.Constraints.BooleanConstraint Abandonable { get { EnsureConstraints(); return mAbandonable; } }
        public Articy.Unity.Constraints.EnumConstraint State { get { EnsureConstraints(); return mState; } }
        public Articy.Unity.Constraints.TextConstraint QuestTitle { get { EnsureConstraints(); return mQuestTitle; } }
        public Articy.Unity.Constraints.TextConstraint QuestDescription { get { EnsureConstraints(); return mQuestDescription; } }

        public virtual void EnsureConstraints() 
        { 
            if (mLoadedConstraints)
                return;

            // Raised before construction, so any later call takes the early return.
            mLoadedConstraints = true;

            mTrackable = new Articy.Unity.Constraints.BooleanConstraint(false);
            mTrack = new Articy.Unity.Constraints.BooleanConstraint(false);
            mAbandonable = new Articy.Unity.Constraints.BooleanConstraint(false);
            mState = new Articy.Unity.Constraints.EnumConstraint(false, "BySortIndex");
            mQuestTitle = new Articy.Unity.Constraints.TextConstraint(false);
            // QuestDescription is the only text constraint built with true; TextConstraint decides
            // what the flag means.
            mQuestDescription = new Articy.Unity.Constraints.TextConstraint(true);

        }
}

} // IFeature namespace
} // namespace
