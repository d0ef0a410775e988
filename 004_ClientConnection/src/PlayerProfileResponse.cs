/*
 * Protobuf-net response with a flat player profile, made mostly of required counters that are
 * written even when 0. It also carries an optional best animal, an optional repeated list of cups
 * and an optional rating. Field numbers 1 to 22 are contiguous, and peers must agree on each
 * number.
 */
using ProtoBuf;

namespace ClientConnection
{
    [ProtoContract]
    public sealed class PlayerProfileResponse
    {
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

        /// <summary>
        /// Optional message; null when the player has no best animal to report.
        /// </summary>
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

        /// <summary>
        /// Repeated field; null rather than empty after deserialization when no cups were sent.
        /// </summary>
        [ProtoMember(19, IsRequired = false)]
        public ClientConnection.OwnedCup[] cups;

        [ProtoMember(20, IsRequired = true)]
        public string playerCountry;

        /// <summary>
        /// Nullable, so an absent rating stays null and is not confused with a real rating of 0.
        /// </summary>
        [ProtoMember(21, IsRequired = false)]
        public float? elo;

        /// <summary>
        /// Highest field number in this message; a new member needs a number that is not already in
        /// use.
        /// </summary>
        [ProtoMember(22, IsRequired = true)]
        public int wonDuelsNum;
    }
}
