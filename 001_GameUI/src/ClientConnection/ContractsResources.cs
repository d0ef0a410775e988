/*
 * Defines the protobuf-net data contracts for these messages: missions, quests, daily quests and
 * their tasks, requirements and rewards, shot and notice reports, score rows, weapon modifiers,
 * mailbox traffic and championship listings. Each class is a plain field holder with no behaviour.
 * protobuf-net reads the ProtoMember attributes to map every field to a numbered wire tag. Larger
 * messages nest smaller ones: a Mission holds Quests, a Quest holds Tasks, and Quests, Tasks and
 * achievement categories all point at Requirements and Rewards. Nullable value fields and null
 * references mark members that may be absent, while IsRequired members are written even when they
 * hold their default value.
 */
using ProtoBuf;

namespace ClientConnection
{
	/// <summary>
	/// Every member is optional. The nullable fields let a reader tell an unsent limit from a sent
	/// zero: level stays null when tag 1 is absent, but a sent 0 reads back as 0. Checks must
	/// therefore test HasValue rather than compare with zero.
	/// </summary>
	[ProtoContract]
	public sealed class Requirements
	{
		[ProtoMember(1, IsRequired = false)]
		public uint? level;
		
		[ProtoMember(2, IsRequired = false)]
		public uint? friends;
		
		/// <summary>
		/// Pairs a numeric field code with a range condition. Both members are required, so any
		/// ReqField that is written carries both tags.
		/// </summary>
		[ProtoContract]
		public sealed class ReqField
		{
			[ProtoMember(1, IsRequired = true)]
			public uint field;
			
			[ProtoMember(2, IsRequired = true)]
			public MinMaxOptionals condition;
			
		}
		
		/// <summary>
		/// Each weapon stat has its own ReqField slot. A null slot is not written, so a reader sees
		/// only the stats that were set, alongside the optional item and category ids.
		/// </summary>
		[ProtoContract]
		public sealed class ReqItem
		{
			[ProtoMember(1, IsRequired = false)]
			public int? idItem;
			
			[ProtoMember(2, IsRequired = false)]
			public int? idCategory;
			
			[ProtoMember(3, IsRequired = false)]
			public ReqField weaponDamage;
			
			[ProtoMember(4, IsRequired = false)]
			public ReqField weaponRange;
			
			[ProtoMember(5, IsRequired = false)]
			public ReqField weaponAccuracy;
			
			[ProtoMember(6, IsRequired = false)]
			public ReqField weaponFov;
			
			[ProtoMember(7, IsRequired = false)]
			public ReqField weaponAmmoCapacity;
			
		}
		
		/// <summary>
		/// Wire identity comes from the tag number, not from declaration order. items is tag 3 even
		/// though it is declared after the nested classes, and renumbering it would break any peer
		/// using the old tag.
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
		public ReqItem[] items;
		
		[ProtoMember(4, IsRequired = false)]
		public int? idMission;
		
		[ProtoMember(5, IsRequired = false)]
		public int? idQuest;
		
	}

	/// <summary>
	/// common is required, while quests, bundle and idLocation may be absent. Tag numbers must
	/// match the peer that reads or writes this message, so keep idLocation on tag 5.
	/// </summary>
	[ProtoContract]
	public sealed class Mission
	{
		[ProtoMember(1, IsRequired  = true)]
		public Common common;

		[ProtoMember(2, IsRequired  = false)]
		public Quest[] quests;

		[ProtoMember(3, IsRequired  = false)]
		public AssetBundle bundle;

		[ProtoMember(5, IsRequired  = false)]
		public int? idLocation;
	}

	/// <summary>
	/// Both arrays are optional. A null or empty array writes no elements, so the receiver gets
	/// null rather than an empty array and must handle both.
	/// </summary>
	[ProtoContract]
	public sealed class DailyQuest
	{
		[ProtoMember(1, IsRequired  = false)]
		public Task[] tasks;
		
		[ProtoMember(2, IsRequired = false)]
		public RewardSet[] rewards;
	}

