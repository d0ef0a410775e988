/*
 * Turns numbered server push messages into client state changes and UI events. handle casts the
 * code to EMessageCode, deserializes the payload into the matching message class, and passes it to
 * the handleNotification overload for that static type. The overloads write to shared singletons
 * (GameContext.Get, PlayerInfo.Get, the static Dictionary lookups) and mostly report changes by
 * dispatching events on GameContext.Get.localGameEvents. Several also pull fresh data through
 * Network.AskQuery or mailbox.readMail. Codes with no case are logged by the first line of handle
 * and otherwise ignored.
 */
using System.Collections.Generic;
using ClientConnection.Extensions;
using Gui;
using Items;
using Model;
namespace LHNetwork
{
    public static class HandleServerNotifications
    {
        /// <summary>
        /// The code is cast to the enum without a range check, so a value with no matching case
        /// matches nothing and falls out of the switch with only the log line above.
        /// </summary>
        public static void handle(int code, byte[] payload)
        {
            Log.Info("Got server notification " + code, Log.ECategory.NETWORK);
            var type = (ClientConnection.EnumTypes.EMessageCode)code;
            switch (type)
            {
                case ClientConnection.EnumTypes.EMessageCode.LevelUpNotification:
                    handleNotification(ClientConnection.Serialization.Deserialize<ClientConnection.LevelUpNotification>(payload));
                    break;
                case ClientConnection.EnumTypes.EMessageCode.MissionNotification:
                    handleNotification(ClientConnection.Serialization.Deserialize<ClientConnection.MissionNotification>(payload));
                    break;
                case ClientConnection.EnumTypes.EMessageCode.RankingNotification:
                    handleNotification(ClientConnection.Serialization.Deserialize<ClientConnection.RankingNotification>(payload));
                    break;
                case ClientConnection.EnumTypes.EMessageCode.FeaturesOnOffNotification:
                    handleNotification(ClientConnection.Serialization.Deserialize<ClientConnection.FeaturesOnOffNotification>(payload));
                    break;
                case ClientConnection.EnumTypes.EMessageCode.ChampionshipAdvancementNotification:
                    handleNotification(ClientConnection.Serialization.Deserialize<ClientConnection.ChampionshipAdvancementNotification>(payload));
                    break;
                case ClientConnection.EnumTypes.EMessageCode.LocationRecordsNotification:
                    handleNotification(ClientConnection.Serialization.Deserialize<ClientConnection.LocationRecordsNotification>(payload));
                    break;
                case ClientConnection.EnumTypes.EMessageCode.ItemPackNotification:
                    handleNotification(ClientConnection.Serialization.Deserialize<ClientConnection.ItemPackNotification>(payload));
                    break;
                case ClientConnection.EnumTypes.EMessageCode.TournamentAdvancementNotification:
                    handleNotification(ClientConnection.Serialization.Deserialize<ClientConnection.TournamentAdvancementNotification>(payload));
                    break;
                case ClientConnection.EnumTypes.EMessageCode.DailyQuestUpdatedNotification:
                    handleNotification(ClientConnection.Serialization.Deserialize<ClientConnection.DailyQuestUpdatedNotification>(payload));
                    break;
                case ClientConnection.EnumTypes.EMessageCode.AdventureUpdateNotification:
                    handleNotification(ClientConnection.Serialization.Deserialize<ClientConnection.AdventureUpdateNotification>(payload));
                    break;
                case ClientConnection.EnumTypes.EMessageCode.ChallengeUpdateNotification:
                    handleNotification(ClientConnection.Serialization.Deserialize<ClientConnection.ChallengeUpdateNotification>(payload));
                    break;
                case ClientConnection.EnumTypes.EMessageCode.InviteReminderNotification:
                    handleNotification(ClientConnection.Serialization.Deserialize<ClientConnection.InviteReminderNotification>(payload));
                    break;
                case ClientConnection.EnumTypes.EMessageCode.AchievementUnlockedNotification:
                    handleNotification(ClientConnection.Serialization.Deserialize<ClientConnection.AchievementUnlockedNotification>(payload));
                    break;
                case ClientConnection.EnumTypes.EMessageCode.SubscriptionNotification:
                    handleNotification(ClientConnection.Serialization.Deserialize<ClientConnection.SubscriptionNotification>(payload));
                    break;
                case ClientConnection.EnumTypes.EMessageCode.LicencesTutorial:
                    // The payload of this message is not read; only the flag is set.
                    GameContext.Get.showLicenceTutorial = true;
                    break;
                case ClientConnection.EnumTypes.EMessageCode.ExtEventState:
                    handleNotification(ClientConnection.Serialization.Deserialize<ClientConnection.ExtEventState>(payload));
                    break;
                case ClientConnection.EnumTypes.EMessageCode.LicenceUnlockNotification:
                    handleNotification(ClientConnection.Serialization.Deserialize<ClientConnection.LicenceUnlockNotification>(payload));
                    break;
                case ClientConnection.EnumTypes.EMessageCode.AdRewardNotification:
                    // The payload is not read here either; mail is re-read before AdRewardEvent is
                    // dispatched, so listeners run after the mailbox request has been issued.
                    GameContext.Get.mailbox.readMail();
                    GameContext.Get.localGameEvents.dispatchEvent(new Model.AdRewardEvent());
                    break;
            }
        }
		
