/*
 * Extension methods that turn server-sent data objects into the client's model classes, plus a few
 * conversions back the other way. The definition converters build new model objects for missions,
 * quests, tasks, adventures, achievement categories and shop items, and register them in static
 * dictionaries keyed by id. On a repeated id they log a message and leave the existing entry in
 * place. The converters for a single mission's state, a quest's state and a location's state
 * create nothing: they look up missions, quests and tasks that are already registered and
 * overwrite their state and progress, so definitions must be loaded first. Lookups into the item,
 * category, animal, species and location dictionaries likewise need those dictionaries filled
 * before conversion runs.
 */
using System;
using System.Linq;
using ClientConnection.EnumTypes;

namespace ClientConnection.Extensions
{
	public static class Extensions
	{
	
		#region Unity classes
		/// <summary>
		/// Maps x, y and z to red, green and blue; the three-argument Unity constructor sets alpha
		/// to 1.
		/// </summary>
		public static UnityEngine.Color ToColor(this Vector3 v)
		{
			return new UnityEngine.Color(v.x, v.y, v.z);
		}
		
		public static UnityEngine.Vector3 ToVector3(this Vector3 v)
		{
			return new UnityEngine.Vector3(v.x, v.y, v.z);
		}

		/// <summary>
		/// Treats the vector as Euler angles and turns it into a rotation through
		/// Utils.QuaternionEuler.
		/// </summary>
		public static UnityEngine.Quaternion ToQuaternion(this Vector3 v)
		{
			return Utils.QuaternionEuler(v.ToVector3());
		}
		#endregion

		/// <summary>
		/// Resolves the reference to the shared item model by idItem, so the item must already be
		/// registered in Items.Item.Dictionary.
		/// </summary>
		public static Items.Item ToModelItem(this ItemRef i)
		{
				return Items.Item.Dictionary[i.idItem];
		}

		public static Items.ItemRef ToModel(this ItemRef i)
		{
			return Items.ItemRef.fromServer(i);
		}

        /// <summary>
        /// The numeric server type is cast straight to the model enum, so the two enums must share
        /// numbering. r.items must be non-null, because its Length sizes the output array.
        /// </summary>
        public static Items.QuestRewardWithType ToModel(this QuestRewardWithType r)
        {
            var quest_reward = new Items.QuestRewardWithType();
            quest_reward.type = (Items.QuestRewardWithType.RewardType) r.type;
            quest_reward.itemRefs = new Items.ItemRef[r.items.Length];
            for (var idx = 0; idx < r.items.Length; idx++)
            {
                quest_reward.itemRefs[idx] = Items.ItemRef.fromServer(r.items[idx]);
            }
            return quest_reward;
        }
        
        /// <summary>
        /// Inverse of ToVector3, used to send Unity positions back in the server's Vector3 shape.
        /// </summary>
        public static Vector3 ToClientVector3(this UnityEngine.Vector3 v)
        {
            return new Vector3(){x=v.x,y=v.y,z=v.z};
        }
        
        /// <summary>
        /// Sends a rotation as its Euler angles, which Unity reports in degrees in the 0 to 360
        /// range.
        /// </summary>
        public static Vector3 ToClientVector3(this UnityEngine.Quaternion v)
		{
			return v.eulerAngles.ToClientVector3();
		}
		
		#region Serversends classes
		/// <summary>
		/// Copies only the id and xmlid. The registering converters below need this to run before
		/// they check their dictionaries, because Id is the key.
		/// </summary>
		public static void FromServer(this Model.Common c, Common common)
		{
			c.Id = common.id;
			c.Xmlid = common.xmlid;
		}
		
		/// <summary>
		/// A null or empty model or icon name becomes string.Empty; any other name is stored after
		/// BundleSuffixRemove.
		/// </summary>
		public static void FromServer(this Model.CommonBundle b, AssetBundle bundle)
		{
			b.bundleName = string.IsNullOrEmpty(bundle.model)
				? string.Empty
				: bundle.model.BundleSuffixRemove();
			b.iconBundleName = string.IsNullOrEmpty(bundle.icon)
				? string.Empty
				: bundle.icon.BundleSuffixRemove();
		}
					
		public static void FromServer(this Items.Item item, Item.UpgradableItem upgradable)
		{
			// Cleared first so that applying server data again replaces the category list rather
			// than appending to it.
			item.upgradable.Clear();
			
			// Note that upgradable is null if the item is not upgradable. 
			if (upgradable != null && upgradable.idCategories != null)
			{
				for (int i = 0; i < upgradable.idCategories.Length; i++)
				{
					// Each category id is resolved against Items.Category.Dictionary, so
					// categories must be loaded before items.
					item.upgradable.Add(Items.Category.Dictionary[upgradable.idCategories[i]]);
				}
			}
		}

        /// <summary>
        /// The global MinMax types are the client's own; the ToModel and ToServer pairs below copy
        /// the two bounds field for field in either direction.
        /// </summary>
        public static global::MinMax ToModel(this MinMax m)
        {
            return new global::MinMax() {Min = m.min, Max = m.max};
        }
        
        public static global::MinMaxOptional ToModel(this MinMaxOptionals m)
        {
            return new global::MinMaxOptional() {Min = m.min, Max = m.max};
        }

