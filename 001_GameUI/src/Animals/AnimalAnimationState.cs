/*
 * Names the animation states an animal can be in, with NONE last.
 */
namespace Animals
{
    public enum AnimalAnimationState
    {
		DAMAGED,
		DETECTED,
		DIE,
		IDLE,
		JUMP,
		JUMP_SCARED,
		RUN,
		RUN_SLOW,
		WALK,

		SWIM,
		DIE_SWIMMING,

		DIVE,
		EMERGE,

		SUBMERGE,

		/// <summary>
		/// Values are implicit, so inserting members earlier renumbers later ones; NONE is 14.
		/// </summary>
		NONE
	};
}
