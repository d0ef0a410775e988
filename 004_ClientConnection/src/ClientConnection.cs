/*
 * Declares protobuf-net message contracts for quests and tasks, shot and notice reports, rewards,
 * ranking rows, stat modifiers, inter-player messages and mailbox requests. The types hold no
 * logic; each public field carries a ProtoMember tag, and that number, not the field name or
 * declaration order, identifies the field in the encoded bytes. Messages nest by holding other
 * contracts as fields or arrays, so a Quest holds Task entries, which in turn hold optional
 * sections for each kind of task. Warnings CS0169 and CS0649 are switched off around the contracts
 * because the serializer fills the fields by reflection, which the compiler cannot see.
 */
using System;
using ProtoBuf;

namespace ClientConnection
{
#pragma warning disable 0169, 0649

    /// <summary>
    /// Tags 1 to 3 are required, so type and actionsRequired are written even when 0. The other
    /// members are optional, and the nullable value types let a reader tell an absent value from 0
    /// or false. The sections for each kind of task (animal, general, hunting, noticing, taskDuel,
    /// taskCommission) are separate optional submessages, so an encoded task carries only the ones
    /// its sender filled and the rest decode as null.
    /// </summary>
    [ProtoContract]
    public sealed class Task
    {
        [ProtoMember(1, IsRequired = true)]
        public Common common = null;

        /// <summary>
        /// type is sent as a raw uint code, not an enum, so a value no reader knows still decodes
        /// without error.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public uint type = default(uint);

        [ProtoMember(3, IsRequired = true)]
        public uint actionsRequired = default(uint);

        [ProtoMember(4, IsRequired = false)]
        public TaskAnimal animal = null;

        [ProtoMember(5, IsRequired = false)]
        public TaskGeneral general = null;

        [ProtoMember(6, IsRequired = false)]
        public TaskHunting hunting = null;

        [ProtoMember(7, IsRequired = false)]
        public TaskNoticing noticing = null;

        /// <summary>
        /// timeLimit, hornPoints and freezeDuration are nullable: leaving one null omits its tag,
        /// and on decoding the field keeps its null initializer instead of becoming 0.
        /// </summary>
        [ProtoMember(8, IsRequired = false)]
        public uint? timeLimit = null;

        [ProtoMember(9, IsRequired = false)]
        public uint? hornPoints = null;

        [ProtoMember(10, IsRequired = false)]
        public string icon = null;

        [ProtoMember(11, IsRequired = false)]
        public uint? freezeDuration = null;

        [ProtoMember(12, IsRequired = false)]
        public Rewards rewards = null;

        [ProtoMember(13, IsRequired = false)]
        public Requirements requirements = null;

        [ProtoMember(14, IsRequired = false)]
        public uint? tutorialMode = null;

        [ProtoMember(15, IsRequired = false)]
        public AssetBundle bundle = null;

        /// <summary>
        /// sessionOnly, showRankingOnFinish, uninterrupted and duel are bool?, so an unset flag is
        /// distinct from false here, unlike the required plain bools in Quest.
        /// </summary>
        [ProtoMember(16, IsRequired = false)]
        public bool? sessionOnly = null;

        [ProtoMember(17, IsRequired = false)]
        public bool? showRankingOnFinish = null;

        [ProtoMember(18, IsRequired = false)]
        public bool? uninterrupted = null;

        [ProtoMember(19, IsRequired = false)]
        public uint? order = null;

        [ProtoMember(20, IsRequired = false)]
        public bool? duel = null;

        [ProtoMember(21, IsRequired = false)]
        public TaskDuel taskDuel = null;

        [ProtoMember(22, IsRequired = false)]
        public uint? extEventPts = null;
        
        [ProtoMember(23, IsRequired = false)]
        public string regionXmlId = null;

        [ProtoMember(24, IsRequired = false)]
        public TaskCommission taskCommission = null;

        /// <summary>
        /// Arrays are encoded as repeated fields with one entry per element. A null array writes
        /// nothing, and if no entries arrive the field stays null rather than becoming an empty
        /// array.
        /// </summary>
        [ProtoMember(25, IsRequired = false)]
        public RandomReward[] randomRewards = null;

        [ProtoMember(26, IsRequired = false)]
        public uint? limit = null;

        [ProtoMember(27, IsRequired = false)]
        public bool? ptsFromAnimalScore = null;

