/*
 * Protobuf-net contracts for the cup data the server sends. A YearCups groups one year's
 * CupDefinition entries with an optional scene bundle and scene prefab. Each cup names its own
 * bundle and prefab, and may carry badges and material sets. Badges and material sets share one
 * shape: a type, a mesh name and a list of entries keyed by string. A badge entry points at
 * diffuse and normal textures, and a material entry at one material name. Every class holds only
 * public fields and no logic.
 */
namespace ClientConnection
{
    #region Messages

    [global::ProtoBuf.ProtoContract]
    public sealed class YearCups
    {
        /// <summary>
        /// The numbers in ProtoMember are the field tags on the wire, so the tags, not the field
        /// names, must stay the same on both ends.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int year;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public CupDefinition[] cups;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public string sceneAssetBundle;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public string scenePrefab;
    }

    [global::ProtoBuf.ProtoContract]
    public sealed class CupDefinition
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public string assetBundle;
        /// <summary>
        /// The contract makes prefab required, while assetBundle may be left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public string prefab;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public CupBadge[] badges;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public CupMaterials[] materials;
    }

    [global::ProtoBuf.ProtoContract]
    public sealed class CupBadge
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string mesh;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public SymbolTexture[] symbols;

        [global::ProtoBuf.ProtoContract]
        public sealed class SymbolTexture
        {
            [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
            public string key;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
            public string diffuse;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
            public string normal;
        }
    }

    [global::ProtoBuf.ProtoContract]
    public sealed class CupMaterials
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string mesh;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public SymbolMaterial[] symbols;

        [global::ProtoBuf.ProtoContract]
        public sealed class SymbolMaterial
        {
            [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
            public string key;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
            public string material;
        }
    }

    #endregion
}
