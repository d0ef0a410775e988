using System;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using System.Threading;
using Xunit;

namespace GameClient.Tests
{
	// The shop, weapons and purchases, each job played from the start against the game
	// server's stand-in (see ServerSession).
	[Collection("one game")]
	public class ShopTests
	{
		static void tap(ServerSession session, params string[] names)
		{
			foreach (string name in names)
			{
				session.type("tap " + name);
				session.type("wait 1");
			}
		}

		// A whole print (without what was logged after it) that shows what is awaited.
		static string screenWhen(ServerSession session, Func<string, bool> shown)
		{
			Func<string, string> whole = screen => screen.Contains("--- end of screen ---") ? screen.Substring(0, screen.IndexOf("--- end of screen ---")) : null;
			return whole(session.screenWhen(screen => whole(screen) != null && shown(whole(screen))));
		}

		[Fact]
		public void ADearWeaponSendsToTheSilverPacksWhereSilverIsBoughtWithGoldAndFullEnergyOpensNoEnergyPacks()
		{
			using (var session = new ServerSession())
			{
				session.worldMap();
				tap(session, "addEnergyButton");
				tap(session, "buttonShop");
				tap(session, "buttonNext");
				Assert.Contains("buttonBuySilver/textAmountNew: \"1500\"", screenWhen(session, screen => screen.Contains("item.weapon.rifle.3.name")));
				tap(session, "buttonBuySilver/button");
				Assert.Contains("view SilverPacks(Clone)", screenWhen(session, screen => screen.Contains("> StateDisplayBuySilver")));
				tap(session, "buyButton");
				string screen = screenWhen(session, s => s.Contains("silverText: \"2000\""));

				Assert.Contains("states: House > ChooseRegion > DisplayWeaponUpgrades > StateDisplayBuySilver", screen);
				Assert.Contains("goldText: \"40\"", screen);
				Assert.DoesNotContain("DisplayBuyEnergy", session.output);
			}
		}

		// The third rifle's six parts, all owned by the new player, are joined into the rifle. At the Training Grounds'
		// hunt start the bought weapon, whose infinite ammo the player has none of, gets it replenished; its hunt
		// takes one of the three tickets that the location asks for.
		[Fact]
		public void AWeaponBoughtWithGoldIsUpgradedTheNextIsJoinedFromItsSixPartsAndItsHuntGetsItsAmmoForATicket()
		{
			using (var session = new ServerSession())
			{
				session.worldMap();
				tap(session, "buttonShop");
				tap(session, "buttonNext");
				tap(session, "buttonBuyGold/button");
				screenWhen(session, screen => screen.Contains("goldText: \"30\"") && screen.Contains("prefab/buttonBuy#1"));
				tap(session, "prefab/buttonBuy#1");
				Assert.Contains("silverButtonAmount: \"300\"", screenWhen(session, screen => screen.Contains("> DisplayBuyWeaponUpgrade")));
				tap(session, "silverButton");
				string upgraded = screenWhen(session, screen => screen.Contains("silverText: \"700\"") && !screen.Contains("> DisplayBuyWeaponUpgrade"));
				tap(session, "buttonNext");
				string parts = screenWhen(session, screen => screen.Contains("part.upgrade.lock"));
				tap(session, "joinWeaponPartsBtn");
				string joined = screenWhen(session, screen => screen.Contains("textWeaponName: \"item.weapon.rifle.4.name\""));

				tap(session, "buttonBack", "buttonContinue", "stateSelectedNonPremium", "downloadButton");
				screenWhen(session, screen => screen.Contains("text label: "));
				tap(session, "button");
				string modes = screenWhen(session, screen => screen.Contains("> StateChoosePlayMode\n"));
				tap(session, "modes[2]", "button", "prefab/button#1", "silverButton");
				string buff = screenWhen(session, screen => screen.Contains("silverText: \"500\""));
				tap(session, "nextWeaponButton", "ButtonNextItemMain(Clone)/button");
				screenWhen(session, screen => screen.Contains("tapToContinueButton"));
				tap(session, "tapToContinueButton");
				screenWhen(session, screen => screen.Contains("> StateUnifiedFreeHuntFinished"));
				tap(session, "button");
				string after = screenWhen(session, screen => screen.Contains("> StateChoosePlayMode\n"));

				Assert.Contains("110/110", upgraded);
				Assert.Contains("textWeaponName: \"weapon.parts.complete\"", parts);
				Assert.Contains("upgradeName#6: \"part.upgrade.lock\"", parts);
				Assert.Contains("textSubTitle: \"weapon.upgrades\"", joined);
				Assert.DoesNotContain("joinWeaponPartsBtn", joined);
				Assert.DoesNotContain("IndexOutOfRangeException", session.output);
				Assert.Contains("text amount: \"3/5\"", modes);
				Assert.Contains("> StateDisplayFHStart\n", buff);
				Assert.Contains("text amount: \"2/5\"", after);
				Assert.DoesNotContain("no handler for ReplenishAmmoRequest", session.output);
			}
		}

