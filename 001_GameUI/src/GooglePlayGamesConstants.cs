/// <summary>
/// Holds 85 achievement identifier strings as compile-time constants, where each value is
/// "ACHIEVEMENT_ID_" followed by the field name after its "achievement_" prefix, upper-cased
/// (achievement_oregon_3 gives "ACHIEVEMENT_ID_OREGON_3"). Most regions have tiers 1 to 5, and some
/// also have a completed entry. Because the fields are const, their values are copied into every
/// calling assembly when it is compiled, so a changed value needs the callers rebuilt. Fields are
/// not grouped by region, and one region's tiers can sit far apart, so find siblings by name rather
/// than by position.
/// </summary>
public static class GooglePlayGamesConstants
{
	/// <summary>
	/// The untiered tundra constant sits among the New Mexico ones, and tier 2 is the last
	/// constant.
	/// </summary>
	public const string achievement_siberian_tundra_3 = "ACHIEVEMENT_ID_SIBERIAN_TUNDRA_3";

	public const string achievement_siberian_tundra_4 = "ACHIEVEMENT_ID_SIBERIAN_TUNDRA_4";

	/// <summary>
	/// Yellowstone tiers 2 to 5 appear later, after the first two Colorado tiers.
	/// </summary>
	public const string achievement_yellowstone_park_1 = "ACHIEVEMENT_ID_YELLOWSTONE_PARK_1";

	/// <summary>
	/// Romania tiers 1 to 5 run in order; its completed entry follows the Austria tiers.
	/// </summary>
	public const string achievement_romania_1 = "ACHIEVEMENT_ID_ROMANIA_1";

	public const string achievement_romania_2 = "ACHIEVEMENT_ID_ROMANIA_2";

	public const string achievement_romania_3 = "ACHIEVEMENT_ID_ROMANIA_3";

	public const string achievement_romania_4 = "ACHIEVEMENT_ID_ROMANIA_4";

	public const string achievement_romania_5 = "ACHIEVEMENT_ID_ROMANIA_5";

	/// <summary>
	/// Poland tier 5 precedes tiers 1 to 4, and Poland has no completed entry.
	/// </summary>
	public const string achievement_poland_5 = "ACHIEVEMENT_ID_POLAND_5";

	/// <summary>
	/// Alaska tiers are split three ways: tier 3 below, then 1 and 2, then 4 and 5.
	/// </summary>
	public const string achievement_alaska_completed = "ACHIEVEMENT_ID_ALASKA_COMPLETED";

	public const string achievement_poland_1 = "ACHIEVEMENT_ID_POLAND_1";

	public const string achievement_poland_2 = "ACHIEVEMENT_ID_POLAND_2";

	public const string achievement_poland_3 = "ACHIEVEMENT_ID_POLAND_3";

	public const string achievement_poland_4 = "ACHIEVEMENT_ID_POLAND_4";

	/// <summary>
	/// Germany tiers 2 to 5 come near the end, and its completed entry follows Slovakia's.
	/// </summary>
	public const string achievement_germany_1 = "ACHIEVEMENT_ID_GERMANY_1";

	/// <summary>
	/// California has tiers 1 to 5 in order and no completed entry.
	/// </summary>
	public const string achievement_california_1 = "ACHIEVEMENT_ID_CALIFORNIA_1";

	public const string achievement_california_2 = "ACHIEVEMENT_ID_CALIFORNIA_2";

	public const string achievement_california_3 = "ACHIEVEMENT_ID_CALIFORNIA_3";

	public const string achievement_california_4 = "ACHIEVEMENT_ID_CALIFORNIA_4";

	public const string achievement_california_5 = "ACHIEVEMENT_ID_CALIFORNIA_5";

	/// <summary>
	/// Siberian river, Arctic Ocean and Siberian taiga each list tiers 1 to 5 in order.
	/// </summary>
	public const string achievement_siberian_river_1 = "ACHIEVEMENT_ID_SIBERIAN_RIVER_1";

	public const string achievement_siberian_river_2 = "ACHIEVEMENT_ID_SIBERIAN_RIVER_2";

