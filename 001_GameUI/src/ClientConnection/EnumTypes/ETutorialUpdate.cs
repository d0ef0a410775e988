namespace ClientConnection.EnumTypes {
public enum ETutorialUpdate
{
	/// <summary>
	/// Change of a tutorial sent in RequestUpdateTutorial. Values run from 0 in the order written.
	/// </summary>
	START,
	STEP,
	ACCOMPLISH,
	FAIL,
	SKIP,
	RESET
}
}
