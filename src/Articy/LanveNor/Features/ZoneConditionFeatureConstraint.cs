/*
 * Builds the editing constraints for a zone feature lazily, on first use. Every public getter
 * calls EnsureConstraints before returning its field, so callers always get a built constraint and
 * never a null. The constraints cover a click script and its outcome, the links and cursors for
 * the true and false results, and a second item-based branch with its own condition, links and
 * instruction.
 */
namespace Articy.LanveNor.Features;

public class ZoneConditionFeatureConstraint
{
	/// <summary>
	/// Stays false until EnsureConstraints first runs; after that, the block that builds the
	/// constraints is skipped on every later call for this instance.
	/// </summary>
	private bool mLoadedConstraints;

	private Articy.Unity.Constraints.ScriptConstraint mClickCondition;

	private Articy.Unity.Constraints.ScriptConstraint mOnClickInstruction;

	/// <summary>
	/// The true branch accepts Dialogue, DialogueFragment, Location and FlowFragment targets; the
	/// false branch below omits FlowFragment.
	/// </summary>
	private Articy.Unity.Constraints.ReferenceSlotConstraint mIfConditionTrue;

	private Articy.Unity.Constraints.ReferenceSlotConstraint mIfConditionFalse;

	private Articy.Unity.Constraints.EnumConstraint mCursorIfConditionTrue;

	private Articy.Unity.Constraints.EnumConstraint mCursorIfConditionFalse;

	/// <summary>
	/// Unlike the other reference slots, this one allows only Entity and is the only slot whose
	/// last argument is non-empty ("Item;").
	/// </summary>
	private Articy.Unity.Constraints.ReferenceSlotConstraint mItemToInteractWith;

	private Articy.Unity.Constraints.ScriptConstraint mInteractionCondition;

	/// <summary>
	/// The valid and invalid item links share the same allowed list, which adds Condition and
	/// Instruction targets to the dialogue and location kinds.
	/// </summary>
	private Articy.Unity.Constraints.ReferenceSlotConstraint mLinkIfItemValid;

	private Articy.Unity.Constraints.ReferenceSlotConstraint mLinkIfItemInvalid;

	private Articy.Unity.Constraints.ScriptConstraint mInstructionIfItemValid;

	public Articy.Unity.Constraints.ScriptConstraint ClickCondition
	{
		get
		{
			EnsureConstraints();
			return mClickCondition;
		}
	}

	public Articy.Unity.Constraints.ScriptConstraint OnClickInstruction
	{
		get
		{
			EnsureConstraints();
			return mOnClickInstruction;
		}
	}

	public Articy.Unity.Constraints.ReferenceSlotConstraint IfConditionTrue
	{
		get
		{
			EnsureConstraints();
			return mIfConditionTrue;
		}
	}

	public Articy.Unity.Constraints.ReferenceSlotConstraint IfConditionFalse
	{
		get
		{
			EnsureConstraints();
			return mIfConditionFalse;
		}
	}

	public Articy.Unity.Constraints.EnumConstraint CursorIfConditionTrue
	{
		get
		{
			EnsureConstraints();
			return mCursorIfConditionTrue;
		}
	}

	public Articy.Unity.Constraints.EnumConstraint CursorIfConditionFalse
	{
		get
		{
			EnsureConstraints();
			return mCursorIfConditionFalse;
		}
	}

	public Articy.Unity.Constraints.ReferenceSlotConstraint ItemToInteractWith
	{
		get
		{
			EnsureConstraints();
			return mItemToInteractWith;
		}
	}

	public Articy.Unity.Constraints.ScriptConstraint InteractionCondition
	{
		get
		{
			EnsureConstraints();
			return mInteractionCondition;
		}
	}

	public Articy.Unity.Constraints.ReferenceSlotConstraint LinkIfItemValid
	{
		get
		{
			EnsureConstraints();
			return mLinkIfItemValid;
		}
	}

	public Articy.Unity.Constraints.ReferenceSlotConstraint LinkIfItemInvalid
	{
		get
		{
			EnsureConstraints();
			return mLinkIfItemInvalid;
		}
	}

	public Articy.Unity.Constraints.ScriptConstraint InstructionIfItemValid
	{
		get
		{
			EnsureConstraints();
			return mInstructionIfItemValid;
		}
	}

	/// <summary>
	/// Every getter calls this, so calling it again directly does no further work once the flag is
	/// set.
	/// </summary>
	public virtual void EnsureConstraints()
	{
		if (!mLoadedConstraints)
		{
			// The flag is set first, then all eleven fields are assigned in one pass, so no getter
			// can see some fields built and others not.
			mLoadedConstraints = true;
			mClickCondition = new Articy.Unity.Constraints.ScriptConstraint("Condition", "");
			mOnClickInstruction = new Articy.Unity.Constraints.ScriptConstraint("Outcome", "");
			mIfConditionTrue = new Articy.Unity.Constraints.ReferenceSlotConstraint("Dialogue;DialogueFragment;Location;FlowFragment;", "", "None;", "");
			mIfConditionFalse = new Articy.Unity.Constraints.ReferenceSlotConstraint("DialogueFragment;Dialogue;Location;", "", "None;", "");
			// Both cursor constraints are built with identical arguments.
			mCursorIfConditionTrue = new Articy.Unity.Constraints.EnumConstraint(false, "BySortIndex");
			mCursorIfConditionFalse = new Articy.Unity.Constraints.EnumConstraint(false, "BySortIndex");
			mItemToInteractWith = new Articy.Unity.Constraints.ReferenceSlotConstraint("Entity;", "", "None;", "Item;");
			mInteractionCondition = new Articy.Unity.Constraints.ScriptConstraint("Condition", "");
			mLinkIfItemValid = new Articy.Unity.Constraints.ReferenceSlotConstraint("Dialogue;DialogueFragment;Condition;Instruction;Location;", "", "None;", "");
			mLinkIfItemInvalid = new Articy.Unity.Constraints.ReferenceSlotConstraint("Dialogue;DialogueFragment;Condition;Instruction;Location;", "", "None;", "");
			mInstructionIfItemValid = new Articy.Unity.Constraints.ScriptConstraint("Outcome", "");
		}
	}
}
