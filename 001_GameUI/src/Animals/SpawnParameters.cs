/*
 * Gathers the inputs for placing one animal: start pose, destination, AI kind, a graph name and a
 * spline name, target altitude, and flight settings.
 */
using UnityEngine;

namespace Animals
{
	public class SpawnParameters
	{
		public Vector3 startPosition;
		public Quaternion startRotation;
		public Vector3 destPosition;
		public ClientConnection.EnumTypes.AnimalAI ai;
		public string gabrielGraphName;
		public float targetAltitude;
		public MinMax? flyStartAngle;
		public string waypointsSplineName;
		public FlyHorizontalParamsList flyHorizontalParams = new FlyHorizontalParamsList();
	}
}
