/// <summary>
/// Perk colors use explicit values 3 to 5; zero names no member.
/// </summary>
public enum EPerkColor
{
	blue = 4,
	gold = 5,
	green = 3
}
