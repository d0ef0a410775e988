/*
 * Abstract Unity component that only holds inspector-set animation curves for camera position,
 * rotation and flight, plus timing values, with no behaviour of its own.
 */
using UnityEngine;

public abstract class ABulletTime : MonoBehaviour
{
	public AnimationCurve FlyCurve;
	public AnimationCurve CameraPositionX;
	public AnimationCurve CameraPositionY;
	public AnimationCurve CameraPositionZ;
	public AnimationCurve CameraRotationX;
	public AnimationCurve CameraRotationY;
	public AnimationCurve CameraRotationZ;
	public float CameraFlyTime = 1.0f;
	public float OnlyBulletFlyTime = 0.2f;
	public float BloodDelay = 0.75f;
	public float StartPositionMargin = - 1;
}
