namespace ClientConnection.EnumTypes {
public enum MissionNodeState
{
	/// <summary>
	/// State of a mission, quest or task node, as the server sends it. Values run from 0 in the order written.
	/// </summary>
	LOCKED,
	UNAVAILABLE,
	INACTIVE,
	OPEN,
	ACTIVE,
	UNACCOMPLISHED,
	ACCOMPLISHED
}
}
