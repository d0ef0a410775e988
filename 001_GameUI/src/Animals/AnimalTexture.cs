/*
 * Four animal texture variants, from Albino (0) to Female (3).
 */
namespace Animals {
public enum AnimalTexture
{
	Albino,
	Melanistic,
	Normal,
	Female
}
}
