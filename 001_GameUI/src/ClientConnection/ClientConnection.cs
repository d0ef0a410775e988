/*
 * Declares protobuf-net message contracts for data exchanged over the wire. Top-level response and
 * notification classes bind their public fields to numbered protobuf tags, and nested classes
 * describe sub-records. The classes hold no logic: the ProtoBuf serializer reads and writes them,
 * matching each field by its tag number, not its name. Several contracts are reused inside others;
 * MissionsStateMessage, for example, appears in player, enter-location, shot and
 * mission-notification messages, so changing its shape affects all four. Fields marked IsRequired
 * are written even when they hold their default value, while optional arrays and nullable numbers
 * may be absent.
 */
using ProtoBuf;

namespace ClientConnection
{
	/// <summary>
	/// ProtoContract with no arguments serializes only members that carry ProtoMember, so a plain
	/// field added to any class here never reaches the wire until it is given a tag.
	/// </summary>
	[ProtoContract()]
	public sealed class ModelResponse {
		/// <summary>
		/// Nesting only scopes the class name in C#; on the wire a Special is an embedded message
		/// written under its parent's tag 8, with its own tags 1 to 5 counted independently of the
		/// parent's.
		/// </summary>
		[ProtoContract()]
		public sealed class Special {
			[ProtoMember(1, IsRequired = true)]
			public ItemRef gold;
			[ProtoMember(2, IsRequired = true)]
			public ItemRef silver;
			[ProtoMember(3, IsRequired = true)]
			public ItemRef exp;
			[ProtoMember(4, IsRequired = true)]
			public ItemRef energy;
			[ProtoMember(5, IsRequired = true)]
			public ItemRef hornPoints;
		}
		[ProtoContract()]
		public sealed class CksumFile {
			/// <summary>
			/// Renaming any field is wire-compatible because only the number in ProtoMember
			/// identifies it; changing the number is not, since the other side would then read the
			/// value into a different field or skip it.
			/// </summary>
			[ProtoMember(1, IsRequired = true)]
			public string filename;
			[ProtoMember(2, IsRequired = true)]
			public string version;
			/// <summary>
			/// Declared uint, so the varint encoding cannot carry a negative size.
			/// </summary>
			[ProtoMember(3, IsRequired = true)]
			public uint size;
		}
		[ProtoContract()]
		public sealed class Rank {
			[ProtoMember(1, IsRequired = true)]
			public string xmlId;
			[ProtoMember(2, IsRequired = true)]
			public int maxLevel;
		}
		/// <summary>
		/// IsRequired makes protobuf-net write the value even when it equals the default, so a
		/// timestamp of 0 is still present in the payload.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public uint timestamp;
		[ProtoMember(2, IsRequired = true)]
		public Settings settings;
		/// <summary>
		/// Repeated fields have no encoding for an empty list, so an empty array writes no bytes
		/// and, after reading, the field stays null when no elements arrived; callers cannot tell
		/// empty from missing and must null-check before iterating.
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
		public Category[] categories;
		[ProtoMember(4, IsRequired = false)]
		public Item[] items;
		[ProtoMember(5, IsRequired = false)]
		public Species[] species;
		[ProtoMember(6, IsRequired = false)]
		public Animal[] animals;
		[ProtoMember(7, IsRequired = true)]
		public GameMap gameMap;
		/// <summary>
		/// Special and ModelResponse's own tags share no numbering: Special's gold at tag 1 is
		/// unrelated to timestamp at tag 1 here.
		/// </summary>
		[ProtoMember(8, IsRequired = true)]
		public Special special;
		[ProtoMember(9, IsRequired = false)]
		public Mission[] missions;
		[ProtoMember(10, IsRequired = false)]
		public CksumFile[] cksums;
		[ProtoMember(11, IsRequired = false)]
		public Rank[] ranks;
		[ProtoMember(12, IsRequired = true)]
		public DailyQuest dailyQuest;
		[ProtoMember(13, IsRequired = false)]
		public YearCups[] cups;
		[ProtoMember(14, IsRequired = false)]
		public AchievementCategory[] achievements;
		[ProtoMember(15, IsRequired = false)]
		public Tutorial[] tutorials;
	}
	[ProtoContract()]
	public sealed class FeaturesOnOff {
		[ProtoMember(1, IsRequired = true)]
		public bool rankings;
		[ProtoMember(2, IsRequired = true)]
		public bool missions;
	}
	[ProtoContract()]
	public sealed class TextsResponse {
		[ProtoContract()]
		public sealed class Text {
			[ProtoMember(1, IsRequired = true)]
			public string id;
			[ProtoMember(2, IsRequired = true)]
			public string value;
		}
		/// <summary>
		/// The contract does not prevent two entries with the same id; any lookup built from this
		/// array decides how duplicates are resolved.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public Text[] texts;
	}
	[ProtoContract()]
	public sealed class PlayerResponse {
		[ProtoMember(1, IsRequired = false)]
		public ItemRef[] wallet;
		[ProtoMember(2, IsRequired = false)]
		public ItemRef[] storehouse;
		/// <summary>
		/// PlayerResponse and ModelResponse both carry a Settings field, under tags 9 and 2
		/// respectively.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public Level level;
		[ProtoMember(4, IsRequired = true)]
		public string customName;
		[ProtoMember(5, IsRequired = true)]
		public Aiming aiming;
		[ProtoMember(6, IsRequired = true)]
		public Profile profile;
		[ProtoMember(7, IsRequired = false)]
		public MissionsStateMessage missions;
		/// <summary>
		/// Uses the same FeaturesOnOff contract that FeaturesOnOffNotification wraps at its tag 1,
		/// so both messages deliver the same pair of flags.
		/// </summary>
		[ProtoMember(8, IsRequired = true)]
		public FeaturesOnOff features;
		[ProtoMember(9, IsRequired = true)]
		public Settings settings;
		/// <summary>
		/// Being required, a false value is still written explicitly rather than omitted.
		/// </summary>
		[ProtoMember(10, IsRequired = true)]
		public bool allowDebugging;
		[ProtoMember(11, IsRequired = false)]
		public LastPlayedInfoMessage lastPlayedInfoMessage;
		/// <summary>
		/// Carried as a string, matching the rank field of ChampionshipAdvancementNotification.
		/// </summary>
		[ProtoMember(12, IsRequired = true)]
		public string rank;
		[ProtoMember(13, IsRequired = true)]
		public int paymentsSum;
	}
	[ProtoContract()]
	public sealed class LastPlayedInfoMessage {
		[ProtoMember(1, IsRequired = true)]
		public int regionId;
		[ProtoMember(2, IsRequired = true)]
		public int locationId;
		[ProtoMember(3, IsRequired = true)]
		public int mode;
	}
	[ProtoContract()]
	public sealed class ProfilesResponse {
		[ProtoMember(1, IsRequired = false)]
		public Profile[] profiles;
	}
	[ProtoContract()]
	public sealed class MapStateResponse {
		[ProtoMember(1, IsRequired = false)]
		public RegionStateResponse[] regions;
	}
	[ProtoContract()]
	public sealed class RegionStateResponse {
		[ProtoContract()]
		public sealed class LocationStateMessage {
			[ProtoMember(1, IsRequired = true)]
			public int idLocation;
			[ProtoMember(2, IsRequired = true)]
			public bool locked;
			[ProtoMember(3, IsRequired = false)]
			public LocationMissionStateMessage locationMission;
			/// <summary>
			/// Integer arrays arrive as a sequence of values under tag 4; as with other optional
			/// arrays, no elements means the field stays null.
			/// </summary>
			[ProtoMember(4, IsRequired = false)]
			public int[] unlockedAnimalsIds;
			[ProtoMember(5, IsRequired = false)]
			public int[] bossIds;
			/// <summary>
			/// Required strings sit beside optional integer arrays in this record, so only the
			/// arrays may be null after reading.
			/// </summary>
			[ProtoMember(6, IsRequired = true)]
			public string freeHuntIcon;
			[ProtoMember(7, IsRequired = true)]
			public bool freeHuntLocked;
			[ProtoMember(8, IsRequired = false)]
			public GateStateMessage gateState;
			[ProtoMember(9, IsRequired = true)]
			public bool runHuntLocked;
			[ProtoMember(10, IsRequired = false)]
			public int[] validFreeHuntBuffs;
		}
		[ProtoContract()]
		public sealed class GateStateMessage {
			[ProtoMember(1, IsRequired = true)]
			public int requiredGateItems;
			[ProtoMember(2, IsRequired = false)]
			public GateItemMessage[] items;
			[ProtoMember(3, IsRequired = true)]
			public bool locked;
			[ProtoMember(4, IsRequired = true)]
			public int goldNeeded;
			[ProtoMember(5, IsRequired = false)]
			public string[] spammedFriends;
		}
		[ProtoContract()]
		public sealed class GateItemMessage {
			[ProtoMember(1, IsRequired = true)]
			public int type;
			/// <summary>
			/// Field name used as it stands; optional, so it is null whenever the sender omits it.
			/// </summary>
			[ProtoMember(2, IsRequired = false)]
			public string protalId;
		}
		[ProtoMember(1, IsRequired = true)]
		public int regionId;
		[ProtoMember(2, IsRequired = false)]
		public LocationStateMessage[] locations;
		[ProtoMember(3, IsRequired = true)]
		public bool airportLocked;
		/// <summary>
		/// Each region carries a required Backpack, unlike locations, which may be absent.
		/// </summary>
		[ProtoMember(4, IsRequired = true)]
		public Backpack freeHuntBackpack;
	}
	[ProtoContract()]
	public sealed class EnterLocationResponse {
		/// <summary>
		/// Tags in this class are 1, 3, 5, 6, 7 and 8; data arriving under 2 or 4 has no matching
		/// member and is skipped by the reader, so a new field given one of those numbers would
		/// start receiving it.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public SingleSpawnMessage[] initialSpawn;
		[ProtoMember(3, IsRequired = true)]
		public uint weather;
		[ProtoMember(5, IsRequired = false)]
		public uint[] unlockedAnimalsForCurrentQuest;
		/// <summary>
		/// Nullable with IsRequired false: null means the tag was not present, which keeps "no
		/// quest drawn" distinct from a quest id of 0.
		/// </summary>
		[ProtoMember(6, IsRequired = false)]
		public uint? drawnQuestId;
		[ProtoMember(7, IsRequired = false)]
		public uint[] drawnTasksIds;
		[ProtoMember(8, IsRequired = true)]
		public MissionsStateMessage missionsState;
	}
	[ProtoContract()]
	public sealed class SingleSpawnMessage {
		[ProtoMember(1, IsRequired = false)]
		public SpawnedAnimal[] animals;
		/// <summary>
		/// Nullable so that a spawn without a spawn point differs from spawn point 0.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public int? spawnpointId;
	}
	[ProtoContract()]
	public sealed class SpawnResponse {
		[ProtoMember(1, IsRequired = true)]
		public SingleSpawnMessage spawn;
		[ProtoMember(2, IsRequired = false)]
		public int[] nowActiveSpawnPointsIds;
	}
	[ProtoContract()]
	public sealed class SpawnedAnimal {
		[ProtoMember(1, IsRequired = true)]
		public int id;
		[ProtoMember(2, IsRequired = true)]
		public int idAnimal;
		[ProtoMember(3, IsRequired = true)]
		public Rewards rewards;
		/// <summary>
		/// float fields are encoded as fixed 32-bit values, so weight, life and pts always cost
		/// four bytes each regardless of magnitude.
		/// </summary>
		[ProtoMember(4, IsRequired = true)]
		public float weight;
		[ProtoMember(5, IsRequired = true)]
		public float life;
		/// <summary>
		/// Tags jump from 5 to 17, then 21, 23 and 24; the gaps must be kept as they are, because
		/// tag numbers, not field order, decide which value lands in which field.
		/// </summary>
		[ProtoMember(17, IsRequired = true)]
		public float pts;
		[ProtoMember(21, IsRequired = false)]
		public uint? maxTimeOnLocation;
		[ProtoMember(23, IsRequired = false)]
		public string glowColor;
		[ProtoMember(24, IsRequired = true)]
		public Settings settings;
	}
	[ProtoContract()]
	public sealed class GoldResponse {
		[ProtoMember(1, IsRequired = true)]
		public uint gold;
	}
	[ProtoContract()]
	public sealed class RankingsResponse {
		[ProtoContract()]
		public sealed class Ranking {
			[ProtoContract()]
			public sealed class CustomizedRanking {
				[ProtoMember(1, IsRequired = true)]
				public uint stars;
				/// <summary>
				/// Optional nullable int: null means the field was absent, not gender 0.
				/// </summary>
				[ProtoMember(2, IsRequired = false)]
				public int? gender;
				/// <summary>
				/// Signed int encoded as a varint; a negative value is legal but takes ten bytes on
				/// the wire.
				/// </summary>
				[ProtoMember(3, IsRequired = true)]
				public int secTillStart;
				[ProtoMember(4, IsRequired = true)]
				public uint duration;
				[ProtoMember(5, IsRequired = true)]
				public bool previous;
				[ProtoMember(6, IsRequired = false)]
				public Rewards[] rewards;
			}
			[ProtoMember(1, IsRequired = true)]
			public uint type;
			/// <summary>
			/// Tag 2 is not declared in Ranking, so anything sent under it is ignored when reading.
			/// </summary>
			[ProtoMember(3, IsRequired = true)]
			public int idSpecies;
			[ProtoMember(4, IsRequired = true)]
			public uint maxLimit;
			[ProtoMember(5, IsRequired = false)]
			public CustomizedRanking cRanking;
		}
		[ProtoMember(1, IsRequired = false)]
		public Ranking[] rankings;
	}
	[ProtoContract()]
	public sealed class RankingScoresResponse {
		[ProtoMember(1, IsRequired = false)]
		public PositionScore[] scores;
		/// <summary>
		/// The player's own score is a separate required entry, written even when the scores list
		/// is empty or null.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public PositionScore plrScore;
	}
	[ProtoContract()]
	public sealed class MultiRankingResponse {
		/// <summary>
		/// Wraps several RankingScoresResponse records so one message can deliver multiple score
		/// tables.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public RankingScoresResponse[] rankings;
	}
	[ProtoContract()]
	public sealed class SpawnAnimalResponse {
		[ProtoMember(1, IsRequired = true)]
		public SpawnedAnimal animal;
	}
	[ProtoContract()]
	public sealed class MissionsStateMessage {
		[ProtoMember(1, IsRequired = false)]
		public LocationMissionStateMessage[] missions;
	}
	[ProtoContract()]
	public sealed class LocationMissionStateMessage {
		[ProtoMember(1, IsRequired = true)]
		public uint locationId;
		/// <summary>
		/// The mission state is required per location while the active quest and spawn point ids
		/// are optional, so code reading this record can rely only on locationMission being
		/// written.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public MissionStateMessage locationMission;
		[ProtoMember(3, IsRequired = false)]
		public QuestStateMessage locationCurrentActiveQuest;
		[ProtoMember(4, IsRequired = false)]
		public int[] nowActiveSpawnPointsIds;
	}
	[ProtoContract()]
	public sealed class MissionStateMessage {
		[ProtoMember(1, IsRequired = true)]
		public int idMission;
		[ProtoMember(2, IsRequired = true)]
		public uint state;
		[ProtoMember(3, IsRequired = true)]
		public uint questsAccomplished;
		/// <summary>
		/// Optional, so a mission may report state and accomplished-quest count with no current
		/// quest.
		/// </summary>
		[ProtoMember(4, IsRequired = false)]
		public QuestStateMessage currentQuest;
	}
	[ProtoContract()]
	public sealed class QuestStateMessage {
		[ProtoMember(1, IsRequired = true)]
		public int idQuest;
		[ProtoMember(2, IsRequired = true)]
		public uint state;
		[ProtoMember(3, IsRequired = false)]
		public TaskStateMessage[] tasks;
	}
	[ProtoContract()]
	public sealed class AchievementCategoryStateMessage {
		[ProtoContract()]
		public sealed class AccomplishedAchievement {
			[ProtoMember(1, IsRequired = true)]
			public int idAchievement;
			[ProtoMember(2, IsRequired = true)]
			public int timestamp;
		}
		/// <summary>
		/// The category-level idAchievement and the nested AccomplishedAchievement.idAchievement
		/// are distinct fields in distinct messages; the nested timestamp is a signed int, unlike
		/// the uint timestamps elsewhere.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int idAchievement;
		[ProtoMember(2, IsRequired = true)]
		public uint state;
		[ProtoMember(3, IsRequired = false)]
		public TaskStateMessage[] tasks;
		[ProtoMember(4, IsRequired = false)]
		public AccomplishedAchievement[] accomplished;
	}
	[ProtoContract()]
	public sealed class ShopResponse {
		[ProtoContract()]
		public sealed class ShopMaincat {
			[ProtoContract()]
			public sealed class ShopSubcat {
				[ProtoMember(1, IsRequired = true)]
				public string xmlid;
				[ProtoMember(2, IsRequired = false)]
				public ItemRef[] refs;
			}
			[ProtoMember(1, IsRequired = true)]
			public string xmlid;
			[ProtoMember(2, IsRequired = false)]
			public ShopSubcat[] subcats;
		}
		[ProtoMember(1, IsRequired = false)]
		public ShopItem[] items;
		[ProtoMember(2, IsRequired = false)]
		public ShopMaincat[] maincats;
	}
	[ProtoContract()]
	public sealed class InfoSpeciesResponse {
		/// <summary>
		/// Tag 2 is not declared, so data under it is dropped on read.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public int[] locationIds;
		[ProtoMember(3, IsRequired = false)]
		public ItemRef[] helpful;
		[ProtoMember(4, IsRequired = false)]
		public ItemRef[] suggested;
	}
	[ProtoContract()]
	public sealed class ShotResponse {
		[ProtoMember(1, IsRequired = false)]
		public HuntedAnimalWithIdMessage[] huntedAnimals;
		[ProtoMember(2, IsRequired = true)]
		public MissionsStateMessage missionsStateMessage;
		[ProtoMember(3, IsRequired = false)]
		public ItemRef[] wallet;
	}
	/// <summary>
	/// Tags 1 and 2 match HuntedAnimalForSummary field for field, so bytes written from this class
	/// can be read as a summary (tags 3 to 5 then stay null) and a summary read as this class
	/// simply skips its extra tags.
	/// </summary>
	[ProtoContract()]
	public sealed class HuntedAnimalWithIdMessage {
		[ProtoMember(1, IsRequired = true)]
		public int id;
		[ProtoMember(2, IsRequired = true)]
		public HuntedAnimalMessage description;
	}
	[ProtoContract()]
	public sealed class HuntedAnimalForSummary {
		[ProtoMember(1, IsRequired = true)]
		public int id;
		[ProtoMember(2, IsRequired = true)]
		public HuntedAnimalMessage description;
		[ProtoMember(3, IsRequired = false)]
		public int[] topResults;
		[ProtoMember(4, IsRequired = false)]
		public ItemRef[] rewards;
		[ProtoMember(5, IsRequired = false)]
		public int[] personalRecords;
	}
	[ProtoContract()]
	public sealed class RefreshDailyQuestResponse {
		[ProtoMember(1, IsRequired = false)]
		public TaskStateMessage[] tasks;
		/// <summary>
		/// timeLeft appears here and in RefreshGiftsResponse as a required signed int, so 0 is
		/// always transmitted explicitly.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public int timeLeft;
		[ProtoMember(3, IsRequired = true)]
		public int idRewardSet;
		[ProtoMember(4, IsRequired = true)]
		public bool newQuest;
	}
	[ProtoContract()]
	public sealed class RefreshGiftsResponse {
		[ProtoContract()]
		public sealed class Gift {
			[ProtoMember(1, IsRequired = true)]
			public ItemRef item;
			/// <summary>
			/// Optional string; null after reading when the sender did not include it.
			/// </summary>
			[ProtoMember(2, IsRequired = false)]
			public string alreadyGiven;
		}
		[ProtoMember(1, IsRequired = false)]
		public Gift[] gifts;
		[ProtoMember(2, IsRequired = true)]
		public int timeLeft;
	}
	[ProtoContract()]
	public sealed class PlayerProfileResponse {
		[ProtoMember(1, IsRequired = true)]
		public string portalId;
		[ProtoMember(2, IsRequired = true)]
		public int shots;
		[ProtoMember(3, IsRequired = true)]
		public int hits;
		[ProtoMember(4, IsRequired = true)]
		public int kills;
		[ProtoMember(5, IsRequired = true)]
		public int heartShots;
		[ProtoMember(6, IsRequired = true)]
		public int quests;
		[ProtoMember(7, IsRequired = true)]
		public int freeHunts;
		[ProtoMember(8, IsRequired = true)]
		public int runHunts;
		[ProtoMember(9, IsRequired = true)]
		public int favWeaponId;
		[ProtoMember(10, IsRequired = false)]
		public HuntedAnimalMessage bestAnimal;
		[ProtoMember(11, IsRequired = true)]
		public int firstInTournaments;
		[ProtoMember(12, IsRequired = true)]
		public int secondInTournaments;
		[ProtoMember(13, IsRequired = true)]
		public int thirdInTournaments;
		[ProtoMember(14, IsRequired = true)]
		public int playerLevel;
		[ProtoMember(15, IsRequired = true)]
		public int playerExp;
		[ProtoMember(16, IsRequired = true)]
		public int levelMaxExp;
		[ProtoMember(17, IsRequired = true)]
		public string playerRank;
		[ProtoMember(18, IsRequired = true)]
		public int currentRegionId;
		[ProtoMember(19, IsRequired = false)]
		public OwnedCup[] cups;
		[ProtoMember(20, IsRequired = true)]
		public string playerCountry;
	}
	[ProtoContract()]
	public sealed class ChatTokenResponse {
		[ProtoContract()]
		public sealed class ChatToken {
			[ProtoMember(1, IsRequired = false)]
			public string channel;
			[ProtoMember(2, IsRequired = false)]
			public string token;
			/// <summary>
			/// Nullable uint, so a token without a time-to-live reads as null rather than 0;
			/// channel and token themselves are optional strings.
			/// </summary>
			[ProtoMember(3, IsRequired = false)]
			public uint? ttl;
		}
		[ProtoMember(1, IsRequired = true)]
		public string url;
		[ProtoMember(2, IsRequired = false)]
		public ChatToken[] tokens;
	}
	[ProtoContract()]
	public sealed class RefreshAchievementsResponse {
		[ProtoMember(1, IsRequired = true)]
		public string portalId;
		[ProtoMember(2, IsRequired = false)]
		public AchievementCategoryStateMessage[] categories;
	}
	[ProtoContract()]
	public sealed class SocialProfileResponse {
		[ProtoContract()]
		public sealed class SocialProfile {
			[ProtoMember(1, IsRequired = true)]
			public string portalId;
			[ProtoMember(2, IsRequired = true)]
			public string name;
		}
		[ProtoMember(1, IsRequired = false)]
		public SocialProfile[] socialProfiles;
	}
	[ProtoContract()]
	public sealed class LevelUpNotification {
		[ProtoMember(1, IsRequired = true)]
		public NotificationMsg msg;
		[ProtoMember(2, IsRequired = true)]
		public Level level;
		[ProtoMember(3, IsRequired = true)]
		public Rewards rewards;
	}
	[ProtoContract()]
	public sealed class QuestRewardWithType {
		[ProtoMember(1, IsRequired = true)]
		public uint type;
		[ProtoMember(2, IsRequired = false)]
		public ItemRef[] items;
	}
	[ProtoContract()]
	public sealed class MissionNotification {
		/// <summary>
		/// Unlike LevelUpNotification and RankingNotification, which require msg, this notification
		/// may omit it, so msg can be null here.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public NotificationMsg msg;
		/// <summary>
		/// The three ids are nullable and independent, allowing a notification to name a mission, a
		/// quest, a task or any combination of them.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public int? idMission;
		[ProtoMember(3, IsRequired = false)]
		public int? idQuest;
		[ProtoMember(4, IsRequired = false)]
		public int? idTask;
		[ProtoMember(5, IsRequired = true)]
		public uint state;
		[ProtoMember(6, IsRequired = false)]
		public ItemRef[] rewards;
		[ProtoMember(7, IsRequired = true)]
		public bool offerHelp;
		/// <summary>
		/// The full missions state is required here, as in ShotResponse, while huntedAnimals and
		/// rewardsWithTypes may be null.
		/// </summary>
		[ProtoMember(8, IsRequired = true)]
		public MissionsStateMessage missions;
		[ProtoMember(9, IsRequired = false)]
		public HuntedAnimalForSummary[] huntedAnimals;
		[ProtoMember(10, IsRequired = false)]
		public QuestRewardWithType[] rewardsWithTypes;
	}
	[ProtoContract()]
	public sealed class RankingNotification {
		[ProtoMember(1, IsRequired = true)]
		public NotificationMsg msg;
		[ProtoMember(2, IsRequired = true)]
		public uint position;
		[ProtoMember(3, IsRequired = true)]
		public float score;
		/// <summary>
		/// Rewards is optional in this notification, so a position and score can arrive without any
		/// reward.
		/// </summary>
		[ProtoMember(4, IsRequired = false)]
		public Rewards rewards;
	}
	[ProtoContract()]
	public sealed class FeaturesOnOffNotification {
		[ProtoMember(1, IsRequired = true)]
		public FeaturesOnOff features;
	}
	[ProtoContract()]
	public sealed class ChampionshipAdvancementNotification {
		[ProtoMember(1, IsRequired = true)]
		public uint timestamp;
		[ProtoMember(2, IsRequired = true)]
		public string rank;
	}
	[ProtoContract()]
	public sealed class LocationRecordsNotification {
		[ProtoMember(1, IsRequired = true)]
		public bool rankingAllTime;
		[ProtoMember(2, IsRequired = true)]
		public bool rankingMonthly;
		[ProtoMember(3, IsRequired = true)]
		public bool personalAllTime;
		[ProtoMember(4, IsRequired = true)]
		public bool personalMonthly;
	}
	/// <summary>
	/// Declares no members, so an instance serializes to an empty payload and carries no data
	/// beyond its type.
	/// </summary>
	[ProtoContract()]
	public sealed class TournamentAdvancementNotification {
	}
	[ProtoContract()]
	public sealed class ItemPackNotification {
		/// <summary>
		/// Both flags are required, so each is written even when false.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public bool starterPackOffered;
		[ProtoMember(2, IsRequired = true)]
		public bool itemPackBought;
	}
	[ProtoContract()]
	public sealed class DailyQuestUpdatedNotification {
		[ProtoMember(1, IsRequired = true)]
		public bool taskActivated;
	}
	[ProtoContract()]
	public sealed class AchievementUnlockedNotification {
		/// <summary>
		/// Two signed int ids, both required and therefore always present, even when 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int taskId;
		[ProtoMember(2, IsRequired = true)]
		public int catId;
	}
}