        /// <summary>
        /// The range members reuse the shared MinMax contracts. stars, weight, pts and animalIds
        /// have no initializer, but as reference types they still default to null, so the effect
        /// matches the explicit nulls above.
        /// </summary>
        [ProtoContract]
        public sealed class TaskAnimal
        {
            [ProtoMember(1, IsRequired = false)]
            public int[] speciesIds = null;

            [ProtoMember(2, IsRequired = false)]
            public uint[] colors = null;

            [ProtoMember(3, IsRequired = false)]
            public int? gender = null;

            [ProtoMember(4, IsRequired = false)]
            public MinMaxUInt stars;

            [ProtoMember(5, IsRequired = false)]
            public MinMax weight;

            [ProtoMember(6, IsRequired = false)]
            public MinMax pts;

            [ProtoMember(7, IsRequired = false)]
            public int[] animalIds;
        }

        /// <summary>
        /// mode is the only required member. It is written even when 0, while each of the other
        /// conditions is sent only when set.
        /// </summary>
        [ProtoContract]
        public sealed class TaskGeneral
        {
            [ProtoMember(1, IsRequired = true)]
            public uint mode = default(uint);

            [ProtoMember(2, IsRequired = false)]
            public int[] locationIds = null;

            [ProtoMember(3, IsRequired = false)]
            public int[] usedItemCategoryIds = null;

            [ProtoMember(4, IsRequired = false)]
            public int[] usedItemIds = null;

            [ProtoMember(5, IsRequired = false)]
            public string perkColor = null;

            [ProtoMember(6, IsRequired = false)]
            public bool? perkRestrictRegion = null;

            [ProtoMember(7, IsRequired = false)]
            public string receivedChestColor = null;

            /// <summary>
            /// Both championshipPlace and tournamentPlace use RankingPoints, so changing that
            /// nested contract changes the encoding of both fields.
            /// </summary>
            [ProtoMember(8, IsRequired = false)]
            public RankingPoints championshipPlace = null;

            [ProtoMember(9, IsRequired = false)]
            public RankingPoints tournamentPlace = null;

            [ProtoMember(10, IsRequired = false)]
            public bool? dailyQuest = null;

            [ProtoMember(11, IsRequired = false)]
            public bool? preChallenge = null;

            [ProtoMember(12, IsRequired = false)]
            public bool? challenge = null;

            [ProtoMember(13, IsRequired = false)]
            public int? ammoColor = null;
        }

        /// <summary>
        /// All four members are required uints written as varints even when 0, so every encoded
        /// instance carries startPlace, endPlace, startPts and endPts.
        /// </summary>
        [ProtoContract]
        public sealed class RankingPoints
        {
            [ProtoMember(1, IsRequired = true)]
            public uint startPlace = default(uint);

            [ProtoMember(2, IsRequired = true)]
            public uint endPlace = default(uint);

            [ProtoMember(3, IsRequired = true)]
            public uint startPts = default(uint);

            [ProtoMember(4, IsRequired = true)]
            public uint endPts = default(uint);
        }

        /// <summary>
        /// targets and positions are repeated uint codes. The nullable members add extra conditions
        /// only when they are non-null.
        /// </summary>
        [ProtoContract]
        public sealed class TaskHunting
        {
            [ProtoMember(1, IsRequired = false)]
            public uint[] targets = null;

            [ProtoMember(2, IsRequired = false)]
            public uint[] positions = null;

            [ProtoMember(3, IsRequired = false)]
            public MinMaxOptionals distance = null;

            [ProtoMember(4, IsRequired = false)]
            public bool? consecutive = null;

            [ProtoMember(5, IsRequired = false)]
            public uint? multiple = null;

            [ProtoMember(6, IsRequired = false)]
            public bool? kill = null;

            [ProtoMember(7, IsRequired = false)]
            public uint? totalPoints = null;
        }

        /// <summary>
        /// Holds the same kinds of positions and distance as TaskHunting but under tags 1 and 2
        /// rather than 2 and 3, so the bytes of one type do not decode correctly as the other.
        /// </summary>
        [ProtoContract]
        public sealed class TaskNoticing
        {
            [ProtoMember(1, IsRequired = false)]
            public uint[] positions = null;

            [ProtoMember(2, IsRequired = false)]
            public MinMaxOptionals distance = null;
        }

        /// <summary>
        /// elo and idLocation are signed ints. With protobuf-net's default int encoding, a negative
        /// value such as an elo of -5 is written as a ten-byte varint; this affects only the size.
        /// </summary>
        [ProtoContract]
        public sealed class TaskDuel
        {
            [ProtoMember(1, IsRequired = false)]
            public int? elo = null;

