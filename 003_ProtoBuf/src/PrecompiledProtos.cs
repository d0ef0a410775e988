using System;
using ProtoBuf.Meta;

public sealed partial class PrecompiledProtos : TypeModel {
    /// <summary>
    /// Lookup from each known message type to its integer key.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<Type, int> knownTypes;

        public PrecompiledProtos() {
        }
    }
