using Xunit;

namespace GameClient.Tests
{
	// The social jobs as their user plays them against the game server's stand-in (see ServerSession):
	// the chat, gifts and friends, the mail a gift brings, the server's notices, the player's profile.
	[Collection("one game")]
	public class SocialTests
	{
		// Types a line and waits for the screen to show what it leads to.
		static string step(ServerSession session, string line, string shown)
		{
			session.type(line);
			return session.screenWhen(screen => screen.Contains(shown));
		}

		// Opens the chat on the world map and says a line; the stand-in's other player answers it.
		static string chat(ServerSession session)
		{
			session.worldMap();
			session.type("tap chat_topbar_show_button");
			session.type("type m_chat_input Hello hunters");
			return step(session, "key Return", "Good hunting");
		}

		// From the chat, the other player's gift window, and the second of the three gifts given to him.
		static string giveGift(ServerSession session)
		{
			chat(session);
			step(session, "tap chat_send_gift_button", "text \"Give\"");
			return step(session, "tap Give 2", "Generous hunter");
		}

		[Fact]
		public void ALineSaidInTheChatIsShownWithTheOtherPlayersAnswer()
		{
			using (var session = new ServerSession())
			{
				string screen = chat(session);

				Assert.Contains("text \"Hello hunters\"", screen);
				Assert.Contains("text \"Anna Berg\"", screen);
				Assert.Contains("text \"Hi Jack Hunter! Good hunting.\"", screen);
				Assert.Contains("field m_chat_input: \"\"", screen);
				Assert.DoesNotContain("Exception", session.output);
			}
		}

		[Fact]
		public void AGiftGivenIsNoticedAndASecondGiftToTheSameHunterIsRefused()
		{
			using (var session = new ServerSession())
			{
				string notice = giveGift(session);
				string gifts = step(session, "tap OK", "\"1/3\"");
				string refusal = step(session, "tap Give", "textDescription");

				Assert.Contains("text \"Generous hunter\"", notice);
				Assert.Contains("text \"You have given 1 gifts today: place 1 among your friends.\"", notice);
				Assert.Contains("text \"Given to\" at 469", gifts);
				Assert.Contains("image item_request_button_discouraged", gifts);
				Assert.Contains("text textDescription: \"You have already given this hunter a gift today.\"", refusal);
				Assert.DoesNotContain("Exception", session.output);
				Assert.Contains("http /chat", session.serverLog);
			}
		}

		[Fact]
		public void TheOtherPlayersGiftComesByMailAndThenTheFriendsToInviteAreChosen()
		{
			using (var session = new ServerSession())
			{
				giveGift(session);
				step(session, "tap OK", "\"1/3\"");
				string received = step(session, "tap buttonBack", "view ClaimReward(Clone)");
				string friends = step(session, "tap clickHandler", "Invite your friends");
				string map = step(session, "tap Invite", "view WorldMap(Clone)");

				Assert.Contains("states: House > ChooseRegion > StateDisplayReceivedGifts\n", received);
				Assert.Contains("text itemName: \"Magnum cartridges\"", received);
				Assert.Contains("text \"Anna\"", friends);
				Assert.Contains("image checkbox_active", friends);
				Assert.Contains("states: House > ChooseRegion\n", map);
			}
		}

		[Fact]
		public void ThePlayersProfileShowsHisStatsHisAlbumByRegionAndHisLicences()
		{
			using (var session = new ServerSession())
			{
				session.worldMap();
				string profile = step(session, "tap click", "statsNameText#7: \"Accuracy\"");
				string album = step(session, "tap prefab/clickHandler#3", "regionsText: \"Alaska\"");
				string nextPage = step(session, "tap nextBtn", "regionsText: \"Central Europe\"");
				string licences = step(session, "tap prefab/clickHandler#2", "textRegionName");

				Assert.Contains("text usernameText: \"Jack\"", profile);
				Assert.Contains("text rankText: \"Greenhorn\"", profile);
				Assert.Contains("text prefab/statsNameText#7: \"Accuracy\"", profile);
				Assert.Contains("text prefab/nameText#1: \"Moose\"", album);
				Assert.Contains("button previousBtn", nextPage);
				Assert.Contains("text prefab/textRegionName#1: \"Alaska\"", licences);
				Assert.Contains("text textLevel: \"1\"", licences);
				Assert.Contains("button buttonUnlock", licences);
				Assert.DoesNotContain("Exception", session.output);
			}
		}

		// Run in the isolated game (its own copy of this assembly binds to the game's): the player's mailbox
		// read again and, while that read is out, the mail named deleted (0 names none); whether a read is
		// out; whether the mailbox holds the mail named.
		public static bool readMail(int deleted)
		{
			Model.GameContext.Get.mailbox.readMail();
			if (deleted != 0)
				Model.GameContext.Get.mailbox.deleteMessage(deleted);
			return mailboxReading();
		}
		public static bool mailboxReading() { return Model.GameContext.Get.mailbox.isPendingRequest(); }
		public static bool mailboxHolds(int id) { return Model.GameContext.Get.mailbox.getMessages().Exists(m => m.id == id); }

		// A mail deleted while the mailbox is read again: the stand-in answers that read before the delete,
		// with the mail still in it, and the mailbox keeps it out.
		[Fact]
		public void AMailDeletedWhileTheMailboxIsReadAgainStaysDeleted()
		{
			using var game = ShopTests.IsolatedGame.onTheStandIn();
			lock (GameServer.Game.player)
				GameServer.Game.player.mailbox.Add(new ClientConnection.ResponsePeekMessagesFromMailbox.Message { id = 4242, sender = "tournament", tournamentReward = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.TournamentReward { rewards = new ClientConnection.Rewards() } });
			System.Func<string, object[], object> test = (method, arguments) => game.call("GameClient.Tests", "GameClient.Tests.SocialTests", method, arguments);

			test("readMail", new object[] { 0 });
			game.screenWhen(null, screen => (bool)test("mailboxHolds", new object[] { 4242 }), 20);
			Assert.True((bool)test("mailboxHolds", new object[] { 4242 }));
			Assert.True((bool)test("readMail", new object[] { 4242 }));
			game.screenWhen(null, screen => !(bool)test("mailboxReading", new object[0]), 20);

			Assert.False((bool)test("mailboxReading", new object[0]));
			Assert.False((bool)test("mailboxHolds", new object[] { 4242 }));
		}

		[Fact]
		public void ALowRatingOpensTheFeedbackMailWhichIsSentByTheMailIntent()
		{
			using (var session = new ServerSession())
			{
				session.worldMap();
				session.type("tap toggleDebugButton");
				step(session, "tap buttonMiscelanous", "button buttonRateUs");
				step(session, "tap buttonRateUs", "> DisplayRateUs\n");
				session.type("tap bgStars[2]");
				step(session, "tap rateButton", "> DisplayRateUsMail\n");
				session.type("type input Too few animals");
				step(session, "tap sendButton", "states: House > ChooseRegion\n");
				Assert.Contains("EXTRA_TEXT=Too few animals", session.output);
				Assert.DoesNotContain("Exception", session.output);
			}
		}
	}
}
