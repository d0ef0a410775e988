/*
 * Three status bar behaviors; Ignore is 0 and the default value.
 */
namespace ChartboostSDK {
public enum CBStatusBarBehavior
{
	Ignore,
	RespectButtons,
	Respect
}
}
