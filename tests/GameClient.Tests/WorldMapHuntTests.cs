using System;
using System.IO;
using System.Linq;
using Projectiles;
using Xunit;

namespace GameClient.Tests
{
	// The world map, the hunt on the server and the daily quest, as their user plays them against the
	// game server's stand-in (see ServerSession); the free hunt in this process, so that its shot is fired.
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

		// Types the line into the game run in this process, lets it run a second, then until the screen
		// shows what is awaited.
		static string step(ShopTests.IsolatedGame game, string line, string shown, int seconds = 30)
		{
			game.screenWhen(line, screen => false, 1);
			return game.screenWhen(null, screen => screen.Contains(shown), seconds);
		}

		// Run in the isolated game (its own copy of this assembly binds to the game's): the hunt's spawned
		// animal is set 20 m ahead of the player and given the shape that its model's collider would have
		// (blank art has none); the player's weapon fires at it twice as its shot does past the animator's
		// aim (which blank art never reaches): HitCollector gathers each shot's hits and sends them to the
		// stand-in. Answers whether the animal is dead.
		public static bool shootTheSpawnedAnimal()
		{
			var animal = UnityEngine.Object.FindObjectsOfType<AnimalBehaviour>().First(a => a.spawned != null);
			var player = Player.Get;
			animal.transform.position = player.transform.position + player.transform.forward * 20f;
			animal.gameObject.AddComponent<UnityEngine.MeshCollider>().sharedMesh = new UnityEngine.Mesh { bounds = new UnityEngine.Bounds(UnityEngine.Vector3.zero, new UnityEngine.Vector3(2f, 2f, 2f)) };
			for (int shot = 0; shot < 2; shot++)
			{
				HitCollector.beginCollecting();
				HitCollector.shotProjectile(player.LookRay, 0f, player.getWeapon().upgradedWeapon, player.getWeapon().ammo, false);
				HitCollector.endCollecting();
			}
			return !animal.Alive;
		}

		[Fact]
		public void AFreeHuntsAnimalShotDeadIsShownAndListedInTheSummaryAtTheTimeLimit()
		{
			var output = new StringWriter();
			var console = Console.Out;
			var error = Console.Error;
			Console.SetOut(output);
			Console.SetError(output);
			try
			{
				using var game = ShopTests.IsolatedGame.onTheStandIn();
				step(game, "tap buttonContinue", "> ChooseLocation");
				step(game, "tap stateOpenNonPremium", "");
				step(game, "tap stateSelectedNonPremium", "> StateDownloadLocation");
				step(game, "tap downloadButton", "text label: ");
				step(game, "tap button", "> StateChoosePlayMode");
				step(game, "tap modes[2]", "");
				step(game, "tap button", "> StateDisplayFHStart");
				step(game, "tap ButtonNextMain(Clone)/button", "tapToContinueButton", 60);
				string hunt = step(game, "tap tapToContinueButton", "_animal.moose");
				Assert.Contains("> FreehuntPlayLocationState", hunt);

				Assert.True((bool)game.call("GameClient.Tests", "GameClient.Tests.WorldMapHuntTests", "shootTheSpawnedAnimal"));
				string shown = game.screenWhen(null, screen => screen.Contains("text number: \"300\""), 10);
				string summary = step(game, null, "> StateUnifiedFreeHuntFinished", 40);

				Assert.Contains("text number: \"300\"", shown);
				Assert.Contains("text locationName: \"Kenai Forest\"", summary);
				Assert.Contains("text totalHuntedAnimals: \"1\"", summary);
				Assert.Contains("text yourResultCount: \"300.00\"", summary);
				Assert.Contains("text energyText: \"19/20\"", summary);
				Assert.Contains("text prefab/amount#1: \"30\"", summary);
				Assert.Contains("text prefab/amount#2: \"20\"", summary);
				Assert.Contains("text silverText: \"1030\"", summary);
				string list = step(game, "tap prefab/button", "> StateHuntedAnimalsUnifiedFHFinished");
				Assert.Contains("text money: \"30\"", list);
				Assert.Contains("text exp: \"20\"", list);
				// The shot hit the animal's body (its collider names no organ): a body shot, not a head shot.
				Assert.Contains("text shotTarget: \"hunted.animal.target.body.shot\"", list);
				step(game, "tap buttonBack", "> StateUnifiedFreeHuntFinished\n");
				step(game, "tap ButtonNextMain(Clone)/button", "> StateChoosePlayMode\n");
			}
			finally
			{
				Console.SetOut(console);
				Console.SetError(error);
			}
			assertOnlyBlankArtsExceptions(output.ToString());
		}

		// The server's notice that a known mission's hunt is not accomplished, with no quest named: it is
		// taken as a hunt whose time is up, without a quest to fail.
		[Fact]
		public void AnUnaccomplishedMissionNoticeThatNamesNoQuestIsTakenAsAHuntWhoseTimeIsUp()
		{
			byte[] notice = ClientConnection.Serialization.Serialize(new ClientConnection.MissionNotification
			{
				msg = new ClientConnection.NotificationMsg { title = "hunt.time.expired.title", msg = "hunt.time.expired", popup = true },
				idMission = 600,
				state = (uint)ClientConnection.EnumTypes.MissionNodeState.UNACCOMPLISHED,
				missions = new ClientConnection.MissionsStateMessage()
			});
			using var game = ShopTests.IsolatedGame.onTheStandIn();

			Assert.Null(Record.Exception(() => game.call("GameClient", "LHNetwork.HandleServerNotifications", "handle", (int)ClientConnection.EnumTypes.EMessageCode.MissionNotification, notice)));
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
