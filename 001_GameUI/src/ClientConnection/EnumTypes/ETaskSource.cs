namespace ClientConnection.EnumTypes {
public enum ETaskSource
{
	/// <summary>
	/// Where a started task comes from. Values run from 0 in the order written.
	/// </summary>
	NONE,
	FREEHUNT,
	ADVENTURE,
	CHALLENGE,
	RUNAWAY
}
}