		/// <summary>
		/// The whole deserialized state is forwarded unchanged to the external events manager.
		/// </summary>
		static void handleNotification(ClientConnection.ExtEventState msg)
        {
            Model.GameContext.Get.extEventsManager.onEventUpdate(msg);
        }

        /// <summary>
        /// Runs in three stages: an optional model refresh, a popup or banner chosen from msg and
        /// state, and an unconditional daily quest check at the end. m and q are resolved once up
        /// front and shared by every popup branch.
        /// </summary>
        static void handleNotification(ClientConnection.MissionNotification message)
        {
            // With missions null, the mission model is not rebuilt and no LocationStateChanged
            // event fires.
            if (message.missions != null)
            {
                message.missions.ToModel();
                GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_LocationStateChanged());
            }

            // An unknown idMission leaves m null through TryGetValue. A present idQuest must be a
            // key of Quest.Dictionary, because the indexer below throws for a missing key.
            Missions.Mission m = null;
            if (message.idMission.HasValue)
                Missions.Mission.Dictionary.TryGetValue(message.idMission.Value, out m);
            Missions.Quest q;
            if (message.idQuest.HasValue)
                q = Missions.Quest.Dictionary[message.idQuest.Value];
            else
                q = null;
#region popups
            // Without msg, no notification of any kind is shown; only the daily quest check at the
            // end still runs.
            if (message.msg != null)
            {
                ObjectDumper.log(message.msg, "Message from server");

                if (message.msg.popup)
                {
                    // rewardsWithType stays an empty list, not null, when the server omits
                    // rewardsWithTypes.
                    var rewards = ItemRef.arrayFromServer(message.rewards);
                    var rewardsWithType = new System.Collections.Generic.List<Items.QuestRewardWithType>();
                    if (message.rewardsWithTypes != null)
                        for (int i = 0; i < message.rewardsWithTypes.Length; i++)
                            rewardsWithType.Add(message.rewardsWithTypes[i].ToModel());
                    // The raw numeric state is read as a MissionNodeState. ACCOMPLISHED and
                    // UNACCOMPLISHED get dedicated events, and every other state falls to the text
                    // template in default.
                    switch ((ClientConnection.EnumTypes.MissionNodeState)message.state)
                    {
                        case ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED:
                            {
                                // A success with no resolved quest shows nothing and also skips
                                // the MessagePlayer query below.
                                if (q == null)
                                    break;

                                GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_QuestSucceedInvasiveNotification()
                                {
                                    quest = q,
                                    delay = ModelSettings.get.getFloat("delayInvasiveNotificationMission"),
                                    rewards = rewards,
                                    huntedAnimals = Animals.AnimalsUtils.convertHuntedAnimalsForSummaryToModel(message.huntedAnimals),
                                    rewardsWithType = rewardsWithType,
                                });
                                // The MessagePlayer query is sent only after the success event is
                                // dispatched.
                                Network.AskQuery(new ClientConnection.MessagePlayer());
                                break;
                            }
                        case ClientConnection.EnumTypes.MissionNodeState.UNACCOMPLISHED:
                            {
                                // This only logs. Without a quest the failure below is shown as
                                // an expired free hunt.
                                if (q == null)
                                {
                                    Log.Error("cannot fail an empty quest!");
                                }

                                // This initial value is always overwritten by the if/else below.
                                var type = ClientConnection.EnumTypes.GameMode.MISSION;

                                // MISSION is chosen only when the mission resolved, idQuest is
                                // present and that mission's Quests contains it. For example,
                                // idQuest 5 with m null, or with m.Quests lacking key 5, gives
                                // FREEHUNT.
                                if (m != null && message.idQuest.HasValue && m.Quests.ContainsKey((int)message.idQuest))
                                {
                                    type = ClientConnection.EnumTypes.GameMode.MISSION;
                                }
                                else
                                {
                                    type = ClientConnection.EnumTypes.GameMode.FREEHUNT;
                                }



                                if (type == ClientConnection.EnumTypes.GameMode.MISSION)
                                {
                                    // The quest is taken from m.Quests rather than from q, so it
                                    // is the mission's own entry. offerHelp is passed only in this
                                    // mission branch.
                                    GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_QuestFailedInvasiveNotification()
                                    {
                                        quest = m.Quests[(int)message.idQuest],
                                        delay = ModelSettings.get.getFloat("delayInvasiveNotificationMission"),
                                        rewards = rewards,
                                        huntedAnimals = Animals.AnimalsUtils.convertHuntedAnimalsForSummaryToModel(message.huntedAnimals),
                                        offerHelp = message.offerHelp,
                                    });
                                }
                                else
                                {
                                    // The free hunt event always carries a null quest and has no
                                    // offerHelp field.
                                    GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_HuntTimeExpiredInvasiveNotification()
                                    {
                                        quest = null,
                                        delay = ModelSettings.get.getFloat("delayInvasiveNotificationMission"),
                                        rewards = rewards,
                                        huntedAnimals = Animals.AnimalsUtils.convertHuntedAnimalsForSummaryToModel(message.huntedAnimals),
                                    });
                                }

                                // Unlike the success branch, this query is sent even when q is
                                // null.
                                Network.AskQuery(new ClientConnection.MessagePlayer());
                                break;
                            }
                        default:
                            {
                                // missionName stays empty when m is null, so {mission} is replaced
                                // with nothing.
                                string missionName = string.Empty;
                                if (m != null)
                                    missionName = m.Name;
                                // For example, the template "{quest} in {mission}" with m.Name
                                // "Lake" and q.Name "Trout" becomes "Trout in Lake". When q is
                                // null, {quest} and {task} stay in the text literally.
                                string msg = Common.GetText(message.msg.msg).Replace("{mission}", missionName);
                                if (q != null)
                                {
                                    msg = msg.Replace("{quest}", q.Name);
                                    // When set, idTask must be a valid key for q.Tasks. The task's
                                    // ColoredName, not its plain name, is inserted.
                                    if (message.idTask != null)
                                        msg = msg.Replace("{task}", q.Tasks[(int)message.idTask].ColoredName);
                                }
                                // The title goes through Common.GetText, while the description is
                                // the already substituted text.
                                GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_InvasiveNotificationWithDescription()
                                {
                                    title = Common.GetText(message.msg.title),
                                    description = msg,
                                    delay = ModelSettings.get.getFloat("delayInvasiveNotificationMission")
                                });
                                break;
                            }
                    }
                }
                else if (message.idTask == null || message.state != 3)
                {
                    // This non-popup branch runs unless a task id is given and the state is 3; a
                    // task notification with state 3 produces nothing here. The description stays
                    // empty when m is null, because the template is only read inside the m check.
                    var msg = string.Empty;
                    if (m != null)
                    {
                        msg = Common.GetText(message.msg.msg).Replace("{mission}", m.Name);
                    }
                    // When m was null, msg is still empty, so these replacements change nothing.
                    if (q != null)
                    {
                        msg = msg.Replace("{quest}", q.Name);
                        if (message.idTask != null)
                            msg = msg.Replace("{task}", q.Tasks[(int)message.idTask].ColoredName);
                    }
                    GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_NotInvasiveNotification()
                    {
                        mission = new Model.GameEvent_NotInvasiveNotification.Mission
                        {
                            m_title = Common.GetText(message.msg.title),
                            m_description = msg
                        }
                    });
                }
            }
