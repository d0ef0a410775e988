/*
 * Inspector data for a scared jump: its duration in seconds, a height curve peaking at 1 mid-jump,
 * and a flat speed multiplier curve.
 */
using UnityEngine;

public class JumpScaredBehaviour : MonoBehaviour
{
	public float jumpDuration = 1f;
	public AnimationCurve height = new AnimationCurve(
		new Keyframe(0f, 0f),
		new Keyframe(0.5f, 1f),
		new Keyframe(1f, 0f));
	public AnimationCurve speedMultiplier = new AnimationCurve(
		new Keyframe(0f, 1f),
		new Keyframe(1f, 1f));
}
