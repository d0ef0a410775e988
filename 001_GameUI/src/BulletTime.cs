/*
 * Unity component holding inspector-set camera curves and timings, plus a distance range that
 * checkDistance tests against.
 */
using UnityEngine;

public class BulletTime : MonoBehaviour
{
	public AnimationCurve FlyCurve;
	public AnimationCurve CameraPositionX;
	public AnimationCurve CameraPositionY;
	public AnimationCurve CameraPositionZ;
	public AnimationCurve CameraRotationX;
	public AnimationCurve CameraRotationY;
	public AnimationCurve CameraRotationZ;
	public float minDistance;
	public float CameraFlyTime = 1.0f;
	public float OnlyBulletFlyTime = 0.2f;
	public float BloodDelay = 0.75f;
	public float StartPositionMargin = -1;
	[Tooltip("Ignored if set to zero or less")]
	public float maxDistance = -1;
	[Tooltip("Overrides the model value if zero or higher")]
	public float finalFreezeTime = -1;
	[Tooltip("Overrides the model value if zero or higher")]
	public float finalUnfreezeTime = -1;
	
	public bool checkDistance(float distance)
	{
		// A distance passes when it is at least minDistance and, if maxDistance is positive, at
		// most maxDistance. For example, min 5 and max 20 accept 5 and 20 but reject 21.
		if (minDistance > distance)
			return false;
		if (maxDistance > 0 && maxDistance < distance)
			return false;
		return true;
	}
}