            [ProtoMember(2, IsRequired = false)]
            public bool? win = null;

            [ProtoMember(3, IsRequired = false)]
            public bool? play = null;

            [ProtoMember(4, IsRequired = false)]
            public int? idLocation = null;
            
            [ProtoMember(5, IsRequired = false)]
            public bool? consecutive = null;
        }

        /// <summary>
        /// Carries its own regionXmlId, separate from the Task.regionXmlId at tag 23 of the
        /// enclosing message. The two are encoded and read independently.
        /// </summary>
        [ProtoContract]
        public sealed class TaskCommission
        {
            [ProtoMember(1, IsRequired = false)]
            public string regionXmlId = null;
        }
    }

    /// <summary>
    /// Unlike Task, timeLimit, energyNeededToEnterQuest and showRankingOnFinish are required plain
    /// values here. As a result 0 and false are always sent and cannot be told apart from a value
    /// that was never set.
    /// </summary>
    [ProtoContract]
    public sealed class Quest
    {
        [ProtoMember(1, IsRequired = true)]
        public Common common = null;

        /// <summary>
        /// Repeated entries keep their encoded sequence, so tasks decode in the same array order
        /// they were written in. Task.order is a separate optional value carried inside each task.
        /// </summary>
        [ProtoMember(2, IsRequired = false)]
        public Task[] tasks = null;

        [ProtoMember(3, IsRequired = true)]
        public Rewards rewards = null;

        [ProtoMember(4, IsRequired = false)]
        public ItemRef[] skipPrices = null;

        [ProtoMember(5, IsRequired = false)]
        public AssetBundle bundle = null;

        [ProtoMember(6, IsRequired = false)]
        public UnlockRef[] unlocking = null;

        [ProtoMember(7, IsRequired = false)]
        public int? idHelper = null;

        [ProtoMember(8, IsRequired = false)]
        public Requirements requirements = null;

        [ProtoMember(9, IsRequired = true)]
        public uint timeLimit = default(uint);

        [ProtoMember(10, IsRequired = true)]
        public int energyNeededToEnterQuest = default(int);

        [ProtoMember(11, IsRequired = true)]
        public bool showRankingOnFinish = default(bool);

        [ProtoMember(12, IsRequired = false)]
        public int? playerPositionIndex = null;
    }

    /// <summary>
    /// Both slots are optional ids. A null slot is left off the wire and reads back as null, not 0.
    /// </summary>
    [ProtoContract]
    public sealed class Backpack
    {
        [ProtoMember(1, IsRequired = false)]
        public int? idWeapon = null;

        [ProtoMember(2, IsRequired = false)]
        public int? idAmmo = null;
    }

    /// <summary>
    /// Five required floats, each written as a fixed 32-bit value even when 0, so every encoded
    /// Aiming carries all five fields.
    /// </summary>
    [ProtoContract]
    public sealed class Aiming
    {
        [ProtoMember(1, IsRequired = true)]
        public float steadyWeaponPeakFactor = default(float);

        [ProtoMember(2, IsRequired = true)]
        public float steadyWeaponPeak = default(float);

        [ProtoMember(3, IsRequired = true)]
        public float steadyWeaponLoose = default(float);

        [ProtoMember(4, IsRequired = true)]
        public float steadyWeaponDuration = default(float);

        [ProtoMember(5, IsRequired = true)]
        public float steadyWeaponDelay = default(float);
    }

    /// <summary>
    /// Both members are required, so a level numbered 0 or needing 0 exp is still written
    /// explicitly.
    /// </summary>
    [ProtoContract]
    public sealed class Level
    {
        [ProtoMember(1, IsRequired = true)]
        public uint num = default(uint);

        [ProtoMember(2, IsRequired = true)]
        public uint neededExp = default(uint);
    }

    /// <summary>
    /// averageFps is declared after the nested AnimalHit class but keeps tag 3. Because only the
    /// tag matters for the encoding, reordering declarations is harmless, while renumbering a tag
    /// breaks any data already encoded.
    /// </summary>
    [ProtoContract]
    public sealed class ShotRequest
    {
        [ProtoMember(2, IsRequired = false)]
        public AnimalHit[] hits = null;

