/*
 * Four animal color kinds; NORMAL, valued 0, is the default value.
 */
namespace ClientConnection.EnumTypes {
public enum AnimalColor
{
	NORMAL,
	MIXED,
	ALBINO,
	MELANISTIC
}
}
