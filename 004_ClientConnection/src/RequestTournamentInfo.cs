/*
 * Empty contract that serializes to no fields, so its type alone carries the request.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class RequestTournamentInfo
  {
  }
}