        /// <summary>
        /// Each array element is one hit. idSpawnedAnimal, distance, damage and target are always
        /// written, and hunted is an optional submessage that stays null when absent.
        /// </summary>
        [ProtoContract]
        public sealed class AnimalHit
        {
            [ProtoMember(1, IsRequired = true)]
            public int idSpawnedAnimal = default(int);

            [ProtoMember(2, IsRequired = true)]
            public float distance = default(float);

            [ProtoMember(3, IsRequired = true)]
            public float damage = default(float);

            [ProtoMember(4, IsRequired = true)]
            public uint target = default(uint);

            [ProtoMember(5, IsRequired = false)]
            public Hunted hunted = null;

            /// <summary>
            /// shotCount and killed are both required, so killed = false and a count of 0 still
            /// appear in the encoded hit.
            /// </summary>
            [ProtoContract]
            public sealed class Hunted
            {
                [ProtoMember(1, IsRequired = true)]
                public uint shotCount = default(uint);

                [ProtoMember(2, IsRequired = true)]
                public bool killed = default(bool);
            }
        }

        [ProtoMember(3, IsRequired = true)]
        public float averageFps = default(float);
    }

    /// <summary>
    /// Each id is sent only when it is non-null. If neither is set, the encoded Use has no fields
    /// and both decode as null.
    /// </summary>
    [ProtoContract]
    public sealed class Use
    {
        [ProtoMember(2, IsRequired = false)]
        public int? idStorehouseItem = null;

        [ProtoMember(3, IsRequired = false)]
        public int? idQuest = null;
    }

    /// <summary>
    /// idSpawnedAnimal and position are required varints. distance is a MinMax submessage at tag 2.
    /// </summary>
    [ProtoContract]
    public sealed class Notice
    {
        [ProtoMember(1, IsRequired = true)]
        public int idSpawnedAnimal = default(int);

        [ProtoMember(2, IsRequired = true)]
        public MinMax distance = null;

        [ProtoMember(3, IsRequired = true)]
        public uint position = default(uint);
    }

    /// <summary>
    /// list is a repeated ItemRef field and position an optional int, so a Rewards value with
    /// neither set encodes to zero bytes.
    /// </summary>
    [ProtoContract]
    public sealed class Rewards
    {
        [ProtoMember(1, IsRequired = false)]
        public ItemRef[] list = null;

        [ProtoMember(2, IsRequired = false)]
        public int? position = null;
    }

    /// <summary>
    /// items and randomRewards are repeated and optional, while common is the required member at
    /// tag 2.
    /// </summary>
    [ProtoContract]
    public sealed class RewardSet
    {
        [ProtoMember(1, IsRequired = false)]
        public ItemRef[] items = null;

        [ProtoMember(2, IsRequired = true)]
        public Common common = null;

        [ProtoMember(3, IsRequired = false)]
        public RandomReward[] randomRewards = null;
    }

    /// <summary>
    /// One ranking row. score, profile, position and favWeaponId are required, while hunted and
    /// location are optional detail submessages, so a row may carry either one, both or neither.
    /// </summary>
    [ProtoContract]
    public sealed class PositionScore
    {
        [ProtoMember(1, IsRequired = true)]
        public float score = default(float);

        [ProtoMember(2, IsRequired = true)]
        public Profile profile = null;

        [ProtoMember(3, IsRequired = true)]
        public uint position = default(uint);

        [ProtoMember(4, IsRequired = false)]
        public HuntedAnimalMessage hunted = null;

        [ProtoMember(5, IsRequired = false)]
        public LocationScoreMessage location = null;

        [ProtoMember(6, IsRequired = true)]
        public int favWeaponId = default(int);
    }

    /// <summary>
    /// Splits one hunted animal's result into inputs such as distance and damage, their factors,
    /// and the resulting points. Every float is a fixed 32-bit value. personalRecords is the only
    /// optional member and stays null when no entries arrive.
    /// </summary>
    [ProtoContract]
    public sealed class HuntedAnimalMessage
    {
        [ProtoMember(1, IsRequired = true)]
        public int idAnimal = default(int);

        [ProtoMember(2, IsRequired = true)]
        public int weaponId = default(int);

        [ProtoMember(3, IsRequired = true)]
        public float weight = default(float);

        [ProtoMember(4, IsRequired = true)]
        public float distance = default(float);

        [ProtoMember(5, IsRequired = true)]
        public float damage = default(float);

        [ProtoMember(6, IsRequired = true)]
        public float distanceFactor = default(float);

        [ProtoMember(7, IsRequired = true)]
        public float damageFactor = default(float);

