// The game server's stand-in: the game connection. One client at a time over TLS, with the SDK's
// localhost development certificate (`dotnet dev-certs https --trust` makes it and has this user's
// .NET programs trust it); the stream carries the protocol's packets (ClientConnection.Packet),
// rebuilt by its PacketFactory and answered by Game.answer.
using System;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using ClientConnection;

namespace GameServer
{
	class Connection
	{
		// The extension that marks the SDK's HTTPS development certificate.
		const string DevelopmentCertificateOid = "1.3.6.1.4.1.311.84.1.1";
		readonly TcpListener m_listener;
		readonly X509Certificate2 m_certificate;
		SslStream m_stream;
		// A connection that still reads the client's packets but answers none (see silence).
		SslStream m_silent;
		TcpClient m_client;

		public Connection(int port)
		{
			m_certificate = findCertificate();
			m_listener = new TcpListener(IPAddress.IPv6Any, port);
			m_listener.Server.DualMode = true;
			m_listener.Start();
			new Thread(accept) { IsBackground = true }.Start();
		}

		static X509Certificate2 findCertificate()
		{
			using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
			{
				store.Open(OpenFlags.ReadOnly);
				var certificate = store.Certificates.Find(X509FindType.FindByExtension, DevelopmentCertificateOid, false)
					.Where(c => c.HasPrivateKey && c.NotAfter > DateTime.Now && c.NotBefore < DateTime.Now)
					.OrderByDescending(c => c.NotAfter).FirstOrDefault();
				if (certificate == null)
					throw new InvalidOperationException("No localhost development certificate for the game connection's TLS: run `dotnet dev-certs https --trust` once.");
				return certificate;
			}
		}

		void accept()
		{
			while (true)
			{
				TcpClient client;
				try { client = m_listener.AcceptTcpClient(); }
				catch (SocketException) { return; }
				new Thread(() => serve(client)) { IsBackground = true }.Start();
			}
		}

		void serve(TcpClient client)
		{
			var stream = new SslStream(client.GetStream(), false);
			try
			{
				stream.AuthenticateAsServer(m_certificate);
				lock (this)
				{
					m_client = client;
					m_stream = stream;
				}
				Game.log("game connection from " + client.Client.RemoteEndPoint);
				var buffer = new byte[65536];
				var factory = new PacketFactory();
				int read;
				while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
				{
					byte[] chunk = new byte[read];
					Array.Copy(buffer, chunk, read);
					for (int i = 0; i < read; )
					{
						i += factory.addChunk(chunk, i);
						if (factory.isReady())
						{
							Packet answer = Game.answer(factory.getPacket());
							if (stream != m_silent)
								send(answer);
							factory = new PacketFactory();
						}
					}
				}
			}
			catch (Exception e) when (e is System.IO.IOException || e is ObjectDisposedException || e is System.Security.Authentication.AuthenticationException)
			{
				Game.log("game connection: " + e.Message);
			}
			finally
			{
				lock (this)
					if (m_stream == stream)
						m_stream = null;
				stream.Dispose();
				client.Close();
			}
			Game.log("game connection closed");
		}

		public void send(Packet packet)
		{
			lock (this)
				if (m_stream != null)
					m_stream.Write(packet.serialize());
		}

		// Ends the connection as a server going away does: TLS close, then the socket.
		public void drop()
		{
			lock (this)
			{
				if (m_stream == null)
					return;
				Game.log("dropping the game connection");
				m_stream.ShutdownAsync().Wait();
				m_client.Client.Shutdown(SocketShutdown.Both);
				m_stream = null;
			}
		}

		// The connection goes silent as a dead link does: it stays open and answers nothing more; a
		// new connection of the client is answered again.
		public void silence()
		{
			lock (this)
			{
				Game.log("the game connection goes silent");
				m_silent = m_stream;
			}
		}

		public void stop()
		{
			m_listener.Stop();
			drop();
		}
	}
}