	/// <summary>
	/// Within this file, Task names this contract class. Code that also imports
	/// System.Threading.Tasks must qualify the name to avoid an ambiguous reference. common, type
	/// and actionsRequired are required. The four nested blocks (animal, general, hunting and
	/// noticing) are each optional, and nothing here stops several from being set at once.
	/// </summary>
	[ProtoContract]
	public sealed class Task
	{
		/// <summary>
		/// Every filter is optional. The arrays come back null when nothing was sent, and gender,
		/// stars, weight and pts stay null when their tags are absent.
		/// </summary>
		[ProtoContract]
		public sealed class TaskAnimal
		{
			[ProtoMember(1, IsRequired = false)]
			public int[] speciesIds;

			[ProtoMember(2, IsRequired = false)]
			public uint[] colors;

			[ProtoMember(3, IsRequired = false)]
			public int? gender;
			
			[ProtoMember(4, IsRequired = false)]
			public MinMaxUInt stars;

			[ProtoMember(5, IsRequired = false)]
			public MinMax weight;

			[ProtoMember(6, IsRequired = false)]
			public MinMax pts;

			[ProtoMember(7, IsRequired = false)]
			public int[] animalIds;
		}

		[ProtoContract]
		public sealed class TaskGeneral
		{
			[ProtoMember(1, IsRequired = false)]
			public int[] locationIds;

			[ProtoMember(2, IsRequired = false)]
			public int[] usedItemCategoryIds;

			[ProtoMember(3, IsRequired = false)]
			public int[] usedItemIds;
		}

		/// <summary>
		/// consecutive and kill are nullable bools, so each has three states: unsent, true and
		/// false. A reader must not treat null as false without deciding that on purpose.
		/// </summary>
		[ProtoContract]
		public sealed class TaskHunting
		{
			[ProtoMember(1, IsRequired = false)]
			public uint[] targets;

			[ProtoMember(2, IsRequired = false)]
			public uint[] positions;

			[ProtoMember(3, IsRequired = false)]
			public MinMaxOptionals distance;

			[ProtoMember(4, IsRequired = false)]
			public bool? consecutive;
			
			[ProtoMember(5, IsRequired = false)]
			public uint? multiple;
			
			[ProtoMember(6, IsRequired = false)]
			public bool? kill;
		}

		[ProtoContract]
		public sealed class TaskNoticing
		{
			[ProtoMember(1, IsRequired = false)]
			public uint[] positions;

			[ProtoMember(2, IsRequired = false)]
			public MinMaxOptionals distance;
		}

		[ProtoMember(1, IsRequired  = true)]
		public Common common;

		[ProtoMember(2, IsRequired  = true)]
		public uint type;

		/// <summary>
		/// actionsRequired is a required uint, so it is written even when it is 0.
		/// </summary>
		[ProtoMember(3, IsRequired  = true)]
		public uint actionsRequired;
		
		[ProtoMember(4, IsRequired  = false)]
		public TaskAnimal animal;

		[ProtoMember(5, IsRequired  = false)]
		public TaskGeneral general;

		[ProtoMember(6, IsRequired  = false)]
		public TaskHunting hunting;

		[ProtoMember(7, IsRequired  = false)]
		public TaskNoticing noticing;

		/// <summary>
		/// Unlike Quest.timeLimit, this limit is optional: a Task without tag 8 reads back with
		/// timeLimit null rather than 0.
		/// </summary>
		[ProtoMember(8, IsRequired  = false)]
		public uint? timeLimit;
		
		[ProtoMember(9, IsRequired  = false)]
		public uint? hornPoints;
		
		[ProtoMember(10, IsRequired = false)]
		public string icon;
		
		[ProtoMember(11, IsRequired = false)]
		public uint? freezeDuration;
		
		[ProtoMember(12, IsRequired = false)]
		public Rewards rewards;
		
		[ProtoMember(13, IsRequired = false)]
		public Requirements requirements;
		
		[ProtoMember(14, IsRequired = false)]
		public uint? tutorialMode;
		
		[ProtoMember(15, IsRequired = false)]
		public AssetBundle bundle;
		
		[ProtoMember(16, IsRequired = false)]
		public bool? sessionOnly;
	}

