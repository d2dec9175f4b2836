/*
 * Supplies lazily built editor constraints matching the three NPC properties: a boolean constraint
 * for IsNpc, an enum constraint for Quest_State and a reference strip constraint for
 * ReferenceStrip. Every getter calls EnsureConstraints first. That method creates all three
 * objects on its first run and returns at once afterwards.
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

public class NPC_PropertiesFeatureConstraint  // IFeature Constraint
{
        private bool mLoadedConstraints = false;
        private Articy.Unity.Constraints.BooleanConstraint mIsNpc;
        private Articy.Unity.Constraints.EnumConstraint mQuest_State;
        private Articy.Unity.Constraints.ReferenceStripConstraint mReferenceStrip;

        public Articy.Unity.Constraints.BooleanConstraint IsNpc { get { EnsureConstraints(); return mIsNpc; } }
        public Articy.Unity.Constraints.EnumConstraint Quest_State { get { EnsureConstraints(); return mQuest_State; } }
        public Articy.Unity.Constraints.ReferenceStripConstraint ReferenceStrip { get { EnsureConstraints(); return mReferenceStrip; } }

        public virtual void EnsureConstraints() 
        { 
            if (mLoadedConstraints)
                return;

            // The flag is raised before the constructors run. The guard above then skips every
            // later call, so the getters keep returning the same instances.
            mLoadedConstraints = true;

            mIsNpc = new Articy.Unity.Constraints.BooleanConstraint(false);
            mQuest_State = new Articy.Unity.Constraints.EnumConstraint(false, "BySortIndex");
            // The first string is a semicolon-terminated list of object type names;
            // ReferenceStripConstraint interprets it and the other arguments.
            mReferenceStrip = new Articy.Unity.Constraints.ReferenceStripConstraint(10000, "FlowFragment;Dialogue;DialogueFragment;Condition;Instruction;Hub;Jump;Entity;Location;Link;Path;Spot;Zone;LocationText;LocationImage;Document;TextObject;Journey;Asset;", "", "None;Image;Video;Audio;Document;Misc;All;", "");

        }
}

} // IFeature namespace
} // namespace
