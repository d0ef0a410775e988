using UnityEngine;
using Animals;
using Locations;

/// <summary>
/// Runs in the editor as well, so markers snap to the ground while a scene is edited.
/// </summary>
[ExecuteInEditMode]
public class SpawnPointBehaviour : MonoBehaviour {
	public Color Color;
	public float Radius;
	public SpawnPoint spawnPoint;

	void OnDrawGizmos() {
		if((spawnPoint != null) && (spawnPoint.visible)) {
			// Disabled spawn points are drawn at half strength.
			float alpha = spawnPoint.enabled ? 1f : 0.5f;
			Gizmos.color = Color * alpha;
			Gizmos.DrawRay(new Ray(transform.position, transform.forward));
			Gizmos.DrawWireSphere(transform.position, Radius);
			Gizmos.color = UnityEngine.Color.red * alpha;
			Gizmos.DrawLine(spawnPoint.startPosition, spawnPoint.destPosition);
		}
	}

	private void Update() {
		if ((spawnPoint != null) && (spawnPoint.ai.keepOnGround())) {
			Vector3 actualPosition = transform.position;
			// Cast down from high above so the marker lands on the ground even when it starts
			// below it.
			actualPosition.y = 10000;	// High sky position.
			RaycastHit hit;
			if (PhysicsUtils.raycastGravity(actualPosition, out hit)) {
				actualPosition.y = hit.point.y + 1;	// On the ground, slightly raised above it, so it can be spotted in Unity scene easily.
			}	// In worst case, if there is no hit at all (like, someone renamed the scene tag, and there are no ground colliders).
			transform.position = actualPosition;
		}
	}
}
