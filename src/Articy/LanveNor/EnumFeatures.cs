/*
 * Defines the value enumerations of the Articy.LanveNor namespace, covering chat bubble side,
 * dialog choice strength, emotions, game events, UI screens, item slots, map shape styles, quest
 * states and selectability and visibility modes. Every member has an explicit number, so
 * reordering members does not change any member's value.
 */
namespace Articy.LanveNor
{
	/// <summary>
	/// Not the same type as the global ChatBubbleDirection, although both give Left 0 and Right 1;
	/// converting between the two takes a cast.
	/// </summary>
	public enum ChatBubbleDirection
	{
		Left = 0,
		Right = 1,
	}

	public enum DialogChoiceType
	{
		Choice_Default = 0,
		Choice_Soft = 1,
		Choice_Strong = 2,
		Special_choice = 3,
	}

	public enum Emotion
	{
		Neutral = 0,
		Happy = 1,
		Sad = 2,
		Angry = 3,
	}

	public enum GameEventType
	{
		EVT_TargetNotification = 0,
		EVT_MoveTo = 1,
		EVT_StartCutscene = 2,
	}

	public enum GameUI
	{
		FoglioOrarioLezioni = 0,
		Telefono = 1,
		Telefono_AppTarget = 2,
		Telefono_AppCynerex = 3,
		Telefono_AppMappa = 4,
	}

	public enum ItemType
	{
		PrimarySlot = 0,
		SecondarySlot = 1,
		Inventory = 2,
	}

	public enum LocationAnchorSize
	{
		Small = 0,
		Medium = 1,
		Large = 2,
	}

	public enum MouseCursor
	{
		Point = 0,
		Take = 1,
		Speak = 2,
		Walk = 3,
		Inspect = 4,
		Use = 5,
		/// <summary>
		/// Auto is 255, outside the 0 to 5 run of the other cursors, so a range check such as value
		/// &lt;= Use leaves it out.
		/// </summary>
		Auto = 255,
	}

	public enum OutlineStyle
	{
		Solid = 0,
		Dot = 1,
		Dash = 2,
		DashDot = 3,
		DashDotDot = 4,
	}

	public enum PathCaps
	{
		ColoredDot = 0,
		None = 1,
		LineArrowHead = 2,
		FilledArrowHead = 3,
		Diamond = 4,
		Square = 5,
		Disc = 6,
	}

	public enum Quest_State
	{
		inactive = 0,
		unassigned = 1,
		started = 2,
		success = 3,
		failure = 4,
		abandoned = 5,
		progress = 6,
	}

	public enum SelectabilityModes
	{
		Unselectable = 0,
		Selectable = 1,
	}

	public enum ShapeType
	{
		Invalid = 0,
		Spot = 1,
		Circle = 2,
		Rectangle = 3,
		Path = 4,
		Polygon = 5,
		Link = 6,
	}

	public enum VisibilityModes
	{
		Invisible = 0,
		Visible = 1,
	}


}
