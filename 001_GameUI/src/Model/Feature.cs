namespace Model
{
	/// <summary>
	/// Features the server turns on or off (Features.isEnabled).
	/// </summary>
	public enum Feature
	{
		RANKINGS,
		MISSIONS
	}
}
