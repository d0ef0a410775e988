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
	}
}