	public const string achievement_siberian_river_3 = "ACHIEVEMENT_ID_SIBERIAN_RIVER_3";

	public const string achievement_siberian_river_4 = "ACHIEVEMENT_ID_SIBERIAN_RIVER_4";

	public const string achievement_siberian_river_5 = "ACHIEVEMENT_ID_SIBERIAN_RIVER_5";

	public const string achievement_alaska_3 = "ACHIEVEMENT_ID_ALASKA_3";

	public const string achievement_the_arctic_ocean_1 = "ACHIEVEMENT_ID_THE_ARCTIC_OCEAN_1";

	public const string achievement_the_arctic_ocean_2 = "ACHIEVEMENT_ID_THE_ARCTIC_OCEAN_2";

	public const string achievement_the_arctic_ocean_3 = "ACHIEVEMENT_ID_THE_ARCTIC_OCEAN_3";

	public const string achievement_the_arctic_ocean_4 = "ACHIEVEMENT_ID_THE_ARCTIC_OCEAN_4";

	public const string achievement_the_arctic_ocean_5 = "ACHIEVEMENT_ID_THE_ARCTIC_OCEAN_5";

	public const string achievement_siberian_taiga_1 = "ACHIEVEMENT_ID_SIBERIAN_TAIGA_1";

	public const string achievement_siberian_taiga_2 = "ACHIEVEMENT_ID_SIBERIAN_TAIGA_2";

	public const string achievement_siberian_taiga_3 = "ACHIEVEMENT_ID_SIBERIAN_TAIGA_3";

	public const string achievement_siberian_taiga_4 = "ACHIEVEMENT_ID_SIBERIAN_TAIGA_4";

	public const string achievement_siberian_taiga_5 = "ACHIEVEMENT_ID_SIBERIAN_TAIGA_5";

	/// <summary>
	/// New Mexico tier 1 follows the Yellowstone tiers, and tiers 3 to 5 follow the untiered tundra
	/// constant.
	/// </summary>
	public const string achievement_new_mexico_2 = "ACHIEVEMENT_ID_NEW_MEXICO_2";

	/// <summary>
	/// Austria's completed entry precedes its tiers, which appear after the Alaska ones.
	/// </summary>
	public const string achievement_austria_completed = "ACHIEVEMENT_ID_AUSTRIA_COMPLETED";

	public const string achievement_the_siberian_mountains_1 = "ACHIEVEMENT_ID_THE_SIBERIAN_MOUNTAINS_1";

	public const string achievement_the_siberian_mountains_2 = "ACHIEVEMENT_ID_THE_SIBERIAN_MOUNTAINS_2";

	public const string achievement_the_siberian_mountains_3 = "ACHIEVEMENT_ID_THE_SIBERIAN_MOUNTAINS_3";

	public const string achievement_the_siberian_mountains_4 = "ACHIEVEMENT_ID_THE_SIBERIAN_MOUNTAINS_4";

	public const string achievement_the_siberian_mountains_5 = "ACHIEVEMENT_ID_THE_SIBERIAN_MOUNTAINS_5";

	/// <summary>
	/// Slovakia's tiers 1 to 5 come near the end of the class, after Oregon.
	/// </summary>
	public const string achievement_slovakia_completed = "ACHIEVEMENT_ID_SLOVAKIA_COMPLETED";

	public const string achievement_germany_completed = "ACHIEVEMENT_ID_GERMANY_COMPLETED";

	/// <summary>
	/// Colorado tier 3 comes later, and tier 5 is listed before tier 4.
	/// </summary>
	public const string achievement_colorado_1 = "ACHIEVEMENT_ID_COLORADO_1";

	public const string achievement_colorado_2 = "ACHIEVEMENT_ID_COLORADO_2";

	public const string achievement_yellowstone_park_2 = "ACHIEVEMENT_ID_YELLOWSTONE_PARK_2";

	public const string achievement_yellowstone_park_3 = "ACHIEVEMENT_ID_YELLOWSTONE_PARK_3";

	public const string achievement_yellowstone_park_4 = "ACHIEVEMENT_ID_YELLOWSTONE_PARK_4";

