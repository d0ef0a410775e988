/*
 * TLS transport over TcpClient: connect starts an async connect, onConnection wraps the network
 * stream in an SslStream and starts client authentication, and onEndAuthenticateAsClient ends in
 * CONNECTED or BROKEN, so status runs CONNECTING, AUTHENTICATING, then CONNECTED. Reading keeps
 * one BeginRead outstanding at a time, guarded by m_reading, and its callback queues each chunk or
 * marks the connection broken on end of stream or error. Sending writes the buffer synchronously
 * and retires the queued item it came from. connect and onConnection share startSyncObject, so the
 * callback does not change status while connect is still inside its lock.
 */
using System.Net.Sockets;
using System;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace ClientConnection
{
	public class TcpSSLConnection : ITcpConnection
	{
		private SslStream m_stream;
		/// <summary>
		/// True while a BeginRead is outstanding; tryRead starts another only after OnRead clears
		/// it.
		/// </summary>
		private bool m_reading;
		private TcpClient m_tcpClient = new TcpClient();
		private Object startSyncObject = new object();

		public TcpSSLConnection(string hhost, int pport, ITcpConnection.OnConnectionBroken onConnectionBroken)
		{
			m_host = hhost;
			m_port = pport;
			m_onConnectionBroken = onConnectionBroken;
		}

		public override void connect()
		{
			lock(startSyncObject)
			{
				try
				{
					changeStatus(ConnectionStatus.CONNECTING);
					m_tcpClient.BeginConnect(m_host, m_port, new AsyncCallback(onConnection), null);
				}
				catch(Exception e)
				{
					m_error_message = e.Message;
					throw;
				}
			}
		}
		
		private void onConnection(IAsyncResult ar)
		{
			lock(startSyncObject)
			{
				// AUTHENTICATING is set before EndConnect, so a failed connect passes through it
				// on the way to BROKEN in the catch.
				changeStatus(ConnectionStatus.AUTHENTICATING);
				try
				{
					m_tcpClient.EndConnect(ar);

					if(!m_tcpClient.Connected)
					{
						Log.Error(String.Format("Failed to connect to {0}:{1}", m_host, m_port));
						return;
					}
					
					m_stream = new SslStream(m_tcpClient.GetStream(), false,
						new RemoteCertificateValidationCallback(remoteCertificateValidationCallback));
					// The host passed here is the target name the server certificate must match.
					m_stream.BeginAuthenticateAsClient(m_host, new AsyncCallback(onEndAuthenticateAsClient), null);
				}
				catch(Exception e)
				{
					m_error_message = e.Message;
					Log.Error("onConnection error: " + m_error_message);
					changeStatus(ConnectionStatus.BROKEN);
				}
			}
		}
		
		private bool remoteCertificateValidationCallback(object sender, X509Certificate certificate,
		                                                 X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			// Any policy error, such as a name mismatch, chain failure or missing certificate,
			// rejects the server, and the reason is kept as the error message.
			if(sslPolicyErrors != SslPolicyErrors.None)
			{
				m_error_message = "Remote certificate is not valid: " + sslPolicyErrors;
				return false;
			}
			
			return true;
		}

		private void onEndAuthenticateAsClient(IAsyncResult ar)
		{
			try
			{
				// EndAuthenticateAsClient throws when the certificate callback rejects the server,
				// so that case ends in the catch, where the exception's message replaces the
				// callback's.
				m_stream.EndAuthenticateAsClient(ar);

				if(m_stream.IsAuthenticated)
				{
					changeStatus(ConnectionStatus.CONNECTED);
				}
				else
				{
					Log.Info("stream authentication failed, breaking connection!", Log.ECategory.DEFAULT);
					changeStatus(ConnectionStatus.BROKEN);
				}
			}
			catch(Exception e)
			{
				m_error_message = e.Message;
				changeStatus(ConnectionStatus.BROKEN);
			}
		}
		
		public override void disconnect()
		{
			if(getStatus() == ConnectionStatus.WAITING)
			{
				changeStatus(ConnectionStatus.BROKEN);
				return;
			}
			
			// Both handshake stages refuse disconnect; the caller must wait for CONNECTED or
			// BROKEN.
			if(getStatus() == ConnectionStatus.CONNECTING || getStatus() == ConnectionStatus.AUTHENTICATING)
			{
				throw new InvalidOperationException("Cannot disconnect while connecting");
			}
			
			if(getStatus() == ConnectionStatus.CONNECTED)
			{
				m_tcpClient.Close();
				if(m_stream != null)
				{
					lock(m_stream)
					{
						m_stream.Dispose();
					}
				}
			    changeStatus(ConnectionStatus.BROKEN);
			}
		}
		
		protected override void tryRead()
		{
			if(!m_reading)
			{
				m_reading = true;
				// Each read gets a fresh 1 MiB buffer passed as the async state, so OnRead can
				// find the bytes it filled.
				byte[] buffer = new byte[1048576];
				m_stream.BeginRead(buffer, 0, buffer.Length, new AsyncCallback(OnRead), buffer);
			}
		}

		private void OnRead(IAsyncResult ar)
		{
			int iRx;
			try
			{
				iRx = m_stream.EndRead(ar);
			}
			catch(Exception e) when (e is System.IO.IOException || e is ObjectDisposedException)
			{
				// The read ends with the connection: it was reset, or disconnect closed the stream.
				m_error_message = e.Message;
				iRx = 0;
			}
			m_read_buffer = ar.AsyncState as byte[];

			// A read of zero bytes means the server has ended the stream: no chunk is queued for
			// it, and the connection is broken.
			if(iRx > 0)
			{
				byte[] chunk = new byte[iRx];
				Array.Copy(m_read_buffer, chunk, iRx);

				m_received.Enqueue(chunk);
			}
			else
			{
				changeStatus(ConnectionStatus.BROKEN);
			}

			// Clearing the flag last lets the next tryRead start a new read only after this chunk
			// is queued.
			m_reading = false;
		}
		
		protected override void trySend()
		{
			fillSendBuffer();
			
			while(sendBufferLeft() > 0)
			{
				try
				{
					m_stream.Write(m_send_buffer, m_send_buffer_offset,
						m_send_buffer_len);
				}
				catch(System.IO.IOException e)
				{
					// The stream wraps the socket's error in an IOException.
					// With a handler, pending output is dropped and the handler decides what to
					// do; without one, the game is crashed and the exception rethrown.
					if(m_onConnectionBroken != null)
					{
						m_send_buffer_len = 0;
						m_send_buffer_offset = 0;
						m_to_send.Clear();
						m_onConnectionBroken(this);
						break;
					}
					
					StartGame.crash(StartGame.CrashType.CONNECTION_BROKEN,
					                "Connection with server broken: " + e.Message, false);
					throw;
				}
				
				m_send_buffer_offset += m_send_buffer_len;
				if(m_to_send_first != null)
				{
					m_to_send_first = null;
				}
				else
				{
					m_to_send.Dequeue();
				}
				
				if(sendBufferLeft() > 0)
				{
					break;
				}
				
				fillSendBuffer();
			}
		}
	}
}
