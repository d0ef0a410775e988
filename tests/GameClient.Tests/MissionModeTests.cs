using Xunit;

namespace GameClient.Tests
{
	// The mission mode of a location (its adventure or its challenge) against the game server's stand-in,
	// as its user plays it (see ServerSession): the region map, the location, its download, the play mode.
	[Collection("one game")]
	public class MissionModeTests
	{
		// Opens a location of the region map by the taps given and goes on in its mission mode.
		static string missionMode(ServerSession session, string shown, params string[] taps)
		{
			session.worldMap();
			session.type("tap buttonContinue");
			session.screenWhen(screen => screen.Contains("> ChooseLocation\n"));
			foreach (var tap in taps)
				session.type("tap " + tap);
			session.screenWhen(screen => screen.Contains("downloadButton"));
			session.type("tap downloadButton");
			session.screenWhen(screen => screen.Contains("ButtonNextMain"));
			session.type("tap button");
			session.screenWhen(screen => screen.Contains("> StateChoosePlayMode\n"));
			session.type("tap button");
			return session.screenWhen(screen => screen.Contains(shown));
		}

		// A location's state that names a mission the client does not know: that mission is left aside
		// (a warning) and the rest of the state is read.
		[Fact]
		public void TheStateOfAMissionThatTheClientDoesNotKnowIsLeftAside()
		{
			var state = new ClientConnection.MissionStateMessage { idMission = 424242 };
			Assert.Null(Record.Exception(() => ClientConnection.Extensions.Extensions.ToModel(state, new int[0])));
		}

		[Fact]
		public void TheAdventuresDuelTaskLeadsToTheDuels()
		{
			using (var session = new ServerSession())
			{
				string adventure = missionMode(session, "text header: \"First Steps\"", "stateSelectedNonPremium");
				session.type("tap button 2");
				string duel = session.screenWhen(screen => screen.Contains("> StateJoinDuel\n"));

				Assert.Contains("text taskCount: \"1/\"", adventure);
				Assert.Contains("taskName#2: \"Duel\"", adventure);
				Assert.Contains("states: House > ChooseRegion > StateJoinDuel", duel);
				Assert.DoesNotContain("Exception", session.output);
			}
		}

		[Fact]
		public void APreChallengeCardRevealedIsActivatedForItsEnergy()
		{
			using (var session = new ServerSession())
			{
				missionMode(session, "text header: \"Pre-challenge\"", "stateOpenNonPremium", "stateSelectedNonPremium");
				session.type("tap cardBackButton 2");
				string revealed = session.screenWhen(screen => screen.Contains("buttonText: \"Activate\""));
				session.type("tap button 2");
				string active = session.screenWhen(screen => screen.Contains("energyText: \"15/20\""));

				Assert.Contains("text energyPrice: \"5\"", revealed);
				Assert.Contains("text buttonText: \"Go\"", active);
				Assert.DoesNotContain("Exception", session.output);
			}
		}
	}
}
