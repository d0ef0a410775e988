namespace Gui
{
	/// <summary>
	/// Pause menu of a mini-game: the pause menu whose settings form shows the player's ID and,
	/// when asked, the login entry with its text.
	/// </summary>
	public class ViewMiniGameOptions : ViewPause
	{
		public ViewMiniGameOptions(string playerID, bool showLogin, string loginText)
		{
			m_settingsForm.setPlayerID(playerID);
			m_settingsForm.toggleLogin(showLogin);
			m_settingsForm.setLoginText(loginText);
		}
	}
}