        public static MinMax ToServer(this global::MinMax m)
        {
            return new MinMax() {min = m.Min, max = m.Max};
        }
        
        public static MinMaxOptionals ToServer(this global::MinMaxOptional m)
        {
            return new MinMaxOptionals() {min = m.Min, max = m.Max};
        }

        public static global::MinMaxUInt ToModel(this MinMaxUInt m)
        {
            return new global::MinMaxUInt() {Min = m.min, Max = m.max};
        }

        /// <summary>
        /// Creates and registers at most one shop entry per item id. If an entry already exists, it
        /// is logged and returned unchanged, and the new server data is ignored.
        /// </summary>
        public static Items.ShopItem ToModel(this ShopItem si)
		{
            var e = Items.ShopItem.findByItemId(si.item.idItem);
            if (e != null)
            {
                Log.Error("ShopItem already in dictionary, for " + si.item.idItem);
                return e;
            }
            e = new Items.ShopItem();
            e.IsNew = si.isNew;
            e.requiredLevel = si.requiredLevel;
            e.limit = si.limit;
            // A missing sellable flag means the item cannot be sold.
            e.sellable = si.sellable ?? false;
            e.Item = si.item.ToModelItem();
            
            if (si.prices != null)
            {
                foreach (var price in si.prices)
                {
                    e.Prices.Add(Items.ItemRef.fromServer(price));
                }
            }

            // Keyed by the item model, not by its id, so this runs after Item is resolved.
            Items.ShopItem.Dictionary[e.Item] = e;
            return e;
        }

        /// <summary>
        /// Second pass over shop data: fills Related on the entry that ToModel has already
        /// registered. Related items are looked up among all items, not among shop items, so this
        /// can run once the items themselves are loaded.
        /// </summary>
        public static void CalculateRelated(this ShopItem si)
        {
            var e = Items.ShopItem.findByItemId(si.item.idItem);
            if (e == null)
            {
                Log.Error("ShopItem not added yet to dictionary, for " + si.item.idItem);
                return;
            }
            // Cleared first so that repeated passes do not duplicate related entries.
            e.Related.Clear();
            if (si.related != null)
            {
            	foreach(var relatedItemRef in si.related)
				{
					var relatedItem = Items.Item.Dictionary[relatedItemRef.idItem];
					if(relatedItem == null)
					{
						Log.Error("Related Item not added yet to dictionary, for " + relatedItemRef.idItem);
						//should never happen
					}
					e.Related.Add(relatedItem);
				}
			}
        }

        /// <summary>
        /// Builds a mission together with all its quests. Each quest is converted with this mission
        /// as its parent and is stored both in order and by id. m.quests must be non-null.
        /// </summary>
        public static Missions.Mission ToModel(this Mission m)
		{
			Missions.Mission mission = new Missions.Mission();
			mission.FromServer(m.common);
			if (m.bundle != null)
			{
				mission.FromServer(m.bundle);
			}
			
			for (int q = 0; q < m.quests.Length; q++)
			{
				Missions.Quest quest = m.quests[q].ToModel(mission);
				mission.questsInOrder.Add(quest);
                mission.Quests.Add(quest.Id, quest);
			}

			if (m.idLocation.HasValue)
			{
				mission.location = Locations.Location.Dictionary[m.idLocation.Value];
			}

		    // On a repeated mission id, the warning is logged and the new model is returned
		    // without being registered. The earlier instance stays the one that state messages
		    // update.
		    var dictionaryContainsQuest = Missions.Mission.Dictionary.ContainsKey(mission.Id);
		    if (dictionaryContainsQuest)
		    {
		        Log.Warning("Mission id already set, something is incorrect in server state for this player, task id " + mission.Id);
		    }
		    else
		    {
		        Missions.Mission.Dictionary.Add(mission.Id, mission);
		    }
			
			return mission;
		}
        
        /// <summary>
        /// Unless ignorePosition is true, serverRewards.position must have a value; reading Value
        /// on an empty nullable throws InvalidOperationException.
        /// </summary>
        public static Items.Rewards ToModel(this Rewards serverRewards, bool ignorePosition = false)
        {
            var rew = new Items.Rewards();
            rew.list = Items.ItemRef.arrayFromServer(serverRewards.list);

            if(!ignorePosition) rew.position = serverRewards.position.Value;
            
            return rew;
        }

        /// <summary>
        /// Converts an achievement category. Registration happens before the bundle, rewards, tasks
        /// and requirements are filled in, but the dictionary holds the same object, so those later
        /// fills are visible through it.
        /// </summary>
        public static Achievements.AchievementCategory ToModel(this AchievementCategory q)
		{
			Achievements.AchievementCategory quest = new Achievements.AchievementCategory();
			
			// Only logged. FromServer still runs on the null common on the next line.
			if (q.common == null)
			{
                Log.Error("common in quest is empty!");
            }

            quest.FromServer(q.common);
            var dictionaryContainsQuest = Achievements.AchievementCategory.Dictionary.ContainsKey(quest.Id);
		    if (dictionaryContainsQuest)
		    {
				Log.Warning("Achievements.AchievementCategory.allQuests.ContainsKey( " + quest.Id + " ): " + quest.Xmlid);
		    }
		    else
		    {
		        Achievements.AchievementCategory.Dictionary.Add(quest.Id, quest);
		    }
			
			if (q.bundle != null)
			{
				quest.FromServer(q.bundle);
			}

			if(q.rewards != null)
			{
				foreach(var reward in q.rewards)
				{
					quest.rewards.Add(reward.ToModel());
				}
			}

			// q.tasks must be non-null here, unlike in the adventure and quest converters, which
			// check for null first.
			for (int t = 0; t < q.tasks.Length; t++)
			{
				Missions.Task task = q.tasks[t].ToModel();
                quest.Tasks.Add(task.Id, task);
            }
			
			if (q.requirements != null)
			{
				quest.requirements = q.requirements.ToModel();
			}
			else
			{
				// Set explicitly so that a category without requirements reads as null rather than
				// keeping any earlier value.
				quest.requirements = null;
			}
			
			return quest;
		}
		