	/// <summary>
	/// Five members are required: common, rewards, timeLimit, energyNeededToEnterQuest and
	/// showRankingOnFinish. Each is always written, so a quest with a zero energy cost still sends
	/// tag 10 with the value 0.
	/// </summary>
	[ProtoContract]
	public sealed class Quest
	{
		[ProtoMember(1, IsRequired = true)]
		public Common common;
		
		[ProtoMember(2, IsRequired = false)]
		public Task[] tasks;

		[ProtoMember(3, IsRequired = true)]
		public Rewards rewards;
		
		/// <summary>
		/// skipPrices, unlocking and tasks are repeated fields. If one is sent with no entries, it
		/// arrives as null.
		/// </summary>
		[ProtoMember(4, IsRequired = false)]
		public ItemRef[] skipPrices;
		
		[ProtoMember(5, IsRequired = false)]
		public AssetBundle bundle;
		
		[ProtoMember(6, IsRequired = false)]
		public UnlockRef[] unlocking;
		
		[ProtoMember(7, IsRequired = false)]
		public int? idHelper;
		
		[ProtoMember(8, IsRequired = false)]
		public Requirements requirements;
		
		[ProtoMember(9, IsRequired = true)]
		public uint timeLimit;
		
		[ProtoMember(10, IsRequired = true)]
		public int energyNeededToEnterQuest;
		
		[ProtoMember(11, IsRequired = true)]
		public bool showRankingOnFinish;
		
		[ProtoMember(12, IsRequired = false)]
		public int? playerPositionIndex;
	}

	/// <summary>
	/// Both ids are optional. A backpack with no weapon leaves idWeapon null and writes no tag 1.
	/// </summary>
	[ProtoContract]
	public sealed class Backpack
	{
		[ProtoMember(1, IsRequired  = false)]
		public int? idWeapon;

		[ProtoMember(2, IsRequired  = false)]
		public int? idAmmo;
	}
	
	/// <summary>
	/// All five floats are required, so each is written even at 0f, and a reader always gets a
	/// value for every aiming parameter.
	/// </summary>
	[ProtoContract]
	public sealed class Aiming
	{
		[ProtoMember(1, IsRequired = true)]
		public float steadyWeaponPeakFactor;

		[ProtoMember(2, IsRequired = true)]
		public float steadyWeaponPeak;

		[ProtoMember(3, IsRequired = true)]
		public float steadyWeaponLoose;

		[ProtoMember(4, IsRequired = true)]
		public float steadyWeaponDuration;

		[ProtoMember(5, IsRequired = true)]
		public float steadyWeaponDelay;
	}

	[ProtoContract]
	public sealed class Level
	{
		[ProtoMember(1, IsRequired = true)]
		public uint num;

		[ProtoMember(2, IsRequired = true)]
		public uint neededExp;
	}

	/// <summary>
	/// hits uses tag 2 and averageFps uses tag 3, which is required. A shot that hits nothing
	/// leaves hits null or empty, and either way no element is written, so the receiver reads hits
	/// as null.
	/// </summary>
	[ProtoContract]
	public sealed class ShotRequest
	{
		[ProtoContract]
		public sealed class AnimalHit
		{
			/// <summary>
			/// Both fields are required whenever a Hunted block is present. The block itself is
			/// optional on AnimalHit, so a hit without it carries no shotCount or killed value.
			/// </summary>
			[ProtoContract]
			public sealed class Hunted
			{
				[ProtoMember(1, IsRequired = true)]
				public uint shotCount;

				[ProtoMember(2, IsRequired = true)]
				public bool killed;
			}

			/// <summary>
			/// The four scalar members are required and always written. Only the nested hunted
			/// block may be left out.
			/// </summary>
			[ProtoMember(1, IsRequired = true)]
			public int idSpawnedAnimal;

			[ProtoMember(2, IsRequired = true)]
			public float distance;

			[ProtoMember(3, IsRequired = true)]
			public float damage;

			[ProtoMember(4, IsRequired = true)]
			public uint target;

			[ProtoMember(5, IsRequired = false)]
			public Hunted hunted;
		}

		[ProtoMember(2, IsRequired = false)]
		public AnimalHit[] hits;

		[ProtoMember(3, IsRequired = true)]
		public float averageFps;
	}

