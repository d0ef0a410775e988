/*
 * Defines one cup type: a required type and prefab, an optional asset bundle name, and badge and
 * material lists built from the CupBadge and CupMaterials contracts.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class CupDefinition
  {
    [ProtoMember(1, IsRequired=true)]
    public int type = 0;
    [ProtoMember(2, IsRequired=false)]
    public string assetBundle;
    [ProtoMember(3, IsRequired=true)]
    public string prefab;
    [ProtoMember(4, IsRequired=false)]
    public CupBadge[] badges = null;
    [ProtoMember(5, IsRequired=false)]
    public CupMaterials[] materials = null;
  }
}
