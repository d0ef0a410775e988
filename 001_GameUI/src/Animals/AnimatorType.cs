/*
 * Five animator kinds; DEFAULT is 0, the zero-initialized default.
 */
namespace Animals {
public enum AnimatorType
{
	DEFAULT,
	CANINE,
	MLASK,
	LOOK_AROUND,
	JUMP_SCARED
}
}