	/// <summary>
	/// Both ids are optional and use tags 2 and 3. A sender may set either id, both or neither,
	/// since nothing here enforces one.
	/// </summary>
	[ProtoContract]
	public sealed class Use
	{
		[ProtoMember(2, IsRequired  = false)]
		public int? idStorehouseItem;

		[ProtoMember(3, IsRequired  = false)]
		public int? idQuest;
	}

	/// <summary>
	/// All three members are required, including the distance range object, so a Notice without a
	/// distance cannot be written as complete.
	/// </summary>
	[ProtoContract]
	public sealed class Notice
	{
		[ProtoMember(1, IsRequired = true)]
		public int idSpawnedAnimal;

		[ProtoMember(2, IsRequired = true)]
		public MinMax distance;
		
		[ProtoMember(3, IsRequired = true)]
		public uint position;
	}
	
	/// <summary>
	/// list may be null and position is nullable. The same Rewards type is reused by quests, tasks,
	/// achievement categories and mailbox rewards.
	/// </summary>
	[ProtoContract]
	public sealed class Rewards
	{
		[ProtoMember(1, IsRequired  = false)]
		public ItemRef[] list;

		[ProtoMember(2, IsRequired  = false)]
		public int? position;
	}

	[ProtoContract]
	public sealed class RewardSet
	{
		[ProtoMember(1, IsRequired = false)]
		public ItemRef[] items;

		[ProtoMember(2, IsRequired = true)]
		public Common common;
	}

	/// <summary>
	/// score, profile, position and favWeaponId are required. hunted and location are optional
	/// detail blocks that a row may carry in addition.
	/// </summary>
	[ProtoContract]
	public sealed class PositionScore
	{
		[ProtoMember(1, IsRequired  = true)]
		public float score;

		[ProtoMember(2, IsRequired  = true)]
		public Profile profile;

		[ProtoMember(3, IsRequired  = true)]
		public uint position;

		[ProtoMember(4, IsRequired = false)]
		public HuntedAnimalMessage hunted;

		[ProtoMember(5, IsRequired = false)]
		public LocationScoreMessage location;
		
		[ProtoMember(6, IsRequired = true)]
		public int favWeaponId;
	}
	
	/// <summary>
	/// Ten of the eleven members are required scalars and are always written. Only personalRecords
	/// is optional, and it reads back null when no records were sent.
	/// </summary>
	[ProtoContract]
	public sealed class HuntedAnimalMessage
	{
		[ProtoMember(1, IsRequired = true)]
		public int idAnimal;

		[ProtoMember(2, IsRequired = true)]
		public int weaponId;

		[ProtoMember(3, IsRequired = true)]
		public float weight;

		[ProtoMember(4, IsRequired = true)]
		public float distance;

		[ProtoMember(5, IsRequired = true)]
		public float damage;

		[ProtoMember(6, IsRequired = true)]
		public float distanceFactor;

		[ProtoMember(7, IsRequired = true)]
		public float damageFactor;

		[ProtoMember(8, IsRequired = true)]
		public float points;

		[ProtoMember(9, IsRequired = true)]
		public int target;
		
		[ProtoMember(10, IsRequired = true)]
		public float basePoints;

		[ProtoMember(11, IsRequired = false)]
		public int[] personalRecords;
	}

	[ProtoContract]
	public sealed class LocationScoreMessage
	{
		[ProtoMember(1, IsRequired  = true)]
		public int locationId;

		[ProtoMember(2, IsRequired  = true)]
		public int weaponId;

		[ProtoMember(3, IsRequired  = true)]
		public float score;
	}

	[ProtoContract]
	public sealed class StatsAction
	{
		[ProtoMember(1, IsRequired = true)]
		public uint type;
	}

	/// <summary>
	/// animal uses tag 2 and species uses tag 3. Both are optional, so a single entry may name an
	/// animal, a species, both or neither.
	/// </summary>
	[ProtoContract]
	public sealed class UnlockRef
	{
		[ProtoMember(2, IsRequired = false)]
		public AnimalRef animal;
		
		[ProtoMember(3, IsRequired = false)]
		public SpeciesRef species;
	}
	
	[ProtoContract]
	public sealed class LocationRef
	{
		[ProtoMember(1, IsRequired = true)]
		public int id;
	}

