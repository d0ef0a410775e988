using System;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using ClientConnection;
using Xunit;

namespace GameClient.Tests
{
	public class ProtocolTests
	{
		[Fact]
		public void ARequestSerializedByThePrecompiledModelReadsBack()
		{
			var sent = new InitRequest { sessionId = "s-1", lang = "en", email = "a@b.c", gender = 2, deviceId = "dev", gameId = 7 };

			byte[] data = Serialization.Serialize(sent);
			var read = Serialization.Deserialize<InitRequest>(data);

			Assert.Equal("s-1", read.sessionId);
			Assert.Equal("en", read.lang);
			Assert.Equal("a@b.c", read.email);
			Assert.Equal(2u, read.gender);
			Assert.Equal("dev", read.deviceId);
			Assert.Equal(7u, read.gameId);
			Assert.Null(read.osId);
		}

		[Fact]
		public void AnOptionalNumberLeftUnsetStaysUnsetAfterTheRoundTrip()
		{
			var read = Serialization.Deserialize<InitRequest>(Serialization.Serialize(new InitRequest { sessionId = "s", lang = "pl", email = "", gender = 0 }));

			Assert.Null(read.gameId);
		}

		[Fact]
		public void APacketArrivingInPiecesIsRebuiltWithItsCodeSerialAndMessage()
		{
			int code = (int)ClientConnection.EnumTypes.EMessageCode.InitRequest;
			byte[] wire = new Packet(code, 4097, Serialization.Serialize(new InitRequest { sessionId = "s-2", lang = "de", email = "", gender = 1 })).serialize();

			var pieces = new PacketFactory();
			int offset = 0;
			foreach (int length in new[] { 3, 9, wire.Length - 12 })
			{
				byte[] chunk = new byte[length];
				System.Array.Copy(wire, offset, chunk, 0, length);
				Assert.False(pieces.isReady());
				Assert.Equal(length, pieces.addChunk(chunk, 0));
				offset += length;
			}

			Assert.True(pieces.isReady());
			Packet packet = pieces.getPacket();
			Assert.Equal(code, packet.code);
			Assert.Equal(4097, packet.serial);
			Assert.Equal(wire.Length, packet.size);
			Assert.Equal("s-2", Serialization.Deserialize<InitRequest>(packet.data).sessionId);
			Assert.Equal(packet.computeMD5(), wire[(wire.Length - 16)..]);
		}

		// The server drops the game connection (the localhost development certificate's TLS) and the
		// client writes on: the broken connection's handler is told.
		[Fact]
		public void AWriteOnAConnectionThatTheServerDroppedTellsTheBrokenConnectionsHandler()
		{
			X509Certificate2 certificate;
			using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
			{
				store.Open(OpenFlags.ReadOnly);
				certificate = store.Certificates.Find(X509FindType.FindByExtension, "1.3.6.1.4.1.311.84.1.1", false)
					.Where(c => c.HasPrivateKey && c.NotAfter > DateTime.Now).OrderByDescending(c => c.NotAfter).First();
			}
			var listener = new TcpListener(IPAddress.IPv6Any, 0);
			listener.Server.DualMode = true;
			listener.Start();
			ITcpConnection broken = null;
			var connection = new TcpSSLConnection("localhost", ((IPEndPoint)listener.LocalEndpoint).Port, c => broken = c);
			connection.connect();
			using (var client = listener.AcceptTcpClient())
			using (var server = new SslStream(client.GetStream()))
			{
				server.AuthenticateAsServer(certificate);
				Assert.True(SpinWait.SpinUntil(() => connection.getStatus() == ConnectionStatus.CONNECTED, 10000));
				client.LingerState = new LingerOption(true, 0);
			}
			listener.Stop();

			for (int i = 0; i < 100 && broken == null; i++)
			{
				connection.putChunk(new byte[1000]);
				Thread.Sleep(10);
			}

			Assert.Same(connection, broken);
		}
	}
}
