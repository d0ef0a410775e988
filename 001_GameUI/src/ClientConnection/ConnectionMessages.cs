/*
 * Declares the protobuf-net message classes exchanged with the game server: client requests, the
 * init reply, and the generic okay, error and timestamp responses. ProtoMember numbers are the
 * field tags on the wire, so they must match the peer's schema and must not be renumbered. Members
 * marked IsRequired are written even when they hold a default value, and optional nullable members
 * are left out when null. Classes with no members encode to an empty payload.
 */
namespace ClientConnection
{
  using ProtoBuf;
  using UnityEngine;

  /// <summary>
  /// All five fields are required, so zero ids are still written. playerId and sessionNo have the
  /// same types as those returned in InitResponse.
  /// </summary>
  [ProtoContract]
  public sealed class ExceptionReport
  {
    [ProtoMember(1, IsRequired = true)]
    public int playerId;

    [ProtoMember(2, IsRequired = true)]
    public int sessionNo;

    [ProtoMember(3, IsRequired = true)]
    public string name;

    [ProtoMember(4, IsRequired = true)]
    public string msg;

    [ProtoMember(5, IsRequired = true)]
    public string stacktrace;

    public ExceptionReport()
    {
    }
  }

  /// <summary>
  /// Wraps a Settings object as one required nested message.
  /// </summary>
  [ProtoContract]
  public sealed class SetPlayerSettingsRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public Settings settings;

