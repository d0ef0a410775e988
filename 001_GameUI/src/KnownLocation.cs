using System.Collections.Generic;

/// <summary>
/// A location whose graphics sit in a local folder: its bundle name and that folder, taken from
/// the locations that the model defines with a local path.
/// </summary>
public class KnownLocation
{
	public string outputName;
	public string directory;

	public static List<KnownLocation> all()
	{
		var result = new List<KnownLocation>();
		foreach (var location in Locations.Location.Dictionary.Values)
		{
			if (!string.IsNullOrEmpty(location.bundleName) && !string.IsNullOrEmpty(location.localPath))
				result.Add(new KnownLocation { outputName = location.bundleName, directory = location.localPath });
		}
		return result;
	}
}
