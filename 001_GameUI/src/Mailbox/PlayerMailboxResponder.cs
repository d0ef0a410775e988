/*
 * Decides what to show from the player's mailbox, handling one message category per call.
 * respondToMail checks categories in a fixed priority order, runs the handler for the first one
 * present and returns true. It returns false when none of them is present, so a mailbox holding
 * only championship, tournament, offerpack, chest or duel messages gives false. Most handlers push
 * a display state carrying the full list of their messages. The gift, purchase-info and
 * purchase-received handlers also accept their messages on the server. The other handlers do not
 * remove messages here.
 */
using System.Linq;
using GameStates;
using Items;
using Model;
using Mailbox;

namespace Mailbox
{
	public class PlayerMailboxResponder
	{
		public PlayerMailboxResponder()
		{}

		/// <summary>
		/// Only one category runs per call. Example: with both daily-quest and gift messages
		/// present, only the daily-quest screen is pushed, and gifts wait for a later call once no
		/// daily-quest messages remain.
		/// </summary>
		public bool respondToMail(LetsHuntState state)
		{
			PlayerMailbox mailbox = GameContext.Get.mailbox;

			if(mailbox.hasMessageOfType(typeof(PlayerMailbox.MessageReceivedDailyQuestRewards)))
			{
				handleDailyQuestMessages(state);
			}
            else if (mailbox.hasMessageOfType(typeof(PlayerMailbox.MessageReceivedEloReward)))
            {
                handleEloRewardMessages(state);
            }
			else if(mailbox.hasMessageOfType(typeof(PlayerMailbox.MessageReceivedAchievementsReward)))
			{
				handleAchievementMessages(state);
			}
            else if (mailbox.hasMessageOfType(typeof(PlayerMailbox.MessageReceivedGiftGiven)))
            {
                handleGiftGivenMessages(state);
            }
			else if(mailbox.hasMessageOfType(typeof(PlayerMailbox.MessageReceivedChallengeReward)))
			{
				handleChallengeRewardMessages(state);
			}
			else if(mailbox.hasMessageOfType(typeof(PlayerMailbox.MessageReceivedExtEventReward)))
			{
				handleExtEventRewardMessages(state);
			}
			else if(mailbox.hasMessageOfType(typeof(PlayerMailbox.MessageLicenceUnlock)))
			{
				handleLicenceUnlockMessages(state);
			}
			else if(mailbox.hasMessageOfType(typeof(PlayerMailbox.MessagePurchaseInfo)))
			{
				handlePurchaseInfoMessages(state);
			}
            else if (mailbox.hasMessageOfType(typeof(PlayerMailbox.MessageReceivedAdReward)))
			{
				handleAdRewardMessages(state);
			}
			else if (mailbox.hasMessageOfType(typeof(PlayerMailbox.MessagePurchaseReceived)))
			{
				handlePurchaseReceivedMessages(state);
			}
			else
			{
				return false;
			}

			return true;
		}

		private void handleAdRewardMessages(LetsHuntState state)
		{
			var messages = Model.GameContext.Get.mailbox.getMessagesOfType<PlayerMailbox.MessageReceivedAdReward>();

			if(messages.Count > 0)
			{
				// The whole list of ad reward messages goes to a single state rather than one
				// state per message.
				state.pushState<StateAdReward>(new StartParameterStateDisplayReceivedRewards<PlayerMailbox.MessageReceivedAdReward> { messages = messages }, true);
			}
		}

		private void handleExtEventRewardMessages(LetsHuntState state)
		{
			var messages = Model.GameContext.Get.mailbox.getMessagesOfType<PlayerMailbox.MessageReceivedExtEventReward>();

			Log.Info("handling ext event messages", Log.ECategory.DEFAULT);

			if(messages.Count > 0)
			{
				state.pushState<StateDisplayExtEventReward>(new StartParameterStateDisplayReceivedRewards<PlayerMailbox.MessageReceivedExtEventReward> { messages = messages }, true);
			}
		}

		private void handleChallengeRewardMessages(LetsHuntState state)
		{
			var messages = Model.GameContext.Get.mailbox.getMessagesOfType<PlayerMailbox.MessageReceivedChallengeReward>();

			Log.Info("handling challenge messages", Log.ECategory.DEFAULT);

			if(messages.Count > 0)
			{
				state.pushState<StateDisplayChallengeRewards>(new StartParameterStateDisplayReceivedRewards<PlayerMailbox.MessageReceivedChallengeReward> { messages = messages }, true);
			}
		}

