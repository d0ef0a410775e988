/// <summary>
/// The sprite downloads that StartGame drives each frame. Sprites in this client come from
/// TexturesManager's textures (SimpleGraphics.IconData makes them), so no download of its own is
/// ever pending here.
/// </summary>
public class SpritesManager
{
	private static SpritesManager m_instance;

	public static SpritesManager Get
	{
		get
		{
			if (m_instance == null)
			{
				m_instance = new SpritesManager();
			}
			return m_instance;
		}
	}

	public void update()
	{
	}
}
