namespace Model
{
	/// <summary>
	/// The special items that work as the player's currencies and counters (Items.Item.Special).
	/// </summary>
	public enum SpecialType
	{
		GOLD,
		SILVER,
		ENERGY,
		EXPERIENCE,
		HORNPOINTS
	}
}
