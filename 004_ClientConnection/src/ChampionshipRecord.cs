/*
 * One player's entry in a championship ranking, reused by ranking responses, tournaments and duel
 * results. Beside the required portal id, unsigned position and float points, it may carry a
 * species breakdown, a location breakdown and a country string. The nested classes are separate
 * messages, so their tag numbers restart at 1 and do not clash with the outer tags.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class ChampionshipRecord
  {
    [ProtoMember(1, IsRequired=true)]
    public string portalId;
    [ProtoMember(2, IsRequired=true)]
    public uint position = 0;
    [ProtoMember(3, IsRequired=true)]
    public float points = 0;
    [ProtoMember(4, IsRequired=false)]
    public ChampionshipRecord.SpeciesRecord species = null;
    [ProtoMember(5, IsRequired=false)]
    public ChampionshipRecord.LocationRecord location = null;
    [ProtoMember(6, IsRequired=false)]
    public string country;
    [ProtoContract]
    public sealed class SpeciesRecord
    {
      [ProtoMember(1, IsRequired=false)]
      public HuntedAnimalForSummary[] species = null;
    }
    [ProtoContract]
    public sealed class LocationRecord
    {
      [ProtoMember(1, IsRequired=false)]
      public HuntedAnimalForSummary[] animals = null;
      [ProtoMember(2, IsRequired=false)]
      public int? questId;
      /// <summary>
      /// Per-task progress for the location, each a task id with an unsigned state.
      /// </summary>
      [ProtoMember(3, IsRequired=false)]
      public ChampionshipRecord.LocationRecord.MiniTaskState[] tasks = null;
      /// <summary>
      /// Nullable, so a missing count can be told apart from zero spawned animals.
      /// </summary>
      [ProtoMember(4, IsRequired=false)]
      public int? totalSpawnedAnimals;
      [ProtoContract]
      public sealed class MiniTaskState
      {
        [ProtoMember(1, IsRequired=true)]
        public int taskId = 0;
        [ProtoMember(2, IsRequired=true)]
        public uint state = 0;
      }
    }
  }
}
