/*
 * Three animal rarity grades, from Common (0) to Rare (2).
 */
namespace Animals {
public enum AnimalRarity
{
	Common,
	Uncommon,
	Rare
}
}
