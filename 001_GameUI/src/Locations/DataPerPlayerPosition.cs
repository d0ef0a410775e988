namespace Locations
{
	/// <summary>
	/// A value for each of the 10 player positions of a location, with a default for positions
	/// that have none.
	/// </summary>
	public class DataPerPlayerPosition<T> where T : class
	{
		public const int POSITIONS = 10;

		public T defaultValue;
		public T[] valuePerPosition = new T[POSITIONS];

		/// <summary>
		/// The position's value; the default when the position is null or has none.
		/// </summary>
		public T get(int? playerPositionIndex)
		{
			if (playerPositionIndex.HasValue && valuePerPosition[playerPositionIndex.Value] != null)
			{
				return valuePerPosition[playerPositionIndex.Value];
			}
			return defaultValue;
		}
	}
}
