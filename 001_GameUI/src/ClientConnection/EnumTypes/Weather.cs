namespace ClientConnection.EnumTypes {
public enum Weather
{
	/// <summary>
	/// Weather of a location, from EnterLocationResponse.weather. Values run from 0 in the order written.
	/// </summary>
	SUNNY,
	RAINY,
	NIGHT
}
}
