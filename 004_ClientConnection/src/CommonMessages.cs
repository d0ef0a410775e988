/*
 * Shared protobuf-net message shapes that other requests, responses and notifications embed:
 * generic id pairs, item references, shop entries, numeric ranges, vectors, asset names, species,
 * player profiles, animals and categories. Each class maps public fields to fixed protobuf field
 * numbers. The wire format depends on those numbers and not on field names, so renaming a field is
 * harmless, but changing or reusing a number breaks compatibility with existing peers. Value-type
 * members marked IsRequired are written even when they hold 0 or false. Nullable optional members
 * are left out when null and come back null when absent.
 */
using ProtoBuf;

namespace ClientConnection
{
    /// <summary>
    /// Text shown to the player; the popup flag is required, so false is still sent explicitly.
    /// </summary>
    [ProtoContract]
    public sealed class NotificationMsg
    {
        [ProtoMember(1, IsRequired = true)]
        public string title;

        [ProtoMember(2, IsRequired = true)]
        public string msg;

        [ProtoMember(3, IsRequired = true)]
        public bool popup;
    }

    /// <summary>
    /// Numeric id paired with a string key; Species, Animal and Category embed it as their identity
    /// at field 1.
    /// </summary>
    [ProtoContract]
    public sealed class Common
    {
        [ProtoMember(1, IsRequired = true)]
        public int id;

        [ProtoMember(2, IsRequired = true)]
        public string xmlid;
    }

    /// <summary>
    /// Reference to an item by id, with an optional amount.
    /// </summary>
    [ProtoContract]
    public sealed class ItemRef
    {
        [ProtoMember(1, IsRequired = true)]
        public int idItem;

        /// <summary>
        /// Null means no amount was sent. This is different from 0, which is written and read back
        /// as an explicit zero.
        /// </summary>
        [ProtoMember(2, IsRequired = false)]
        public uint? amount;
    }

    /// <summary>
    /// Catalogue entry built from ItemRefs: the item itself, optional repeated prices and related
    /// items, and required level, limit and new flags.
    /// </summary>
    [ProtoContract]
    public sealed class ShopItem
    {
        [ProtoMember(1, IsRequired = true)]
        public ItemRef item;

        [ProtoMember(2, IsRequired = false)]
        public ItemRef[] prices;

        [ProtoMember(3, IsRequired = false)]
        public ItemRef[] related;

        [ProtoMember(4, IsRequired = true)]
        public bool isNew;

        [ProtoMember(5, IsRequired = true)]
        public uint requiredLevel;

        [ProtoMember(6, IsRequired = true)]
        public uint limit;

        /// <summary>
        /// Nullable so a shop entry can omit sellability altogether; readers must treat null
        /// separately from false.
        /// </summary>
        [ProtoMember(7, IsRequired = false)]
        public bool? sellable;
    }

    /// <summary>
    /// Float range whose two bounds are each optional, so one side can be left open while the other
    /// is set.
    /// </summary>
    [ProtoContract]
    public sealed class MinMaxOptionals
    {
        [ProtoMember(1, IsRequired = false)]
        public float? min;

        [ProtoMember(2, IsRequired = false)]
        public float? max;
    }

    /// <summary>
    /// Float range whose two bounds are always written, even when 0; Settings.MinMaxSetting uses
    /// this type for its value.
    /// </summary>
    [ProtoContract]
    public sealed class MinMax
    {
        [ProtoMember(1, IsRequired = true)]
        public float min;

        [ProtoMember(2, IsRequired = true)]
        public float max;
    }

    /// <summary>
    /// Unsigned range; both bounds are required, as in MinMax.
    /// </summary>
    [ProtoContract]
    public sealed class MinMaxUInt
    {
        [ProtoMember(1, IsRequired = true)]
        public uint min;

        [ProtoMember(2, IsRequired = true)]
        public uint max;
    }

    [ProtoContract]
    public sealed class Vector2
    {
        [ProtoMember(1, IsRequired = true)]
        public float x;

        [ProtoMember(2, IsRequired = true)]
        public float y;
    }

    [ProtoContract]
    public sealed class Vector3
    {
        [ProtoMember(1, IsRequired = true)]
        public float x;

        [ProtoMember(2, IsRequired = true)]
        public float y;

        [ProtoMember(3, IsRequired = true)]
        public float z;
    }

    /// <summary>
    /// Pair of asset name strings, both optional; Species, Animal and Animal.Cervidae embed it.
    /// </summary>
    [ProtoContract]
    public sealed class AssetBundle
    {
        [ProtoMember(1, IsRequired = false)]
        public string model;

        [ProtoMember(2, IsRequired = false)]
        public string icon;
    }

    [ProtoContract]
    public sealed class Species
    {
        [ProtoMember(1, IsRequired = true)]
        public Common common;

        /// <summary>
        /// Repeated field of plain ints; null after deserialization when none were sent.
        /// </summary>
        [ProtoMember(2, IsRequired = false)]
        public int[] representativeIds;

        [ProtoMember(3, IsRequired = true)]
        public AssetBundle bundle;

        [ProtoMember(4, IsRequired = true)]
        public int order;

        [ProtoMember(5, IsRequired = false)]
        public string shareIcon;

        /// <summary>
        /// Three required medal thresholds, written even when 0.
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public float medalBronze;

        [ProtoMember(7, IsRequired = true)]
        public float medalSilver;

        [ProtoMember(8, IsRequired = true)]
        public float medalGold;
    }

