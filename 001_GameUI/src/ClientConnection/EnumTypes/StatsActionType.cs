namespace ClientConnection.EnumTypes {
public enum StatsActionType
{
	/// <summary>
	/// Client statistics action sent in EventRequest. Values run from 0 in the order written.
	/// </summary>
	LOCATION_PREPARED,
	LOCATION_LOADED
}
}
