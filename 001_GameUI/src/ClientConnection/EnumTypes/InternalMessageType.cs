namespace ClientConnection.EnumTypes {
public enum InternalMessageType
{
	/// <summary>
	/// Type of an inbox message between players. Values run from 0 in the order written.
	/// </summary>
	GATE_REQUEST,
	GATE_RESPONSE
}
}