        [ProtoMember(8, IsRequired = true)]
        public float points = default(float);

        [ProtoMember(9, IsRequired = true)]
        public int target = default(int);

        [ProtoMember(10, IsRequired = true)]
        public float basePoints = default(float);

        [ProtoMember(11, IsRequired = false)]
        public int[] personalRecords = null;
    }

    /// <summary>
    /// All three members are required, so a row with a score of 0 still carries its locationId and
    /// weaponId.
    /// </summary>
    [ProtoContract]
    public sealed class LocationScoreMessage
    {
        [ProtoMember(1, IsRequired = true)]
        public int locationId = default(int);

        [ProtoMember(2, IsRequired = true)]
        public int weaponId = default(int);

        [ProtoMember(3, IsRequired = true)]
        public float score = default(float);
    }

    /// <summary>
    /// The single required uint type is written even when 0, so an encoded StatsAction is never
    /// empty.
    /// </summary>
    [ProtoContract]
    public sealed class StatsAction
    {
        [ProtoMember(1, IsRequired = true)]
        public uint type = default(uint);
    }

    /// <summary>
    /// animal and species are both optional submessages, so an encoded UnlockRef may hold one, both
    /// or none of them.
    /// </summary>
    [ProtoContract]
    public sealed class UnlockRef
    {
        [ProtoMember(2, IsRequired = false)]
        public AnimalRef animal = null;

        [ProtoMember(3, IsRequired = false)]
        public SpeciesRef species = null;
    }

    [ProtoContract]
    public sealed class LocationRef
    {
        [ProtoMember(1, IsRequired = true)]
        public int id = default(int);
    }

    [ProtoContract]
    public sealed class AnimalRef
    {
        [ProtoMember(1, IsRequired = true)]
        public int id = default(int);
    }

    /// <summary>
    /// Pairs an animal id with a float p. Both are required, so p = 0 is written as four zero bytes
    /// rather than left out.
    /// </summary>
    [ProtoContract]
    public sealed class PAnimalRef
    {
        [ProtoMember(1, IsRequired = true)]
        public int idAnimal = default(int);

        [ProtoMember(2, IsRequired = true)]
        public float p = default(float);
    }

    /// <summary>
    /// Same shape as PAnimalRef, but tag 1 holds a stars count instead of an animal id. The bytes
    /// of the two types are therefore interchangeable.
    /// </summary>
    [ProtoContract]
    public sealed class PStarsRef
    {
        [ProtoMember(1, IsRequired = true)]
        public int stars = default(int);

        [ProtoMember(2, IsRequired = true)]
        public float p = default(float);
    }

    /// <summary>
    /// Wraps a PAnimalRef together with an unlocked flag. The flag is required, so false is still
    /// sent.
    /// </summary>
    [ProtoContract]
    public sealed class SpawnAnimalRef
    {
        [ProtoMember(1, IsRequired = true)]
        public PAnimalRef animal = null;

        [ProtoMember(2, IsRequired = true)]
        public bool unlocked = default(bool);
    }

    /// <summary>
    /// id is required, while stars, color and gender are nullable. A null value means the tag was
    /// not sent, not a value of 0.
    /// </summary>
    [ProtoContract]
    public sealed class SpeciesRef
    {
        [ProtoMember(1, IsRequired = true)]
        public int id = default(int);

        [ProtoMember(2, IsRequired = false)]
        public uint? stars = null;

        [ProtoMember(3, IsRequired = false)]
        public uint? color = null;

        [ProtoMember(4, IsRequired = false)]
        public uint? gender = null;
    }

    /// <summary>
    /// Each member is an optional repeated list that stays null when nothing is sent. The three
    /// field-mod lists pair an additive value with a uint field selector, while the other four hold
    /// plain additive values.
    /// </summary>
    [ProtoContract]
    public sealed class Modifiers
    {
        /// <summary>
        /// Damage relative modifiers.
        /// </summary>
        [ProtoMember(1, IsRequired = false)]
        public AdditiveFieldMod[] damageMods = null;

        /// <summary>
        /// Range relative modifiers.
        /// </summary>
        [ProtoMember(2, IsRequired = false)]
        public AdditiveFieldMod[] rangeMods = null;

        /// <summary>
        /// Accuracy relative modifiers.
        /// </summary>
        [ProtoMember(3, IsRequired = false)]
        public AdditiveFieldMod[] accuracyMods = null;

