/*
 * Six accuracy modifier fields, from MIN (0) to SHAKE_DEVIATION (5).
 */
namespace ClientConnection.EnumTypes {
public enum AccuracyModField
{
	MIN,
	MAX,
	TIME,
	INC,
	SHAKE_SPEED,
	SHAKE_DEVIATION
}
}
