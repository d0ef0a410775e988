namespace WorldMap
{
	/// <summary>
	/// A rectangle of texels: x, y of its lower-left texel (also left, top), its width and height.
	/// </summary>
	[System.Serializable]
	public class SimpleRect
	{
		public int x;
		public int y;
		public int width;
		public int height;

		public SimpleRect()
		{
		}

		public SimpleRect(int x, int y, int width, int height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public int left { get { return x; } }
		public int top { get { return y; } }

		public bool inside(int px, int py)
		{
			return px >= x && px < x + width && py >= y && py < y + height;
		}
	}
}