    /// <summary>
    /// Player profile made of a required Short part and an optional Full part, so a reader must
    /// check that full is non-null before using detailed stats.
    /// </summary>
    [ProtoContract]
    public sealed class Profile
    {
        [ProtoContract]
        public sealed class Short
        {
            [ProtoMember(1, IsRequired = true)]
            public string portalId;

            [ProtoMember(2, IsRequired = true)]
            public uint level;

            [ProtoMember(3, IsRequired = false)]
            public string country;

            /// <summary>
            /// Nullable so a profile with no rating stays null rather than showing 0.
            /// </summary>
            [ProtoMember(4, IsRequired = false)]
            public float? elo;
        }

        [ProtoContract]
        public sealed class Full
        {
            /// <summary>
            /// Aggregate counters for the player, both required unsigned values.
            /// </summary>
            [ProtoContract]
            public sealed class GeneralStats
            {
                [ProtoMember(1, IsRequired = true)]
                public uint playedTime;

                [ProtoMember(2, IsRequired = true)]
                public uint timeToEnergyIncreasing;
            }

            /// <summary>
            /// Per-species counters. Field number 3 is skipped here, so numbering goes 1, 2, 4
            /// through 7; a new member should not reuse 3 without checking what peers expect there.
            /// </summary>
            [ProtoContract]
            public sealed class SpeciesStats
            {
                [ProtoMember(1, IsRequired = true)]
                public int idSpecies;

                [ProtoMember(2, IsRequired = true)]
                public uint hunted;

                [ProtoMember(4, IsRequired = true)]
                public uint noticed;

                [ProtoMember(5, IsRequired = true)]
                public float maxPts;

                [ProtoMember(6, IsRequired = true)]
                public float maxWeight;

                [ProtoMember(7, IsRequired = true)]
                public uint maxStars;
            }

            /// <summary>
            /// Per-location stats holding a repeated list of AnimalStats, which is defined further
            /// down in the same Full class.
            /// </summary>
            [ProtoContract]
            public sealed class LocationStats
            {
                [ProtoMember(1, IsRequired = true)]
                public int idLocation;

                [ProtoMember(2, IsRequired = false)]
                public ClientConnection.Profile.Full.AnimalStats[] animalStats;
            }

            [ProtoContract]
            public sealed class WeaponStats
            {
                [ProtoMember(1, IsRequired = true)]
                public int idWeapon;

                [ProtoMember(2, IsRequired = true)]
                public uint shots;

                [ProtoMember(3, IsRequired = true)]
                public uint hits;

                [ProtoMember(4, IsRequired = true)]
                public uint hunted;

                [ProtoMember(5, IsRequired = true)]
                public float maxDistance;
            }

            [ProtoContract]
            public sealed class AnimalStats
            {
                [ProtoMember(1, IsRequired = true)]
                public int idAnimal;

                [ProtoMember(2, IsRequired = true)]
                public uint hunted;
            }

            /// <summary>
            /// Has no members, so each element serializes to an empty message and only the count of
            /// trophies carries information.
            /// </summary>
            [ProtoContract]
            public sealed class Trophy
            {
            }

            [ProtoMember(1, IsRequired = true)]
            public ClientConnection.Profile.Full.GeneralStats stats;

            [ProtoMember(2, IsRequired = false)]
            public ClientConnection.Profile.Full.SpeciesStats[] speciesStats;

            [ProtoMember(3, IsRequired = false)]
            public ClientConnection.Profile.Full.LocationStats[] locationStats;

            [ProtoMember(4, IsRequired = false)]
            public ClientConnection.Profile.Full.WeaponStats[] weaponStats;

            [ProtoMember(5, IsRequired = false)]
            public ItemRef[] badges;

            [ProtoMember(6, IsRequired = false)]
            public Trophy[] trophies;
        }

        [ProtoMember(1, IsRequired = true)]
        public Short @short;

        [ProtoMember(2, IsRequired = false)]
        public Full full;
    }

    /// <summary>
    /// Animal definition: a required Common identity, a required CommonAnimal attribute block and
    /// asset bundle, and an optional Cervidae extension.
    /// </summary>
    [ProtoContract]
    public sealed class Animal
    {
        [ProtoContract]
        public sealed class CommonAnimal
        {
            [ProtoMember(1, IsRequired = true)]
            public int idSpecies;

            [ProtoMember(2, IsRequired = true)]
            public uint stars;

            [ProtoMember(3, IsRequired = true)]
            public uint gender;

            [ProtoMember(4, IsRequired = true)]
            public uint color;

            /// <summary>
            /// Nullable so an unset flag stays null instead of reading as false.
            /// </summary>
            [ProtoMember(5, IsRequired = false)]
            public bool? boss;
        }

        /// <summary>
        /// Extra antler data that is present only when the optional cervidae field is set.
        /// </summary>
        [ProtoContract]
        public sealed class Cervidae
        {
            [ProtoMember(1, IsRequired = true)]
            public uint antlers;

            [ProtoMember(2, IsRequired = false)]
            public ClientConnection.AssetBundle antlersBundle;
        }

        [ProtoMember(1, IsRequired = true)]
        public Common common;

        [ProtoMember(2, IsRequired = true)]
        public ClientConnection.Animal.CommonAnimal animal;

        [ProtoMember(3, IsRequired = true)]
        public ClientConnection.AssetBundle bundle;

        [ProtoMember(4, IsRequired = false)]
        public Cervidae cervidae;
    }

    [ProtoContract]
    public sealed class Category
    {
        [ProtoMember(1, IsRequired = true)]
        public Common common;

        /// <summary>
        /// Optional string, null when absent.
        /// </summary>
        [ProtoMember(2, IsRequired = false)]
        public string openGraphId;
    }
}
