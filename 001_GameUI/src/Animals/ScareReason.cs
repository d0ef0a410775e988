/*
 * Six scare causes; Nearby, valued 0, is the default value.
 */
namespace Animals {
public enum ScareReason
{
	Nearby,
	Death,
	EnemyDetected,
	ShotHeard,
	Hit,
	BouncedCollider
}
}