		/// <summary>
		/// Converts an adventure under its parent location. Its tasks go through the parentless
		/// Task converter, so their Parent is not set here.
		/// </summary>
		public static Missions.Adventure ToModel(this GameMap.Region.Location.Adventure a, Locations.Location parent)
		{
			Missions.Adventure adventure = new Missions.Adventure();
			adventure.parent = parent;
			
			if (a.common == null)
			{
                Log.Error("common in adventure is empty!");
            }
            adventure.FromServer(a.common);
            
			var dictionaryContainsID = Missions.Adventure.Dictionary.ContainsKey(adventure.Id);
		    if (dictionaryContainsID)
		    {
				Log.Warning("Missions.Adventure.Dictionary.ContainsKey( " + adventure.Id + " ): " + adventure.Xmlid);
		    }
		    else
		    {
		        Missions.Adventure.Dictionary.Add(adventure.Id, adventure);
		    }

			if (a.tasks != null)
			{
				for (int t = 0; t < a.tasks.Length; t++)
				{
					Missions.Task task = a.tasks[t].ToModel();
					adventure.tasksInOrder.Add(task);
					adventure.Tasks.Add(task.Id, task);
				}
			}
			else
			{
				Log.Warning("adventure without tasks: " + a.common.xmlid);
			}
			
		
			return adventure;
		}
		 
		/// <summary>
		/// Converts a quest under its parent mission and registers it by id. Rewards, unlocks,
		/// tasks, helper item, requirements and numeric limits are then filled in from the server
		/// object.
		/// </summary>
		public static Missions.Quest ToModel(this Quest q, Missions.Mission parent)
		{
			Missions.Quest quest = new Missions.Quest();
			quest.Parent = parent;
			
			if (q.common == null)
			{
                Log.Error("common in quest is empty!");
            }
            quest.FromServer(q.common);
            
			var dictionaryContainsQuestID = Missions.Quest.Dictionary.ContainsKey(quest.Id);
		    if (dictionaryContainsQuestID)
		    {
				Log.Warning("Missions.Quest.allQuests.ContainsKey( " + quest.Id + " ): " + quest.Xmlid);
		    }
		    else
		    {
		        Missions.Quest.Dictionary.Add(quest.Id, quest);
		    }
			
			if (q.bundle != null)
			{
				quest.FromServer(q.bundle);
			}

            if (q.rewards != null && q.rewards.list != null)
            {
                foreach (var ir in q.rewards.list)
                {
                    // Only rewards with an amount greater than zero are kept. A null or zero
                    // amount drops the entry, so a list of 3 refs with amounts 5, 0 and null
                    // yields 1 reward.
                    if (ir.amount.HasValue && ir.amount.Value > 0)
                        quest.rewards.Add(Items.ItemRef.fromServer(ir));
                }
            }

			if (q.unlocking != null)
			{
				for (int u = 0; u < q.unlocking.Length; u++)
				{
					var uq = new Missions.Quest.UnlockingDescription();
					
					// An unlock entry may carry an animal, a species or both. Each present part is
					// resolved in its own dictionary, and an entry with neither is still added.
					if (q.unlocking[u].animal != null)
					{
                    	uq.unlockedAnimal = Animals.Animal.Dictionary[q.unlocking[u].animal.id];
                   	}

                    if (q.unlocking[u].species != null)
                    {
                        // Color and gender stay null when the server omits them, instead of
                        // defaulting to the first enum value.
                        var sp_ref = new Missions.Quest.UnlockingDescription.SpeciesReference
                        {
                            species = Animals.Species.Dictionary[q.unlocking[u].species.id],
                            stars = q.unlocking[u].species.stars,
                            color = q.unlocking[u].species.color.HasValue
                                ? ToModelColor(q.unlocking[u].species.color)
                                : null,
                            gender = q.unlocking[u].species.gender.HasValue
                                ? ToModelGender(q.unlocking[u].species.gender)
                                : null
                        };
                        uq.unlockedSpecies = sp_ref;
                    }
                        
					quest.unlockedAnimals.Add(uq);
				}
			}

			if (q.tasks != null)
			{
				for (int t = 0; t < q.tasks.Length; t++)
				{
					// Passing the quest sets each task's Parent, which the adventure and category
					// converters do not do.
					Missions.Task task = q.tasks[t].ToModel(quest);
					quest.tasksInOrder.Add(task);
					quest.Tasks.Add(task.Id, task);
				}
			}
			else
			{
				// Quests whose xmlid contains "trash" may have no tasks without producing a
				// warning.
				if (!q.common.xmlid.Contains("trash"))
				{
					Log.Warning("quest without tasks: " + q.common.xmlid);
				}
			}

			// helperItem stays null when idHelper is absent. Otherwise the line after the if
			// assigns whatever the lookup left in it, so the assignment inside the branch has the
			// same result.
			Items.Item helperItem = null;
            if (q.idHelper != null)
            {
                if (Items.Item.Dictionary.TryGetValue(q.idHelper.Value, out helperItem))
                {
                    quest.helperItem = helperItem;
                }
                else
                {
                    Log.Warning("Got invalid helperItem id " + q.idHelper.Value + " for quest " + q.common.xmlid);
                }   
            }
            quest.helperItem = helperItem;
			
			if (q.requirements != null)
			{
				quest.requirements = q.requirements.ToModel();
			}
			else
			{
				quest.requirements = null;
			}
			
			quest.timeLimit = q.timeLimit;
			
			if (q.energyNeededToEnterQuest < 0)
			{
				Log.Warning("energyNeededToEnterQuest cannot be < 0 for " + q.common.xmlid);
			}
			// Negative energy is clamped to zero before the cast to uint: -5 becomes 0 and 12
			// stays 12.
			quest.energyNeededToEnter = (uint)UnityEngine.Mathf.Max(0, q.energyNeededToEnterQuest);
			quest.showRankingOnFinish = q.showRankingOnFinish;
            if (q.playerPositionIndex.HasValue)
            {
                quest.playerPositionIndex = q.playerPositionIndex.Value;
            }
            else
            {
                // An absent position index defaults to 0.
                quest.playerPositionIndex = 0;    
            }
			
			return quest;
		}
            
        
		/// <summary>
		/// Same as the parentless converter, with the owning quest attached afterwards.
		/// </summary>
		public static Missions.Task ToModel(this Task t, Missions.Quest parent)
		{
            Missions.Task task = t.ToModel();
            task.Parent = parent;
            
            return task;
        }

