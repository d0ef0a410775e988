/*
 * Keeps a client-side copy of the player's server mailbox and turns raw peek responses into typed
 * message objects. readMail sends one peek query at a time and merges the callbacks of callers who
 * ask while it is in flight. onResponsePeek rebuilds the local list, drops ids remembered in
 * m_deletedMessages, decodes each entry through tryDecodeMessage, then clears the pending flag and
 * fires the merged callbacks once. Accept and delete calls remove messages locally before the
 * server request goes out, and record their ids so a later peek does not bring them back. Each
 * nested message class fills its own payload in fromServer after the base has copied id, sender
 * and expiry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Items;
using ClientConnection;
using Model;
using ClientConnection.Extensions;

using Debug = UnityEngine.Debug;
using ItemRef = Items.ItemRef;
using Profile = Model.Profile;
using Item = Items.Item;

namespace Mailbox
{
	public class PlayerMailbox
	{
		public delegate void OnMailReceived(PlayerMailbox mailbox);
		public delegate void OnAcceptSuccess();

		/// <summary>
		/// Multicast delegate holding every caller waiting on the in-flight peek; onResponsePeek
		/// detaches it before invoking, so each callback runs once per response.
		/// </summary>
		private OnMailReceived m_peekReceivers = null;
		/// <summary>
		/// Set when a peek query is sent and cleared in onResponsePeek; while it is set, readMail
		/// only queues callbacks and sends nothing.
		/// </summary>
		private bool m_peekRequestSend = false;

		private List<Message> m_messages = new List<Message>();
		/// <summary>
		/// Ids removed locally by accept or delete, checked against every peek response so those
		/// entries are filtered out. Nothing in this class removes ids from it, and the same id can
		/// be added more than once.
		/// </summary>
		private List<int> m_deletedMessages = new List<int>();

		public PlayerMailbox()
		{
		}

		public bool isPendingRequest()
		{
			return m_peekRequestSend;
		}
			
		public void readMail(OnMailReceived onReceived = null)
		{
			//merge the callbacks - doesn't matter that some can run twice
			if(m_peekRequestSend)
			{
				// A call made while a peek is pending sends no query; its callback joins the
				// pending multicast and runs with that response. The same delegate passed twice is
				// invoked twice.
				if(onReceived != null)
					m_peekReceivers += onReceived;
			}
			else
			{
				// Adding null to a null delegate leaves it null, so readMail() with no callback
				// still sends the query and onResponsePeek then skips the invocation.
				m_peekReceivers += onReceived;
                m_peekRequestSend = true;

				Network.AskQuery(new MessagePeekMessagesFromMailbox(new MessagePeekMessagesFromMailbox.OnSuccess(this.onResponsePeek)));
			}
		}

		public bool hasMessages()
		{
			return (m_messages.Count > 0);
		}

		public bool hasMessageOfType(Type t)
		{
			for(int i = 0; i < m_messages.Count; ++i)
			{
				Message message = m_messages[i];
				// IsAssignableFrom lets a base type match its subclasses, so typeof(Message)
				// matches every decoded message.
				if(t.IsAssignableFrom(message.GetType()))
					return true;
			}

			return false;
		}

		public int numMessageOfType(Type t)
		{
			int num = 0;
			for(int i = 0; i < m_messages.Count; ++i)
			{
				Message message = m_messages[i];
				if(t.IsAssignableFrom(message.GetType()))
					++num;
			}

			return num;
		}

		/// <summary>
		/// Uses the same assignability test as hasMessageOfType, so the as T cast never yields
		/// null; the returned list is new but holds the mailbox's own message objects.
		/// </summary>
		public List<T> getMessagesOfType<T>() where T:Message
		{
			Type t = typeof(T);

            List<T> ret = new List<T>();

			for(int i = 0; i < m_messages.Count; ++i)
			{
				Message message = m_messages[i];
                if (t.IsAssignableFrom(message.GetType()))
                {
                    ret.Add(message as T);
                }
			}

			return ret;
		}

		public List<Message> getMessages()
		{
			// Copies the list, not the messages: removing from the copy leaves the mailbox
			// unchanged, but changing a message's fields changes the mailbox's message.
			return new List<Message>(m_messages);
		}

		public void acceptMessageAndRefresh(int id)
		{
			// The refresh runs only from the accept query's success callback. If the id is not in
			// the local list, no query is sent, so no refresh happens.
			acceptMessages(new List<int>{id}, delegate ()
			{
				this.readMail(null);
			});
		}

		public void acceptMessage(int id, OnAcceptSuccess cb = null)
		{
			acceptMessages(new List<int>{id}, cb);
		}

		/// <summary>
		/// For each requested id, local messages with that id are removed and the id goes to
		/// acceptedIds; the id is added to m_deletedMessages whether or not it was found. Only
		/// found ids reach the server. Example: ids {4, 9} with only 4 held locally sends a query
		/// for {4}, yet both 4 and 9 are remembered as deleted. If nothing matched, no query is
		/// sent and cb never runs.
		/// </summary>
		public void acceptMessages(List<int> idsToAccept, OnAcceptSuccess cb = null)
		{
			List<int> acceptedIds = new List<int>();
			for(int i = 0; i < idsToAccept.Count; ++i)
			{
				int id = idsToAccept[i];

				for(int msg = 0; msg < m_messages.Count; ++msg)
				{
					if(m_messages[msg].id == id)
					{
						m_messages.RemoveAt(msg);
						acceptedIds.Add(id);
					}
				}

				m_deletedMessages.Add(id);
			}

			if(acceptedIds.Count > 0)
			{
				// The success handler ignores the PlayerResponse contents and only calls cb.
				MessageAcceptMessagesFromMailbox request = new MessageAcceptMessagesFromMailbox(acceptedIds, delegate(PlayerResponse pr)
				{
					if(cb != null)
						cb();
				});

				Network.AskQuery(request);
			}
		}

		/// <summary>
		/// Removes only the first local message with this id and remembers the id as deleted, so a
		/// later peek skips it. The server delete request has no callback.
		/// </summary>
		public void deleteMessage(int id)
		{
			for(int i = 0; i < m_messages.Count; ++i)
			{
				if(m_messages[i].id == id)
				{
					m_messages.RemoveAt(i);
					m_deletedMessages.Add(id);

					MessageDeleteMessagesFromMailbox request = new MessageDeleteMessagesFromMailbox(new List<int>{id}, null);
					Network.AskQuery(request);
		
					// Returning after the first match also means an id that is not held locally is
					// neither remembered as deleted nor sent to the server.
					return;
				}
			}
		}
					
		private void onResponsePeek(ResponsePeekMessagesFromMailbox response)
		{
			// The local list is rebuilt from scratch on every response. A null messages array
			// leaves the mailbox empty, and entries of an unrecognised kind decode to null and are
			// skipped.
			m_messages.Clear();
			if(response.messages != null)
			{
				for(int i = 0; i < response.messages.Length; ++i)
				{
					if(!m_deletedMessages.Contains(response.messages[i].id))
					{
						Message message = tryDecodeMessage(response.messages[i]);
						if(message != null)
							m_messages.Add(message);
					}
				}
			}

			// The flag is cleared and the receivers detached before invoking, so a callback that
			// calls readMail starts a fresh query with its own callback list instead of joining
			// the finished one.
			m_peekRequestSend = false;
			if(m_peekReceivers != null)
            {
				OnMailReceived onSuccess = m_peekReceivers;
				m_peekReceivers = null;
				onSuccess(this);
            }
		}

		/// <summary>
		/// The first non-null payload, checked in this fixed order, picks the class; any further
		/// payloads on the same entry are ignored. Returns null when no known payload is set.
		/// Because fromServer runs only on the class whose payload was found non-null, each
		/// override reads its payload without a null check.
		/// </summary>
		private Message tryDecodeMessage(ResponsePeekMessagesFromMailbox.Message input)
		{
			Message message = null;
			if(input.championshipReward != null)
			{
				message = new MessageReceivedChampionshipRewards();
			}
			else if(input.offerpack != null)
            {
				message = new MessageReceivedOfferpack();
			}
			else if(input.tournamentReward != null)
			{
				message = new MessageReceivedTournamentRewards();
			}
			else if(input.dailyQuestReward != null)
			{
				message = new MessageReceivedDailyQuestRewards();
			}
			else if(input.giftGiven != null)
			{
				message = new MessageReceivedGiftGiven();
			}
			else if(input.achievementsReward != null)
			{
				message = new MessageReceivedAchievementsReward();
			}
			else if(input.chestOpened != null)
			{
				message = new MessageReceivedChestOpened();
			}
			else if(input.challengeReward != null)
			{
				message = new MessageReceivedChallengeReward();
			}
			else if(input.duelResult != null)
			{
				message = new MessageReceivedDuelResult();
			}
			else if(input.eloReward != null)
			{
				message = new MessageReceivedEloReward();
			}
			else if(input.extEventReward != null)
			{
				message = new MessageReceivedExtEventReward();
			}
			else if(input.licenceUnlock != null)
			{
				message = new MessageLicenceUnlock();
			}
			else if(input.purchaseInfo != null)
			{
				message = new MessagePurchaseInfo();
			}
			else if(input.adReward != null)
			{
				message = new MessageReceivedAdReward();
			}
			else if(input.purchaseReceived != null)
			{
				message = new MessagePurchaseReceived();
			}

			if(message != null)
				message.fromServer(input);

			return message;
		}

		public class Message
		{
			public int id;
			public string sender;
			public int secondsLeftToExpiration;

			public Message()
			{
			}

			public virtual void fromServer(ResponsePeekMessagesFromMailbox.Message input)
			{
				id = input.id;
				sender = input.sender;

				// When the server omits the expiry, the field keeps its default of 0.
				if(input.secondsLeftToExpiration != null)
					secondsLeftToExpiration = input.secondsLeftToExpiration.Value;
			}
		}

        /// <summary>
        /// Shared rewards list for the ad, external-event and challenge messages. The championship,
        /// tournament, daily-quest, elo, achievement and chest messages declare their own rewards
        /// field and derive from Message directly, so getMessagesOfType&lt;MessageRewards&gt;()
        /// does not return them.
        /// </summary>
        public abstract class MessageRewards : Message
        {
            public List<ItemRef> rewards = new List<ItemRef>();
            protected MessageRewards() { }
        }

		public class MessageReceivedChampionshipRewards : Message
		{
			public int startTimestamp;
			public int position;
			public string rank = string.Empty;
			public List<ItemRef> rewards = new List<ItemRef>();
			public PlayerProfile.ClientSideOwnedCup cup = null;

			public MessageReceivedChampionshipRewards()
			{
			}

			public override void fromServer(ResponsePeekMessagesFromMailbox.Message input)
			{
				base.fromServer(input);

				this.rank = input.championshipReward.rank;
				this.startTimestamp = input.championshipReward.startTimestamp;

				// Position is read only when a reward list came with it; without a list, or
				// without a position, it is 0 and rewards stays the empty list from the
				// initializer.
				if(input.championshipReward.rewards.list != null)
				{
					this.rewards = ItemRef.arrayFromServer(input.championshipReward.rewards.list);
					this.position = input.championshipReward.rewards.position != null ? input.championshipReward.rewards.position.Value : 0;
				}
				else
				{
					this.position = 0;
				}

				// cup stays null when the server sends none.
				if (input.championshipReward.cup != null)
				{
					this.cup = PlayerProfile.ClientSideOwnedCup.fromServer(input.championshipReward.cup);
				}
			}
		}

        public class MessageReceivedOfferpack : Message
        {
            public string storeId;
            public float basePrice;
            public string window;
            public Model.CommonBundle bundle = null;
            public Model.CommonBundle backgroundBundle = null;

            public MessageReceivedOfferpack()
            {
            }

            public override void fromServer(ResponsePeekMessagesFromMailbox.Message input)
            {
                base.fromServer(input);

                basePrice = input.offerpack.basePrice;
                storeId = input.offerpack.storeId;
                window = input.offerpack.window;

                // Each bundle is built only when the server sent it; otherwise it stays null.
                if (input.offerpack.bundle != null)
                {
                    this.bundle = new Model.CommonBundle();
                    this.bundle.FromServer(input.offerpack.bundle);
            
                }
                if (input.offerpack.backgroundBundle != null)
                {
                    this.backgroundBundle = new Model.CommonBundle();
                    this.backgroundBundle.FromServer(input.offerpack.backgroundBundle);

                }

                Debug.Log("input.starterPack.itemPackId: " + input.offerpack.storeId);
             
            }
        }

		public class MessageReceivedTournamentRewards : Message
		{
			public int position;
			public Animals.Species species = null;
			public Locations.Location location = null;
			public List<ItemRef> rewards = new List<ItemRef>();

			public MessageReceivedTournamentRewards()
			{
			}

			public override void fromServer(ResponsePeekMessagesFromMailbox.Message input)
			{
				base.fromServer(input);

				ResponsePeekMessagesFromMailbox.Message.TournamentReward tourna = input.tournamentReward;

				// Same rule as the championship message: position falls back to 0 when the list or
				// the position is missing, and rewards stays empty without a list.
				if(tourna.rewards.list != null)
				{
					this.position = tourna.rewards.position != null ? tourna.rewards.position.Value : 0;
					this.rewards = ItemRef.arrayFromServer(tourna.rewards.list);
				}
				else
				{
					this.position = 0;
				}
			}
		}

		public class MessageReceivedDailyQuestRewards : Message
		{
			public int taskNumber;
			public bool extra;
			public List<ItemRef> rewards = new List<ItemRef>();

			public MessageReceivedDailyQuestRewards()
			{
			}

			public override void fromServer(ResponsePeekMessagesFromMailbox.Message input)
			{
				base.fromServer(input);

                this.extra = input.dailyQuestReward.extra;
				this.taskNumber = input.dailyQuestReward.taskNumber;
				this.rewards = ItemRef.arrayFromServer(input.dailyQuestReward.rewards);
			}
		}
			 
		public class MessageReceivedAdReward : MessageRewards
		{
			public string tag;

			public MessageReceivedAdReward()
			{
			}

			public override void fromServer(ResponsePeekMessagesFromMailbox.Message input)
			{
				base.fromServer(input);
				// Replaces the list inherited from MessageRewards rather than adding to it.
				this.rewards = ItemRef.arrayFromServer(input.adReward.rewards);
				this.tag = input.adReward.tag;
			}
		}

        public class MessageReceivedExtEventReward : MessageRewards
        {
            public uint position;
            public uint points;

            public MessageReceivedExtEventReward()
            {}

            public override void fromServer(ResponsePeekMessagesFromMailbox.Message input)
            {
                base.fromServer(input);

                // Rewards come from the payload's ToModel() conversion instead of
                // ItemRef.arrayFromServer.
                rewards = input.extEventReward.ToModel().items.ToList();
                this.position =  input.extEventReward.position.Value;
                this.points = input.extEventReward.points.Value;
            }
        }

		public class MessageReceivedEloReward : Message
		{
			public List<ItemRef> rewards = new List<ItemRef>();

			public MessageReceivedEloReward()
			{
			}

			public override void fromServer(ResponsePeekMessagesFromMailbox.Message input)
			{
				base.fromServer(input);
				this.rewards = ItemRef.arrayFromServer(input.eloReward.rewards);
			}
		}

		public class MessageReceivedAchievementsReward : Message
		{
			public int level;
			public int catId;
			public List<ItemRef> rewards = new List<ItemRef>();
			public MessageReceivedAchievementsReward()
			{
			}

			public override void fromServer(ResponsePeekMessagesFromMailbox.Message input)
			{
				base.fromServer(input);
				this.catId = input.achievementsReward.categoryId;
				this.level = input.achievementsReward.level;
				this.rewards = ItemRef.arrayFromServer(input.achievementsReward.rewards);
			}

		}

        public class MessageReceivedGiftGiven : Message
        {
            public ItemRef item;

            public MessageReceivedGiftGiven()
            {
            }

            public override void fromServer(ResponsePeekMessagesFromMailbox.Message input)
            {
                base.fromServer(input);
                this.item = ItemRef.fromServer(input.giftGiven.item);
            }

        }

		public class MessageReceivedChestOpened : Message
		{
			public Chest chest;
			public List<ItemRef> rewards = new List<ItemRef>();

			public MessageReceivedChestOpened()
			{
			}

			public override void fromServer(ResponsePeekMessagesFromMailbox.Message input)
			{
				base.fromServer(input);
				// The as cast leaves chest null when the id names an item that is not a Chest.
				this.chest = Item.Dictionary[input.chestOpened.chestId] as Chest;
				this.rewards = ItemRef.arrayFromServer(input.chestOpened.items);
			}
		}					

		public class MessageReceivedChallengeReward : MessageRewards
		{
			public int locationId;
			public Missions.Task task;
			public bool milestone;

			public MessageReceivedChallengeReward()
			{
			}

			public override void fromServer(ResponsePeekMessagesFromMailbox.Message input)
			{
				base.fromServer(input);

				ResponsePeekMessagesFromMailbox.Message.ChallengeReward chall = input.challengeReward;
				this.locationId = chall.locationId;
				// A task id of 0 means no task, and task then stays null.
				if (chall.taskId != 0)
				{
					this.task = Missions.Task.allTasks[chall.taskId];
				}
				this.milestone = chall.milestone;
				this.rewards = ItemRef.arrayFromServer(chall.rewards);
			}
		}

		/// <summary>
		/// The three tests overlap. Example: locationId 5 alone gives a location unlock only;
		/// licenceId 2 with level 1 gives both a licence level unlock and a region unlock; level 3
		/// gives a licence level unlock only.
		/// </summary>
		public class MessageLicenceUnlock : Message
		{
			public int? licenceId;
			public int? locationId;
			public int? level;
			public MessageLicenceUnlock()
			{}

			public override void fromServer(ResponsePeekMessagesFromMailbox.Message input){
				base.fromServer(input);
				ResponsePeekMessagesFromMailbox.Message.LicenceUnlock mlu = input.licenceUnlock;
				licenceId = mlu.licenceId;
				locationId = mlu.locationId;
				level = mlu.level;
			}

			public bool isLocationUnlock(){
				return locationId != null;
			}

			public bool isLicenceLevelUnlock(){
				return licenceId != null && level != null;
			}

			public bool isRegionUnlock(){
				return (isLicenceLevelUnlock() && level.Value == 1);
			}
		}
		public class MessagePurchaseInfo : Message
		{
			public string transactionId;
			public string countryCode;
			public string currency; 
			public string packId;
			public int price;
			public int timestamp;

			public MessagePurchaseInfo()
			{}

			public override void fromServer(ResponsePeekMessagesFromMailbox.Message input)
			{
				base.fromServer(input);
				ResponsePeekMessagesFromMailbox.Message.PurchaseInfo pi = input.purchaseInfo;
				transactionId = pi.transactionId;
				countryCode = pi.countryCode;
				currency = pi.currency;
				packId = pi.packId;
				price = pi.price;
				timestamp = pi.timestamp;
			}
		}

		public class MessagePurchaseReceived : Message
		{
			/// <summary>
			/// Stays null until fromServer runs; it then holds one ItemRef per server item, in
			/// server order.
			/// </summary>
			public List<ItemRef> items;
			public MessagePurchaseReceived()
			{}

			public override void fromServer(ResponsePeekMessagesFromMailbox.Message input)
			{
				base.fromServer(input);				
				this.items = input.purchaseReceived.item.Select(i => ItemRef.fromServer(i)).ToList();
			}
		}

		public class MessageReceivedDuelResult : Message
		{
			public int startTimestamp;
			public int idDuel;
			public float resultForPlayerZero;
			public Locations.Location location;
			public List<Player> players = new List<Player>();

			public MessageReceivedDuelResult()
			{
			}

			public override void fromServer(ResponsePeekMessagesFromMailbox.Message input)
			{
				base.fromServer(input);

				this.startTimestamp = input.duelResult.startTimestamp;
				this.idDuel = input.duelResult.idDuel;
				this.resultForPlayerZero = input.duelResult.resultForPlayerZero;

				// An unknown location id logs a warning and leaves location null; the rest of the
				// result is still read.
				if(!Locations.Location.Dictionary.TryGetValue(input.duelResult.idLocation, out this.location))
				{
					Log.Warning("Duel result returned incorrect location: " + input.duelResult.idLocation);
				}

				// Clearing first means calling fromServer again replaces the players instead of
				// appending to them.
				this.players.Clear();
				for (int i = 0; i < input.duelResult.players.Length; ++i)
				{
					this.players.Add(Player.fromServer(input.duelResult.players[i]));
				}
			}

			public class Player
			{
				public Championships.ModelChampionshipRecord record;
				public float previousElo;
				public float currentElo;

				public Profile profile;
				public string username;
				public Weapon weapon;
				public FreeHuntBuff bait;
				public Ammo ammo;
				public List<ItemRef> rewards = new List<ItemRef>();
				public List<Perk> perks = new List<Perk>();

				public Player()
				{
				}

				/// <summary>
				/// Weapon, ammo and bait are set only when the id is present, found in
				/// Item.Dictionary and of the matching type; a bait id of 0 counts as no bait.
				/// Perks keep one entry per server id, null for unknown or non-perk ids, so indexes
				/// follow the server order. Example: idPerks {12, 99} with 99 unknown gives [perk
				/// 12, null].
				/// </summary>
				public static Player fromServer(ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer serverPlayer)
				{
					Player player = new Player();

					player.currentElo = serverPlayer.currentElo;
					player.previousElo = serverPlayer.previousElo;

					player.record = Championships.ModelChampionshipRecord.fromServer(serverPlayer.record);
					player.rewards = ItemRef.arrayFromServer(serverPlayer.rewards);

					player.profile = Model.Profile.fromServer(serverPlayer.player);

					Item tempItem;
					if (serverPlayer.idWeapon != null)
					{
						if (Item.Dictionary.TryGetValue(serverPlayer.idWeapon.Value, out tempItem))
						{
							player.weapon = tempItem as Weapon;
						}
					}

					if (serverPlayer.idAmmo != null)
					{
						if (Item.Dictionary.TryGetValue(serverPlayer.idAmmo.Value, out tempItem))
						{
							player.ammo = tempItem as Ammo;
						}
					}

					if (serverPlayer.idFreeHuntBuff != null)
					{
						if (serverPlayer.idFreeHuntBuff.Value != 0)
						{
							if (Item.Dictionary.TryGetValue(serverPlayer.idFreeHuntBuff.Value, out tempItem))
							{
								player.bait = tempItem as FreeHuntBuff;
							}
						}
					}

					if (serverPlayer.idPerks != null)
					{
						for (int k = 0; k < serverPlayer.idPerks.Length; ++k)
						{
							Item perkItem = null;
							if (!Item.Dictionary.TryGetValue(serverPlayer.idPerks[k], out perkItem))
							{
								player.perks.Add(null);
							}
							else
							{
								player.perks.Add(perkItem as Perk);
							}
						}
					}

					return player;
				}
			}
		}
	}
}
