using System;
using Xunit;

namespace GameClient.Tests
{
	// The world map, the hunt on the server and the daily quest, as their user plays them against the
	// game server's stand-in (see ServerSession).
	[Collection("one game")]
	public class WorldMapHuntTests
	{
		// The last printed screen, without what was printed after it.
		static string screenOnly(string printed)
		{
			int end = printed.IndexOf("--- end of screen ---");
			return end < 0 ? "" : printed.Substring(0, end);
		}

		static string screenWhen(ServerSession session, string shown, int seconds = 30)
		{
			return screenOnly(session.screenWhen(printed => screenOnly(printed).Contains(shown), seconds));
		}

		// Types the line and answers the screen once it shows what is awaited.
		static string step(ServerSession session, string line, string shown, int seconds = 30)
		{
			session.type(line);
			return screenWhen(session, shown, seconds);
		}

		// Each exception printed is one of the blank art's (a spawned animal's first walk heads off the blank
		// location's terrain, which its path search refuses).
		static void assertOnlyBlankArtsExceptions(string output)
		{
			foreach (string line in output.Split('\n'))
				if (line.StartsWith("Exception:"))
					Assert.Contains("Dijkstra starting or ending point was outside map", line);
		}

		// Enters the first region and opens the location it selects, the Training Grounds, or first selects the other
		// one, the Kenai Forest (a second tap opens it), past its download, to its play modes.
		static void openLocation(ServerSession session, bool kenaiForest = false)
		{
			session.worldMap();
			step(session, "tap buttonContinue", "> ChooseLocation");
			if (kenaiForest)
			{
				session.type("tap stateOpenNonPremium");
				session.type("wait 1");
			}
			step(session, "tap stateSelectedNonPremium", "> StateDownloadLocation");
			step(session, "tap downloadButton", "text label: ");
			step(session, "tap button", "> StateChoosePlayMode");
		}

		[Fact]
		public void TheSecondRegionsButtonEntersTheSecondRegionWhoseLocationOfTooLowALicenceIsRefused()
		{
			using (var session = new ServerSession())
			{
				session.worldMap();
				session.type("tap regions[1]");
				session.type("wait 1");
				string licence = step(session, "tap regions[1]", "> DisplayBuyLicence");
				step(session, "tap buyButton", "> StateLicencesTutorial");
				step(session, "tap button", "states: House > ChooseRegion\n");
				string region = step(session, "tap regions[1]", "> ChooseLocation");
				session.type("tap stateOpenNonPremium");
				session.type("wait 1");
				step(session, "tap stateSelectedNonPremium", "> StateDownloadLocation");
				step(session, "tap downloadButton", "text label: ");
				string locked = step(session, "tap button", "> StateLocationLockedByLicence");

				Assert.Contains("text textRegion: \"CENTRAL EUROPE\"", licence);
				Assert.Contains("Bavarian Forest", region);
				Assert.DoesNotContain("Kenai Forest", region);
				Assert.Contains("Bavarian Forest needs the Central Europe hunting licence of level 2.", locked);
				step(session, "tap buttonBack", "states: House > ChooseRegion > ChooseLocation\n");
				Assert.DoesNotContain("Exception", session.output);
			}
		}

		[Fact]
		public void AFreeHuntEndsAtItsTimeLimitWithItsSummary()
		{
			using (var session = new ServerSession())
			{
				openLocation(session, kenaiForest: true);
				session.type("tap modes[2]");
				session.type("wait 1");
				step(session, "tap button", "> StateDisplayFHStart");
				step(session, "tap ButtonNextMain(Clone)/button", "tapToContinueButton", 60);
				string hunt = step(session, "tap tapToContinueButton", "> FreehuntPlayLocationState");
				Assert.Contains("button aimButton", hunt);
				Assert.Contains("text progressTimeText: \"00:", hunt);

				string summary = screenWhen(session, "> StateUnifiedFreeHuntFinished", 40);
				Assert.Contains("text locationName: \"Kenai Forest\"", summary);
				Assert.Contains("text energyText: \"19/20\"", summary);
				step(session, "tap button", "states: House > ChooseRegion > ChooseLocation > StateChoosePlayMode\n");
				foreach (string request in new[] { "EnterLocationRequest", "EventRequest", "SpawnRequest", "QuestTimeLimitExceededRequest" })
					Assert.DoesNotContain("no handler for " + request, session.output);
				assertOnlyBlankArtsExceptions(session.output);
			}
		}

		[Fact]
		public void ARunHuntWithTheSecondAmmoIsLeftFromItsOptionsAndItsQuestCancelled()
		{
			using (var session = new ServerSession())
			{
				openLocation(session);
				session.type("tap modes[1]");
				session.type("wait 1");
				step(session, "tap button", "> StateDisplayRHStart");
				session.type("tap ammos");
				session.type("tap ammoPack(Clone)/bgButton#2");
				step(session, "tap ButtonNextItemMain(Clone)/button", "tapToContinueButton", 60);
				string hunt = step(session, "tap tapToContinueButton", "> RunhuntPlayLocationState");
				Assert.Contains("text ammoInfoText: \"Damage 25 %\"", hunt);
				step(session, "tap pauseButton", "> DisplayMiniGameOptions");
				step(session, "tap buttonBack", "> DisplayLeaveConfirmPopup");
				string left = step(session, "tap leaveButton", "states: House > ChooseRegion > ChooseLocation\n");

				Assert.Contains("Training Grounds", left);
				Assert.DoesNotContain("no handler for CancelQuestRequest", session.output);
				assertOnlyBlankArtsExceptions(session.output);
			}
		}

		[Fact]
		public void TheQuestSelectorMovesThePlayerToAnAdventuresTaskThatTheRegionMapCounts()
		{
			using (var session = new ServerSession())
			{
				openLocation(session);
				string selector = step(session, "tap debugQuestSelectorButton", "> StateDisplayQuestSelector");
				Assert.Contains("text EntryButton(Clone)/label#4: \"1. Hunt your first moose\"", selector);
				session.type("tap button 4");
				session.type("wait 1");
				session.type("tap activateButton");
				session.type("wait 1");
				step(session, "tap closeButton", "states: House > ChooseRegion > ChooseLocation > StateChoosePlayMode\n");
				string map = step(session, "tap buttonBack", "states: House > ChooseRegion > ChooseLocation\n");

				Assert.Contains("text questProgress1: \"0 / 2\"", map);
				Assert.DoesNotContain("no handler for MoveToQuestRequest", session.output);
				Assert.DoesNotContain("Exception", session.output);
			}
		}

		[Fact]
		public void TheDailyQuestShowsItsTasksAndRewardsAndItsHuntLeadsToALocationOfItsSpecies()
		{
			using (var session = new ServerSession())
			{
				session.worldMap();
				string quest = step(session, "tap buttonDailyQuest", "taskDescription");
				Assert.Contains("text taskDescription: \"Hunt a moose\"", quest);
				Assert.Contains("text rewards[0]/amount: \"300\"", quest);
				Assert.Contains("text rewards[1]/amount: \"5\"", quest);

				string location = step(session, "tap prefab/buttonHunt#1", "> StateDownloadLocation");
				Assert.Contains("text locationName: \"Training Grounds\"", location);
				Assert.DoesNotContain("Exception", session.output);
			}
		}
	}
}