        public static Missions.RankingPoints ToModel(this Task.RankingPoints t)
        {
            return new Missions.RankingPoints
            {
                endPlace = t.endPlace,
                endPts = t.endPts,
                startPlace = t.startPlace,
                startPts = t.startPts
            };
        }
		
		/// <summary>
		/// Converts a task definition and registers it through addNewTask unless its id is already
		/// known. Required flags, optional flags with defaults, and the condition objects for
		/// location, item use, animal, hunting and noticing are then copied from the server object.
		/// </summary>
		public static Missions.Task ToModel(this Task t)
		{
			Missions.Task task = new Missions.Task();
			task.FromServer(t.common);
            
			if (t.bundle != null)
			{
				task.FromServer(t.bundle);
			}

		    var taskContainsID = Missions.Task.allTasks.ContainsKey(task.Id);
		    if (taskContainsID)
		    {
		        Log.Warning("Task id already set, something is incorrect in server state for this player, task id " + task.Id);
		    }
		    else
		    {
		        Missions.Task.addNewTask(task);
		    }
			
			task.ActionsRequired = t.actionsRequired;
			task.m_timeLimit = t.timeLimit;
			task.m_hornPoints = t.hornPoints;
			task.m_icon = t.icon;
			// sessionOnly and uninterrupted must be set by the server; reading Value on an empty
			// nullable throws InvalidOperationException.
			task.sessionOnly = t.sessionOnly.Value;
			task.uninterrupted = t.uninterrupted.Value;
			// A missing order becomes 0.
			task.order = (int)(t.order ?? 0);
            // Only a positive freeze duration from the server is used. A null or zero value falls
            // back to the freeHuntTaskFreezeSeconds model setting.
            if (t.freezeDuration != null && t.freezeDuration.Value > 0u)
            {
                task.m_freezeDuration = t.freezeDuration.Value;
            }
            else
            {
                task.m_freezeDuration = Model.ModelSettings.get.getFloat("freeHuntTaskFreezeSeconds");
            }

		    if (t.tutorialMode.HasValue)
		    {
		        task.m_taskTutorialMode = (Missions.TaskTutorialMode) t.tutorialMode.Value;
		    }
			
			// LocationConditions and UsedItemConditions both read from the same general block.
			// Without a general block, the mode, challenge flags and ammo colour keep their
			// defaults.
			if (t.general != null)
			{
				task.locationConditions = new Missions.LocationConditions();
				task.locationConditions.fromServer(t.general);
				task.usedItemConditions = new Missions.UsedItemConditions();
				task.usedItemConditions.fromServer(t.general);
				task.taskMode = (ETaskMode)t.general.mode;	
				// Absent boolean flags count as false, and an absent ammo colour as 0.
				task.dailyQuest = t.general.dailyQuest.HasValue && t.general.dailyQuest.Value;
				task.preChallenge = t.general.preChallenge.HasValue && t.general.preChallenge.Value;
				task.challenge = t.general.challenge.HasValue && t.general.challenge.Value;
				task.ammoColor = t.general.ammoColor.HasValue ? t.general.ammoColor.Value : 0;
				if (t.general.championshipPlace != null)
				{
					task.championshipPlace = t.general.championshipPlace.ToModel();
				}
				if(t.general.tournamentPlace != null)
				{
					task.tournamentPlace = t.general.tournamentPlace.ToModel();
				}
			}
			
			if (t.animal != null)
			{
				task.huntedAnimalConditions = new Missions.HuntedAnimalConditions();
				task.huntedAnimalConditions.fromServer(t.animal);
			}
			
			if (t.hunting != null)
			{
				task.huntConditions = new Missions.HuntConditions();
				task.huntConditions.fromServer(t.hunting);
			}
			
			if (t.noticing != null)
			{
				task.noticeConditions = new Missions.NoticeConditions();
				task.noticeConditions.fromServer(t.noticing);
			}

            if (t.rewards != null && t.rewards.list != null)
            {
                foreach (ItemRef r in t.rewards.list)
                {
                    task.rewards.Add(Items.ItemRef.fromServer(r));
                }
            }

            if (t.randomRewards != null)
            {
                foreach(var rw in t.randomRewards)
                {
                    task.randomRewards.Add(Items.RandomReward.fromServer(rw));
                }
            }

			// Unlike the quest converter, a missing requirements block leaves task.requirements
			// untouched rather than setting it to null.
			if (t.requirements != null)
			{
				task.requirements = t.requirements.ToModel();
			}

			task.extEventPts = t.extEventPts;
			// Scoring from the animal score defaults to off, and showing the ranking at finish
			// defaults to on.
			task.ptsFromAnimalScore = t.ptsFromAnimalScore.HasValue ? t.ptsFromAnimalScore.Value : false;
			task.regionXmlId = t.regionXmlId;
			task.limit = t.limit;
            // The commission and duel data are handed to their own fromServer methods even when
            // null, so those methods decide what a missing block means.
            task.taskCommission = Missions.Task.TaskCommission.fromServer(t.taskCommission);
            task.taskDuel = Missions.Task.TaskDuel.fromServer(t.taskDuel);
			task.showRankingAtFinish = t.showRankingOnFinish.HasValue ? t.showRankingOnFinish.Value : true;
            return task;
		}
		
