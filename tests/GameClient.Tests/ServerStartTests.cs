using Xunit;

namespace GameClient.Tests
{
	// The start against the game server's stand-in, as its user runs it (see ServerSession).
	[Collection("one game")]
	public class ServerStartTests
	{
		[Fact]
		public void AFirstStartRegistersAndReachesTheWorldMapWithThePlayerFromTheServer()
		{
			using (var session = new ServerSession())
			{
				string screen = session.worldMap();

				Assert.Contains("states: House > ChooseRegion", screen);
				Assert.Contains("view WorldMap(Clone)", screen);
				Assert.Contains("text usernameText: \"Jack Hunter\"", screen);
				Assert.Contains("text goldText: \"50\"", screen);
				Assert.Contains("text silverText: \"1000\"", screen);
				Assert.Contains("text energyText: \"20/20\"", screen);
				Assert.DoesNotContain("Exception", session.output);
				Assert.Contains("http /game/register", session.serverLog);
			}
		}
	}
}
