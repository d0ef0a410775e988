namespace ClientConnection.EnumTypes {
public enum ETutorialActionType
{
	/// <summary>
	/// Kind of a tutorial step action. Values run from 0 in the order written.
	/// </summary>
	TUTOR,
	TOOLTIP,
	TOOLTIP_ARROW,
	TOOLTIP_WINDOW,
	MASK_GUI,
	BLOCK_INPUT,
	HIDE_BARS,
	WAIT_FOR,
	WAIT_FOR_TAP,
	DELAY,
	PAUSE,
	PLAY,
	SHOW_ANIM,
	GIVE,
	SPECIAL
}
}