		/// <summary>
		/// Applies one mission's live state to the registered mission model. It unhides the
		/// mission, sets its state and progress, then updates the current quest and its tasks by
		/// id.
		/// </summary>
		public static void ToModel(this MissionStateMessage missionState, int[] nowActiveSpawnPointIds)
		{
            if (!Missions.Mission.Dictionary.ContainsKey(missionState.idMission))
            {
                UnityEngine.Debug.LogWarning("no such mission in dictionary: " + missionState.idMission + " total missions: " + Missions.Mission.Dictionary.Count);
                return;
            }
            Missions.Mission mission = Missions.Mission.Dictionary[missionState.idMission];
            // Marks the mission visible again, reversing the Hidden flag that the all-missions
            // update sets on every mission.
            mission.Hidden = false;
            
            mission.state = (MissionNodeState) missionState.state;
            mission.questsAccomplished = missionState.questsAccomplished;
            mission.setNowActiveSpawnPoints(nowActiveSpawnPointIds);

            Missions.Quest currentQ = null;

            // An accomplished mission has no current quest, even if the message still names one.
            if (mission.state == MissionNodeState.ACCOMPLISHED)
            {
                currentQ = null;
            }
            else if (missionState.currentQuest != null)
            {
				// The quest and task ids in the message must belong to this mission's definitions,
				// because they are looked up in its Quests and each quest's Tasks.
				currentQ = mission.Quests[missionState.currentQuest.idQuest];
				currentQ.state = (MissionNodeState) missionState.currentQuest.state;

                for (int t = 0; t < missionState.currentQuest.tasks.Length; t++)
                {
                    var ts = missionState.currentQuest.tasks[t];
                    Missions.Task task = currentQ.Tasks[ts.idTask];
                    task.state = (MissionNodeState) ts.state;
                    task.ActionsAccomplished = ts.actionsAccomplished;
                }
            }
            mission.m_currentQuest = currentQ;
            
            // Quests before the current one in questsInOrder are set ACCOMPLISHED and quests after
            // it UNACCOMPLISHED. The current quest keeps the state from the message. With quests
            // A, B and C and current B, A becomes accomplished and C unaccomplished.
            if (currentQ != null)
            {
                MissionNodeState state = MissionNodeState.ACCOMPLISHED; 
                for (int q = 0; q < mission.questsInOrder.Count; q++)
                {
                    if (mission.questsInOrder[q] != currentQ)
                    {
                        mission.questsInOrder[q].state = state;
                    }
                    else
                    {
                        state = MissionNodeState.UNACCOMPLISHED;
                    }
                }
            }
		}