		// A weapon's buy tapped while the connection is dropped is lost; after the refresh it is bought.
		[Fact]
		public void AWeaponBuyLostWithTheDroppedConnectionIsSentAgainAfterTheRefresh()
		{
			using (var session = new ServerSession())
			{
				session.worldMap();
				tap(session, "buttonShop", "buttonNext");
				screenWhen(session, screen => screen.Contains("buttonBuyGold/button"));
				session.server("drop");
				screenWhen(session, screen => screen.Contains("buttonRefresh"));
				tap(session, "buttonBuyGold/button", "buttonRefresh");
				screenWhen(session, screen => screen.Contains("states: House > ChooseRegion\n") && screen.Contains("usernameText: \"Jack"));
				tap(session, "buttonShop", "buttonNext", "buttonBuyGold/button");

				Assert.Contains("goldText: \"30\"", screenWhen(session, screen => screen.Contains("goldText: \"30\"")));
			}
		}

		// The new player's subscription has a day's gold waiting.
		[Fact]
		public void AGoldPackStartedByThePlayerEndsUnpaidAndTheSubscriptionsDailyGoldIsCollected()
		{
			using (var session = new ServerSession())
			{
				session.worldMap();
				tap(session, "addGoldButton");
				string packs = screenWhen(session, screen => screen.Contains("view GoldPacks(Clone)") && screen.Contains("USD"));
				tap(session, "prefab/buyButton#1");
				string screen = screenWhen(session, s => session.output.Contains("PURCHASE_FAILED"));
				tap(session, "subBtnCollect");
				string collected = screenWhen(session, s => s.Contains("goldText: \"100\""));

				Assert.Contains("priceSmall#1: \"99 USD\"", packs);
				Assert.Contains("button subBtnCollect", packs);
				Assert.Contains("not paid", session.output);
				Assert.Contains("states: House > ChooseRegion > StateDisplayBuyGold", screen);
				Assert.Contains("goldText: \"50\"", screen);
				Assert.DoesNotContain("subBtnCollect", collected);
				Assert.Contains("/payments/init?", session.serverLog);
			}
		}

		// The start as the program lays it, in this process but with statics of its own (its assemblies
		// loaded apart), so that the test can make the billing stand-in answer paid.
		internal sealed class IsolatedGame : AssemblyLoadContext, IDisposable
		{
			readonly string m_folder = Path.GetDirectoryName(typeof(Program).Assembly.Location);

			IsolatedGame(string server) : base(true)
			{
				call("GameClient", "SocialConnection.Android.SocialApiMobile", "serverAddress", server);
				call("UnityEngine", "UnityEngine.Application", "persistentDataPath", Path.Combine(Path.GetTempPath(), "gameclient-test-" + Guid.NewGuid().ToString("N")));
				call("Start", "Program", "ShowStates");
				call("Start", "Program", "LayScene", false, null, null);
			}

			// The game against the game server's stand-in, also run in this process, on a free port, once the
			// world map shows; disposing it stops both.
			public static IsolatedGame onTheStandIn()
			{
				int port = new Random().Next(20000, 60000);
				GameServer.Game.start(port);
				var game = new IsolatedGame("localhost:" + port);
				game.screenWhen(null, screen => screen.Contains("> ChooseRegion\n") && screen.Contains("usernameText"), 90);
				return game;
			}

			public void Dispose()
			{
				GameServer.Game.stop();
				Unload();
			}

			protected override Assembly Load(AssemblyName name)
			{
				string path = Path.Combine(m_folder, name.Name + ".dll");
				return File.Exists(path) ? LoadFromAssemblyPath(path) : null;
			}

			// A static method called, or a static field or property set.
			public object call(string assembly, string type, string member, params object[] arguments)
			{
				var t = LoadFromAssemblyName(new AssemblyName(assembly)).GetType(type, true);
				var field = t.GetField(member);
				var property = t.GetProperty(member);
				if (field != null)
					field.SetValue(null, arguments[0]);
				else if (property != null)
					property.SetValue(null, arguments[0]);
				else
					return t.GetMethod(member).Invoke(null, arguments);
				return null;
			}