        /// <summary>
        /// Ammo capacity modifiers.
        /// </summary>
        [ProtoMember(4, IsRequired = false)]
        public AdditiveMod[] ammoCapacityMods = null;

        /// <summary>
        /// Field of view modifiers.
        /// </summary>
        [ProtoMember(5, IsRequired = false)]
        public AdditiveMod[] fovMods = null;

        /// <summary>
        /// Loudness modifiers.
        /// </summary>
        [ProtoMember(6, IsRequired = false)]
        public AdditiveMod[] loudnessMods = null;

        /// <summary>
        /// Spread modifiers.
        /// </summary>
        [ProtoMember(7, IsRequired = false)]
        public AdditiveMod[] spreadMods = null;

        /// <summary>
        /// multiplier is a required float, written even when 0.
        /// </summary>
        [ProtoContract]
        public sealed class MltpMod
        {
            [ProtoMember(1, IsRequired = true)]
            public float multiplier = default(float);
        }

        [ProtoContract]
        public sealed class AdditiveMod
        {
            [ProtoMember(1, IsRequired = true)]
            public float add = default(float);
        }

        /// <summary>
        /// Uses the same layout as AdditiveFieldMod: tag 1 holds the nested mod and tag 2 the uint
        /// field selector. Only the type of the mod differs.
        /// </summary>
        [ProtoContract]
        public sealed class MltpFieldMod
        {
            [ProtoMember(1, IsRequired = true)]
            public MltpMod baseMod = null;

            [ProtoMember(2, IsRequired = true)]
            public uint field = default(uint);
        }

        /// <summary>
        /// baseMod holds the additive amount and field is a uint selector sent as a varint, even
        /// when 0.
        /// </summary>
        [ProtoContract]
        public sealed class AdditiveFieldMod
        {
            [ProtoMember(1, IsRequired = true)]
            public AdditiveMod baseMod = null;

            [ProtoMember(2, IsRequired = true)]
            public uint field = default(uint);
        }
    }

    /// <summary>
    /// type and sender are required. The two gate submessages are optional, so a message carries
    /// whichever payload was filled and the other decodes as null.
    /// </summary>
    [ProtoContract]
    public sealed class ReceivedMessage
    {
        [ProtoMember(1, IsRequired = true)]
        public int type = default(int);

        [ProtoMember(2, IsRequired = true)]
        public string sender = null;

        [ProtoMember(3, IsRequired = false)]
        public GateItemRequest gateItemRequest = null;

        [ProtoMember(4, IsRequired = false)]
        public GateItemResponse gateItemResponse = null;
    }

    /// <summary>
    /// GateItemRequest, GateItemResponse and UseTicketRequest share one layout: a required
    /// locationId at tag 1. The wire carries no type name, so their bytes are interchangeable, and
    /// only the field or call that holds them tells them apart.
    /// </summary>
    [ProtoContract]
    public sealed class GateItemRequest
    {
        [ProtoMember(1, IsRequired = true)]
        public int locationId = default(int);
    }

    [ProtoContract]
    public sealed class GateItemResponse
    {
        [ProtoMember(1, IsRequired = true)]
        public int locationId = default(int);
    }

    [ProtoContract]
    public sealed class UseTicketRequest
    {
        [ProtoMember(1, IsRequired = true)]
        public int locationId = default(int);
    }

    /// <summary>
    /// Request from client to fetch messages from the mailbox.
    /// </summary>
    [ProtoContract]
    public sealed class RequestPeekMessagesFromMailbox
    {
        /// <summary>
        /// number is required, so a request for 0 messages still writes the tag explicitly.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int number = default(int);
    }

    /// <summary>
    /// Request from client to delete messages from the mailbox.
    /// </summary>
    [ProtoContract]
    public sealed class RequestDeleteMessagesFromMailbox
    {
        /// <summary>
        /// messages is a repeated int list. default(int[]) is null, so a request with no ids writes
        /// no tag and decodes with messages still null.
        /// </summary>
        [ProtoMember(1, IsRequired = false)]
        public int[] messages = default(int[]);
    }

    /// <summary>
    /// Request from client to accept messages from the mailbox.
    /// </summary>
    [ProtoContract]
    public sealed class RequestAcceptMessagesFromMailbox
    {
        /// <summary>
        /// Encoded exactly like the delete request, so nothing in the bytes distinguishes an accept
        /// from a delete.
        /// </summary>
        [ProtoMember(1, IsRequired = false)]
        public int[] messages = default(int[]);
    }

#pragma warning restore 0169, 0649
}
