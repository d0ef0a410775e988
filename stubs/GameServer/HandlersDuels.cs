// The game server's stand-in: the duels. A join opens a duel in the
// player's location; the opponent of data.json (its duel's players[0]) joins it at the next ask. The duel then
// takes each state that the client reports, for both players. Leaving it (MISSING) before the opponent
// came drops it, after that loses it; a finished duel is a draw, as the stand-in keeps no score. Its
// result comes as a mail.
using System;
using System.Linq;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace GameServer
{
	static partial class Handlers
	{
		static int s_lastDuelId = 1700;

		static ResponseDuelInfo duelInfo()
		{
			var template = data.duel;
			var duel = player.duel ?? new ResponseDuelInfo { idDuel = -1 };
			duel.timestamp = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			duel.eloRewards = template.eloRewards;
			duel.eloRewardsProgress = template.eloRewardsProgress;
			duel.eloRewardsRemainingTime = template.eloRewardsRemainingTime;
			duel.eloRewardMin = template.eloRewardMin;
			duel.eloRewardMax = template.eloRewardMax;
			return duel;
		}

		static ResponseDuelInfo.PlayerDescription duelist(Profile profile, EDuelState state)
		{
			return new ResponseDuelInfo.PlayerDescription { profile = profile, state = (int)state, score = 0 };
		}

		static Profile ownProfile()
		{
			return new Profile { @short = new Profile.Short { portalId = player.login, level = player.level.num, country = data.newPlayer.country, elo = player.elo } };
		}

		// The duel's result mail; result is the player's (player zero's): 1 won, 0 lost, 0.5 a draw.
		static void endDuel(float result)
		{
			var duel = player.duel;
			player.duel = null;
			duelTasksDone();
			var opponent = duel.players[1].profile;
			float elo = player.elo;
			player.elo += (result - 0.5f) * 20;
			mail(new ResponsePeekMessagesFromMailbox.Message
			{
				sender = "duel",
				duelResult = new ResponsePeekMessagesFromMailbox.Message.DuelResult
				{
					startTimestamp = duel.creationTimestamp ?? 0,
					idDuel = duel.idDuel,
					resultForPlayerZero = result,
					idLocation = duel.locationId,
					players = new[]
					{
						new ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer { record = new ChampionshipRecord { portalId = player.login }, previousElo = elo, currentElo = player.elo, player = ownProfile() },
						new ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer { record = new ChampionshipRecord { portalId = opponent.@short.portalId }, previousElo = opponent.@short.elo ?? 0, currentElo = (opponent.@short.elo ?? 0) - (result - 0.5f) * 20, player = opponent }
					}
				}
			});
		}

		static void addDuels()
		{
			on<RequestDuelInfo, ResponseDuelInfo>(EMessageCode.RequestDuelInfo, EMessageCode.ResponseDuelInfo, request => duelInfo());
			on<RequestJoinDuel, ResponseDuelInfo>(EMessageCode.RequestJoinDuel, EMessageCode.ResponseDuelInfo, request =>
			{
				if (player.duel == null)
					player.duel = new ResponseDuelInfo
					{
						idDuel = ++s_lastDuelId,
						state = (int)EDuelState.RECRUITING,
						locationId = player.locationId,
						creationTimestamp = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
						players = new[] { duelist(ownProfile(), EDuelState.RECRUITING) }
					};
				else if (player.duel.players.Length == 1)
					player.duel.players = new[] { player.duel.players[0], duelist(data.duel.players[0].profile, EDuelState.RECRUITING) };
				return duelInfo();
			});
			on<RequestSetDuelState, OkayResponse>(EMessageCode.RequestSetDuelState, EMessageCode.OkayResponse, request =>
			{
				if (player.duel != null && player.duel.idDuel == request.idDuel)
				{
					player.duel.state = request.state;
					foreach (var duelist in player.duel.players)
						duelist.state = request.state;
					if (request.state == (int)EDuelState.MISSING && player.duel.players.Length == 1)
						player.duel = null;
					else if (request.state == (int)EDuelState.MISSING)
						endDuel(0);
					else if (request.state == (int)EDuelState.FINISHED)
						endDuel(0.5f);
				}
				return new OkayResponse();
			});
		}
	}
}
