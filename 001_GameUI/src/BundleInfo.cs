using System.Collections.Generic;

/// <summary>
/// Size and version of a downloadable asset bundle, as the server's model lists them; allInfos
/// is keyed by the bundle's file name without ".unity3d" ("android/" + bundle name).
/// </summary>
public class BundleInfo
{
	public static Dictionary<string, BundleInfo> allInfos = new Dictionary<string, BundleInfo>();

	public string version;
	public uint size;

	/// <summary>
	/// The version as the engine's bundle cache counts it: a numeric version is its number, any
	/// other text a stable non-negative hash of it (the same text always gives the same number).
	/// </summary>
	public int versionNumber
	{
		get
		{
			int number;
			if (int.TryParse(version, out number))
			{
				return number;
			}
			uint hash = 2166136261;
			foreach (char c in version ?? string.Empty)
			{
				hash = (hash ^ c) * 16777619;
			}
			return (int)(hash & 0x7fffffff);
		}
	}
}
