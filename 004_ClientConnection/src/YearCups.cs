/*
 * Groups the CupDefinition list for one year with optional scene asset bundle and prefab names.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class YearCups
  {
    [ProtoMember(1, IsRequired=true)]
    public int year = 0;
    [ProtoMember(2, IsRequired=false)]
    public CupDefinition[] cups = null;
    [ProtoMember(3, IsRequired=false)]
    public string sceneAssetBundle;
    [ProtoMember(4, IsRequired=false)]
    public string scenePrefab;
  }
}
