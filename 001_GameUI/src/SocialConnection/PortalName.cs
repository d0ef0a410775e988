namespace SocialConnection
{
	/// <summary>
	/// Portal the game runs on, from the portalName of the startup info.
	/// </summary>
	public enum PortalName
	{
		NK,
		FB,
		STANDALONE,
		ODNO,
		VK,
		ARMOR
	}
}
