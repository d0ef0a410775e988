using Xunit;

namespace GameClient.Tests
{
	// Duels against the game server's stand-in, as their user plays them (see ServerSession).
	[Collection("one game")]
	public class DuelTests
	{
		[Fact]
		public void AJoinedDuelLeftOnItsStartScreenIsLost()
		{
			using (var session = new ServerSession())
			{
				session.worldMap();
				session.type("tap buttonDuels");
				string start = session.screenWhen(screen => screen.Contains("> StateDuelStart\n") && screen.Contains("opponentStatusText: \"Your opponent is arming\""));
				session.type("tap buttonBack");
				session.screenWhen(screen => screen.Contains("> StateLeaveDuelPopup\n"));
				session.type("tap leaveButton");
				string finished = session.screenWhen(screen => screen.Contains("textTitle: \"You lost the duel\""));

				Assert.Contains("text playerNick: \"Karl Weiss\"", start);
				Assert.Contains("states: House > ChooseRegion > StateDuelFinished", finished);
				Assert.Contains("text textLeftDeltaElo: \"-10\"", finished);
				Assert.DoesNotContain("Exception", session.output);
			}
		}
	}
}
