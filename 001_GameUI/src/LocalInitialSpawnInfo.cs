using UnityEngine;
using ClientConnection.EnumTypes;
using Locations;

/// <summary>
/// The spawn point that a local game (StartLocalGame) gives each of its locations, set in the
/// scene's inspector.
/// </summary>
[System.Serializable]
public class LocalInitialSpawnInfo
{
	public Vector3 startPosition;
	public Vector3 startRotation;
	public Vector3 destPosition;
	public Vector3 destRotation;
	public AnimalAI ai;
	public uint delay = 0;
	public uint interval = 10;
	public string gabrielGraphName;
	public bool overideSpawnWithGraph;
	public string waypointsSplineName;

	/// <summary>
	/// A new spawn point with these settings; its animals are left for the caller to add.
	/// </summary>
	public LocalSpawnPoint constructSpawnPoint()
	{
		LocalSpawnPoint spawnPoint = new LocalSpawnPoint();
		spawnPoint.startPosition = startPosition;
		spawnPoint.startRotation = Quaternion.Euler(startRotation);
		spawnPoint.destPosition = destPosition;
		spawnPoint.destRotation = Quaternion.Euler(destRotation);
		spawnPoint.ai = ai;
		spawnPoint.delay = delay;
		spawnPoint.interval = interval;
		spawnPoint.gabrielGraphName = gabrielGraphName;
		spawnPoint.overideSpawnWithGraph = overideSpawnWithGraph;
		spawnPoint.waypointsSplineName = waypointsSplineName;
		return spawnPoint;
	}
}