        /// <summary>
        /// Applies a quest state update within a location. It searches that location's free-hunt
        /// quests first, then its run-hunt quests, and finally the location mission's Quests by id.
        /// </summary>
        private static void ToModel(this QuestStateMessage msg, Locations.Location location)
        {
            Missions.Quest currentQ = null;

            for (int i = 0; i < location.freeHuntQuests.Count; ++i)
            {
                if (msg.idQuest == location.freeHuntQuests[i].Id)
                {
                    currentQ = location.freeHuntQuests[i];
                    break;
                }
            }
            
            // If we didn't find the quest in freeHuntQuests, we now try in runHunt quests
            for (int i = 0; currentQ == null && i < location.runHuntQuests.Count; ++i)
            {
                if (msg.idQuest == location.runHuntQuests[i].Id)
                {
                    currentQ = location.runHuntQuests[i];
                    break;
                }
            }
            
            if (currentQ == null)
            {
                currentQ = location.mission.Quests[msg.idQuest];
            }
            // The quest must have been found by this point, because the last lookup is by id in
            // the mission's quests.
            currentQ.state = (MissionNodeState) msg.state;

            if (msg.tasks != null)
            {
                for (int t = 0; t < msg.tasks.Length; t++)
                {
                    var ts = msg.tasks[t];
                    var task = currentQ.Tasks[ts.idTask];
                    task.state = (MissionNodeState) ts.state;
                    task.ActionsAccomplished = ts.actionsAccomplished;
                }
            }
            else
            {
                Log.Warning("Server send empty task list. We'll try to continue, but most probably this will cause further errors down the line. " +
                    "One possible cause of this is that we could not draw any freehunt tasks with current requirements.");
            }
        }
		
		/// <summary>
		/// Marks every known mission as hidden, then converts each mission entry in the response
		/// with its own ToModel overload.
		/// </summary>
		public static void ToModel(this MissionsStateMessage response)
		{
			foreach(Missions.Mission m in Missions.Mission.Dictionary.Values)
			{
			    m.Hidden = true;
			}
			
			if (response.missions != null)
			{
				for (int m = 0; m < response.missions.Length; m++)
				{
					response.missions[m].ToModel();
				}
			}

        }

        /// <summary>
        /// Applies the location mission's state first. The location's current active quest is
        /// applied afterwards, unless it is the same quest the mission state already updated.
        /// </summary>
        public static void ToModel(this LocationMissionStateMessage message)
        {
            if (message.locationMission != null)
                message.locationMission.ToModel(message.nowActiveSpawnPointsIds);
            
            if (message.locationCurrentActiveQuest != null) 
            {
                if (message.locationMission != null && message.locationMission.currentQuest != null)
                {
                    // Returning early avoids applying the same quest twice; this is the last step,
                    // so nothing is skipped.
                    if (message.locationMission.currentQuest.idQuest == message.locationCurrentActiveQuest.idQuest)
                    {
                        return;
                    }
                }
                // The location id is cast to int for the lookup, so the location must be
                // registered.
                var loc = Locations.Location.Dictionary[(int)message.locationId];
                message.locationCurrentActiveQuest.ToModel(loc);
            }
        }

        /// <summary>
        /// Returns a new list, so callers can change it without affecting the location or the
        /// animal dictionary.
        /// </summary>
        public static System.Collections.Generic.List<Animals.Animal> UsedAnimals(this Locations.Location location)
        {
            var result = new System.Collections.Generic.List<Animals.Animal>();
            // With the server disabled, every known animal is returned, whatever the location
            // lists.
            if (StartGame.Get.disableServer)
            {
                // in mock mode use all animals regardless of location as data is usually incomplete
                foreach (Animals.Animal a in Animals.Animal.Dictionary.Values)
                {
                    result.Add(a);
                }
            }
            else
            {
                foreach (Animals.Animal a in location.animals)
                {
                    result.Add(a);
                }   
            }
            
            return result;
        }

        /// <summary>
        /// Missing item or random-reward lists become empty arrays, so callers never see null
        /// collections here.
        /// </summary>
        public static ExtEvents.ExtEventReward ToModel(this ExtEventReward ev)
        {
            return new ExtEvents.ExtEventReward
            {
                points = ev.points.HasValue ? (int?) ev.points.Value : null,
                position = ev.position,
                items = ev.list != null
                    ? ev.list.Select(it => Items.ItemRef.fromServer(it)).ToArray()
                    : new Items.ItemRef[0],
                randomRewards = ev.randomRewards != null
                    ? ev.randomRewards.Select(it => Items.RandomReward.fromServer(it)).ToArray()
                    : new Items.RandomReward[0]
            };
        }

        /// <summary>
        /// Converts an external event definition. modelTimestamp serves as "now" when turning the
        /// server's visibleSince into a relative value.
        /// </summary>
        public static ExtEvents.ExtEvent ToModel(this ExtEvent ev, uint modelTimestamp)
        {
            var result = new ExtEvents.ExtEvent();
            result.eventId = (int) ev.eventId;
            // ev.requirements, ev.tasks and ev.rewards must be non-null here, because each is used
            // without a check.
            result.requirements = ev.requirements.ToModel();
            result.tasks = ev.tasks.Select(t => t.ToModel()).ToArray();
            var rewards = new System.Collections.Generic.List<ExtEvents.ExtEventReward>();
            foreach (var r in ev.rewards)
            {
                var rew = r.ToModel();
                
                // A reward with positive points or a positive position is kept once. Any other
                // reward is read as a range from positionFrom to positionTo, and both of those
                // must then be set.
                if ((r.points.HasValue && r.points.Value > 0) || (r.position.HasValue && r.position.Value > 0))
                    rewards.Add(rew);
                else
                {
                    // The bounds are ordered first, so a reversed range still works. positionFrom
                    // 5 and positionTo 3 give positions 3, 4 and 5, three rewards in all.
                    var from = Math.Min(r.positionFrom.Value, r.positionTo.Value);
                    var to = Math.Max(r.positionFrom.Value, r.positionTo.Value);
                    for (uint i = from; i <= to; ++i)
                    {
                        // Each position gets its own freshly converted reward, because the one
                        // object built before the branch would otherwise be given a single
                        // position.
                        var rew_cpy = r.ToModel();
                        rew_cpy.position = i;
                        rewards.Add(rew_cpy);
                    }
                }
            }
            result.rewards = rewards.ToArray();
            result.duration = ev.duration;
            // Stored as model time minus the server value. With a modelTimestamp of 1000 and
            // visibleSince of 400, the result is 600.
            result.visibleSince = ev.visibleSince.HasValue ? (int?) ((int) modelTimestamp - ev.visibleSince.Value) : null;
            result.preparationDuration = ev.preparationDuration;
            result.period = ev.period;
            // The bundle is applied before common, so common sets the id and xmlid last.
            result.FromServer(ev.bundle);
            result.FromServer(ev.common);
            return result;
        }