			// Runs the frames in real time, the line typed first, until the screen shows what is awaited.
			public string screenWhen(string line, Func<string, bool> shown, int seconds = 60)
			{
				if (line != null)
					call("UnityEngine", "UnityEngine.InputLines", "Post", line);
				string screen = "";
				for (var until = DateTime.Now.AddSeconds(seconds); !shown(screen) && DateTime.Now < until; Thread.Sleep(30))
				{
					call("UnityEngine", "UnityEngine.EngineLoop", "RunFrame", 0.03f);
					screen = (string)call("UnityEngine", "UnityEngine.ScreenText", "Print");
				}
				return screen;
			}
		}

		[Fact]
		public void OnlyATestsPaymentCompletesAGoldPackPurchaseAndItsGoldArrives()
		{
			using (var game = IsolatedGame.onTheStandIn())
			{
				game.call("Prime31", "Prime31.GoogleIAB", "payPurchasesForTest", true);
				game.screenWhen("tap addGoldButton", screen => screen.Contains("prefab/buyButton#1"));
				string complete = game.screenWhen("tap prefab/buyButton#1", screen => screen.Contains("> StatePurchaseComplete"));
				string gold = game.screenWhen(null, screen => screen.Contains("goldText: \"150\""), 20);

				Assert.Contains("states: House > ChooseRegion > StateDisplayBuyGold > StatePurchaseComplete", complete);
				Assert.Contains("goldText: \"150\"", gold);
			}
		}

		[Fact]
		public void LeavingTheOfferpacksWithALastChanceAsksFirstAndTheStarterPackEndsUnpaid()
		{
			using (var session = new ServerSession())
			{
				session.worldMap();
				tap(session, "buttonOfferpack");
				tap(session, "nextBtn");
				Assert.Contains("cost: \"30\"", screenWhen(session, screen => screen.Contains("offerpack.scent.name")));
				tap(session, "buttonBack");
				Assert.Contains("button leaveButton", screenWhen(session, screen => screen.Contains("> DisplayStarterPackPopup")));
				tap(session, "leaveButton");
				screenWhen(session, screen => screen.Contains("states: House > ChooseRegion\n"));
				tap(session, "buttonLicenceOfferpack");
				Assert.Contains("salePercent: \"+60\"", screenWhen(session, screen => screen.Contains("> StateDisplayStarterPack")));
				tap(session, "buyButton");
				screenWhen(session, screen => session.output.Contains("PURCHASE_FAILED"));

				Assert.Contains("not paid: the billing stand-in takes no payment for starter.licence.central.europe.tier3", session.output);
			}
		}

		[Fact]
		public void AChestBoughtShowsItsOpeningAndALockedRegionsLicenceBoughtWithGoldOpensItAndBringsTheLicencesTutorial()
		{
			using (var session = new ServerSession())
			{
				session.worldMap();
				tap(session, "buttonChests");
				// The opening's cards go by in a few seconds: the screen is read four times a second.
				session.type("tap goldButton");
				for (int i = 0; i < 40; i++)
				{
					session.type("wait 0.25");
					session.type("screen");
				}
				screenWhen(session, screen => session.output.Contains("DisplayOpenChest  ->  House > ChooseRegion > DisplayBuyChest\n"));
				string opening = session.output.Substring(session.output.IndexOf("states: House > ChooseRegion > DisplayBuyChest > DisplayOpenChest\nview Main(Clone)"));
				tap(session, "chestMiniRegions[1]/regionImage");
				Assert.Contains("buyButtonAmount: \"30\"", screenWhen(session, screen => screen.Contains("> DisplayBuyLicence\n")));
				tap(session, "buyButton");
				Assert.Contains("regionName: \"Central Europe\"", screenWhen(session, screen => screen.Contains("goldText: \"10\"") && !screen.Contains("DisplayBuyLicence")));
				tap(session, "buttonBack");
				Assert.Contains("view licensesTutorial(Clone)", screenWhen(session, screen => screen.Contains("> StateLicencesTutorial")));
				tap(session, "button");

				Assert.Contains("states: House > ChooseRegion\n", screenWhen(session, screen => !screen.Contains("StateLicencesTutorial")));
				Assert.Contains("goldText: \"40\"", opening);
				Assert.Contains("\"part.upgrade.stock\"", opening);
				Assert.DoesNotContain("IndexOutOfRangeException", session.output);
			}
		}

		[Fact]
		public void WithoutAnAdNoRewardedAdIsOfferedAndTheVideoButtonDoesNothing()
		{
			using (var session = new ServerSession())
			{
				string map = session.worldMap();
				tap(session, "buttonShop");
				screenWhen(session, screen => screen.Contains("videoButton"));
				tap(session, "videoButton");
				string screen = screenWhen(session, s => s.Contains("videoButton"));

				Assert.DoesNotContain("buttonRewardedAds", map);
				Assert.Contains("states: House > ChooseRegion > DisplayWeaponUpgrades\n", screen);
				Assert.DoesNotContain("StateAdReward", session.output);
			}
		}
	}
}
