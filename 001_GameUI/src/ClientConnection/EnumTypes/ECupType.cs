/*
 * Four cup types: ranking or championship, by species or location.
 */
namespace ClientConnection.EnumTypes {
public enum ECupType
{
	RANKING_SPECIES,
	RANKING_LOCATION,
	CHAMPIONSHIP_SPECIES,
	CHAMPIONSHIP_LOCATION
}
}