		private void handleDailyQuestMessages(LetsHuntState state)
		{
			var messages = Model.GameContext.Get.mailbox.getMessagesOfType<PlayerMailbox.MessageReceivedDailyQuestRewards>();

			Log.Info("handling daily messages", Log.ECategory.DEFAULT);

			if(messages.Count > 0)
			{
				state.pushState<StateDisplayReceivedDailyQuestRewards>(new StartParameterStateDisplayReceivedDailyQuestRewards() { messages = messages }, true);
			}
		}

        private void handleEloRewardMessages(LetsHuntState state)
        {
            var messages = Model.GameContext.Get.mailbox.getMessagesOfType<PlayerMailbox.MessageReceivedEloReward>();

            Log.Info("handling daily messages", Log.ECategory.DEFAULT);

            if (messages.Count > 0)
            {
                state.pushState<StateDisplayReceivedEloReward>(new StartParameterStateDisplayReceivedEloReward() { messages = messages }, true);
            }
        }

		private void handleAchievementMessages(LetsHuntState state)
		{
			var messages = Model.GameContext.Get.mailbox.getMessagesOfType<PlayerMailbox.MessageReceivedAchievementsReward>();
			UnityEngine.Debug.Log("handling achievement messages");

			if(messages.Count > 0)
			{
				state.pushState<StateDisplayReceivedAchievementsRewards>(new StartParameterStateDisplayReceivedAchievementsReward() { messages = messages }, true);
			}
		}

		/// <summary>
		/// Handles only the first gift per call and accepts it before anything is shown. A gift
		/// with an empty sender is still accepted, but only a warning is logged and no screen is
		/// pushed. Example: with three gifts, one is shown and two remain for later calls.
		/// </summary>
		private void handleGiftGivenMessages(LetsHuntState state)
		{
			var messages = Model.GameContext.Get.mailbox.getMessagesOfType<PlayerMailbox.MessageReceivedGiftGiven>();

			if(messages.Count > 0)
			{
				Log.Info("Found gift given messages: " + messages.Count, Log.ECategory.DEFAULT);

				var m = messages[0];
				Model.GameContext.Get.mailbox.acceptMessage(m.id);

				if (string.IsNullOrEmpty(m.sender))
				{
                    Log.Warning("Empty sender for GiftGiven message id " + m.id);  				
				}
				else
				{
                    state.pushState<StateDisplayReceivedGifts>(new StartParameterStateDisplayReceivedGifts()
                    {
                        senderProfile = new Model.Profile(m.sender),
                        giftItem = m.item,
                    }, true);
				}
			}
		}

		private void handleLicenceUnlockMessages(LetsHuntState state)
		{
			var messages = Model.GameContext.Get.mailbox.getMessagesOfType<PlayerMailbox.MessageLicenceUnlock>();
			UnityEngine.Debug.Log("handling licence unlock messages");

			if(messages.Count > 0)
			{
				state.pushState<StateDisplayReceivedLicenceRewards>(new StartParameterStateDisplayLicenceRewards() { messages = messages }, true);
			}
		}

		/// <summary>
		/// Pushes no screen. Each message is logged through FacebookWrapper and reported to MAT,
		/// then accepted with its own server query.
		/// </summary>
		private void handlePurchaseInfoMessages(LetsHuntState state)
		{
			var messages = Model.GameContext.Get.mailbox.getMessagesOfType<PlayerMailbox.MessagePurchaseInfo>();
			UnityEngine.Debug.Log("handling purchase info messages");
			foreach(var message in messages)
			{
				FacebookWrapper.get().logPurchase(message.transactionId, message, 1);
				MAT.Instance.ReportPurchase(message);
				Model.GameContext.Get.mailbox.acceptMessage(message.id);
			}
		}

		/// <summary>
		/// Clears the offerpacks manager's waiting flag, merges the items of every
		/// purchase-received message into one list and shows them on a single screen, accepting
		/// each message individually along the way.
		/// </summary>
		private void handlePurchaseReceivedMessages(LetsHuntState state)
		{
			var context = Model.GameContext.Get;
			var messages = context.mailbox.getMessagesOfType<PlayerMailbox.MessagePurchaseReceived>();
			UnityEngine.Debug.Log("handling purchase received messages");
			if(messages.Count > 0)
			{
				context.offerpacksManager.waitingForItems = false;
				var l = new System.Collections.Generic.List<Items.ItemRef>();
				foreach(var m in messages)
				{
					l.AddRange(m.items);
					GameContext.Get.mailbox.acceptMessage(m.id);

				}
				state.pushState<StateDisplayPurchasedItems>(new StartParameterStateDisplayPurchasedItems{ itemRefs = l}, true);
			}
		}
	}
}
