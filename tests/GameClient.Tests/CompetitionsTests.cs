using System.Text.RegularExpressions;
using Xunit;

namespace GameClient.Tests
{
	// Achievements, rankings, tournaments, championships and cups, each played from the world map
	// against the game server's stand-in (see ServerSession). Where a screen's blank art stops the
	// game's code (the cups' meshes that the data names), the test stops at what comes before.
	[Collection("one game")]
	public class CompetitionsTests
	{
		const string Map = "House > ChooseRegion";

		// Taps the named object and answers the screen once it shows the given stack of states.
		static string tap(ServerSession session, string name, string states, int seconds = 20)
		{
			session.type("tap " + name);
			string screen = session.screenWhen(s => s.Contains("states: " + states + "\n"), seconds);
			Assert.Contains("states: " + states + "\n", screen);
			return screen;
		}

		[Fact]
		public void ClaimingAnAccomplishedAchievementGivesItsRewardAndTheCategorysRewardByMail()
		{
			using (var session = new ServerSession())
			{
				session.worldMap();
				tap(session, "click", Map + " > StateShowPlayerProfile");
				// The achievements tab is the window's last navigation button.
				session.type("tap clickHandler");
				string list = session.screenWhen(screen => screen.Contains("button rewardButton"));
				Assert.Contains("text slotPrefab(Clone)/nameText#2: \"First Moose\"", list);
				Assert.Contains("text slotPrefab(Clone)/nameText#1: \"Ten Moose\"", list);
				Assert.Contains("text globalProgressText: \"1/2\"", list);

				session.type("tap rewardButton");
				string claimed = session.screenWhen(screen => screen.Contains("goldText: \"55\""));
				Assert.DoesNotContain("button rewardButton", claimed);
				tap(session, "buttonBack", Map + " > StateDisplayReceivedAchievementsRewards");
			}
		}

		[Fact]
		public void TheMainRankingShowsTheRowsThatTheServerAnswersForEachTab()
		{
			using (var session = new ServerSession())
			{
				session.worldMap();
				// Each answer pops the wait state that its query pushed.
				System.Func<int> answers = () => Regex.Matches(session.output, "StateMainRanking > StateWait  ->  " + Map + " > StateMainRanking\n").Count;
				string ranking = tap(session, "buttonRanking", Map + " > StateMainRanking");
				Assert.Contains("text prefab/title#2: \"rank.1.name\"", ranking);
				// The best hunters' row: place, points and the hunter's name.
				string row = session.screenWhen(screen => screen.Contains("text slotPrefab(Clone)/place#1: \"1\""));
				Assert.Contains("text slotPrefab(Clone)/points#1: \"1250.00\"", row);
				Assert.Contains("text profileComponent/playerName#1: \"Anna Berg\"", row);
				session.type("tap locationToggle");
				string locations = session.screenWhen(screen => answers() == 2 && screen.Contains("locationName#2"));
				Assert.Equal(2, answers());
				Assert.Contains("text slotPrefab(Clone)/locationName#2: \"Kenai Forest\"", locations);
				Assert.DoesNotContain("no handler", session.serverLog);
			}
		}

		[Fact]
		public void JoiningATournamentShowsItsRankingAndRewardsAndItsEndBringsTheRewardByMail()
		{
			using (var session = new ServerSession())
			{
				session.worldMap();
				string select = tap(session, "buttonTournament", Map + " > StateSelectTournament");
				Assert.Contains("text regionPrefab(Clone)/availability#2: \"tournament.region.unlocked.description\"", select);
				session.type("tap button");
				string ranking = tap(session, "button", Map + " > StateDisplayTournamentRanking");
				Assert.Contains("text profileComponent/playerName#1: \"Anna Berg\"", ranking);
				Assert.Contains("text profileComponent/playerName#3: \"Jack Hunter\"", ranking);
				string rewards = tap(session, "button", Map + " > StateDisplayTournamentRanking > StateDisplayTournamentRewards");
				Assert.Contains("text ChampionshipsPrizesSlot(Clone)/amount#2: \"300\"", rewards);

				session.type("tap buttonBack");
				tap(session, "buttonBack", Map + " > StateDisplayReceivedTournamentRewards", 40);
			}
		}

		[Fact]
		public void TheChampionshipShowsTheCurrentAndThePreviousOneAndTheEndedOnesRewardComesByMail()
		{
			using (var session = new ServerSession())
			{
				session.worldMap();
				session.type("tap buttonChampionship");
				string current = session.screenWhen(screen => screen.Contains("text profileComponent/playerName#2: \"Anna Berg\""));
				Assert.Contains("text description: \"The most points in Kenai Forest\"", current);
				// Karl Weiss's points: his record, shown as a hunt's summary.
				string record = tap(session, "slotPrefab(Clone)/locationBtn#2", Map + " > StateDisplayCurrentChampionship > StateUnifiedFreeHuntFinished");
				Assert.Contains("text locationName: \"Kenai Forest\"", record);
				Assert.Contains("text yourResultCount: \"140.00\"", record);
				tap(session, "button", Map + " > StateDisplayCurrentChampionship");
				session.type("tap switchButton");
				string previous = session.screenWhen(screen => screen.Contains("Training Grounds\""));
				Assert.Contains("text switchButtonText: \"championship.ranking.button.switch.current\"", previous);
				string prizes = tap(session, "prizesBtn", Map + " > StateDisplayCurrentChampionship > StateDisplayChampionshipRewards");
				Assert.Contains("text ChampionshipsPrizesSlot(Clone)/amount#1: \"30\"", prizes);

				session.type("tap buttonBack");
				tap(session, "buttonBack", Map + " > StateDisplayReceivedChampionshipRewards");
			}
		}

		[Fact]
		public void TheProfilesCupsOpenTheCupsAlbum()
		{
			using (var session = new ServerSession())
			{
				session.worldMap();
				string profile = tap(session, "click", Map + " > StateShowPlayerProfile");
				Assert.Contains("text goldCupsAmountText: \"1\"", profile);
				Assert.DoesNotContain("cupsButton (disabled)", profile);
				tap(session, "cupsButton", Map + " > StateShowPlayerProfile > StateDisplayCups");
			}
		}
	}
}
