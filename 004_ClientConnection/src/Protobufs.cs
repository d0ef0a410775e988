/*
 * Declares the protobuf-net message contracts used on the client connection. Most are server
 * responses carrying static game model data, player state, region and location state, spawns,
 * rankings, shop contents and quest progress. Each class only holds fields, and ProtoMember gives
 * each field its wire tag, so the tag numbers, not field names or declaration order, define the
 * binary format. Larger messages embed smaller ones: PlayerResponse holds MissionsStateMessage,
 * which holds LocationMissionStateMessage, then MissionStateMessage, QuestStateMessage and
 * TaskStateMessage. Shared blocks such as ItemRef, Settings and Common recur across messages. None
 * of the classes has methods, so checking values and linking ids across messages is left to the
 * code that reads them.
 */
namespace ClientConnection {

  /*
	ModelResponse defines both model data we send on MsgModel and model version
	we send on MsgModelCksum. We use it instead of "partial" sub-messages in
	specialized types.
*/
  [global::ProtoBuf.ProtoContract()]
  public sealed class ModelResponse
  {
    /// <summary>
    /// Required members are written by protobuf-net even when they hold the default, so a timestamp
    /// of 0 still goes on the wire; as a uint it cannot be negative.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public uint timestamp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public ClientConnection.Settings settings;
    /// <summary>
    /// Optional repeated field. Each element goes out as its own tag-3 entry, and an empty array
    /// writes no bytes at all, so readers cannot tell empty from absent. When no elements arrive,
    /// the field keeps its default of null, so consumers must handle null as well as empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public ClientConnection.Category[] categories;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
    public ClientConnection.Item[] items;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
    public ClientConnection.Species[] species;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
    public ClientConnection.Animal[] animals;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
    public ClientConnection.GameMap gameMap;
    /// <summary>
    /// Required nested message of the nested Special type, which carries five required ItemRef
    /// slots; it is written even if every slot is default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
    public ClientConnection.ModelResponse.Special special;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
    public ClientConnection.Mission[] missions;
    /// <summary>
    /// Entries of the nested CksumFile type, each a filename, a version string and a size; null
    /// when the sender lists none.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
    public ClientConnection.ModelResponse.CksumFile[] cksums;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
    public ClientConnection.ModelResponse.Rank[] ranks;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true)]
    public ClientConnection.DailyQuest dailyQuest;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false)]
    public ClientConnection.YearCups[] cups;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false)]
    public ClientConnection.AchievementCategory[] achievements;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false)]
    public ClientConnection.Tutorial[] tutorials;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false)]
    public ClientConnection.ModelResponse.PerkUpgrade[] perkUpgrades;
    /// <summary>
    /// Optional single sub-message; when the sender omits it, the field stays null rather than
    /// holding an empty Sub.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false)]
    public ClientConnection.Sub activeSub;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false)]
    public ClientConnection.ExtEvent[] extEvents;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false)]
    public ClientConnection.ModelResponse.Licence[] licences;
    /*
		new in 0.16
	*/
    [global::ProtoBuf.ProtoMember(20, IsRequired = false)]
    public ClientConnection.ModelResponse.AdReward[] adRewards;
    /*
		new in 0.18
	*/
    [global::ProtoBuf.ProtoMember(21, IsRequired = false)]
    public ClientConnection.ModelResponse.Offerpack[] offerpacks;
  
    /// <summary>
    /// A pack entry in ModelResponse.offerpacks. It carries a store price, two integer prices, a
    /// bonus percent, a sort value, optional asset bundles, two Requirements blocks and the items
    /// it contains. Only offerpackId, the prices, bonusPercent, order, window and xmlId are
    /// required.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class Offerpack
    {
      [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
      public int offerpackId;
      /// <summary>
      /// Optional, unlike the required window and xmlId strings further down, so code reading it
      /// must allow null.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
      public string storeId;
      /// <summary>
      /// A float travels as a fixed 32-bit value, so prices keep only about seven significant
      /// digits; 19.99 is stored as the nearest representable float, not exactly.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
      public float baseStorePrice;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
      public int softPrice;
      [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
      public int hardPrice;
      [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
      public int bonusPercent;
      [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
      public int order;
      [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
      public ClientConnection.AssetBundle bundle;
      [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
      public ClientConnection.AssetBundle backgroundBundle;
      /// <summary>
      /// Same Requirements type as the next field; the contract alone does not say how the two are
      /// combined, which is up to the reading code.
      /// </summary>
      [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
      public ClientConnection.Requirements ignoreIf;
      [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
      public ClientConnection.Requirements requirements;
      [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
      public ClientConnection.ItemRef[] items;
      [global::ProtoBuf.ProtoMember(13, IsRequired = true)]
      public string window;
      [global::ProtoBuf.ProtoMember(14, IsRequired = true)]
      public string xmlId;
    }
  
    /// <summary>
    /// An entry in ModelResponse.adRewards keyed by a required string tag; AdTagLimit in
    /// PlayerResponse.adLimits also carries a string tag.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class AdReward
    {
      [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
      public string tag;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
      public int percentBonus;
      /// <summary>
      /// Optional reward list; null or empty both arrive as no elements.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
      public ClientConnection.ItemRef[] rewards;
    }
  
    /// <summary>
    /// Five required ItemRef slots named gold, silver, exp, energy and hornPoints, each always
    /// written by a protobuf-net sender.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class Special
    {
      [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
      public ClientConnection.ItemRef gold;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
      public ClientConnection.ItemRef silver;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
      public ClientConnection.ItemRef exp;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
      public ClientConnection.ItemRef energy;
      [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
      public ClientConnection.ItemRef hornPoints;
    }
  
    /// <summary>
    /// One row of ModelResponse.cksums. All three fields are required, and size as a uint ranges
    /// from 0 to 4,294,967,295.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class CksumFile
    {
      [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
      public string filename;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
      public string version;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
      public uint size;
    }
  
    /// <summary>
    /// Pairs an xmlId string with a maxLevel; PlayerResponse.rank is likewise a plain string.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class Rank
    {
      [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
      public string xmlId;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
      public int maxLevel;
    }
  
    /// <summary>
    /// Five required fields, so every entry states color, level, price, requiredPerks and
    /// licencePoints explicitly, zeros included.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class PerkUpgrade
    {
      [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
      public string color;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
      public int level;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
      public int price;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
      public int requiredPerks;
      [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
      public int licencePoints;
    }
  
    /// <summary>
    /// Licence definition sent in ModelResponse.licences. It has a required Common block and
    /// pointItemId, an optional bundle, and an optional list of nested LicenceLevel entries.
    /// RegionStateResponse.LicenceState reports points and level against such a definition by an
    /// int id.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class Licence
    {
      [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
      public ClientConnection.Common common;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
      public ClientConnection.AssetBundle bundle;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
      public int pointItemId;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
      public ClientConnection.ModelResponse.Licence.LicenceLevel[] levels;
      /*
			new in 0.17
		*/
      [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
      public string color;
      /*
			new in 0.18
		*/
      [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
      public ClientConnection.AssetBundle backgroundBundle;
    
      /// <summary>
      /// One level step with required order and points and an optional reward list; nothing here
      /// enforces that order values are unique or sorted.
      /// </summary>
      [global::ProtoBuf.ProtoContract()]
      public sealed class LicenceLevel
      {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int order;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int points;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public ClientConnection.ItemRef[] rewards;
      }
    
    }
  
  }

  /// <summary>
  /// Subscription definition referenced from ModelResponse.activeSub; its four int fields are all
  /// required, so zeros are sent explicitly.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class Sub
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public ClientConnection.Common common;
    /*
		#FT05 Amount given per interval when subscription is active
	*/
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int gold;
    /*
		#FT05 How many to pay out when subscription is obtained (the first payment)
	*/
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public int payouts;
    /*
		#FT05 Interval of giving out gold in hours, 24 for example
	*/
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public int interval;
    /*
		#FT05 Amount given per interval when subscription ran out
	*/
    [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
    public int oldGold;
  }

  /// <summary>
  /// Two required bools; false is written explicitly rather than omitted. Used as
  /// PlayerResponse.features.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class FeaturesOnOff
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public bool rankings;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public bool missions;
  }

  /// <summary>
  /// Flat list of id and value string pairs; the contract does not stop two entries from sharing an
  /// id, so a reader building a lookup must choose how to treat duplicates.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class TextsResponse
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public ClientConnection.TextsResponse.Text[] texts;
  
    [global::ProtoBuf.ProtoContract()]
    public sealed class Text
    {
      [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
      public string id;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
      public string value;
    }
  
  }

  /*
	Holds zlib-compressed version of the TextsResponse.
*/
  [global::ProtoBuf.ProtoContract()]
  public sealed class CompressedTextsResponse
  {
    /// <summary>
    /// Sent as one length-delimited byte field; a reader first inflates the bytes and then
    /// deserializes the result as TextsResponse, and the two steps cannot be swapped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public byte[] data;
  }

  /// <summary>
  /// Player snapshot; it is also embedded whole in AchievementClaimRewardResponse.player.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class PlayerResponse
  {
    /// <summary>
    /// ItemRef lists with the same shape as ShotResponse.wallet; null when the sender writes no
    /// elements.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public ClientConnection.ItemRef[] wallet;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public ClientConnection.ItemRef[] storehouse;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public ClientConnection.Level level;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public string customName;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
    public ClientConnection.Aiming aiming;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
    public ClientConnection.Profile profile;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
    public ClientConnection.MissionsStateMessage missions;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
    public ClientConnection.FeaturesOnOff features;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
    public ClientConnection.Settings settings;
    /// <summary>
    /// Required bool, so false is sent explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
    public bool allowDebugging;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
    public ClientConnection.LastPlayedInfoMessage lastPlayedInfoMessage;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true)]
    public string rank;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true)]
    public int paymentsSum;
    /// <summary>
    /// Nullable so that absent (null) and present-but-zero differ: a sender writing 0 puts tag 14
    /// with value 0 on the wire, while leaving it null writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false)]
    public int? achievementRewardsNum;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false)]
    public int? extEventRewardsNum;
    /*
		new in 0.16
	*/
    [global::ProtoBuf.ProtoMember(16, IsRequired = false)]
    public ClientConnection.AdTagLimit[] adLimits;
  }

  /// <summary>
  /// Required tag and limit; one entry per element of PlayerResponse.adLimits, with nothing
  /// preventing repeated tags.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class AdTagLimit
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public string tag;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int limit;
  }

  /// <summary>
  /// Three required ints; regionId and locationId here are signed, while
  /// LocationMissionStateMessage.locationId is a uint.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class LastPlayedInfoMessage
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int regionId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int locationId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public int mode;
  }

  [global::ProtoBuf.ProtoContract()]
  public sealed class ProfilesResponse
  {
    /// <summary>
    /// Optional list; null when no profiles are written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public ClientConnection.Profile[] profiles;
  }

  /*
	We don't send this message.
*/
  [global::ProtoBuf.ProtoContract()]
  public sealed class MapStateResponse
  {
    /// <summary>
    /// Optional list of RegionStateResponse entries, one per region element written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public ClientConnection.RegionStateResponse[] regions;
  }

  /// <summary>
  /// Per-region state with required regionId, airportLocked, freeHuntBackpack and licenceState,
  /// plus optional per-location entries and per-weapon perk lists.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class RegionStateResponse
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int regionId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public ClientConnection.RegionStateResponse.LocationStateMessage[] locations;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public bool airportLocked;
    /// <summary>
    /// Required nested message; written even when it holds only default values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public ClientConnection.Backpack freeHuntBackpack;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
    public ClientConnection.RegionStateResponse.AttachedPerks[] attachedPerks;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
    public ClientConnection.RegionStateResponse.LicenceState licenceState;
  
    /// <summary>
    /// Links one weaponId to a list of perk ids. The int array is not marked packed, so
    /// protobuf-net writes each id as a separate tag-2 entry.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class AttachedPerks
    {
      [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
      public int weaponId;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
      public int[] perkIds;
    }
  
    /// <summary>
    /// Per-location state. The required fields are the id, the locked flags and freeHuntIcon; the
    /// mission, animal, boss, gate, buff, adventure and challenge fields are optional and stay null
    /// when omitted.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class LocationStateMessage
    {
      [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
      public int idLocation;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
      public bool locked;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
      public ClientConnection.LocationMissionStateMessage locationMission;
      /// <summary>
      /// Plain int arrays; an empty array and a missing one both come back as null.
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
      public int[] unlockedAnimalsIds;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
      public int[] bossIds;
      [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
      public string freeHuntIcon;
      [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
      public bool freeHuntLocked;
      /*
			this tells if gate is locked along time-based spawning
		*/
      [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
      public ClientConnection.RegionStateResponse.GateStateMessage gateState;
      /// <summary>
      /// Required bool, written even when false, alongside the other two lock flags in this
      /// message.
      /// </summary>
      [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
      public bool runHuntLocked;
      /// <summary>
      /// Optional int list; null if the sender has none to list.
      /// </summary>
      [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
      public int[] validFreeHuntBuffs;
      /// <summary>
      /// Optional; null when the location has no adventure data in this message.
      /// </summary>
      [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
      public ClientConnection.AdventureStateMessage adventureState;
      /// <summary>
      /// Optional ChallengeState; null when the sender omits it.
      /// </summary>
      [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
      public ClientConnection.ChallengeState challenge;
    }
  
    /*
		Description of state of a location gate; it's used in LocationStateMessage,
		which is part of RegionStateResponse.

		  The client is informed that to be able to enter location gate, he needs at least
		determined amount of items - both portals and gates (at first it will be mostly portals;
		we use gates in order to introduce additional locking time of location
		gates). That amount is gotten from DailyState, identified by idState.
		  If locked is true, it means that the client hasn't enough items to enter
		the location in current time. Of course this determination is left for the client;
		if there comes another portal or gate, the client is able to change its idState for
		a higher one, and the computation is started again. All times are client-side.
		  Inside this message, there's a table of items which will be accepted as gate items,
		in order to unlock the location gate.
	
*/
    [global::ProtoBuf.ProtoContract()]
    public sealed class GateStateMessage
    {
      /// <summary>
      /// Required count; a sender writes 0 explicitly rather than omitting it.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
      public int requiredGateItems;
      /// <summary>
      /// Optional list of GateItemMessage entries; null when none are sent.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
      public ClientConnection.RegionStateResponse.GateItemMessage[] items;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
      public bool locked;
      /// <summary>
      /// Required int, sent even when 0.
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
      public int goldNeeded;
      /// <summary>
      /// Optional string array; each string is a separate tag-5 entry.
      /// </summary>
      [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
      public string[] spammedFriends;
    }
  
    /*
		This message is for remembering the buffs in portals, and their parameters.
	*/
    [global::ProtoBuf.ProtoContract()]
    public sealed class GateItemMessage
    {
      /// <summary>
      /// Required int type; the optional string beside it keeps its spelling protalId in code, and
      /// only the tag number 2 matters on the wire.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
      public int type;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
      public string protalId;
    }
  
    /// <summary>
    /// Three required ints, so a region with zero points or level 0 still sends both values.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class LicenceState
    {
      [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
      public int id;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
      public int points;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
      public int level;
    }
  
  }

  /// <summary>
  /// state is a uint, as in MissionStateMessage and QuestStateMessage, so these state values are
  /// never negative.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class AdventureStateMessage
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int idAdventure;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public uint state;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public bool prizesToCollect;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
    public ClientConnection.TaskStateMessage[] taskStates;
  }

  /// <summary>
  /// Uses tags 1, 3, 5, 6, 7 and 8; tags 2 and 4 are not declared, and protobuf-net skips any data
  /// arriving under them.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class EnterLocationResponse
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public ClientConnection.SingleSpawnMessage[] initialSpawn;
    /// <summary>
    /// Required uint, written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public uint weather;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
    public uint[] unlockedAnimalsForCurrentQuest;
    /// <summary>
    /// Nullable: null means no quest id was sent, which differs from a sent id of 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
    public uint? drawnQuestId;
    /// <summary>
    /// uint array, unlike the int id arrays used elsewhere; values above int.MaxValue do not
    /// convert to int without care.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
    public uint[] drawnTasksIds;
    /// <summary>
    /// Required sub-message, written even when it holds no missions.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
    public ClientConnection.MissionsStateMessage missionsState;
  }

  /*
	  Represents animals that will appear in quest automatically, during initialization.
	  When there is no drawn quest for the region yet, it represents animals which will appear
	for the "first day" after drawing one.
  */
  [global::ProtoBuf.ProtoContract()]
  public sealed class SingleSpawnMessage
  {
    /// <summary>
    /// Optional list; null when this spawn carries no animals.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public ClientConnection.SpawnedAnimal[] animals;
    /// <summary>
    /// Nullable, so a missing spawn point (null) stays separate from spawn point 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public int? spawnpointId;
  }

  /// <summary>
  /// Wraps one required SingleSpawnMessage plus the currently active spawn point ids, the same ids
  /// LocationMissionStateMessage can carry.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class SpawnResponse
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public ClientConnection.SingleSpawnMessage spawn;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public int[] nowActiveSpawnPointsIds;
  }

  /*
	Represents single animal to be spawned.
*/
  [global::ProtoBuf.ProtoContract()]
  public sealed class SpawnedAnimal
  {
    /// <summary>
    /// id and idAnimal are separate required ints; code matching spawned animals must compare the
    /// right one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int idAnimal;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public ClientConnection.Rewards rewards;
    /// <summary>
    /// Required float, so weight and the following life go out as 32-bit values even when zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public float weight;
    /*
		This is current animal health. It may differ from the one of the animal that targets it
		- when spawning mid-hunting. Thanks!
	*/
    [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
    public float life;
    /*
		new in 0.13
	*/
    [global::ProtoBuf.ProtoMember(17, IsRequired = true)]
    public float pts;
    /// <summary>
    /// Nullable uint; null means no limit was sent, which differs from an explicit 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, IsRequired = false)]
    public uint? maxTimeOnLocation;
    /*
		new in 0.15
	*/
    [global::ProtoBuf.ProtoMember(23, IsRequired = false)]
    public string glowColor;
    /// <summary>
    /// Tags run 1 to 5, then 17, 21, 23 and 24; the gaps are unused here, and only these numbers
    /// identify fields on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(24, IsRequired = true)]
    public ClientConnection.Settings settings;
  }

  [global::ProtoBuf.ProtoContract()]
  public sealed class GoldResponse
  {
    /// <summary>
    /// uint, while Sub.gold is a signed int; mixing the two needs a conversion.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public uint gold;
  }

  [global::ProtoBuf.ProtoContract()]
  public sealed class RankingsResponse
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public ClientConnection.RankingsResponse.Ranking[] rankings;
  
    [global::ProtoBuf.ProtoContract()]
    public sealed class Ranking
    {
      /// <summary>
      /// Tags 1, 3, 4 and 5; tag 2 is not declared on this class.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
      public uint type;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
      public int idSpecies;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
      public uint maxLimit;
      /// <summary>
      /// Optional; null on rankings that carry no customized block.
      /// </summary>
      [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
      public ClientConnection.RankingsResponse.Ranking.CustomizedRanking cRanking;
    
      /*
			used only for customized rankings. The times in seconds are RELATIVE
			to the moment of the report. For example, if secTillStart == 520, then
			the ranking will be shown after 520 seconds from the moment of sending the 
			message to the client. 
		*/
      [global::ProtoBuf.ProtoContract()]
      public sealed class CustomizedRanking
      {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public uint stars;
        /// <summary>
        /// Nullable: null means no gender was sent, which differs from a sent value of 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int? gender;
        /// <summary>
        /// Signed, unlike duration, so it can hold negative values; protobuf-net writes negative
        /// ints as ten-byte varints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int secTillStart;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public uint duration;
        /// <summary>
        /// Required bool, written even when false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public bool previous;
        /// <summary>
        /// Optional Rewards list; null when none are sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public ClientConnection.Rewards[] rewards;
      }
    
    }
  
  }

  [global::ProtoBuf.ProtoContract()]
  public sealed class RankingScoresResponse
  {
    /// <summary>
    /// Optional list of PositionScore entries, plus a required plrScore that is written even if it
    /// holds only defaults.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public ClientConnection.PositionScore[] scores;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public ClientConnection.PositionScore plrScore;
  }

  [global::ProtoBuf.ProtoContract()]
  public sealed class MultiRankingResponse
  {
    /// <summary>
    /// Each element is a complete RankingScoresResponse, so every ranking brings its own plrScore.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public ClientConnection.RankingScoresResponse[] rankings;
  }

  [global::ProtoBuf.ProtoContract()]
  public sealed class SpawnAnimalResponse
  {
    /// <summary>
    /// Required single SpawnedAnimal, the same type used inside SingleSpawnMessage.animals.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public ClientConnection.SpawnedAnimal animal;
  }

  [global::ProtoBuf.ProtoContract()]
  public sealed class MissionsStateMessage
  {
    /// <summary>
    /// Optional list; null when no location has mission state to report.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public ClientConnection.LocationMissionStateMessage[] missions;
  }

  [global::ProtoBuf.ProtoContract()]
  public sealed class LocationMissionStateMessage
  {
    /// <summary>
    /// uint, while LastPlayedInfoMessage.locationId and LocationStateMessage.idLocation are int.
    /// Non-negative values encode the same on the wire for both types, but converting in code must
    /// handle values above int.MaxValue.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public uint locationId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public ClientConnection.MissionStateMessage locationMission;
    /*
		in MissionStateMessage there is locationCurrentActiveQuest message, but with
		state entry. To state that quest is waiting for animal spawn we send
		locationCurrentActiveQuest set, but with nowActiveSpawnPointsIds field set as well.
	*/
    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public ClientConnection.QuestStateMessage locationCurrentActiveQuest;
    /// <summary>
    /// Optional int list sent together with locationCurrentActiveQuest; null when no spawn points
    /// are listed.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
    public int[] nowActiveSpawnPointsIds;
  }

  [global::ProtoBuf.ProtoContract()]
  public sealed class MissionStateMessage
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int idMission;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public uint state;
    /// <summary>
    /// Unsigned count, so it never goes below 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public uint questsAccomplished;
    /// <summary>
    /// Optional; null when the mission has no current quest in the message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
    public ClientConnection.QuestStateMessage currentQuest;
  }

  [global::ProtoBuf.ProtoContract()]
  public sealed class QuestStateMessage
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int idQuest;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public uint state;
    /// <summary>
    /// Optional TaskStateMessage list; null when no task states are sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public ClientConnection.TaskStateMessage[] tasks;
  }

  [global::ProtoBuf.ProtoContract()]
  public sealed class AchievementCategoryStateMessage
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int idAchievement;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public uint state;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public ClientConnection.TaskStateMessage[] tasks;
    /// <summary>
    /// Optional list of the nested AccomplishedAchievement entries; null when none are reported.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
    public ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement[] accomplished;
  
    [global::ProtoBuf.ProtoContract()]
    public sealed class AccomplishedAchievement
    {
      [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
      public int idAchievement;
      /// <summary>
      /// Signed int, unlike ModelResponse.timestamp which is a uint.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
      public int timestamp;
      /// <summary>
      /// Required bool, so an unclaimed reward is sent explicitly as false.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
      public bool rewardClaimed;
    }
  
  }

  [global::ProtoBuf.ProtoContract()]
  public sealed class AchievementClaimRewardRequest
  {
    /// <summary>
    /// Single required task id; AchievementClaimRewardResponse carries an idTask of its own.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int idTask;
  }

  [global::ProtoBuf.ProtoContract()]
  public sealed class AchievementClaimRewardResponse
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int idTask;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public string xmlId;
    /// <summary>
    /// Full PlayerResponse, so the reply carries the player state along with the claimed task.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public ClientConnection.PlayerResponse player;
  }

  /// <summary>
  /// Items arrive as a flat ShopItem list, while maincats group ItemRef entries under subcats, each
  /// identified by an xmlid string.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ShopResponse
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public ClientConnection.ShopItem[] items;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public ClientConnection.ShopResponse.ShopMaincat[] maincats;
  
    [global::ProtoBuf.ProtoContract()]
    public sealed class ShopMaincat
    {
      /// <summary>
      /// Field is spelled xmlid in lower case here, unlike xmlId on other classes; only the tag
      /// number matters on the wire.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
      public string xmlid;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
      public ClientConnection.ShopResponse.ShopMaincat.ShopSubcat[] subcats;
    
      [global::ProtoBuf.ProtoContract()]
      public sealed class ShopSubcat
      {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string xmlid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public ClientConnection.ItemRef[] refs;
      }
    
    }
  
  }

  [global::ProtoBuf.ProtoContract()]
  public sealed class InfoSpeciesResponse
  {
    /// <summary>
    /// Tags 1, 3 and 4 are used; tag 2 is not declared on this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public int[] locationIds;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public ClientConnection.ItemRef[] helpful;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
    public ClientConnection.ItemRef[] suggested;
  }

  [global::ProtoBuf.ProtoContract()]
  public sealed class ShotResponse
  {
    /// <summary>
    /// Optional list; null when the shot hit nothing reported. missionsStateMessage below is
    /// required and always written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public ClientConnection.HuntedAnimalWithIdMessage[] huntedAnimals;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public ClientConnection.MissionsStateMessage missionsStateMessage;
    /// <summary>
    /// Optional ItemRef list with the same shape as PlayerResponse.wallet.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public ClientConnection.ItemRef[] wallet;
  }

  /// <summary>
  /// Pairs a required int id with a required HuntedAnimalMessage description.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class HuntedAnimalWithIdMessage
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public ClientConnection.HuntedAnimalMessage description;
  }

  /// <summary>
  /// Shares tags 1 and 2 with HuntedAnimalWithIdMessage, so bytes of that message parse as this one
  /// with the three extra lists left null.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class HuntedAnimalForSummary
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public ClientConnection.HuntedAnimalMessage description;
    /// <summary>
    /// Optional int arrays; topResults and personalRecords are each written element by element and
    /// are null when empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public int[] topResults;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
    public ClientConnection.ItemRef[] rewards;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
    public int[] personalRecords;
  }

  [global::ProtoBuf.ProtoContract()]
  public sealed class RefreshDailyQuestResponse
  {
    /// <summary>
    /// Optional task list; timeLeft, idRewardSet and newQuest are required, so 0 and false are sent
    /// explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public ClientConnection.TaskStateMessage[] tasks;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int timeLeft;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public int idRewardSet;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public bool newQuest;
  }

  /*
	new in protocol 0.14
  */
  [global::ProtoBuf.ProtoContract()]
  public sealed class RefreshGiftsResponse
  {
    /// <summary>
    /// Optional list of the nested Gift entries; timeLeft is required and written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public ClientConnection.RefreshGiftsResponse.Gift[] gifts;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int timeLeft;
  
    [global::ProtoBuf.ProtoContract()]
    public sealed class Gift
    {
      /// <summary>
      /// Required ItemRef; the optional alreadyGiven string beside it stays null when not sent.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
      public ClientConnection.ItemRef item;
      /*
			shows whether this friend has already been given a gift
			there is a possibility a non-friend player has been given the gift however
			this is client-side data, including friend list
		*/
      [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
      public string alreadyGiven;
    }
  
  }

}
