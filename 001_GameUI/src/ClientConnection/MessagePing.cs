/*
 * Keep-alive ping: sends a raw message with a fixed code and an empty payload. When the answer
 * arrives, it moves the global ping expiry time forward by the interval given at construction.
 */
using UnityEngine;
using ClientConnection;
using ProtoBuf;
using ClientConnection.Extensions;

namespace ClientConnection
{
	public class MessagePing : RichQuery
	{
		public const int SERIAL = 0x7FFFFFFE;
		public const int CODE_ = 0xFFF;

        private long m_pingInterval;

		public MessagePing(long pingInterval)
		{
			Log.Info("Ping send", Log.ECategory.NETWORK);
            m_pingInterval = pingInterval;
		}

		#region implemented abstract members of RichQuery

		public override RawMessage getMessage()
		{
			return new RawMessage(MessagePing.CODE_, new byte[0]);
		}

		public override void handleAnswer (RawMessage answer)
		{
			Log.Info ("Ping OK received", Log.ECategory.NETWORK);
            // Example: if the answer arrives at 100.5 s with an interval of 30, the expiry becomes
            // 130.5.
            StartGame.pingExpireTs = Time.realtimeSinceStartup + m_pingInterval;
        }

		#endregion
	}
}
