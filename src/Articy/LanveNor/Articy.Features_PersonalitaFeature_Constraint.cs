/*
 * Supplies lazily built NumberConstraint objects for the four personality values. Every getter
 * calls EnsureConstraints first. That method builds all four on its first run and returns at once
 * afterwards, so the same instances are handed out every time.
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

public class PersonalitaFeatureConstraint  // IFeature Constraint
{
        private bool mLoadedConstraints = false;
        private Articy.Unity.Constraints.NumberConstraint mNumberValue;
        private Articy.Unity.Constraints.NumberConstraint mApatia;
        private Articy.Unity.Constraints.NumberConstraint mPropulsione;
        private Articy.Unity.Constraints.NumberConstraint mCrudelta;

        public Articy.Unity.Constraints.NumberConstraint NumberValue { get { EnsureConstraints(); return mNumberValue; } }
        public Articy.Unity.Constraints.NumberConstraint Apatia { get { EnsureConstraints(); return mApatia; } }
        public Articy.Unity.Constraints.NumberConstraint Propulsione { get { EnsureConstraints(); return mPropulsione; } }
        public Articy.Unity.Constraints.NumberConstraint Crudelta { get { EnsureConstraints(); return mCrudelta; } }

        public virtual void EnsureConstraints() 
        { 
            if (mLoadedConstraints)
                return;

            // Raised before the constructors run, so the guard skips every later call.
            mLoadedConstraints = true;

            mNumberValue = new Articy.Unity.Constraints.NumberConstraint(0, 10, 0, 0, 0, null);
            mApatia = new Articy.Unity.Constraints.NumberConstraint(0, 10, 0, 0, 0, null);
            mPropulsione = new Articy.Unity.Constraints.NumberConstraint(0, 10, 0, 0, 0, null);
            // Crudelta is the only one built with 5 as its second argument instead of 10;
            // NumberConstraint interprets the arguments.
            mCrudelta = new Articy.Unity.Constraints.NumberConstraint(0, 5, 0, 0, 0, null);

        }
}

} // IFeature namespace
} // namespace
