// The game server's stand-in: the handlers of the player's profile, achievements, rankings,
// tournaments and championships, and the mailbox's accept that hands out a reward mail's items.
// A reward mail is put in the mailbox only in answer to what the client did (a claim, a look at a
// finished competition); the client finds it on its next peek.
using System;
using System.Linq;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace GameServer
{
	static partial class Handlers
	{
		static void give(ItemRef[] items)
		{
			foreach (var item in items ?? new ItemRef[0])
				give(item.idItem, item.amount ?? 1);
		}

		// The items a reward mail carries, whatever its kind.
		static ItemRef[] mailItems(ResponsePeekMessagesFromMailbox.Message mail)
		{
			if (mail.achievementsReward != null) return mail.achievementsReward.rewards;
			if (mail.tournamentReward != null) return mail.tournamentReward.rewards.list;
			if (mail.championshipReward != null) return mail.championshipReward.rewards.list;
			if (mail.giftGiven != null) return new[] { mail.giftGiven.item };
			if (mail.extEventReward != null) return mail.extEventReward.list;
			if (mail.challengeReward != null) return mail.challengeReward.rewards;
			return null;
		}

		static PlayerProfileResponse profile(string portalId)
		{
			bool own = portalId == player.login;
			return new PlayerProfileResponse
			{
				portalId = portalId,
				playerLevel = own ? (int)player.level.num : data.hunters.First(h => h.portalId == portalId).level.Value,
				levelMaxExp = (int)player.level.neededExp,
				playerRank = playerResponse().rank,
				currentRegionId = regionOf(player.locationId),
				playerCountry = data.newPlayer.country,
				cups = own ? data.newPlayer.cups : null
			};
		}

		// The hunters of the data file, for one species or location where the ranking asks it, placed in that order.
		static RankingScoresResponse ranking(RankingScoresRequest request)
		{
			var type = (RankingType)request.type;
			bool ofSpecies = type >= RankingType.ANIMAL_ALLTIME && type <= RankingType.ANIMAL_MONTH_NATIONAL;
			bool ofLocation = type >= RankingType.LOCATION_ALLTIME && type <= RankingType.LOCATION_MONTH_NATIONAL;
			var scores = data.ranking.Where(s => ofSpecies ? data.model.animals.First(a => a.common.id == s.hunted.idAnimal).animal.idSpecies == request.idSpecies
				: !ofLocation || s.location.locationId == request.idSpecies);
			return new RankingScoresResponse
			{
				scores = scores.Select((s, i) => new PositionScore { score = s.score, position = (uint)i + 1, profile = s.profile, hunted = s.hunted, location = s.location, favWeaponId = s.favWeaponId }).ToArray(),
				plrScore = new PositionScore { profile = new Profile { @short = new Profile.Short { portalId = player.login, level = player.level.num, country = data.newPlayer.country } } }
			};
		}

		static long now { get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); } }

		// The tournament the player joined, with the time left.
		static ActiveTournament tournament()
		{
			if (player.tournament != null)
				player.tournament.secondsToFinish = (int)(player.tournamentEnd - now);
			return player.tournament;
		}

		static readonly long s_started = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

		// A championship of the data file, its times counted from the stand-in's start.
		static ResponseChampionshipsInfo.Championship championship(ResponseChampionshipsInfo.Championship c)
		{
			return new ResponseChampionshipsInfo.Championship { activeSince = (uint)(s_started + c.secondsToStart), activeUntil = (uint)(s_started + c.secondsToFinish), secondsToStart = (int)(s_started + c.secondsToStart - now), secondsToFinish = (int)(s_started + c.secondsToFinish - now), ranked = c.ranked, playerStartRank = c.playerStartRank };
		}

		// A hunter's record in the championships, from the data file; the player has none but his name and country.
		static ChampionshipRecord championshipRecord(string portalId)
		{
			return data.championshipRecords.FirstOrDefault(r => r.portalId == portalId) ?? new ChampionshipRecord { portalId = player.login, country = data.newPlayer.country, location = new ChampionshipRecord.LocationRecord() };
		}

		static void addCompetitions()
		{
			on<PlayerProfileRequest, PlayerProfileResponse>(EMessageCode.PlayerProfileRequest, EMessageCode.PlayerProfileResponse, request => profile(request.portalId));
			on<RequestAcceptMessagesFromMailbox, PlayerResponse>(EMessageCode.RequestAcceptMessagesFromMailbox, EMessageCode.PlayerResponse, request =>
			{
				foreach (var mail in player.mailbox.Where(m => request.messages.Contains(m.id)).ToList())
				{
					give(mailItems(mail));
					player.mailbox.Remove(mail);
				}
				return playerResponse();
			});

			on<RankingScoresRequest, RankingScoresResponse>(EMessageCode.RankingScoresRequest, EMessageCode.RankingScoresResponse, ranking);

			// Tournaments: joining one in a region opens the data file's tournament there, with the player
			// last in its records; once it has ended, the client's next peek finds the reward of his place.
			on<RequestTournamentInfo, ResponseTournamentInfo>(EMessageCode.RequestTournamentInfo, EMessageCode.ResponseTournamentInfo, request =>
				new ResponseTournamentInfo { activeTournament = tournament(), regions = data.tournamentRegions });
			on<RequestJoinTournament, ResponseJoinTournament>(EMessageCode.RequestJoinTournament, EMessageCode.ResponseJoinTournament, request =>
			{
				var t = data.tournament;
				var records = t.records.Append(new ChampionshipRecord { portalId = player.login, position = (uint)t.records.Length + 1, country = data.newPlayer.country }).ToArray();
				player.tournament = new ActiveTournament { secondsForRecruitment = t.secondsForRecruitment, regionId = request.regionId, speciesId = t.speciesId, locationId = t.locationId, rewards = t.rewards, records = records };
				player.tournamentEnd = now + t.secondsToFinish;
				return new ResponseJoinTournament { activeTournament = tournament() };
			});
			var peek = Game.handlers[(int)EMessageCode.RequestPeekMessagesFromMailbox];
			Game.handlers[(int)EMessageCode.RequestPeekMessagesFromMailbox] = bytes =>
			{
				if (player.tournament != null && now >= player.tournamentEnd)
				{
					int position = player.tournament.records.Length;
					var reward = player.tournament.rewards.First(r => r.begin <= position && position <= r.end);
					player.mailbox.Add(new ResponsePeekMessagesFromMailbox.Message { id = 1650, sender = "tournament", tournamentReward = new ResponsePeekMessagesFromMailbox.Message.TournamentReward { rewards = new Rewards { list = reward.rewards, position = position } } });
					player.tournament = null;
				}
				return peek(bytes);
			};

			// Championships: the current one and the previous, ended one, in which the player placed last;
			// when the player asks about them, its reward comes by mail, once.
			on<RequestChampionshipsInfo, ResponseChampionshipsInfo>(EMessageCode.RequestChampionshipsInfo, EMessageCode.ResponseChampionshipsInfo, request =>
			{
				var info = data.championships;
				var previous = championship(info.previous[0]);
				if (request.inResponseToPlayerAction == true && !player.championshipRewarded)
				{
					player.championshipRewarded = true;
					var ranked = previous.ranked.First(r => r.rank == playerResponse().rank);
					int position = data.championshipRecords.Length + 1;
					var reward = ranked.rewards.First(r => r.begin <= position && position <= r.end);
					player.mailbox.Add(new ResponsePeekMessagesFromMailbox.Message { id = 1660, sender = "championship", championshipReward = new ResponsePeekMessagesFromMailbox.Message.ChampionshipReward { startTimestamp = (int)previous.activeSince, rank = ranked.rank, rewards = new Rewards { list = reward.rewards, position = position }, cup = reward.cup } });
				}
				return new ResponseChampionshipsInfo { current = championship(info.current), previous = new[] { previous }, nextQuerySeconds = info.nextQuerySeconds };
			});
			on<RequestChampionshipRanking, ResponseChampionshipRanking>(EMessageCode.RequestChampionshipRanking, EMessageCode.ResponseChampionshipRanking, request =>
				new ResponseChampionshipRanking { timestamp = request.timestamp, rank = request.rank, records = data.championshipRecords, player = championshipRecord(player.login) });
			// A ranking row's points: that hunter's record, or the player's own.
			on<RequestPlayerChampionshipRecord, ChampionshipRecord>(EMessageCode.RequestPlayerChampionshipRecord, EMessageCode.ChampionshipRecord, request => championshipRecord(request.portalId));

			// Achievements: the player's state of each category; a claim gives the task's reward, and
			// the category's reward by mail once as many rewards are claimed as its position asks.
			on<RefreshAchievementsRequest, RefreshAchievementsResponse>(EMessageCode.RefreshAchievementsRequest, EMessageCode.RefreshAchievementsResponse, request =>
				new RefreshAchievementsResponse { portalId = request.portalId, categories = player.achievements });
			on<AchievementClaimRewardRequest, AchievementClaimRewardResponse>(EMessageCode.AchievementClaimRewardRequest, EMessageCode.AchievementClaimRewardResponse, request =>
			{
				var state = player.achievements.First(c => c.accomplished.Any(a => a.idAchievement == request.idTask));
				var category = data.model.achievements.First(c => c.common.id == state.idAchievement);
				var accomplished = state.accomplished.First(a => a.idAchievement == request.idTask);
				if (!accomplished.rewardClaimed)
				{
					accomplished.rewardClaimed = true;
					give(category.tasks.First(t => t.common.id == request.idTask).rewards.list);
					int claimed = state.accomplished.Count(a => a.rewardClaimed);
					foreach (var reward in category.rewards.Where(r => r.position == claimed))
						player.mailbox.Add(new ResponsePeekMessagesFromMailbox.Message { id = category.common.id, sender = "achievements", achievementsReward = new ResponsePeekMessagesFromMailbox.Message.AchievementsReward { categoryId = category.common.id, level = claimed, rewards = reward.list } });
				}
				return new AchievementClaimRewardResponse { idTask = request.idTask, xmlId = category.common.xmlid, player = playerResponse() };
			});
		}
	}
}
