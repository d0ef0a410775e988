/*
 * Follows the same shape as CupBadge, but each symbol key maps to one material name instead of
 * diffuse and normal textures. Type and mesh are required; symbols are optional.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class CupMaterials
  {
    [ProtoMember(1, IsRequired=true)]
    public int type = 0;
    [ProtoMember(2, IsRequired=true)]
    public string mesh;
    [ProtoMember(3, IsRequired=false)]
    public CupMaterials.SymbolMaterial[] symbols = null;
    [ProtoContract]
    public sealed class SymbolMaterial
    {
      [ProtoMember(1, IsRequired=true)]
      public string key;
      [ProtoMember(2, IsRequired=false)]
      public string material;
    }
  }
}
