/*
 * Defines the protobuf-net message contracts for this connection: request messages, responses,
 * state snapshots and the nested records they carry. No class has methods; protobuf-net reads and
 * writes the public fields through the ProtoContract and ProtoMember attributes, and the tag
 * number, not the field name or its position, identifies each value on the wire. Members marked
 * IsRequired are written even when they hold their default value. Optional nullable and array
 * members are left off the wire when null. Messages nest, so MultiRankingRequest carries
 * RankingScoresRequest records and ExtEventsStateResponse carries ExtEventState and
 * ExtEventUnlocked records.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Globalization;
using global::ProtoBuf;

namespace ClientConnection
{
  /// <summary>
  /// All five members are required, so a report for playerId 0 and sessionNo 0 still writes both
  /// numbers explicitly rather than dropping them as defaults. playerId and sessionNo use the same
  /// int types as the fields of the same names in InitResponse.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ExceptionReport
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int playerId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int sessionNo;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public string name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public string msg;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
    public string stacktrace;
  }
  
  /// <summary>
  /// The Settings value at tag 1 is encoded as a length-delimited nested message, so its own field
  /// rules apply inside that block.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class SetPlayerSettingsRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public Settings settings;
  }
  
  /// <summary>
  /// Tags 1 to 4 are required and always written. Tags 5 to 9 are optional: the strings and the
  /// nullable gameId go on the wire only when non-null, so a sender that fills in just the first
  /// four produces a valid message.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class InitRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public string sessionId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public string lang;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public string email;
    /// <summary>
    /// Unsigned, so it is encoded as a plain varint; because it is required, a value of 0 is still
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public uint gender;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
    public string unityVersion;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
    public string deviceId;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
    public string osId;
    /// <summary>
    /// Nullable so that an absent value can be told apart from 0. Null omits tag 8, while 0 is
    /// written as a real value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
    public uint? gameId;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
    public string platform;
  }
  
  /// <summary>
  /// Carries parameters as a repeated list of nested key/value messages rather than a dictionary.
  /// Array order is kept on the wire, and nothing in the contract stops two entries from sharing a
  /// key, so readers decide how duplicates are handled.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class SetDeferredLinkTrackingParams
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public SetDeferredLinkTrackingParams.KeyValue[] parameters;
    [global::ProtoBuf.ProtoContract()]
    public sealed class KeyValue
    {
      [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
      public string key;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
      public string value;
    }
  
  }
  
  /// <summary>
  /// Has no members, so it encodes to an empty payload. Only the message type carries meaning,
  /// which is also true of the other memberless request classes below.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class PingRequest
  {
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class ModelTimestampRequest
  {
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class TextsRequest
  {
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class CompressedTextsRequest
  {
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class PlayerRequest
  {
  }
  
  /// <summary>
  /// portalIds is a repeated string field. A null array and an empty array both encode as no
  /// entries, so a receiver cannot tell them apart.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class RegisterFriendsRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public string[] portalIds;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class RegionStateRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int id;
  }
  
  /// <summary>
  /// id, backpack and taskSource are always written. gameMode and idFreeHuntBuff are nullable and
  /// drop out of the payload when null, so 0 in either one is still sent as an explicit value.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class EnterLocationRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public int? gameMode;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public Backpack backpack;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
    public int? idFreeHuntBuff;
    /// <summary>
    /// Same name and type as taskSource in QuestTimeLimitExceededRequest, so both requests encode
    /// that value identically.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
    public int taskSource;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class SpawnRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int idSpawnPoint;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class SpawnAnimalRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int idAnimal;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class DisposeAnimalRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int idSpawnedAnimal;
  }
  
  /// <summary>
  /// Tags run 1, 3, 4, 5 with no member at tag 2. Any new member should take an unused number,
  /// because renumbering would change how existing bytes are read.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class EventRequest
  {
    /// <summary>
    /// Only action is required. The contract does not tie its value to which of notice, stats or
    /// use is present, so any combination of the three can be encoded, including none.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public uint action;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public Notice notice;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
    public StatsAction stats;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
    public Use use;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class BuyItemRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int idCurrency;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class UpgradeItemRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int idUpgrade;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int idUpgradable;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public int idCurrency;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class GoldRequest
  {
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class RankingsRequest
  {
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class MapStateRequest
  {
  }
  
  /// <summary>
  /// start and length are unsigned, so negative values cannot be expressed, and both are required,
  /// so start = 0 is still written. rank and howOld are optional: a null howOld omits tag 4, while
  /// howOld = 0 is sent.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class RankingScoresRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public uint type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public string rank;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public int idSpecies;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
    public int? howOld;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
    public uint start;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
    public uint length;
  }
  
  /// <summary>
  /// Each RankingScoresRequest element is written as its own length-delimited entry under tag 1,
  /// and each one keeps its own required fields.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class MultiRankingRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public RankingScoresRequest[] rankings;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class PlayerAlbumRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public string portalId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public int[] species;
  }
  
  /// <summary>
  /// Uses the same PositionScore record as ExtEventsRankingResponse. An empty or null scores array
  /// encodes to an empty payload.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class PlayerAlbumResponse
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public PositionScore[] scores;
  }
  
  /// <summary>
  /// averageFps is a float, which protobuf-net writes as a fixed 32-bit value rather than a varint,
  /// so it always takes four bytes after its tag.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class QuestTimeLimitExceededRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int idMission;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public float averageFps;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public int taskSource;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class CancelQuestRequest
  {
  }
  
  /// <summary>
  /// Both members are optional. When both are null the message encodes to an empty payload, byte
  /// for byte the same as a memberless request.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class MoveToQuestRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public int? idLocation;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public int? idTask;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class SkipQuestRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int idMission;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int idCurrency;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class ShopRequest
  {
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class InfoSpeciesRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int idSpecies;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class ProfileRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public string portalId;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class RestartRequest
  {
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class BribeRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int idLocation;
  }
  
  /// <summary>
  /// Only messageType is required. receivers, gateItemRequest and gateItemResponse appear only when
  /// non-null, and the contract does not link any of them to a particular messageType value.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class SendMessageRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int messageType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public string[] receivers;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public GateItemRequest gateItemRequest;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
    public GateItemResponse gateItemResponse;
  }
  
  /// <summary>
  /// num is a signed int, so a negative value would be encoded as a ten-byte varint. This class has
  /// the same layout as DeleteMessagesFromInboxRequest, so equal num values produce identical bytes
  /// and only the type tells the two apart.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class PeekMessagesFromInboxRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int num;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class DeleteMessagesFromInboxRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int num;
  }
  
  /// <summary>
  /// Has the same single int at tag 1 as UnlockGateRequest, so the encoded bytes are identical for
  /// the same locationId.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class BuyMissingGateItemsRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int locationId;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class UnlockGateRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int locationId;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class ReplenishAmmoRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int weaponId;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class RefreshDailyQuestRequest
  {
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class RefreshGiftsRequest
  {
  }
  
  /// <summary>
  /// giftIndex is unsigned, so index 0 is the lowest value it can hold; being required, it is still
  /// written when 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class GiveGiftRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public uint giftIndex;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public string recipientPortalId;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class NewGiftsRequest
  {
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class PlayerProfileRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public string portalId;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class ChatTokenRequest
  {
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class RefreshAchievementsRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public string portalId;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class SetCustomNameRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public string newCustomName;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class SocialProfileRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public string[] portalIds;
  }
  
  /// <summary>
  /// Has the same two-int layout as CollectAdventurePrizesRequest, so both encode taskId and
  /// locationId to the same bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class StartAdventureTaskRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int taskId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int locationId;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class CollectAdventurePrizesRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int taskId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int locationId;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class CurrentSubRequest
  {
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class CollectSubRequest
  {
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class MessagesFromInboxResponse
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public ReceivedMessage[] messages;
  }
  
  /// <summary>
  /// All three members are required. timestamp is unsigned, while sessionNo and playerId are signed
  /// ints matching ExceptionReport.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class InitResponse
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public uint timestamp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int sessionNo;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public int playerId;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class OkayResponse
  {
  }
  
  /// <summary>
  /// code, message and level are all required, so an error with code 0 and level 0 still carries
  /// both numbers explicitly.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ErrorResponse
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public uint code;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public string message;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public uint level;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class ModelTimestampResponse
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public uint timestamp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public uint version;
  }
  
  /// <summary>
  /// requirements, eventId, duration, bundle and common are always written. visibleSince,
  /// preparationDuration and period are nullable ints, so each can be absent rather than 0. tasks
  /// and rewards are repeated nested messages that vanish from the payload when null or empty.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ExtEvent
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public Requirements requirements;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public Task[] tasks;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public ExtEventReward[] rewards;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public uint eventId;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
    public int? visibleSince;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
    public int? preparationDuration;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
    public int duration;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
    public AssetBundle bundle;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
    public Common common;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
    public int? period;
  }
  
  /// <summary>
  /// Every member is optional, so a reward with all members null encodes to an empty payload. The
  /// nullable uints let a reader tell an unset position, points or range bound apart from an
  /// explicit 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ExtEventReward
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public uint? position;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public uint? points;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public ItemRef[] list;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
    public uint? positionFrom;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
    public uint? positionTo;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
    public RandomReward[] randomRewards;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class ExtEventsStateRequest
  {
  }
  
  /// <summary>
  /// Despite its singular name, eventId is an array, so one message can carry several ids as
  /// repeated entries under tag 1.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ExtEventSeen
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public int[] eventId;
  }
  
  /// <summary>
  /// states and unlocked are independent repeated lists. Either or both can be empty, and nothing
  /// here pairs an ExtEventState with an ExtEventUnlocked by eventId.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ExtEventsStateResponse
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public ExtEventState[] states;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public ExtEventUnlocked[] unlocked;
  }
  
  /// <summary>
  /// eventId, score and highlighted are required, so highlighted = false and score = 0 are still
  /// written. startTime is nullable, and receivedRewards plus the two pair lists are left out when
  /// null or empty.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ExtEventState
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int eventId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public int[] receivedRewards;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public int? startTime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public uint score;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
    public bool highlighted;
    /// <summary>
    /// Map-like data travels as a repeated list of Pair messages. Nothing in the contract prevents
    /// two pairs with the same taskId, so readers decide which entry wins.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
    public ExtEventState.Pair[] taskIdToSuccessCounter;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
    public ExtEventState.Pair[] taskIdToScore;
    [global::ProtoBuf.ProtoContract()]
    public sealed class Pair
    {
      [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
      public int taskId;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
      public uint value;
    }
  
  }
  
  /// <summary>
  /// All three members are required, so unlocked = false and timeToVisible = 0 are sent explicitly
  /// rather than being implied by absence.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ExtEventUnlocked
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int eventId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public bool unlocked;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public int timeToVisible;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class ExtEventsRankingRequest
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int eventId;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class ExtEventsRankingResponse
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int eventId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public PositionScore[] scores;
  }
  
  /// <summary>
  /// Has the same single int at tag 1 as ExtEventsRankingRequest, so both encode the same eventId
  /// to identical bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ExtEventJoin
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int eventId;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class ExtEventClaimReward
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int rewardPts;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int eventId;
  }
  
  /// <summary>
  /// All six members are required, so secondsToActive = 0, state = 0 and both bools set to false
  /// still appear on the wire. The int counters are signed, and the contract itself does not limit
  /// their range.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class OfferpackState
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int offerpackId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int secondsToActive;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public int secondsToClose;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public int state;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
    public bool notifyPlayer;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
    public bool lastChanceNotPossible;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class OfferpackIgnoreLastChance
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int offerpackId;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class OfferpacksRefresh
  {
  }
  
  /// <summary>
  /// A null or empty offerpacks array encodes to an empty payload, the same bytes as the memberless
  /// OfferpacksRefresh.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class OfferpacksRefreshResponse
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public OfferpackState[] offerpacks;
  }
  
  /// <summary>
  /// OfferpackBuy, OfferpackSeen, OfferpackOffered and OfferpackIgnoreLastChance share one layout,
  /// a required int offerpackId at tag 1. For the same id they encode to identical bytes, so only
  /// the message type tells them apart.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class OfferpackBuy
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int offerpackId;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class OfferpackSeen
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int offerpackId;
  }
  
  [global::ProtoBuf.ProtoContract()]
  public sealed class OfferpackOffered
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int offerpackId;
  }
  
}
