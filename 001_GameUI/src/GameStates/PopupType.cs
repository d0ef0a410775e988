/*
 * Two popup kinds, COMPLEX valued 0 and SIMPLE valued 1.
 */
namespace GameStates
{
	public enum PopupType
	{
		COMPLEX,
		SIMPLE
	}
}
