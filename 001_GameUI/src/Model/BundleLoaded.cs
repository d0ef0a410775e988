namespace Model
{
	/// <summary>
	/// Where a CommonBundle's loading stands.
	/// </summary>
	public enum BundleLoaded
	{
		UNLOADED,
		DOWNLOADING,
		FINISHED
	}
}
