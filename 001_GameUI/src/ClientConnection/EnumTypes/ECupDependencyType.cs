/*
 * Five cup dependency kinds, from SPECIES (0) to WEEK (4).
 */
namespace ClientConnection.EnumTypes {
public enum ECupDependencyType
{
	SPECIES,
	LOCATION,
	POSITION,
	MONTH,
	WEEK
}
}
