/*
 * Fifteen animal behaviour modes; each value follows declaration order from 0, so reordering
 * members changes their integers.
 */
namespace ClientConnection
{
	public enum AnimalAI
	{
		WILD,
		STAY,
		MOVING_AND_RESPAWN,
		WALK_AND_WILD,
		RUN,
		WALK,
		WALK_AND_WILD_TERRIFIED,
		WILD_AND_TERRIFIED,
		FLYING,
		FLYING_START,
		RUN_TERRIFIED,
		RUN_DIRECTION,
		LOOP_BUSH_TO_BUSH_TERRIFIED,
		HIDE_TO_HIDE_TERRIFIED,
		WILD_TO_HIDE_TERRIFIED,
	}
}
