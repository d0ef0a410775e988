/*
 * Abstract base with no state or code of its own: a transport subclass must implement all seven
 * members, from connect and disconnect to sendPacket and getPacket.
 */
using System;

namespace ClientConnection
{
	/// <summary>
	/// Common interface for transports that carry whole packets; callers poll update and getPacket
	/// rather than receiving callbacks.
	/// </summary>
	public abstract class PacketConnection
	{
		public abstract String errorMessage();
		public abstract void update();
		public abstract ConnectionStatus getStatus();
		public abstract void sendPacket(Packet packet);
		public abstract Packet getPacket();
		public abstract void connect();
		public abstract void disconnect();
	}
}
