/*
 * Values start at 1, so the zero default names no member.
 */
namespace ChartboostSDK {
public enum CBLevelType
{
	HIGHEST_LEVEL_REACHED = 1,
	CURRENT_AREA,
	CHARACTER_LEVEL,
	OTHER_SEQUENTIAL,
	OTHER_NONSEQUENTIAL
}
}
