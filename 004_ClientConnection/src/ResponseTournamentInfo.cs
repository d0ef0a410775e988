/*
 * Gives the optional active tournament and a list of regions. Each region has a required id and a
 * required unlocked flag, which is written even when false.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class ResponseTournamentInfo
  {
    [ProtoMember(1, IsRequired=false)]
    public ActiveTournament activeTournament = null;
    [ProtoMember(2, IsRequired=false)]
    public ResponseTournamentInfo.RegionInfo[] regions = null;
    [ProtoContract]
    public sealed class RegionInfo
    {
      [ProtoMember(1, IsRequired=true)]
      public int regionId = 0;
      [ProtoMember(2, IsRequired=true)]
      public bool unlocked = false;
    }
  }
}
