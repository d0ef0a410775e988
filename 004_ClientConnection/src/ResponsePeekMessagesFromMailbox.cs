/*
 * Lists mailbox messages returned by a peek. Each Message has a required id and sender, an
 * optional expiry countdown, and one optional field per message kind on tags 4 to 19. Most kinds
 * point at a class nested in Message. The wire format does not link these fields, so a consumer
 * has to test which of them are non-null to learn what a message holds. Nested classes are
 * separate messages whose tag numbers restart at 1.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class ResponsePeekMessagesFromMailbox
  {
    /// <summary>
    /// Stays null when the response carries no tag-1 entries, so callers cannot assume an empty
    /// array.
    /// </summary>
    [ProtoMember(1, IsRequired=false)]
    public ResponsePeekMessagesFromMailbox.Message[] messages = null;
    [ProtoContract]
public sealed class Message
{
    [ProtoMember(1, IsRequired=true)]
    public int id = 0;
    [ProtoMember(2, IsRequired=true)]
    public string sender;
    /// <summary>
    /// Null when tag 3 is missing, which is distinct from zero seconds left.
    /// </summary>
    [ProtoMember(3, IsRequired=false)]
    public int? secondsLeftToExpiration;
    /// <summary>
    /// Inside Message, the name ChampionshipReward resolves to the nested class below, not to the
    /// top-level tier class with begin and end.
    /// </summary>
    [ProtoMember(4, IsRequired=false)]
    public ResponsePeekMessagesFromMailbox.Message.ChampionshipReward championshipReward = null;
    [ProtoMember(5, IsRequired=false)]
    public ResponsePeekMessagesFromMailbox.Message.Offerpack offerpack = null;
    [ProtoMember(6, IsRequired=false)]
    public ResponsePeekMessagesFromMailbox.Message.TournamentReward tournamentReward = null;
    [ProtoMember(7, IsRequired=false)]
    public ResponsePeekMessagesFromMailbox.Message.DailyQuestReward dailyQuestReward = null;
    [ProtoMember(8, IsRequired=false)]
    public ResponsePeekMessagesFromMailbox.Message.GiftGiven giftGiven = null;
    [ProtoMember(9, IsRequired=false)]
    public ResponsePeekMessagesFromMailbox.Message.AchievementsReward achievementsReward = null;
    [ProtoMember(10, IsRequired=false)]
    public ResponsePeekMessagesFromMailbox.Message.GiftcodeGift giftcodeGift = null;
    [ProtoMember(11, IsRequired=false)]
    public ResponsePeekMessagesFromMailbox.Message.ChestOpened chestOpened = null;
    [ProtoMember(12, IsRequired=false)]
    public ResponsePeekMessagesFromMailbox.Message.ChallengeReward challengeReward = null;
    [ProtoMember(13, IsRequired=false)]
    public ResponsePeekMessagesFromMailbox.Message.DuelResult duelResult = null;
    [ProtoMember(14, IsRequired=false)]
    public ResponsePeekMessagesFromMailbox.Message.EloReward eloReward = null;
    /// <summary>
    /// Tag 15 uses a top-level type rather than a class nested in Message.
    /// </summary>
    [ProtoMember(15, IsRequired=false)]
    public ExtEventReward extEventReward = null;
    [ProtoMember(16, IsRequired=false)]
    public ResponsePeekMessagesFromMailbox.Message.LicenceUnlock licenceUnlock = null;
    [ProtoMember(17, IsRequired=false)]
    public ResponsePeekMessagesFromMailbox.Message.PurchaseInfo purchaseInfo = null;
    [ProtoMember(18, IsRequired=false)]
    public ResponsePeekMessagesFromMailbox.Message.AdReward adReward = null;
    [ProtoMember(19, IsRequired=false)]
    public ResponsePeekMessagesFromMailbox.Message.PurchaseReceived purchaseReceived = null;
    /// <summary>
    /// Requires a tag string, with an optional list of item references.
    /// </summary>
    [ProtoContract]
    public sealed class AdReward
    {
      [ProtoMember(1, IsRequired=true)]
      public string tag;
      [ProtoMember(2, IsRequired=false)]
      public ItemRef[] rewards = null;
    }
    /// <summary>
    /// milestone is required, so false is still written on the wire.
    /// </summary>
    [ProtoContract]
    public sealed class ChallengeReward
    {
      [ProtoMember(1, IsRequired=true)]
      public int locationId = 0;
      [ProtoMember(2, IsRequired=true)]
      public int taskId = 0;
      [ProtoMember(3, IsRequired=true)]
      public bool milestone = false;
      [ProtoMember(4, IsRequired=false)]
      public ItemRef[] rewards = null;
    }
    /// <summary>
    /// Same shape as ChallengeReward but without the milestone flag.
    /// </summary>
    [ProtoContract]
    public sealed class PrechallengeReward
    {
      [ProtoMember(1, IsRequired=true)]
      public int locationId = 0;
      [ProtoMember(2, IsRequired=true)]
      public int taskId = 0;
      [ProtoMember(3, IsRequired=false)]
      public ItemRef[] rewards = null;
    }
    /// <summary>
    /// Carries a single Rewards object plus an optional cup, keyed by a start timestamp and a rank
    /// string, instead of position tiers.
    /// </summary>
    [ProtoContract]
    public sealed class ChampionshipReward
    {
      [ProtoMember(1, IsRequired=true)]
      public int startTimestamp = 0;
      [ProtoMember(2, IsRequired=true)]
      public string rank;
      /// <summary>
      /// Marked required even though it is a reference field that starts as null.
      /// </summary>
      [ProtoMember(3, IsRequired=true)]
      public Rewards rewards = null;
      [ProtoMember(4, IsRequired=false)]
      public OwnedCup cup = null;
    }
    /// <summary>
    /// basePrice is a float, so any arithmetic on it inherits single-precision rounding; window is
    /// required while storeId and both bundles are optional.
    /// </summary>
    [ProtoContract]
    public sealed class Offerpack
    {
      [ProtoMember(1, IsRequired=true)]
      public float basePrice = 0;
      [ProtoMember(2, IsRequired=false)]
      public string storeId;
      [ProtoMember(3, IsRequired=true)]
      public string window;
      [ProtoMember(4, IsRequired=false)]
      public AssetBundle bundle = null;
      [ProtoMember(5, IsRequired=false)]
      public AssetBundle backgroundBundle = null;
    }
    [ProtoContract]
    public sealed class TournamentReward
    {
      [ProtoMember(1, IsRequired=true)]
      public Rewards rewards = null;
    }
    /// <summary>
    /// extra is a required bool, so both true and false are sent.
    /// </summary>
    [ProtoContract]
    public sealed class DailyQuestReward
    {
      [ProtoMember(1, IsRequired=true)]
      public int taskNumber = 0;
      [ProtoMember(2, IsRequired=true)]
      public bool extra = false;
      [ProtoMember(3, IsRequired=false)]
      public ItemRef[] rewards = null;
    }
    [ProtoContract]
    public sealed class AchievementsReward
    {
      [ProtoMember(1, IsRequired=true)]
      public int categoryId = 0;
      [ProtoMember(2, IsRequired=true)]
      public int level = 0;
      [ProtoMember(3, IsRequired=false)]
      public ItemRef[] rewards = null;
    }
    [ProtoContract]
    public sealed class GiftGiven
    {
      /// <summary>
      /// Tag 3 is the only member of this class; the number, not the position, is what the wire
      /// format matches, so it must stay 3.
      /// </summary>
      [ProtoMember(3, IsRequired=true)]
      public ItemRef item = null;
    }
    [ProtoContract]
    public sealed class GiftcodeGift
    {
      [ProtoMember(1, IsRequired=false)]
      public ItemRef[] items = null;
      [ProtoMember(2, IsRequired=true)]
      public string message;
    }
    /// <summary>
    /// Identifies the chest by a required id and lists optional item references.
    /// </summary>
    [ProtoContract]
    public sealed class ChestOpened
    {
      [ProtoMember(1, IsRequired=true)]
      public int chestId = 0;
      [ProtoMember(2, IsRequired=false)]
      public ItemRef[] items = null;
    }
    /// <summary>
    /// Outcome of a duel: start timestamp, duel and location ids, one float result and a list of
    /// per-player entries.
    /// </summary>
    [ProtoContract]
    public sealed class DuelResult
    {
      [ProtoMember(1, IsRequired=true)]
      public int startTimestamp = 0;
      [ProtoMember(2, IsRequired=true)]
      public int idDuel = 0;
      /// <summary>
      /// Only one result value is stored, labelled for player zero; no separate field holds results
      /// for the other players.
      /// </summary>
      [ProtoMember(3, IsRequired=true)]
      public float resultForPlayerZero = 0;
      [ProtoMember(4, IsRequired=true)]
      public int idLocation = 0;
      [ProtoMember(5, IsRequired=false)]
      public ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer[] players = null;
      /// <summary>
      /// The difference currentElo - previousElo, for example 1215.5 - 1200 = 15.5, is not stored
      /// and has to be derived.
      /// </summary>
      [ProtoContract]
      public sealed class DuelPlayer
      {
        [ProtoMember(1, IsRequired=true)]
        public ChampionshipRecord record = null;
        [ProtoMember(2, IsRequired=true)]
        public float previousElo = 0;
        [ProtoMember(3, IsRequired=true)]
        public float currentElo = 0;
        [ProtoMember(4, IsRequired=false)]
        public ItemRef[] rewards = null;
        /// <summary>
        /// Optional profile, alongside optional weapon, ammo and buff ids that are null when their
        /// tags are missing.
        /// </summary>
        [ProtoMember(5, IsRequired=false)]
        public Profile player = null;
        [ProtoMember(6, IsRequired=false)]
        public int? idWeapon;
        [ProtoMember(7, IsRequired=false)]
        public int? idAmmo;
        /// <summary>
        /// Perks arrive as an int array, unlike the single nullable weapon and ammo ids.
        /// </summary>
        [ProtoMember(8, IsRequired=false)]
        public int[] idPerks = null;
        [ProtoMember(9, IsRequired=false)]
        public int? idFreeHuntBuff;
      }
    }
    [ProtoContract]
    public sealed class EloReward
    {
      [ProtoMember(1, IsRequired=false)]
      public ItemRef[] rewards = null;
    }
    /// <summary>
    /// All three fields are nullable, so any combination of them may be present.
    /// </summary>
    [ProtoContract]
    public sealed class LicenceUnlock
    {
      [ProtoMember(1, IsRequired=false)]
      public int? locationId;
      [ProtoMember(2, IsRequired=false)]
      public int? licenceId;
      [ProtoMember(3, IsRequired=false)]
      public int? level;
    }
    /// <summary>
    /// Every field is required; price is an int, unlike the float Offerpack.basePrice, so the two
    /// cannot be compared without conversion.
    /// </summary>
    [ProtoContract]
    public sealed class PurchaseInfo
    {
      [ProtoMember(1, IsRequired=true)]
      public string transactionId;
      [ProtoMember(2, IsRequired=true)]
      public string currency;
      [ProtoMember(3, IsRequired=true)]
      public int price = 0;
      [ProtoMember(4, IsRequired=true)]
      public int timestamp = 0;
      [ProtoMember(5, IsRequired=true)]
      public string packId;
      [ProtoMember(6, IsRequired=true)]
      public string countryCode;
    }
    /// <summary>
    /// The field name is singular but holds an array of item references.
    /// </summary>
    [ProtoContract]
    public sealed class PurchaseReceived
    {
      [ProtoMember(1, IsRequired=false)]
      public ItemRef[] item = null;
    }
  }
}
}
