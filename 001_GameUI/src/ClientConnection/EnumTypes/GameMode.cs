namespace ClientConnection.EnumTypes {
public enum GameMode
{
	/// <summary>
	/// How a location is hunted. Values run from 0 in the order written.
	/// </summary>
	MISSION,
	FREEHUNT,
	RUNHUNT,
	HUNTING,
	DUEL
}
}
