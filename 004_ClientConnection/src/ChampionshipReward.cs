/*
 * One reward tier for the span given by begin and end, with optional item references, a cup and
 * random rewards.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class ChampionshipReward
  {
    [ProtoMember(1, IsRequired=true)]
    public int begin = 0;
    [ProtoMember(2, IsRequired=true)]
    public int end = 0;
    [ProtoMember(3, IsRequired=false)]
    public ItemRef[] rewards = null;
    [ProtoMember(4, IsRequired=false)]
    public OwnedCup cup = null;
    [ProtoMember(5, IsRequired=false)]
    public RandomReward[] randomRewards = null;
  }
}
