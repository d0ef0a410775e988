/*
 * Turns the TLS byte stream into packets: sending serializes a packet into one chunk, and
 * getPacket drains every received chunk through a PacketFactory, queuing each completed packet and
 * starting a fresh factory for the next. Status, errors, connect and disconnect pass straight to
 * the underlying connection.
 */
using System.Collections.Generic;

namespace ClientConnection
{
	public class TcpPacketConnection: PacketConnection
	{
		private ITcpConnection m_connection;
		private PacketFactory m_factory;
		private Queue<Packet> m_incoming_packets = new Queue<Packet>();
	
		public TcpPacketConnection(string host, int port, ITcpConnection.OnConnectionBroken onConnectionBroken)
		{
			m_connection = new TcpSSLConnection(host, port, onConnectionBroken);
			m_factory = new PacketFactory();
		}

		public override string errorMessage()
		{
			return m_connection.ErrorMessage;
		}

		public override void update()
		{
			m_connection.update();
		}

		public override ConnectionStatus getStatus()
		{
			return m_connection.getStatus();
		}

		public override void sendPacket(Packet packet)
		{
			m_connection.putChunk(packet.serialize());
		}

		public override Packet getPacket()
		{
			readChunks();
			
			if(m_incoming_packets.Count > 0)
			{
				return m_incoming_packets.Dequeue();
			}

			return null;
		}

		public override void connect()
		{
			m_connection.connect();
		}

		public override void disconnect()
		{
			m_connection.disconnect();
		}

		private void readChunks()
		{
			byte[] chunk;
			while((chunk = m_connection.getChunk()) != null)
			{
				// A chunk may end one packet and start another, so i advances by what the factory
				// consumed until the chunk is used up.
				for(int i = 0; i < chunk.Length; )
				{
					i += m_factory.addChunk(chunk, i);

					if(m_factory.isReady())
					{
						m_incoming_packets.Enqueue(m_factory.getPacket());
						m_factory = new PacketFactory();
					}
				}
			}
		}
	}
}
