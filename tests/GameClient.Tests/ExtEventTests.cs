using ClientConnection;
using Xunit;

namespace GameClient.Tests
{
	// External events against the game server's stand-in, as their user plays them (see ServerSession).
	[Collection("one game")]
	public class ExtEventTests
	{
		[Fact]
		public void AnEventOpenedFromTheListIsJoinedAndShowsItsRankingAndItsRankingRewards()
		{
			using (var session = new ServerSession())
			{
				session.worldMap();
				session.type("tap buttonExtEvents");
				string list = session.screenWhen(screen => screen.Contains("eventName#2: \"Autumn Hunt\""));
				session.type("tap showBtn 2");
				session.screenWhen(screen => screen.Contains("limit: \"0/10\""));
				session.type("tap clickHandler 3");
				string ranking = session.screenWhen(screen => screen.Contains("playerName#2: \"Anna Berg\""));
				session.type("tap nextButton");
				string rewards = session.screenWhen(screen => screen.Contains("> StateExtEventsRewards\n"));

				Assert.Contains("eventName#1: \"Spring Hunt\"", list);
				Assert.Contains("points#2: \"1250\"", ranking);
				Assert.Contains("position#3: \"3\"", rewards);
				Assert.DoesNotContain("Exception", session.output);
			}
		}

		[Fact]
		public void TheEventsStateReadsBackItsStatesAndItsUnlockedEventsApart()
		{
			var pair = new ExtEventState.Pair { taskId = 1710, value = 3 };
			var sent = new ExtEventsStateResponse
			{
				states = new[] { new ExtEventState { eventId = 1700, score = 150, taskIdToSuccessCounter = new[] { pair }, taskIdToScore = new[] { pair } } },
				unlocked = new[] { new ExtEventUnlocked { eventId = 1700, unlocked = true, timeToVisible = -5 } }
			};

			var read = Serialization.Deserialize<ExtEventsStateResponse>(Serialization.Serialize(sent));

			Assert.Single(read.states);
			Assert.Equal(3u, read.states[0].taskIdToSuccessCounter[0].value);
			Assert.Equal(-5, Assert.Single(read.unlocked).timeToVisible);
		}
	}
}
