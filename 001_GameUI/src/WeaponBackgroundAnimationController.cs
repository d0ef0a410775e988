/*
 * Exposes one inspector slider, a fraction from 0 to 1, for the weapon background animation.
 */
using UnityEngine;

public class WeaponBackgroundAnimationController : MonoBehaviour
{
	[Range(0.0f, 1.0f)]
	public float percentage;
}
