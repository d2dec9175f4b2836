/*
 * Supplies lazily built editor constraints for two dialog actor properties: an enum constraint for
 * ChatBubbleDirection and a reference slot constraint for SpeakerEntity. Each public getter first
 * calls EnsureConstraints. That method builds both objects on its first run and returns straight
 * away on every later run, so both getters share one set of instances.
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

public class NPCDialogActorPropertiesFeatureConstraint  // IFeature Constraint
{
        private bool mLoadedConstraints = false;
        private Articy.Unity.Constraints.EnumConstraint mChatBubbleDirection;
        private Articy.Unity.Constraints.ReferenceSlotConstraint mSpeakerEntity;

        public Articy.Unity.Constraints.EnumConstraint ChatBubbleDirection { get { EnsureConstraints(); return mChatBubbleDirection; } }
        public Articy.Unity.Constraints.ReferenceSlotConstraint SpeakerEntity { get { EnsureConstraints(); return mSpeakerEntity; } }

        public virtual void EnsureConstraints() 
        { 
            if (mLoadedConstraints)
                return;

            mLoadedConstraints = true;

            mChatBubbleDirection = new Articy.Unity.Constraints.EnumConstraint(false, "BySortIndex");
            // Each string argument is a semicolon-terminated list of names;
            // ReferenceSlotConstraint decides how they apply.
            mSpeakerEntity = new Articy.Unity.Constraints.ReferenceSlotConstraint("Entity;", "", "None;", "NPC;");

        }
}

} // IFeature namespace
} // namespace