	public const string achievement_yellowstone_park_5 = "ACHIEVEMENT_ID_YELLOWSTONE_PARK_5";

	public const string achievement_new_mexico_1 = "ACHIEVEMENT_ID_NEW_MEXICO_1";

	/// <summary>
	/// Unlike the other tundra constants, this one has no tier number.
	/// </summary>
	public const string achievement_siberian_tundra = "ACHIEVEMENT_ID_SIBERIAN_TUNDRA";

	public const string achievement_new_mexico_3 = "ACHIEVEMENT_ID_NEW_MEXICO_3";

	public const string achievement_new_mexico_4 = "ACHIEVEMENT_ID_NEW_MEXICO_4";

	public const string achievement_new_mexico_5 = "ACHIEVEMENT_ID_NEW_MEXICO_5";

	public const string achievement_colorado_3 = "ACHIEVEMENT_ID_COLORADO_3";

	/// <summary>
	/// This name and value are spelled "sieberian", so a search for "siberian" does not find them.
	/// </summary>
	public const string achievement_sieberian_tundra_5 = "ACHIEVEMENT_ID_SIEBERIAN_TUNDRA_5";

	public const string achievement_colorado_5 = "ACHIEVEMENT_ID_COLORADO_5";

	public const string achievement_alaska_1 = "ACHIEVEMENT_ID_ALASKA_1";

	public const string achievement_alaska_2 = "ACHIEVEMENT_ID_ALASKA_2";

	public const string achievement_colorado_4 = "ACHIEVEMENT_ID_COLORADO_4";

	public const string achievement_alaska_4 = "ACHIEVEMENT_ID_ALASKA_4";

	public const string achievement_alaska_5 = "ACHIEVEMENT_ID_ALASKA_5";

	public const string achievement_austria_1 = "ACHIEVEMENT_ID_AUSTRIA_1";

	public const string achievement_austria_2 = "ACHIEVEMENT_ID_AUSTRIA_2";

	public const string achievement_austria_3 = "ACHIEVEMENT_ID_AUSTRIA_3";

	public const string achievement_austria_4 = "ACHIEVEMENT_ID_AUSTRIA_4";

	public const string achievement_austria_5 = "ACHIEVEMENT_ID_AUSTRIA_5";

	public const string achievement_romania_completed = "ACHIEVEMENT_ID_ROMANIA_COMPLETED";

	/// <summary>
	/// Oregon has tiers 1 to 5 in order and no completed entry.
	/// </summary>
	public const string achievement_oregon_1 = "ACHIEVEMENT_ID_OREGON_1";

	public const string achievement_oregon_2 = "ACHIEVEMENT_ID_OREGON_2";

	public const string achievement_oregon_3 = "ACHIEVEMENT_ID_OREGON_3";

	public const string achievement_oregon_4 = "ACHIEVEMENT_ID_OREGON_4";

	public const string achievement_oregon_5 = "ACHIEVEMENT_ID_OREGON_5";

	public const string achievement_slovakia_1 = "ACHIEVEMENT_ID_SLOVAKIA_1";

	public const string achievement_slovakia_2 = "ACHIEVEMENT_ID_SLOVAKIA_2";

	public const string achievement_slovakia_3 = "ACHIEVEMENT_ID_SLOVAKIA_3";

	public const string achievement_slovakia_4 = "ACHIEVEMENT_ID_SLOVAKIA_4";

	public const string achievement_slovakia_5 = "ACHIEVEMENT_ID_SLOVAKIA_5";

	public const string achievement_germany_2 = "ACHIEVEMENT_ID_GERMANY_2";

	public const string achievement_germany_3 = "ACHIEVEMENT_ID_GERMANY_3";

	public const string achievement_germany_4 = "ACHIEVEMENT_ID_GERMANY_4";

	public const string achievement_germany_5 = "ACHIEVEMENT_ID_GERMANY_5";

	/// <summary>
	/// Among the tundra constants only tiers 2 to 5 carry numbers.
	/// </summary>
	public const string achievement_siberian_tundra_2 = "ACHIEVEMENT_ID_SIBERIAN_TUNDRA_2";
}
