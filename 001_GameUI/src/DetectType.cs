/*
 * Three detection levels: None (0), Warning (1) and Now (2).
 */
using UnityEngine;

public enum DetectType
{
	None,
	Warning,
	Now
}
