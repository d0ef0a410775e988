/*
 * Abstract base for mission tree nodes: subclasses store state; Hidden defaults to false.
 */
using ClientConnection;
using EnumTypes = ClientConnection.EnumTypes;

namespace Missions
{
  public abstract class MissionNode : Model.CommonBundle
  {
    public abstract EnumTypes.MissionNodeState state { get; set; }
    public bool Hidden = false;
  }
}
