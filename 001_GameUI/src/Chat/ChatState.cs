/*
 * Chat lifecycle states; UNINITIALIZED, valued 0, is the zero default.
 */
namespace Chat {
public enum ChatState
{
	UNINITIALIZED,
	INITIALIZING,
	READY_FOR_POLL,
	POLLING
}
}
