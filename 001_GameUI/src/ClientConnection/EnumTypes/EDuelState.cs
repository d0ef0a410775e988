/*
 * Ten duel states; MISSING, valued 0, is the zero default.
 */
namespace ClientConnection.EnumTypes {
public enum EDuelState
{
	MISSING,
	RECRUITING,
	LOAD_ASSETS,
	ARMING,
	LOAD_MINIGAME,
	PLAYING,
	RESULTS,
	FINISHED,
	QUIT,
	LEFT_DUEL
}
}
