namespace ClientConnection.EnumTypes {
public enum EMultiplayerPlayerState
{
	/// <summary>
	/// State of another player in a shared hunt. Values run from 0 in the order written.
	/// </summary>
	CLICKED_ENDED
}
}
