using UnityEngine;

namespace WorldMap
{
	public static class TextureTools
	{
		/// <summary>
		/// The texels of origin in texture, placed at (destination.x, destination.y) in a row-major
		/// block of destination.width by destination.height texels; the rest stays transparent, as
		/// do texels outside the texture.
		/// </summary>
		public static Color32[] getTexelsRectangle(Texture2D texture, SimpleRect origin, SimpleRect destination)
		{
			Color32[] source = texture.GetPixels32();
			Color32[] result = new Color32[destination.width * destination.height];
			for (int j = 0; j < origin.height; j++)
			{
				int sy = origin.y + j;
				int dy = destination.y + j;
				if (sy < 0 || sy >= texture.height || dy < 0 || dy >= destination.height)
				{
					continue;
				}
				for (int i = 0; i < origin.width; i++)
				{
					int sx = origin.x + i;
					int dx = destination.x + i;
					if (sx < 0 || sx >= texture.width || dx < 0 || dx >= destination.width)
					{
						continue;
					}
					result[dx + dy * destination.width] = source[sx + sy * texture.width];
				}
			}
			return result;
		}
	}
}
