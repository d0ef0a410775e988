// The game server's stand-in: the requests of the hunt on a location (entering it, the spawns, the
// shots, the animals that leave, its end by the time limit, leaving it) and of the quests. The hunt's
// quest is the location's first quest of the mode; the animals are drawn from its spawn points.
using System;
using System.Linq;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace GameServer
{
	static partial class Handlers
	{
		static readonly Random s_random = new Random();

		// A few animals of the spawn point (as many as its animalsQuantity), each with an id of its own and
		// its species' rewards.
		static SingleSpawnMessage spawn(GameMap.Region.Location.SpawnPoint spawnPoint)
		{
			int count = s_random.Next((int)spawnPoint.animalsQuantity.min, (int)spawnPoint.animalsQuantity.max + 1);
			return new SingleSpawnMessage
			{
				spawnpointId = spawnPoint.common.id,
				animals = Enumerable.Range(0, count).Select(i =>
				{
					int idAnimal = spawnPoint.animals[s_random.Next(spawnPoint.animals.Length)].animal.idAnimal;
					var animal = data.model.animals.First(a => a.common.id == idAnimal);
					float weight = data.model.species.First(s => s.common.id == animal.animal.idSpecies).medalBronze;
					var spawned = new SpawnedAnimal { id = ++player.lastSpawnedAnimalId, idAnimal = animal.common.id, rewards = new Rewards { list = data.speciesRewards[animal.animal.idSpecies] }, weight = weight, life = 100, pts = weight, settings = new Settings() };
					player.spawnedAnimals[spawned.id] = spawned;
					return spawned;
				}).ToArray()
			};
		}

		// The location's mission, and its free hunt's quest with no task accomplished yet.
		static LocationMissionStateMessage questState(GameMap.Region.Location location)
		{
			var quest = location.freeHuntQuests[0];
			return new LocationMissionStateMessage
			{
				locationId = (uint)location.common.id,
				locationMission = new MissionStateMessage { idMission = location.idMission.Value, state = (uint)MissionNodeState.ACTIVE },
				locationCurrentActiveQuest = new QuestStateMessage
				{
					idQuest = quest.common.id,
					state = (uint)MissionNodeState.ACTIVE,
					tasks = quest.tasks.Select(t => new TaskStateMessage { idTask = t.common.id, state = (uint)MissionNodeState.UNACCOMPLISHED }).ToArray()
				}
			};
		}

		// The daily quest of the data for a day: its first task under way, the others to come, and its
		// first reward set.
		static RefreshDailyQuestResponse dailyQuest()
		{
			return new RefreshDailyQuestResponse
			{
				timeLeft = 86400,
				tasks = data.model.dailyQuest.tasks.Select((t, i) => new TaskStateMessage { idTask = t.common.id, state = (uint)(i == 0 ? MissionNodeState.ACTIVE : MissionNodeState.UNACCOMPLISHED) }).ToArray(),
				idRewardSet = data.model.dailyQuest.rewards[0].common.id
			};
		}

		static void addHunt()
		{
			// Entering costs the location's energy of the mode; the quest drawn is its first of the mode.
			// The animals come by the spawn points' requests (no initial spawn).
			on<EnterLocationRequest, EnterLocationResponse>(EMessageCode.EnterLocationRequest, EMessageCode.EnterLocationResponse, request =>
			{
				var entered = location(request.id);
				bool runHunt = request.gameMode == (int)GameMode.RUNHUNT;
				var quest = (runHunt ? entered.runHuntQuests : entered.freeHuntQuests)[0];
				player.wallet[data.model.special.energy.idItem] -= (uint)(runHunt ? entered.energyNeededToEnterRunHunt : entered.energyNeededToEnterFreeHunt);
				player.locationId = request.id;
				player.huntQuestId = quest.common.id;
				player.huntWeaponId = request.backpack.idWeapon.Value;
				player.spawnedAnimals.Clear();
				player.huntedAnimals.Clear();
				return new EnterLocationResponse
				{
					drawnQuestId = (uint)quest.common.id,
					drawnTasksIds = quest.tasks.Select(t => (uint)t.common.id).ToArray(),
					missionsState = new MissionsStateMessage()
				};
			});
			on<SpawnRequest, SpawnResponse>(EMessageCode.SpawnRequest, EMessageCode.SpawnResponse, request =>
			{
				var spawnPoints = location(player.locationId).spawnPoints;
				return new SpawnResponse { spawn = spawn(spawnPoints.First(s => s.common.id == request.idSpawnPoint)), nowActiveSpawnPointsIds = spawnPoints.Select(s => s.common.id).ToArray() };
			});
			// A shot: each animal that it reports killed is hunted (its spawn's points and weight, the
			// shot's distance, damage and target, the hunt's weapon), its rewards given to the player (the
			// answer's wallet), and kept for the hunt's summary.
			on<ShotRequest, ShotResponse>(EMessageCode.ShotRequest, EMessageCode.ShotResponse, request =>
			{
				var hunted = (request.hits ?? new ShotRequest.AnimalHit[0]).Where(h => h.hunted.killed).Select(h =>
				{
					var animal = player.spawnedAnimals[h.idSpawnedAnimal];
					var description = new HuntedAnimalMessage { idAnimal = animal.idAnimal, weaponId = player.huntWeaponId, weight = animal.weight, distance = h.distance, damage = h.damage, distanceFactor = 1, damageFactor = 1, points = animal.pts, target = (int)h.target, basePoints = animal.pts };
					give(animal.rewards.list);
					player.huntedAnimals.Add(new HuntedAnimalForSummary { id = h.idSpawnedAnimal, description = description, rewards = animal.rewards.list });
					return new HuntedAnimalWithIdMessage { id = h.idSpawnedAnimal, description = description };
				}).ToArray();
				return new ShotResponse { huntedAnimals = hunted, missionsStateMessage = new MissionsStateMessage(), wallet = Player.refs(player.wallet) };
			});
			on<DisposeAnimalRequest, MissionsStateMessage>(EMessageCode.DisposeAnimalRequest, EMessageCode.MissionsStateMessage, request => new MissionsStateMessage());
			on<EventRequest, PlayerResponse>(EMessageCode.EventRequest, EMessageCode.PlayerResponse, request => playerResponse());
			// The hunt's time is up: it ends, and the notification of its end (the quest not
			// accomplished, in no mission) brings its summary of the animals hunted and their rewards summed.
			on<QuestTimeLimitExceededRequest, MissionsStateMessage>(EMessageCode.QuestTimeLimitExceededRequest, EMessageCode.MissionsStateMessage, request =>
			{
				Game.push(EMessageCode.MissionNotification, new MissionNotification
				{
					msg = new NotificationMsg { title = "hunt.time.expired.title", msg = "hunt.time.expired", popup = true },
					idQuest = player.huntQuestId,
					state = (uint)MissionNodeState.UNACCOMPLISHED,
					missions = new MissionsStateMessage(),
					huntedAnimals = player.huntedAnimals.ToArray(),
					rewards = player.huntedAnimals.SelectMany(h => h.rewards).GroupBy(r => r.idItem).Select(g => new ItemRef { idItem = g.Key, amount = (uint)g.Sum(r => (int)r.amount) }).ToArray()
				});
				return new MissionsStateMessage();
			});
			// The quest selector moves the player to a task of a location's adventure: the tasks before it
			// accomplished, it open, the others to come; the adventure's new state is pushed back.
			on<MoveToQuestRequest, MissionsStateMessage>(EMessageCode.MoveToQuestRequest, EMessageCode.MissionsStateMessage, request =>
			{
				var moved = location(request.idLocation.Value).adventure;
				if (moved != null)
				{
					var adventure = player.adventures[moved.common.id];
					int chosen = Array.FindIndex(moved.tasks, t => t.common.id == request.idTask);
					adventure.taskStates = moved.tasks.Select((t, i) => new TaskStateMessage { idTask = t.common.id, state = (uint)(i < chosen ? MissionNodeState.ACCOMPLISHED : i == chosen ? MissionNodeState.LOCKED : MissionNodeState.UNACCOMPLISHED), actionsAccomplished = i < chosen ? t.actionsRequired : 0 }).ToArray();
					adventure.state = (uint)MissionNodeState.ACTIVE;
					adventure.prizesToCollect = false;
					Game.push(EMessageCode.AdventureUpdateNotification, new AdventureUpdateNotification { locationId = request.idLocation.Value, state = adventure });
				}
				return new MissionsStateMessage();
			});
			on<CancelQuestRequest, MissionsStateMessage>(EMessageCode.CancelQuestRequest, EMessageCode.MissionsStateMessage, request => new MissionsStateMessage());
		}
	}
}
