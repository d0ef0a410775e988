/*
 * Four badge kinds: personal or global, each monthly or all-time.
 */
namespace Animals {
public enum EBadge
{
	BEST_PERSONAL_MONTHLY,
	BEST_PERSONAL_EVER,
	BEST_MONTHLY,
	BEST_EVER
}
}
