namespace GameSettings
{
	/// <summary>
	/// Graphics quality the player chose, lowest first: a feature is on when the quality is at
	/// least the one it needs.
	/// </summary>
	public enum EGraphicsQuality
	{
		FASTEST = 0,
		AVERAGE = 1,
		NICEST = 2
	}
}