	[ProtoContract]
	public sealed class AnimalRef
	{
		[ProtoMember(1, IsRequired = true)]
		public int id;
	}

	/// <summary>
	/// A required id is paired with a required float p. PStarsRef uses the same shape with a star
	/// count in place of the id.
	/// </summary>
	[ProtoContract]
	public sealed class PAnimalRef
	{
		[ProtoMember(1, IsRequired = true)]
		public int idAnimal;

		[ProtoMember(2, IsRequired = true)]
		public float p;
	}

	[ProtoContract]
	public sealed class PStarsRef
	{
		[ProtoMember(1, IsRequired = true)]
		public int stars;

		[ProtoMember(2, IsRequired = true)]
		public float p;
	}

	[ProtoContract]
	public sealed class SpawnAnimalRef
	{
		[ProtoMember(1, IsRequired = true)]
		public PAnimalRef animal;

		[ProtoMember(2, IsRequired = true)]
		public bool unlocked;
	}
	
	/// <summary>
	/// Only id is required. stars, color and gender stay null when unsent, so a SpeciesRef with
	/// only id set carries no star, color or gender filter.
	/// </summary>
	[ProtoContract]
	public sealed class SpeciesRef
	{
		[ProtoMember(1, IsRequired  = true)]
		public int id;

		[ProtoMember(2, IsRequired  = false)]
		public uint? stars;
		
		[ProtoMember(3, IsRequired  = false)]
		public uint? color;

		[ProtoMember(4, IsRequired  = false)]
		public uint? gender;
	}

	/// <summary>
	/// The first three arrays hold AdditiveFieldMod entries, each an AdditiveMod plus a field code.
	/// The other four hold plain AdditiveMod values with no field code. Every array is optional and
	/// may come back null.
	/// </summary>
	[ProtoContract]
	public sealed class Modifiers
	{
		[ProtoContract]
		public sealed class MltpMod
		{
			[ProtoMember(1, IsRequired = true)]
			public float multiplier;
		}

		[ProtoContract]
		public sealed class AdditiveMod
		{
			[ProtoMember(1, IsRequired = true)]
			public float add;
		}

		[ProtoContract]
		public sealed class MltpFieldMod
		{
			[ProtoMember(1, IsRequired = true)]
			public MltpMod baseMod;

			[ProtoMember(2, IsRequired = true)]
			public uint field;
		}

		[ProtoContract]
		public sealed class AdditiveFieldMod
		{
			[ProtoMember(1, IsRequired = true)]
			public AdditiveMod baseMod;
			
			[ProtoMember(2, IsRequired = true)]
			public uint field;
		}

		[ProtoMember(1, IsRequired = false)]
		public AdditiveFieldMod[] damageMods;

		[ProtoMember(2, IsRequired = false)]
		public AdditiveFieldMod[] rangeMods;

		[ProtoMember(3, IsRequired = false)]
		public AdditiveFieldMod[] accuracyMods;

		[ProtoMember(4, IsRequired = false)]
		public AdditiveMod[] ammoCapacityMods;

		[ProtoMember(5, IsRequired = false)]
		public AdditiveMod[] fovMods;

		[ProtoMember(6, IsRequired = false)]
		public AdditiveMod[] loudnessMods;

		[ProtoMember(7, IsRequired = false)]
		public AdditiveMod[] spreadMods;
	}

	/// <summary>
	/// type and sender are required. The two gate payloads are optional, and this class does not
	/// tie either payload to a particular type value.
	/// </summary>
	[ProtoContract]
	public sealed class ReceivedMessage
	{
		[ProtoMember(1, IsRequired = true)]
		public int type;

		[ProtoMember(2, IsRequired = true)]
		public string sender;

		[ProtoMember(3, IsRequired = false)]
		public GateItemRequest gateItemRequest;

		[ProtoMember(4, IsRequired = false)]
		public GateItemResponse gateItemResponse;
	}

	[ProtoContract]
	public sealed class GateItemRequest
	{
		[ProtoMember(1, IsRequired = true)]
		public int locationId;
	}

	[ProtoContract]
	public sealed class GateItemResponse
	{
		[ProtoMember(1, IsRequired = true)]
		public int locationId;
	}

