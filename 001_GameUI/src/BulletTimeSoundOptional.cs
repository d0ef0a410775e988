/*
 * Holds optional pitch settings, where null means the value is not given.
 */
using UnityEngine;

public class BulletTimeSoundOptional
{
	public float? pitchChangeTime;
	public float? pitchScale;
}