        /// <summary>
        /// Copies an event's progress. A null receivedRewards becomes an empty set, and duplicate
        /// ids collapse into one entry.
        /// </summary>
        public static ExtEvents.ExtEventState ToModel(this ExtEventState msg)
        {
            var result = new ExtEvents.ExtEventState
            {
                eventId = msg.eventId,
                score = msg.score,
                startTime = msg.startTime,
                highlighted = msg.highlighted,
                receivedRewards = msg.receivedRewards == null ? new System.Collections.Generic.HashSet<int>() : new System.Collections.Generic.HashSet<int>(msg.receivedRewards)
            };

            // The indexer assignment lets a repeated taskId keep its last value instead of
            // throwing. The server lists must be non-null because they are iterated directly.
            result.taskIdToSuccessCounter = new System.Collections.Generic.Dictionary<int, uint>();
            foreach (var p in msg.taskIdToSuccessCounter)
                result.taskIdToSuccessCounter[p.taskId] = p.value;

            result.taskIdToScore = new System.Collections.Generic.Dictionary<int, uint>();
            foreach (var p in msg.taskIdToScore)
                result.taskIdToScore[p.taskId] = p.value;

            return result;
        }

        /// <summary>
        /// items stays null when the server sends no item requirements or an empty list. Callers
        /// should test for null rather than count on an empty list.
        /// </summary>
        public static StartNewQuest.Requirements ToModel(this Requirements input)
        {
            var result = new StartNewQuest.Requirements();
            result.friends = input.friends;
            result.level = input.level;
            result.items = null;
            result.idMission = input.idMission;
            result.idQuest = input.idQuest;
            result.idAdventure = input.idAdventure;
            if (input.licence != null)
            {
                result.licence = new StartNewQuest.ReqLicence
                {
                    id = input.licence.id,
                    level = input.licence.level
                };
            }

            if (input.items != null && input.items.Length > 0)
            {
                result.items = new System.Collections.Generic.List<StartNewQuest.ReqItem>();
                foreach (var i in input.items)
                {
                    var req_item = new StartNewQuest.ReqItem();
                    // idItem takes priority over idCategory. An entry whose id or category is not
                    // found is logged and skipped entirely. An entry with neither id is still
                    // added, with only its weapon conditions.
                    if (i.idItem.HasValue)
                    {
                        req_item.requiredCategory = null;

                        if (!Items.Item.Dictionary.TryGetValue(i.idItem.Value, out req_item.requiredItem))
                        {
                            Log.Warning("Cannot find item id " + i.idItem.Value + " for requirements");
                            continue;
                        }
                    }
                    else if (i.idCategory.HasValue)
                    {
                        req_item.requiredItem = null;

                        if (!Items.Category.Dictionary.TryGetValue(i.idCategory.Value, out req_item.requiredCategory))
                        {
                            Log.Warning("Cannot find category id " + i.idCategory.Value + " for requirements");
                            continue;
                        }
                    }

                    if (i.weaponDamage != null)
                    {
                        req_item.weaponRequirements.Add(new StartNewQuest.ReqWeaponDamage
                        {
                            field = i.weaponDamage.field,
                            cond = i.weaponDamage.condition.ToModel()
                        });
                    }

                    if (i.weaponRange != null)
                    {
                        req_item.weaponRequirements.Add(new StartNewQuest.ReqWeaponRange
                        {
                            field = i.weaponRange.field,
                            cond = i.weaponRange.condition.ToModel()
                        });
                    }
                    
                    if (i.weaponAccuracy != null)
                    {
                        req_item.weaponRequirements.Add(new StartNewQuest.ReqWeaponAccuracy
                        {
                            field = i.weaponAccuracy.field,
                            cond = i.weaponAccuracy.condition.ToModel()
                        });
                    }

                    if (i.weaponFov != null)
                    {
                        req_item.weaponRequirements.Add(new StartNewQuest.ReqWeaponFov
                        {
                            field = i.weaponFov.field,
                            cond = i.weaponFov.condition.ToModel()
                        });
                    }

                    if (i.weaponAmmoCapacity != null)
                    {
                        req_item.weaponRequirements.Add(new StartNewQuest.ReqWeaponAmmoCapacity()
                        {
                            field = i.weaponAmmoCapacity.field,
                            cond = i.weaponAmmoCapacity.condition.ToModel(),
                        });
                    }
                    // Weapon conditions are sorted with compareForDisplay, so their order does not
                    // follow the server's order.
                    req_item.weaponRequirements.Sort(StartNewQuest.ReqFieldComparator.compareForDisplay);
                    result.items.Add(req_item);
                }
            }

            return result;
        }