	[ProtoContract]
	public sealed class UseTicketRequest
	{
		[ProtoMember(1, IsRequired = true)]
		public int locationId;
	}

	/// <summary>
	/// Carries one required int count. Both the delete and accept requests carry only an optional
	/// int array, which is null when sent empty.
	/// </summary>
	[ProtoContract]
	public sealed class RequestPeekMessagesFromMailbox
	{
		[ProtoMember(1, IsRequired = true)]
		public int number;
	}

	[ProtoContract]
	public sealed class RequestDeleteMessagesFromMailbox
	{
		[ProtoMember(1, IsRequired = false)]
		public int[] messages;
	}
	
	[ProtoContract]
	public sealed class RequestAcceptMessagesFromMailbox
	{
		[ProtoMember(1, IsRequired = false)]
		public int[] messages;
	}

	[ProtoContract]
	public sealed class ResponsePeekMessagesFromMailbox
	{
		/// <summary>
		/// The nested ChampionshipReward declared here shadows the namespace-level class of the
		/// same name. championshipReward therefore has startTimestamp, rank, rewards and cup, not
		/// begin and end. Only id and sender are required, and the seven reward and gift payloads
		/// are all optional.
		/// </summary>
		[ProtoContract]
		public sealed class Message
		{
			[ProtoContract]
			public sealed class ChampionshipReward
			{
				[ProtoMember(1, IsRequired = true)]
				public int startTimestamp;

				[ProtoMember(2, IsRequired = true)]
				public string rank;

				[ProtoMember(3, IsRequired = true)]
				public Rewards rewards;

				[ProtoMember(4, IsRequired = false)]
				public OwnedCup cup;
			}

			[ProtoContract]
			public sealed class StarterPack
			{
				[ProtoMember(1, IsRequired = true)]
				public int itemId;

				[ProtoMember(2, IsRequired = true)]
				public float basePrice;

				[ProtoMember(3, IsRequired = true)]
				public string itemPackId;
			}

			[ProtoContract]
			public sealed class TournamentReward
			{
				[ProtoMember(1, IsRequired = true)]
				public Rewards rewards;
			}

			[ProtoContract]
			public sealed class DailyQuestReward
			{
				[ProtoMember(1, IsRequired = true)]
				public int taskNumber;

				[ProtoMember(2, IsRequired = true)]
				public bool extra;

				[ProtoMember(3, IsRequired = false)]
				public ItemRef[] rewards;
			}

			[ProtoContract]
			public sealed class AchievementsReward
			{
				[ProtoMember(1, IsRequired = true)]
				public int categoryId;
				
				[ProtoMember(2, IsRequired = true)]
				public int level;
				
				[ProtoMember(3, IsRequired = false)]
				public ItemRef[] rewards;
			}

			/// <summary>
			/// GiftGiven's only member is on tag 3, and that tag number must match the peer's.
			/// </summary>
			[ProtoContract]
			public sealed class GiftGiven
			{
				[ProtoMember(3, IsRequired = true)]
				public ItemRef item;
			}

			[ProtoContract]
			public sealed class GiftcodeGift
			{
				[ProtoMember(1, IsRequired = false)]
				public ItemRef[] items;
				
				[ProtoMember(2, IsRequired = true)]
				public string message;
			}

			[ProtoMember(1, IsRequired = true)]
			public int id;

			[ProtoMember(2, IsRequired = true)]
			public string sender;

			/// <summary>
			/// This value is nullable, so a message sent without tag 3 carries no expiry value at
			/// all rather than 0.
			/// </summary>
			[ProtoMember(3, IsRequired = false)]
			public int? secondsLeftToExpiration;

			[ProtoMember(4, IsRequired = false)]
			public ChampionshipReward championshipReward;

			[ProtoMember(5, IsRequired = false)]
			public StarterPack starterPack;

			[ProtoMember(6, IsRequired = false)]
			public TournamentReward tournamentReward;

			[ProtoMember(7, IsRequired = false)]
			public DailyQuestReward dailyQuestReward;
			
			[ProtoMember(8, IsRequired = false)]
			public GiftGiven giftGiven;

			[ProtoMember(9, IsRequired = false)]
			public AchievementsReward achievementsReward;
			
