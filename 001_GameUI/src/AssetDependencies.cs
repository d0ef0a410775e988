using System.Collections.Generic;

/// <summary>
/// Asset bundles that need another bundle: bundle name to the name of the bundle it depends on
/// (an animal's bundle to the bundle of its species' shared model). Animal and LocationDownloader
/// look dependencies up here; the asset build gives the pairs, set into Dependencies at start.
/// </summary>
public static class AssetDependencies
{
	public static Dictionary<string, string> Dependencies = new Dictionary<string, string>();
}
