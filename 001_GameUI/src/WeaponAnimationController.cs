/*
 * Holds inspector-set rotation angles, zoom and flags for weapon animation; reset restores the
 * defaults and raises resetPosition.
 */
using UnityEngine;
using System;

public class WeaponAnimationController : MonoBehaviour
{
	[Range(360.0f, 0.0f)]
	public float angleX;
	[Range(0.0f, 360.0f)]
	public float angleY;
	[Range(5f, -5f)]
	public float zoom;
    public bool isAnimating;
    public bool resetPosition;

    public void reset()
    {
        angleX = 360f;
        angleY = 0f;
        zoom = 0f;
        isAnimating = false;
        resetPosition = true;
    }
    
}
