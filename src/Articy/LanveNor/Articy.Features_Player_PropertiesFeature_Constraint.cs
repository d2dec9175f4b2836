/*
 * Supplies a lazily built boolean constraint for IsPlayer. The getter calls EnsureConstraints,
 * which creates the constraint once and returns early on later calls.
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

public class Player_PropertiesFeatureConstraint  // IFeature Constraint
{
        private bool mLoadedConstraints = false;
        private Articy.Unity.Constraints.BooleanConstraint mIsPlayer;

        public Articy.Unity.Constraints.BooleanConstraint IsPlayer { get { EnsureConstraints(); return mIsPlayer; } }

        public virtual void EnsureConstraints() 
        { 
            if (mLoadedConstraints)
                return;

            // Raised before construction, so later calls reuse the same instance.
            mLoadedConstraints = true;

            mIsPlayer = new Articy.Unity.Constraints.BooleanConstraint(false);

        }
}

} // IFeature namespace
} // namespace
