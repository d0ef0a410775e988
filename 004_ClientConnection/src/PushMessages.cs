/*
 * Protobuf-net notification payloads, one class per kind of push message. Most of them wrap a
 * NotificationMsg together with level, reward, mission or adventure state types defined elsewhere
 * in the namespace, while others carry only flags or ids. Several classes have no members at all,
 * so they serialize to an empty message and their type alone is the content. Because each class is
 * separate, the receiving side must already know which type to deserialize a given payload as.
 */
using ProtoBuf;

namespace ClientConnection
{
    [ProtoContract]
    public sealed class LevelUpNotification
    {
        [ProtoMember(1, IsRequired = true)]
        public NotificationMsg msg;

        [ProtoMember(2, IsRequired = true)]
        public Level level;

        [ProtoMember(3, IsRequired = true)]
        public Rewards rewards;
    }

    [ProtoContract]
    public sealed class QuestRewardWithType
    {
        /// <summary>
        /// Unsigned type code sent with each group of reward items; the values are not interpreted
        /// here.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public uint type;

        [ProtoMember(2, IsRequired = false)]
        public ClientConnection.ItemRef[] items;
    }

    [ProtoContract]
    public sealed class MissionNotification
    {
        /// <summary>
        /// Unlike the other notifications, msg is optional here, so a mission update can arrive
        /// with no text to show.
        /// </summary>
        [ProtoMember(1, IsRequired = false)]
        public NotificationMsg msg;

        /// <summary>
        /// The mission, quest and task ids are all nullable, so an update may name any subset of
        /// them; readers must check each one for null.
        /// </summary>
        [ProtoMember(2, IsRequired = false)]
        public int? idMission;

        [ProtoMember(3, IsRequired = false)]
        public int? idQuest;

        [ProtoMember(4, IsRequired = false)]
        public int? idTask;

        /// <summary>
        /// Required unsigned state code, written even when 0.
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public uint state;

        [ProtoMember(6, IsRequired = false)]
        public ItemRef[] rewards;

        [ProtoMember(7, IsRequired = true)]
        public bool offerHelp;

        /// <summary>
        /// Required even though the ids above are optional, so every mission notification carries a
        /// full missions state.
        /// </summary>
        [ProtoMember(8, IsRequired = true)]
        public ClientConnection.MissionsStateMessage missions;

        [ProtoMember(9, IsRequired = false)]
        public ClientConnection.HuntedAnimalForSummary[] huntedAnimals;

        /// <summary>
        /// Parallel to rewards but with each group tagged by a type; both arrays are optional and
        /// either can be null.
        /// </summary>
        [ProtoMember(10, IsRequired = false)]
        public QuestRewardWithType[] rewardsWithTypes;
    }

    [ProtoContract]
    public sealed class RankingNotification
    {
        [ProtoMember(1, IsRequired = true)]
        public NotificationMsg msg;

        [ProtoMember(2, IsRequired = true)]
        public uint position;

        [ProtoMember(3, IsRequired = true)]
        public float score;

        /// <summary>
        /// Optional, so a ranking notification may report position and score without any rewards.
        /// </summary>
        [ProtoMember(4, IsRequired = false)]
        public Rewards rewards;
    }

    [ProtoContract]
    public sealed class FeaturesOnOffNotification
    {
        [ProtoMember(1, IsRequired = true)]
        public FeaturesOnOff features;
    }

    [ProtoContract]
    public sealed class ChampionshipAdvancementNotification
    {
        /// <summary>
        /// Unsigned required value, written even when 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public uint timestamp;

        [ProtoMember(2, IsRequired = true)]
        public string rank;
    }

    /// <summary>
    /// Four independent required flags, each written even when false.
    /// </summary>
    [ProtoContract]
    public sealed class LocationRecordsNotification
    {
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
    /// Empty contract; receiving this type is itself the signal.
    /// </summary>
    [ProtoContract]
    public sealed class TournamentAdvancementNotification
    {
    }

    [ProtoContract]
    public sealed class ItemPackNotification
    {
        [ProtoMember(1, IsRequired = true)]
        public bool starterPackOffered;

        [ProtoMember(2, IsRequired = true)]
        public bool itemPackBought;
    }

    [ProtoContract]
    public sealed class DailyQuestUpdatedNotification
    {
        [ProtoMember(1, IsRequired = true)]
        public bool taskActivated;
    }

    [ProtoContract]
    public sealed class AchievementUnlockedNotification
    {
        [ProtoMember(1, IsRequired = true)]
        public int taskId;

        [ProtoMember(2, IsRequired = true)]
        public int catId;
    }

    [ProtoContract]
    public sealed class InviteReminderNotification
    {
        [ProtoMember(1, IsRequired = true)]
        public bool remind;
    }

    [ProtoContract]
    public sealed class AdventureUpdateNotification
    {
        /// <summary>
        /// State plus the int location id it belongs to; both are required.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public AdventureStateMessage state;

        [ProtoMember(2, IsRequired = true)]
        public int locationId;
    }

    [ProtoContract]
    public sealed class ChallengeUpdateNotification
    {
        [ProtoMember(1, IsRequired = true)]
        public ChallengeState state;

        [ProtoMember(2, IsRequired = true)]
        public int locationId;
    }

    [ProtoContract]
    public sealed class LicenceUnlockNotification
    {
        [ProtoMember(1, IsRequired = true)]
        public int licenceId;
    }

    /// <summary>
    /// The three classes from here down are empty contracts too, and only their type carries
    /// meaning.
    /// </summary>
    [ProtoContract]
    public sealed class AdRewardNotification
    {
    }

    [ProtoContract]
    public sealed class SubscriptionNotification
    {
    }

    [ProtoContract]
    public sealed class LicencesTutorial
    {
    }
}