#endregion

            // Runs for every mission notification, popup or not. When timeLeft is exactly 0, a
            // refresh is requested, and its callback feeds the response into dailyQuestState.
            if (GameContext.Get.dailyQuestState.timeLeft == 0)
                Network.AskQuery(new ClientConnection.MessageRefreshDailyQuest(response =>
                {
                    GameContext.Get.dailyQuestState.refresh(response);
                }));
        }

        /// <summary>
        /// Stores the new level from the server and, when settings are loaded, queues a level-up
        /// popup that carries the old level.
        /// </summary>
        static void handleNotification(ClientConnection.LevelUpNotification message)
        {
            // The old level number must be read before expLevel is replaced on the next statement.
            var previousLevel = Model.PlayerInfo.Get.expLevel.Num;
            PlayerInfo.Get.expLevel = new Level()
            {
                Num = message.level.num,
                NeededExp = message.level.neededExp
            };
            
            // When ModelSettings.get is null, the new level is still stored, but no popup is
            // raised because its delay setting cannot be read.
            if (ModelSettings.get != null)
                {
                // No popup when the old level was 0 or the new level is 1. For example, going from
                // 4 to 5 dispatches an event with previousLevel 4, while a first assignment from 0
                // dispatches nothing.
                if (previousLevel != 0 && message.level.num != 1)
                    GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_InvasiveNotificationLevelUp 
                    {
                        previousLevel = previousLevel,
                        serverNotification = message,
                        delay = ModelSettings.get.getFloat("delayInvasiveNotificationLevelUp")
                    });
            }
            else
                Log.Warning("Received LevelUpNotification when ModelSettings.get not initialized yet (which probably means that ModelResponse was not received yet)");
        }

        /// <summary>
        /// msg is read without a null check. Both branches substitute {position} and {score} into
        /// the same template; only the popup branch uses a delay setting.
        /// </summary>
        static void handleNotification(ClientConnection.RankingNotification message)
        {
#region popups
            if (message.msg.popup)
            {
                // For example, "Place {position}, {score} points" with position 3 and score 1200
                // becomes "Place 3, 1200 points".
                string description = Common.GetText(message.msg.msg).Replace("{position}", message.position.ToString()).Replace("{score}", message.score.ToString());
                GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_InvasiveNotificationWithDescription()
                {
                    title = Common.GetText(message.msg.title),
                    description = description,
                    delay = ModelSettings.get.getFloat("delayInvasiveNotificationRanking")
                });
            }
            else
            {
                GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_NotInvasiveNotification()
                {
                    ranking = new Model.GameEvent_NotInvasiveNotification.Ranking
                    {
                        m_title = Common.GetText(message.msg.title),
                        m_description = Common.GetText(message.msg.msg).Replace("{position}", message.position.ToString()).Replace("{score}", message.score.ToString())
                    }
                });
            }
            
