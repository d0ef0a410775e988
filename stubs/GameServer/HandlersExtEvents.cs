// The game server's stand-in: the external events of the model. Each is unlocked and running (visible
// since a day); the player's states start as data.json's newPlayer has them. A join starts a state at 0
// points with each task's counters; a claimed score reward comes as a mail; the ranking is the other
// hunters' scores of data.json (its ranking) and the player's own.
using System.Linq;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace GameServer
{
	static partial class Handlers
	{
		static ExtEvent extEvent(int eventId)
		{
			return data.model.extEvents.First(e => e.eventId == eventId);
		}

		static void addExtEvents()
		{
			on<ExtEventsStateRequest, ExtEventsStateResponse>(EMessageCode.ExtEventsStateRequest, EMessageCode.ExtEventsStateResponse, request => new ExtEventsStateResponse
			{
				states = player.extEvents.Values.ToArray(),
				unlocked = data.model.extEvents.Select(e => new ExtEventUnlocked { eventId = (int)e.eventId, unlocked = true, timeToVisible = -86400 }).ToArray()
			});
			on<ExtEventSeen, OkayResponse>(EMessageCode.ExtEventSeen, EMessageCode.OkayResponse, request =>
			{
				foreach (var id in request.eventId ?? new int[0])
					if (player.extEvents.ContainsKey(id))
						player.extEvents[id].highlighted = false;
				return new OkayResponse();
			});
			on<ExtEventJoin, ExtEventState>(EMessageCode.ExtEventJoin, EMessageCode.ExtEventState, request =>
			{
				if (!player.extEvents.ContainsKey(request.eventId))
				{
					var counters = extEvent(request.eventId).tasks.Select(t => new ExtEventState.Pair { taskId = t.common.id, value = 0 }).ToArray();
					player.extEvents[request.eventId] = new ExtEventState { eventId = request.eventId, taskIdToSuccessCounter = counters, taskIdToScore = counters };
				}
				return player.extEvents[request.eventId];
			});
			on<ExtEventClaimReward, PlayerResponse>(EMessageCode.ExtEventClaimReward, EMessageCode.PlayerResponse, request =>
			{
				var state = player.extEvents[request.eventId];
				var reward = extEvent(request.eventId).rewards.First(r => r.points == request.rewardPts);
				if (reward.points <= state.score && !(state.receivedRewards ?? new int[0]).Contains(request.rewardPts))
				{
					state.receivedRewards = (state.receivedRewards ?? new int[0]).Append(request.rewardPts).ToArray();
					mail(new ResponsePeekMessagesFromMailbox.Message { sender = "event", extEventReward = new ExtEventReward { position = 0, points = reward.points, list = reward.list } });
				}
				return playerResponse();
			});
			on<ExtEventsRankingRequest, ExtEventsRankingResponse>(EMessageCode.ExtEventsRankingRequest, EMessageCode.ExtEventsRankingResponse, request =>
			{
				ExtEventState state;
				var scores = data.ranking.Select(s => new PositionScore { profile = s.profile, score = s.score, favWeaponId = s.favWeaponId })
					.Append(new PositionScore { profile = ownProfile(), score = player.extEvents.TryGetValue(request.eventId, out state) ? state.score : 0, favWeaponId = player.storehouse.Keys.First(id => data.model.items.Any(i => i.common.id == id && i.weapon != null)) })
					.OrderByDescending(s => s.score).ToArray();
				for (int i = 0; i < scores.Length; i++)
					scores[i].position = (uint)i + 1;
				return new ExtEventsRankingResponse { eventId = request.eventId, scores = scores };
			});
		}
	}
}
