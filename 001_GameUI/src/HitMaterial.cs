/*
 * Five surfaces a hit can strike, from Animal (0) to Wood (4).
 */
using UnityEngine;

public enum HitMaterial
{
	Animal,
	Dirt,
	Stone,
	Water,
	Wood
}
