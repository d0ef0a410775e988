namespace Gui
{
	/// <summary>
	/// What background a state shows under its views; IGNORE leaves the one the previous state set.
	/// </summary>
	public enum EGuiBackground
	{
		IGNORE,
		FALLBACK,
		LOCATION,
		NONE
	}
}
