/*
 * Wraps an optional ActiveTournament, which stays null when tag 1 is not received.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class ResponseJoinTournament
  {
    [ProtoMember(1, IsRequired=false)]
    public ActiveTournament activeTournament = null;
  }
}
