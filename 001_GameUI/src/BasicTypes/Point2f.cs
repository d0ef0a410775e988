namespace BasicTypes
{
	/// <summary>
	/// A pair of floats (an offset in pixels).
	/// </summary>
	public struct Point2f
	{
		public float x;
		public float y;

		public Point2f(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ")";
		}
	}
}
