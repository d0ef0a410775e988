namespace ClientConnection.EnumTypes {
public enum RankingType
{
	/// <summary>
	/// Ranking asked for in a rankings request. Values run from 0 in the order written.
	/// </summary>
	ALLTIME,
	MONTHLY,
	COUNTRY,
	COUNTRY_MONTHLY,
	ELO_ALLTIME,
	ANIMAL_ALLTIME,
	ANIMAL_ALLTIME_NATIONAL,
	ANIMAL_MONTH,
	ANIMAL_MONTH_NATIONAL,
	LOCATION_ALLTIME,
	LOCATION_ALLTIME_NATIONAL,
	LOCATION_MONTH,
	LOCATION_MONTH_NATIONAL,
	AnimalsRanking,
	AnimalsAllTimeRanking,
	AnimalsMonthlyFriendsRanking,
	AnimalsAllTimeFriendsRanking,
	LocationsRanking,
	LocationsAllTimeRanking,
	LocationsMonthlyFriendsRanking,
	LocationsAllTimeFriendsRanking
}
}
