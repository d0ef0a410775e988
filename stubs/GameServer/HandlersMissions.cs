// The game server's stand-in: the adventures and the challenges of the locations. The player's states
// start as data.json's newPlayer has them and go on as the client's requests say: an adventure's
// collected prizes are given and its next task opens; a challenge goes from its pre-challenge (three
// cards: reveal one, activate it for energy, its rewards) to its challenge (reveal or skip, activate,
// the milestone's rewards). Rewards of a challenge come as mail. A duel that ends counts for the
// current duel task of the player's adventures and challenges (the hunts' tasks need the hunt).
using System;
using System.Linq;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace GameServer
{
	static partial class Handlers
	{
		static GameMap.Region.Location location(int locationId)
		{
			return data.model.gameMap.regions.SelectMany(r => r.locations).First(l => l.common.id == locationId);
		}

		static int setting(string id)
		{
			return data.model.settings.intSettings.First(s => s.id == id).value;
		}

		static ChallengeRefreshResponse challenges()
		{
			return new ChallengeRefreshResponse { challenges = player.challenges.Values.ToArray() };
		}

		static TaskStateMessage[] taskStates(Task[] tasks, MissionNodeState state)
		{
			return tasks.Select(t => new TaskStateMessage { idTask = t.common.id, state = (uint)state }).ToArray();
		}

		// The challenge's task of that id takes the state; the challenge takes its own.
		static ChallengeRefreshResponse challengeStep(int locationId, EChallengeState state, int taskId = 0, MissionNodeState taskState = MissionNodeState.ACTIVE)
		{
			var challenge = player.challenges[locationId];
			challenge.challengeState = (int)state;
			foreach (var task in challenge.tasks.Where(t => t.idTask == taskId))
				task.state = (uint)taskState;
			return challenges();
		}

		// The current duel task (the adventure's open one, the challenge's active one) is done.
		static void duelTasksDone()
		{
			Func<Task[], int, bool> isDuel = (tasks, id) => tasks.Any(t => t.common.id == id && t.general.mode == (int)ETaskMode.DUEL);
			foreach (var adventure in player.adventures.Values)
			{
				var tasks = data.model.gameMap.regions.SelectMany(r => r.locations).First(l => l.adventure?.common.id == adventure.idAdventure).adventure.tasks;
				foreach (var task in adventure.taskStates.Where(t => t.state == (uint)MissionNodeState.LOCKED && isDuel(tasks, t.idTask)))
				{
					task.state = (uint)MissionNodeState.ACCOMPLISHED;
					task.actionsAccomplished = 1;
					adventure.prizesToCollect = true;
				}
			}
			foreach (var challenge in player.challenges.Values)
			{
				var l = location(challenge.locationId);
				var active = challenge.tasks.FirstOrDefault(t => t.state == (uint)MissionNodeState.ACTIVE && isDuel(l.preChallenges.Concat(l.challenges).ToArray(), t.idTask));
				if (active == null)
					continue;
				active.state = (uint)MissionNodeState.ACCOMPLISHED;
				active.actionsAccomplished = 1;
				challenge.challengeState = (int)(challenge.challengeState == (int)EChallengeState.PRE_ACTIVE ? EChallengeState.PRE_BEFORE_TASK_REWARD : EChallengeState.BEFORE_MILESTONE_REWARD);
			}
		}

		static void addMissions()
		{
			on<StartAdventureTaskRequest, StartAdventureTaskResponse>(EMessageCode.StartAdventureTaskRequest, EMessageCode.StartAdventureTaskResponse, request =>
			{
				var adventure = player.adventures[location(request.locationId).adventure.common.id];
				adventure.taskStates.First(t => t.idTask == request.taskId).state = (uint)MissionNodeState.ACTIVE;
				return new StartAdventureTaskResponse { adventureState = adventure };
			});
			on<CollectAdventurePrizesRequest, CollectAdventurePrizesResponse>(EMessageCode.CollectAdventurePrizesRequest, EMessageCode.CollectAdventurePrizesResponse, request =>
			{
				var model = location(request.locationId).adventure;
				var adventure = player.adventures[model.common.id];
				var prizes = model.tasks.First(t => t.common.id == request.taskId).rewards?.list;
				give(prizes);
				adventure.prizesToCollect = false;
				var next = adventure.taskStates.FirstOrDefault(t => t.state == (uint)MissionNodeState.UNACCOMPLISHED);
				if (next != null)
					next.state = (uint)MissionNodeState.LOCKED;
				else
					adventure.state = (uint)MissionNodeState.ACCOMPLISHED;
				return new CollectAdventurePrizesResponse { adventureState = adventure, prizes = prizes };
			});
			on<ChallengeRefresh, ChallengeRefreshResponse>(EMessageCode.ChallengeRefresh, EMessageCode.ChallengeRefreshResponse, request => challenges());
			on<ChallengeRevealTask, ChallengeRefreshResponse>(EMessageCode.ChallengeRevealTask, EMessageCode.ChallengeRefreshResponse, request =>
			{
				var challenge = player.challenges[request.locationId];
				challenge.revealedTaskId = request.taskId;
				return challengeStep(request.locationId, challenge.challengeState == (int)EChallengeState.PRE_BEFORE_REVEAL ? EChallengeState.PRE_REVEALED_INACTIVE : EChallengeState.REVEALED_INACTIVE);
			});
			on<ChallengeActivateTask, ChallengeRefreshResponse>(EMessageCode.ChallengeActivateTask, EMessageCode.ChallengeRefreshResponse, request =>
			{
				player.wallet[data.model.special.energy.idItem] -= (uint)setting("preChallengeActivationEnergy");
				return challengeStep(request.locationId, EChallengeState.PRE_ACTIVE, request.taskId);
			});
			on<ChallengeGetTaskRewards, ChallengeRefreshResponse>(EMessageCode.ChallengeGetTaskRewards, EMessageCode.ChallengeRefreshResponse, request =>
			{
				var challenge = player.challenges[request.locationId];
				var l = location(request.locationId);
				var rewards = l.preChallenges.First(t => t.common.id == challenge.revealedTaskId).rewards;
				mail(new ResponsePeekMessagesFromMailbox.Message { sender = "challenge", challengeReward = new ResponsePeekMessagesFromMailbox.Message.ChallengeReward { locationId = request.locationId, taskId = challenge.revealedTaskId, rewards = rewards?.list } });
				challenge.tasks = taskStates(l.challenges, MissionNodeState.UNACCOMPLISHED);
				challenge.revealedTaskId = 0;
				return challengeStep(request.locationId, EChallengeState.BEFORE_REVEAL);
			});
			on<ChallengeSkip, ChallengeRefreshResponse>(EMessageCode.ChallengeSkip, EMessageCode.ChallengeRefreshResponse, request =>
				challengeStep(request.locationId, EChallengeState.SKIPPED_END));
			on<ChallengeActivateChallenge, ChallengeRefreshResponse>(EMessageCode.ChallengeActivateChallenge, EMessageCode.ChallengeRefreshResponse, request =>
				challengeStep(request.locationId, EChallengeState.ACTIVE, player.challenges[request.locationId].revealedTaskId));
			on<ChallengeReactivateChallenge, ChallengeRefreshResponse>(EMessageCode.ChallengeReactivateChallenge, EMessageCode.ChallengeRefreshResponse, request =>
			{
				if (request.failPermanently)
					return challengeStep(request.locationId, EChallengeState.FAILURE_END);
				player.wallet[data.model.special.gold.idItem] -= (uint)setting("restartChallengePrice");
				return challengeStep(request.locationId, EChallengeState.ACTIVE);
			});
			on<ChallengeGetMilestoneRewards, ChallengeRefreshResponse>(EMessageCode.ChallengeGetMilestoneRewards, EMessageCode.ChallengeRefreshResponse, request =>
			{
				var challenge = player.challenges[request.locationId];
				var rewards = location(request.locationId).challengeRewards;
				mail(new ResponsePeekMessagesFromMailbox.Message { sender = "challenge", challengeReward = new ResponsePeekMessagesFromMailbox.Message.ChallengeReward { locationId = request.locationId, taskId = challenge.revealedTaskId, milestone = true, rewards = rewards[Math.Min(challenge.milestone, rewards.Length - 1)].list } });
				challenge.milestone++;
				return challengeStep(request.locationId, EChallengeState.SUCCESS_END);
			});
		}
	}
}
