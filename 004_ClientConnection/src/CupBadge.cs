/*
 * Describes a cup badge by type and mesh name, with optional per-key symbol textures. Each
 * SymbolTexture requires a key, while its diffuse and normal texture names may be left out.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class CupBadge
  {
    [ProtoMember(1, IsRequired=true)]
    public int type = 0;
    [ProtoMember(2, IsRequired=true)]
    public string mesh;
    [ProtoMember(3, IsRequired=false)]
    public CupBadge.SymbolTexture[] symbols = null;
    [ProtoContract]
    public sealed class SymbolTexture
    {
      [ProtoMember(1, IsRequired=true)]
      public string key;
      [ProtoMember(2, IsRequired=false)]
      public string diffuse;
      [ProtoMember(3, IsRequired=false)]
      public string normal;
    }
  }
}
