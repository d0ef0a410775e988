/*
 * Twelve implicit values, 0 to 11; inserting a member shifts every later state's value.
 */
namespace ClientConnection.EnumTypes {
public enum EChallengeState
{
	PRE_BEFORE_REVEAL,
	PRE_REVEALED_INACTIVE,
	PRE_ACTIVE,
    PRE_BEFORE_TASK_REWARD,
	BEFORE_REVEAL,
	SKIPPED_END,
	REVEALED_INACTIVE,
	ACTIVE,
    BEFORE_MILESTONE_REWARD,
    SUCCESS_END,
    FAILURE_END,
    RESTART
}
}