    public SetPlayerSettingsRequest()
    {
    }
  }

  /// <summary>
  /// The first four fields are required. unityVersion, deviceId, osId and gameId are optional, and
  /// a null gameId is omitted.
  /// </summary>
  [ProtoContract]
  public sealed class InitRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public string sessionId;

    [ProtoMember(2, IsRequired = true)]
    public string lang;

    [ProtoMember(3, IsRequired = true)]
    public string email;

    [ProtoMember(4, IsRequired = true)]
    public uint gender;

    [ProtoMember(5, IsRequired = false)]
    public string unityVersion;

    [ProtoMember(6, IsRequired = false)]
    public string deviceId;

    [ProtoMember(7, IsRequired = false)]
    public string osId;

    [ProtoMember(8, IsRequired = false)]
    public uint? gameId;

    public InitRequest()
    {
    }
  }

  /// <summary>
  /// Carries key-value pairs as a repeated nested message. An empty or null array writes nothing,
  /// and duplicate keys are not prevented.
  /// </summary>
  [ProtoContract]
  public sealed class SetDeferredLinkTrackingParams
  {
    [ProtoMember(1, IsRequired = false)]
    public KeyValue[] parameters;
                                    
    public SetDeferredLinkTrackingParams()
    {
    }

    [ProtoContract]
    public sealed class KeyValue
    {
      [ProtoMember(1, IsRequired = true)]
      public string key;

      [ProtoMember(2, IsRequired = true)]
      public string value;

      public KeyValue()
      {
      }
    }
  }

  /// <summary>
  /// This request has no fields; like the other empty requests, an instance serializes to zero
  /// bytes.
  /// </summary>
  [ProtoContract]
  public sealed class PingRequest
  {
    public PingRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class ModelTimestampRequest
  {
    public ModelTimestampRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class TextsRequest
  {
    public TextsRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class PlayerRequest
  {
    public PlayerRequest()
    {
    }
  }

  /// <summary>
  /// Optional repeated string field, so the id list may be left null.
  /// </summary>
  [ProtoContract]
  public sealed class RegisterFriendsRequest
  {
    [ProtoMember(1, IsRequired = false)]
    public string[] portalIds;

    public RegisterFriendsRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class RegionStateRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public int id;

    public RegionStateRequest()
    {
    }
  }

  /// <summary>
  /// gameMode and idFreeHuntBuff are nullable and left out when null, while backpack is a required
  /// nested message.
  /// </summary>
  [ProtoContract]
  public sealed class EnterLocationRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public int id;

    [ProtoMember(2, IsRequired = false)]
    public int? gameMode;

    [ProtoMember(3, IsRequired = true)]
    public Backpack backpack;
    
    [ProtoMember(4, IsRequired = false)]
    public int? idFreeHuntBuff;
    public EnterLocationRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class SpawnRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public int idSpawnPoint;

    public SpawnRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class SpawnAnimalRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public int idAnimal;

    public SpawnAnimalRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class DisposeAnimalRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public int idSpawnedAnimal;

    public DisposeAnimalRequest()
    {
    }
  }

  /// <summary>
  /// Tags jump from 1 to 3, since tags need to match the peer, not be contiguous. Each of notice,
  /// stats and use is an optional nested message.
  /// </summary>
  [ProtoContract]
  public sealed class EventRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public uint action;

    [ProtoMember(3, IsRequired = false)]
    public Notice notice;

    [ProtoMember(4, IsRequired = false)]
    public StatsAction stats;

    [ProtoMember(5, IsRequired = false)]
    public Use use;

    public EventRequest()
    {
    }
  }

  /// <summary>
  /// Pairs an item id with a currency id, both required.
  /// </summary>
  [ProtoContract]
  public sealed class BuyItemRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public int id;

    [ProtoMember(2, IsRequired = true)]
    public int idCurrency;

    public BuyItemRequest()
    {
    }
  }

  /// <summary>
  /// Three required ints; the tag numbers, not the declaration order, decide how they are read.
  /// </summary>
  [ProtoContract]
  public sealed class UpgradeItemRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public int idUpgrade;

    [ProtoMember(2, IsRequired = true)]
    public int idUpgradable;

    [ProtoMember(3, IsRequired = true)]
    public int idCurrency;

    public UpgradeItemRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class GoldRequest
  {
    public GoldRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class RankingsRequest
  {
    public RankingsRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class MapStateRequest
  {
    public MapStateRequest()
    {
    }
  }

  /// <summary>
  /// start and length are unsigned, so negative values cannot be sent. rank and howOld are
  /// optional, and a null howOld is omitted.
  /// </summary>
  [ProtoContract]
  public sealed class RankingScoresRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public uint type;

    [ProtoMember(2, IsRequired = false)]
    public string rank;

    [ProtoMember(3, IsRequired = true)]
    public int idSpecies;

    [ProtoMember(4, IsRequired = false)]
    public int? howOld;

    [ProtoMember(5, IsRequired = true)]
    public uint start;

    [ProtoMember(6, IsRequired = true)]
    public uint length;

    public RankingScoresRequest()
    {
    }
  }

  /// <summary>
  /// Batches several RankingScoresRequest messages as one repeated field.
  /// </summary>
  [ProtoContract]
  public sealed class MultiRankingRequest
  {
    [ProtoMember(1, IsRequired = false)]
    public RankingScoresRequest[] rankings;

    public MultiRankingRequest()
    {
    }
  }

  /// <summary>
  /// species is an optional repeated int field, and null sends no species entries.
  /// </summary>
  [ProtoContract]
  public sealed class PlayerAlbumRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public string portalId;

    [ProtoMember(2, IsRequired = false)]
    public int[] species;

    public PlayerAlbumRequest()
    {
    }
  }

  /// <summary>
  /// Carries repeated PositionScore messages; an empty array encodes the same as null.
  /// </summary>
  [ProtoContract]
  public sealed class PlayerAlbumResponse
  {
    [ProtoMember(1, IsRequired = false)]
    public PositionScore[] scores;

    public PlayerAlbumResponse()
    {
    }
  }

  /// <summary>
  /// averageFps is a float, encoded as a fixed 32-bit value on the wire.
  /// </summary>
  [ProtoContract]
  public sealed class QuestTimeLimitExceededRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public int idMission;

    [ProtoMember(2, IsRequired = true)]
    public float averageFps;

    public QuestTimeLimitExceededRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class CancelQuestRequest
  {
    public CancelQuestRequest()
    {
    }
  }

  /// <summary>
  /// Both ids are required. idMission also appears in QuestTimeLimitExceededRequest and
  /// SkipQuestRequest.
  /// </summary>
  [ProtoContract]
  public sealed class MoveToQuestRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public int idMission;

    [ProtoMember(2, IsRequired = true)]
    public int idQuest;

    public MoveToQuestRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class SkipQuestRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public int idMission;

    [ProtoMember(2, IsRequired = true)]
    public int idCurrency;

    public SkipQuestRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class ShopRequest
  {
    public ShopRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class InfoSpeciesRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public int idSpecies;

    public InfoSpeciesRequest()
    {
    }
  }

  /// <summary>
  /// portalId is optional here, unlike in PlayerProfileRequest and RefreshAchievementsRequest,
  /// where it is required.
  /// </summary>
  [ProtoContract]
  public sealed class ProfileRequest
  {
    [ProtoMember(1, IsRequired = false)]
    public string portalId;

    public ProfileRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class RestartRequest
  {
    public RestartRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class BribeRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public int idLocation;

    public BribeRequest()
    {
    }
  }

  /// <summary>
  /// Only messageType is required. The receivers list and the gate item request or response are
  /// optional.
  /// </summary>
  [ProtoContract]
  public sealed class SendMessageRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public int messageType;

    [ProtoMember(2, IsRequired = false)]
    public string[] receivers;

    [ProtoMember(3, IsRequired = false)]
    public GateItemRequest gateItemRequest;

    [ProtoMember(4, IsRequired = false)]
    public GateItemResponse gateItemResponse;

    public SendMessageRequest()
    {
    }
  }

  /// <summary>
  /// num is a plain required int; DeleteMessagesFromInboxRequest has the same shape.
  /// </summary>
  [ProtoContract]
  public sealed class PeekMessagesFromInboxRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public int num;

    public PeekMessagesFromInboxRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class DeleteMessagesFromInboxRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public int num;


    public DeleteMessagesFromInboxRequest()
    {
    }
  }

  /// <summary>
  /// BuyMissingGateItemsRequest and UnlockGateRequest have the same single required locationId
  /// field.
  /// </summary>
  [ProtoContract]
  public sealed class BuyMissingGateItemsRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public int locationId;

    public BuyMissingGateItemsRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class UnlockGateRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public int locationId;

    public UnlockGateRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class ReplenishAmmoRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public int weaponId;

    public ReplenishAmmoRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class RefreshDailyQuestRequest
  {
    public RefreshDailyQuestRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class RefreshGiftsRequest
  {
    public RefreshGiftsRequest()
    {
    }
  }

  /// <summary>
  /// giftIndex is unsigned, so it cannot carry a negative index.
  /// </summary>
  [ProtoContract]
  public sealed class GiveGiftRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public uint giftIndex;

    [ProtoMember(2, IsRequired = true)]
    public string recipientPortalId;

    public GiveGiftRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class NewGiftsRequest
  {
    public NewGiftsRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class PlayerProfileRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public string portalId;

    public PlayerProfileRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class ChatTokenRequest
  {
    public ChatTokenRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class RefreshAchievementsRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public string portalId;

    public RefreshAchievementsRequest()
    {
    }
  }

  [ProtoContract]
  public sealed class SetCustomNameRequest
  {
    [ProtoMember(1, IsRequired = true)]
    public string newCustomName;

    public SetCustomNameRequest()
    {
    }
  }

  /// <summary>
  /// Same optional string-array shape as RegisterFriendsRequest.
  /// </summary>
  [ProtoContract]
  public sealed class SocialProfileRequest
  {
    [ProtoMember(1, IsRequired = false)]
    public string[] portalIds;

    public SocialProfileRequest()
    {
    }
  }

  /// <summary>
  /// Holds the repeated ReceivedMessage entries; with no messages, the array field is simply
  /// absent.
  /// </summary>
  [ProtoContract]
  public sealed class MessagesFromInboxResponse
  {
    [ProtoMember(1, IsRequired = false)]
    public ReceivedMessage[] messages;

    public MessagesFromInboxResponse()
    {
    }
  }

  /// <summary>
  /// All four fields are required. The timestamp is unsigned, like the one in
  /// ModelTimestampResponse.
  /// </summary>
  [ProtoContract]
  public sealed class InitResponse
  {
    [ProtoMember(1, IsRequired = true)]
    public uint timestamp;

    [ProtoMember(2, IsRequired = true)]
    public int sessionNo;

    [ProtoMember(3, IsRequired = true)]
    public int playerId;                               

    [ProtoMember(4, IsRequired = true)]
    public string reconnectToken;

    public InitResponse()
    {
    }
  }

  #region Protocol responses

  /// <summary>
  /// No fields, so the response body is empty.
  /// </summary>
  [ProtoContract]
  public sealed class OkayResponse
  {
    public OkayResponse()
    {
    }
  }

  /// <summary>
  /// Every field is required, so code and level are written even when zero.
  /// </summary>
  [ProtoContract]
  public sealed class ErrorResponse
  {
    [ProtoMember(1, IsRequired = true)]
    public uint code;

    [ProtoMember(2, IsRequired = true)]
    public string message;

    [ProtoMember(3, IsRequired = true)]
    public uint level;

    public ErrorResponse()
    {
    }
  }

  /// <summary>
  /// Both timestamp and version are unsigned and required.
  /// </summary>
  [ProtoContract]
  public sealed class ModelTimestampResponse
  {
    [ProtoMember(1, IsRequired = true)]
    public uint timestamp;

    [ProtoMember(2, IsRequired = true)]
    public uint version;

    public ModelTimestampResponse()
    {
    }
  }

  #endregion
}
