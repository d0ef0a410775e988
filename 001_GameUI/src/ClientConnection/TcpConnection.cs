/*
 * Plain TCP transport on the ITcpConnection base: connect resolves the host and opens an IPv4
 * socket, and onConnection finishes asynchronously with CONNECTED or BROKEN, then makes the socket
 * non-blocking. tryRead drains every available byte into chunks on the received queue. trySend
 * pushes the buffer that fillSendBuffer loads only while the socket polls writable, retiring
 * m_to_send_first if set, otherwise the head of m_to_send. On a broken send, a given handler gets
 * cleared output.
 */
using System.Net;
using System.Net.Sockets;
using System;

namespace ClientConnection
{
	public class TcpConnection : ITcpConnection
	{
		private Socket m_socket;
		private IPEndPoint m_iep;

		public TcpConnection(String hhost, int pport, ITcpConnection.OnConnectionBroken onConnectionBroken)
		{
			m_host = hhost;
			m_port = pport;
			m_onConnectionBroken = onConnectionBroken;
		}

		public override void connect()
		{
			try
			{
				m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				// Only the first resolved IPv4 address is tried, and the socket is IPv4 only.
				m_iep = new IPEndPoint(IPAddress.Parse(Resolve(m_host)), m_port);

				changeStatus(ConnectionStatus.CONNECTING);
				m_socket.BeginConnect(m_iep, new AsyncCallback(onConnection), m_socket);
			}
			catch(Exception e)
			{
				m_error_message = e.Message;
				throw;
			}
		}

		/// <summary>
		/// A waiting connection just becomes BROKEN; a pending connect cannot be cancelled here,
		/// and any other status is left unchanged.
		/// </summary>
		public override void disconnect()
		{
			if(getStatus() == ConnectionStatus.WAITING)
			{
				changeStatus(ConnectionStatus.BROKEN);
				return;
			}

			if(getStatus() == ConnectionStatus.CONNECTING)
			{
				throw new InvalidOperationException("Cannot disconnect while connecting");
			}

			if(getStatus() == ConnectionStatus.CONNECTED)
			{
				m_socket.Close();
				changeStatus(ConnectionStatus.BROKEN);
			}
		}

		private void onConnection(IAsyncResult ar)
		{
			Socket sock = (Socket)ar.AsyncState;

			try
			{
				sock.EndConnect(ar);
				changeStatus(ConnectionStatus.CONNECTED);
			}
			catch(Exception e)
			{
				changeStatus(ConnectionStatus.BROKEN);
				m_error_message = e.Message;
			}

			m_socket.Blocking = false;
		}

		protected override void tryRead()
		{
			// With no data, a non-blocking Receive would throw instead of waiting, so the method
			// returns first.
			if(m_socket.Available == 0)
			{
				return;
			}

			while(m_socket.Available > 0)
			{
				int iRx = m_socket.Receive(m_read_buffer);

				// Each receive is copied into its own array because m_read_buffer is reused on the
				// next pass.
				byte[] chunk = new byte[iRx];
				Array.Copy(m_read_buffer, chunk, iRx);

				m_received.Enqueue(chunk);
			}
		}

		protected override void trySend()
		{
			fillSendBuffer();

			while(sendBufferLeft() > 0)
			{
				// Poll with a zero timeout checks writability without waiting, so an unready
				// socket leaves the data for a later call.
				if(!m_socket.Poll(0, SelectMode.SelectWrite))
				{
					return;
				}

				int sent;
				try
				{
					sent = m_socket.Send(m_send_buffer, m_send_buffer_offset,
						sendBufferLeft(), SocketFlags.None);
				}
				catch(SocketException e)
				{
					// WouldBlock only means the socket is full for now; the buffer is kept and
					// retried on a later call.
					if(e.ErrorCode == (int)SocketError.WouldBlock)
					{
						break;
					}

					if(m_onConnectionBroken != null)
					{
						m_send_buffer_len = 0;
						m_send_buffer_offset = 0;
						m_to_send.Clear();
						m_onConnectionBroken(this);
						break;
					}

					StartGame.crash(StartGame.CrashType.CONNECTION_BROKEN,
						"Connection with server broken", false);
					throw;
				}

				m_send_buffer_offset += sent;
				if(m_to_send_first != null)
				{
					m_to_send_first = null;
				}
				else
				{
					m_to_send.Dequeue();
				}

				// A partial send stops the loop so the remainder goes out on a later call.
				if(sendBufferLeft() > 0)
				{
					break;
				}

				fillSendBuffer();
			}
		}

		private String Resolve(String hostName)
		{
			Log.Info("DNS resolving " + hostName, Log.ECategory.DEFAULT);

			IPHostEntry iphe = Dns.GetHostEntry(hostName);

			Array AddrList = iphe.AddressList;

			// Falls back to the first address if none is IPv4; an empty list throws here.
			String resolvedIP = AddrList.GetValue(0).ToString();
			foreach(IPAddress addr in iphe.AddressList)
			{
				if(addr.AddressFamily == AddressFamily.InterNetwork)
				{
					resolvedIP = addr.ToString();
					break;
				}
			}
			Log.Info("Name resolved to " + resolvedIP, Log.ECategory.DEFAULT);

			return resolvedIP;
		}
	}
}
