namespace GameSettings
{
	/// <summary>
	/// The options hint: not shown yet (the stored default, 0), being shown, or no longer shown.
	/// </summary>
	public enum GameSettingsHintState
	{
		NOT_SHOWED = 0,
		SHOWING = 1,
		NOT_SHOWING = 2
	}
}