        /// <summary>
        /// Copies the aiming data, converting accuracy through the modifier converter that matches
        /// its type.
        /// </summary>
        public static Items.Weapon.AimingInfo ToModel(this Item.WeaponItem.Aiming aiming)
        {
            return new Items.Weapon.AimingInfo
            {
                accuracy = aiming.accuracy.ToModel(),
                incOnMove = aiming.incOnMove,
                max2minTime = aiming.max2minTime
            };
        }

        /// <summary>
        /// A plain cast with no range check: a value with no named AnimalColor member still becomes
        /// that enum value. A null input stays null. ToModelGender works the same way.
        /// </summary>
        public static AnimalColor? ToModelColor(this uint? color)
        {
            if (color.HasValue)
            {
                return (AnimalColor) color.Value;
            }

            return null;
        }

        public static Gender? ToModelGender(this uint? gender)
        {
            if (gender.HasValue)
            {
                return (Gender) gender.Value;
            }

            return null;
        }

        public static Items.Modifiers.AdditiveMod ToModel(this Modifiers.AdditiveMod source)
        {
            return new Items.Modifiers.AdditiveMod
            {
                add = source.add
            };
        }

        /// <summary>
        /// Wraps the single additive value as a one-element list, as fovMods expects. A null source
        /// gives null.
        /// </summary>
        public static Items.Modifiers.ListMod ToModelListMod(this Modifiers.AdditiveMod source)
        {
            if (source != null)
            {
                return new Items.Modifiers.ListMod() {values = new System.Collections.Generic.List<float> {source.add}};
            }

            return null;
        }

        public static Items.Modifiers ToModel(this Modifiers source)
        {
            var mods = new Items.Modifiers();

            // Damage, range and accuracy modifiers are stored under their field, cast to the
            // matching enum.
            if (source.damageMods != null)
                for (int i = 0; i < source.damageMods.Length; i++)
                    mods.damageMods.Add(
                        (ShootingTarget) source.damageMods[i].field, 
                        source.damageMods[i].baseMod.ToModel());

            if (source.rangeMods != null)
                for (int i = 0; i < source.rangeMods.Length; i++)
                    mods.rangeMods.Add(
                        (RangeModField) source.rangeMods[i].field,
                        source.rangeMods[i].baseMod.ToModel());

            if (source.accuracyMods != null)
                for (int i = 0; i < source.accuracyMods.Length; i++)
                    mods.accuracyMods.Add(
                        (AccuracyModField) source.accuracyMods[i].field,
                        source.accuracyMods[i].baseMod.ToModel());

            // For ammo capacity, field of view, loudness and spread, only the first entry of each
            // server array is used; any later entries are ignored.
            if (source.ammoCapacityMods != null && source.ammoCapacityMods.Length > 0)
                mods.ammoCapacityMods = source.ammoCapacityMods[0].ToModel();
            if (source.fovMods != null && source.fovMods.Length > 0)
                mods.fovMods = source.fovMods[0].ToModelListMod();
            if(source.loudnessMods != null && source.loudnessMods.Length > 0)
                mods.loudnessMods = source.loudnessMods[0].ToModel();
            if(source.spreadMods != null && source.spreadMods.Length > 0)
                mods.spreadMods = source.spreadMods[0].ToModel();

            return mods;
        }

        /// <summary>
        /// Builds a licence with a separate background bundle. lic.backgroundBundle must be usable
        /// by FromServer, and pointItemId must name a registered item.
        /// </summary>
        public static Licence.Licence ToModel(this ClientConnection.ModelResponse.Licence lic)
        {
            Licence.Licence loaded = new Licence.Licence();
            loaded.FromServer(lic.bundle);
            loaded.backgroundBundle = new Model.CommonBundle();
            loaded.backgroundBundle.FromServer(lic.backgroundBundle);
            loaded.FromServer(lic.common);
            loaded.pointItem = Items.Item.Dictionary[lic.pointItemId];
            loaded.color = lic.color;
        
            // When the server sends no levels, levels keeps whatever value the new Licence starts
            // with.
            if (lic.levels != null)
            {
                loaded.levels = new Licence.LicenceLevel[lic.levels.Length];

                for (int u = 0; u < lic.levels.Length; u++)
                {
                    loaded.levels[u] = lic.levels[u].ToModel();
                }
            }
            return loaded;
        }

        /// <summary>
        /// Copies points and order. Rewards are converted one by one, and a null reward list leaves
        /// the field untouched.
        /// </summary>
        public static Licence.LicenceLevel ToModel(this ClientConnection.ModelResponse.Licence.LicenceLevel llev)
        {
            Licence.LicenceLevel loaded = new Licence.LicenceLevel();
            loaded.points = llev.points;
            loaded.order = llev.order;

            if (llev.rewards != null)
            {
                loaded.rewards = new Items.ItemRef[llev.rewards.Length];

                for (int r = 0; r < llev.rewards.Length; r++)
                {
                    loaded.rewards[r] = Items.ItemRef.fromServer(llev.rewards[r]);
                }
            }
            return loaded;
        }
		#endregion
	}
}
