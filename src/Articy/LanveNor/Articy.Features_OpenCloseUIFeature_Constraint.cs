/*
 * Supplies lazily built editor constraints for the three open/close properties: boolean
 * constraints for Open and SendCallback and an enum constraint for GameUI. Every getter runs
 * EnsureConstraints. That method creates the three objects on its first call and returns
 * immediately on each later one, so all callers share the same instances.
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

public class OpenCloseUIFeatureConstraint  // IFeature Constraint
{
        private bool mLoadedConstraints = false;
        private Articy.Unity.Constraints.BooleanConstraint mOpen;
        private Articy.Unity.Constraints.EnumConstraint mGameUI;
        private Articy.Unity.Constraints.BooleanConstraint mSendCallback;

        public Articy.Unity.Constraints.BooleanConstraint Open { get { EnsureConstraints(); return mOpen; } }
        public Articy.Unity.Constraints.EnumConstraint GameUI { get { EnsureConstraints(); return mGameUI; } }
        public Articy.Unity.Constraints.BooleanConstraint SendCallback { get { EnsureConstraints(); return mSendCallback; } }

        public virtual void EnsureConstraints() 
        { 
            if (mLoadedConstraints)
                return;

            // Raised before construction, so later calls take the early return above.
            mLoadedConstraints = true;

            mOpen = new Articy.Unity.Constraints.BooleanConstraint(false);
            // Built with the same arguments as the other enum constraints in these files.
            mGameUI = new Articy.Unity.Constraints.EnumConstraint(false, "BySortIndex");
            mSendCallback = new Articy.Unity.Constraints.BooleanConstraint(false);

        }
}

} // IFeature namespace
} // namespace
