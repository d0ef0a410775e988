/*
 * Four click error kinds, from UriInvalid (0) to Internal (3).
 */
namespace ChartboostSDK {
public enum CBClickError
{
	UriInvalid,
	UriUnrecognized,
	AgeGateFailure,
	Internal
}
}
