/// <summary>
/// Explicit values 1, 2, 4, 5 leave 0 and 3 unnamed.
/// </summary>
public enum EOfferpackState
{
	BEFORE_ACTIVATION = 1,
	ACTIVE,
	LAST_CHANCE = 4,
	CLOSED
}
