/*
 * Six connection states, valued 0 to 5 in declaration order.
 */
namespace ClientConnection
{
	public enum ConnectionStatus
	{
		WAITING,
		CONNECTING,
		AUTHENTICATING,
		CONNECTED,
		BROKEN,
		RECONNECTING
	}
	
}