			[ProtoMember(10, IsRequired = false)]
			public GiftcodeGift giftcodeGift;
		}

		[ProtoMember(1, IsRequired = false)]
		public Message[] messages;
	}

	/// <summary>
	/// Four ints are required. location, species and rank are optional, so a cup may arrive with no
	/// location, no species list and a null rank.
	/// </summary>
	[ProtoContract]
	public sealed class OwnedCup
	{
		[ProtoMember(1, IsRequired = true)]
		public int type;

		[ProtoMember(2, IsRequired = true)]
		public int activeSince;

		[ProtoMember(3, IsRequired = true)]
		public int activeUntil;

		[ProtoMember(4, IsRequired = true)]
		public int position;

		[ProtoMember(5, IsRequired = false)]
		public int? location;

		[ProtoMember(6, IsRequired = false)]
		public int[] species;
		
		[ProtoMember(7, IsRequired = false)]
		public string rank;
	}

	/// <summary>
	/// rewards is an array of Rewards objects, each with its own item list and optional position,
	/// rather than one flat item list.
	/// </summary>
	[ProtoContract]
	public sealed class AchievementCategory
	{
		[ProtoMember(1, IsRequired = true)]
		public Common common;
		
		[ProtoMember(2, IsRequired = false)]
		public Task[] tasks;
		
		[ProtoMember(3, IsRequired = false)]
		public Rewards[] rewards;
		
		[ProtoMember(4, IsRequired = false)]
		public AssetBundle bundle;
		
		[ProtoMember(5, IsRequired = false)]
		public Requirements requirements;
	}

	/// <summary>
	/// Has no members, so it serializes to a zero-length body. It is still a distinct contract type
	/// that callers can send.
	/// </summary>
	[ProtoContract]
	public sealed class RequestChampionshipsInfo
	{
	}

	/// <summary>
	/// current and previous are both optional, so a response may carry neither. nextQuerySeconds
	/// stays null when tag 3 is absent.
	/// </summary>
	[ProtoContract]
	public sealed class ResponseChampionshipsInfo
	{
		[ProtoContract]
		public sealed class Championship
		{
			[ProtoContract]
			public sealed class RankedChampionship
			{
				[ProtoMember(1, IsRequired = true)]
				public string rank;

				[ProtoMember(2, IsRequired = false)]
				public string description;

				[ProtoMember(3, IsRequired = false)]
				public LocationRef location;

				[ProtoMember(4, IsRequired = false)]
				public SpeciesRef[] species;

				/// <summary>
				/// ResponseChampionshipsInfo declares no nested ChampionshipReward, so this array
				/// resolves to the namespace-level class with begin, end, rewards and cup.
				/// </summary>
				[ProtoMember(5, IsRequired = false)]
				public ChampionshipReward[] rewards;
			}

			[ProtoMember(1, IsRequired = true)]
			public uint activeSince;

			[ProtoMember(2, IsRequired = true)]
			public uint activeUntil;

			[ProtoMember(3, IsRequired = false)]
			public RankedChampionship[] ranked;

			[ProtoMember(4, IsRequired = false)]
			public string playerStartRank;

			/// <summary>
			/// Both countdown fields are signed required ints and are always written, while
			/// activeSince and activeUntil above are required uints.
			/// </summary>
			[ProtoMember(5, IsRequired = true)]
			public int secondsToStart;

			[ProtoMember(6, IsRequired = true)]
			public int secondsToFinish;
		}

		[ProtoMember(1, IsRequired = false)]
		public Championship current;

		[ProtoMember(2, IsRequired = false)]
		public Championship[] previous;

		[ProtoMember(3, IsRequired = false)]
		public int? nextQuerySeconds;
	}

	/// <summary>
	/// This top-level class is the one used by RankedChampionship.rewards. begin and end are
	/// required ints, and rewards and cup are optional.
	/// </summary>
	[ProtoContract]
	public sealed class ChampionshipReward
	{
		[ProtoMember(1, IsRequired = true)]
		public int begin;

		[ProtoMember(2, IsRequired = true)]
		public int end;

		[ProtoMember(3, IsRequired = false)]
		public ItemRef[] rewards;

		[ProtoMember(4, IsRequired = false)]
		public OwnedCup cup;
	}
}