#endregion
        }

        static void handleNotification(ClientConnection.FeaturesOnOffNotification message)
        {
            // The whole feature set from the message is handed to Features.update in one call.
            Model.Features.update(message.features);
        }

        static void handleNotification(ClientConnection.ChampionshipAdvancementNotification message)
        {
            // timestamp is narrowed to int with an explicit cast.
            GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_NotInvasiveNotification()
            {
                championshipAdvancement = new Model.GameEvent_NotInvasiveNotification.ChampionshipAdvancement
                {
                    rank = message.rank,
                    championshipTimestamp = (int)message.timestamp
                }
            });
        }
        
        static void handleNotification(ClientConnection.TournamentAdvancementNotification message)
        {
            // The message fields are not read; an empty TournamentsAdvancement only signals that
            // something changed.
            GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_NotInvasiveNotification()
            {
                tournamentAdvancement = new Model.GameEvent_NotInvasiveNotification.TournamentsAdvancement()
            });    
        }

        static void handleNotification(ClientConnection.LocationRecordsNotification message)
        {
            // The four ranking and personal record fields are copied as-is into the model record
            // that listeners receive.
            var l = new Locations.LocationRecords
            {
                rankingAllTime = message.rankingAllTime,
                rankingMonthly = message.rankingMonthly,
                personalAllTime = message.personalAllTime,
                personalMonthly = message.personalMonthly
            };

            GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_LocationRecordsReceived
            {
                records = l
            });
        }

        static void handleNotification(ClientConnection.ItemPackNotification message)
        {
            // The payload is unused; both the mailbox and the offer packs are refreshed.
            GameContext.Get.mailbox.readMail();
            GameContext.Get.offerpacksManager.refresh();
        }

        static void handleNotification(ClientConnection.DailyQuestUpdatedNotification message)
        {
            // Mail is read for every update, while the two attention flags are set only when a
            // task was activated.
            GameContext.Get.mailbox.readMail();
            if (message.taskActivated)
            {
                GameContext.Get.dailyQuestState.drawAttention = true;
                GameContext.Get.dailyQuestState.animateTaskChange = true;
            }
        }

        static void handleNotification(ClientConnection.AdventureUpdateNotification message)
        {
            // locationId must exist in Location.Dictionary. The adventure is updated before the
            // event is dispatched, so listeners read the new state.
            Locations.Location.Dictionary[message.locationId].adventure.updateFromServer(message.state);
            GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_AdventureUpdate() { locationId = message.locationId });
        }

        static void handleNotification(ClientConnection.ChallengeUpdateNotification message)
        {
            var l = Locations.Location.Dictionary[message.locationId];
            var c = l.getChallenge();
            // A location without a challenge drops the update and dispatches no event.
            if (c == null)
                return;
            c.updateFromServer(message.state);
            GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_ChallengeUpdate() { locationId = message.locationId });
        }

        static void handleNotification(ClientConnection.InviteReminderNotification message)
        {
            // The remind value is stored before the mailbox is re-read.
            GameContext.Get.inviteReminder = message.remind;
            GameContext.Get.mailbox.readMail();
        }

        static void handleNotification(ClientConnection.AchievementUnlockedNotification message)
        {
            // catId and taskId must exist in their dictionaries. The task is marked ACCOMPLISHED
            // locally before it is queued for display, then the attention variable is set and
            // player data is queried.
            var cat = Achievements.AchievementCategory.Dictionary[message.catId];
            var achievement = cat.Tasks[message.taskId];
            achievement.state = ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED;
            Achievements.AccomplishedAchievementsManager.get.enqueueAchievement(new AchievementDescription(achievement, cat));
            GameContext.Get.verboseVariables.setBool("VARIABLE_DIRECT_USER_ATTENTION_TO_ACHIEVEMENTS", true);
            Network.AskQuery(new ClientConnection.MessagePlayer());
        }

        static void handleNotification(ClientConnection.SubscriptionNotification message) {
            // The payload is unused; the current subscription is queried again.
            Network.AskQuery(new ClientConnection.MessageCurrentSub());
        }

        static void handleNotification(ClientConnection.LicenceUnlockNotification message) {
            // The region found for the licence id is passed straight into the region state query,
            // and the mailbox is re-read after it.
            Locations.Region r = Locations.Region.findByLicenceId(message.licenceId);

            Network.AskQuery(new ClientConnection.MessageRegionState(r));
            GameContext.Get.mailbox.readMail();
        }
    }
}
