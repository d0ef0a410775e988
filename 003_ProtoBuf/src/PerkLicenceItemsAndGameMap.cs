/*
 * Serializes and deserializes perk, licence, weapon-part and silver-pack items plus map graph and
 * region data as protocol buffer messages, one Write and one Read overload per type. Each Write
 * emits a field header (field number and wire type) followed by the value. Nested objects are
 * wrapped in StartSubItem/EndSubItem and encoded by the overload for their static type. Each Read
 * loops over field headers and merges values into the object passed in, creating and registering a
 * new instance with NoteObject when that object is null. Repeated fields are appended to any
 * existing array, and unknown field numbers are skipped.
 */
#pragma warning disable CS0169, CS0649, CS1591, CS8019, IDE0079, IDE1006, IDE0300

public sealed partial class PrecompiledProtos : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes all five fields unconditionally as varints, so zero and false still cost bytes. For
    /// example, silver = 0 is encoded as header byte 0x08 followed by 0x00, and a reader sees an
    /// explicit zero rather than an absent field.
    /// </summary>
    private static void Write(ClientConnection.Item.SilverPackItem obj, ProtoBuf.ProtoWriter writer)
    {
        // One local is reused for silver, percent and oldPrice because all three are uint32 and go
        // through WriteUInt32. The field numbers 1 to 3 are the wire contract and must stay in
        // step with the Read overload below.
        var tmp = obj.silver;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(tmp, writer);
        tmp = obj.percent;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(tmp, writer);
        tmp = obj.oldPrice;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(tmp, writer);
        // The bools best and popular share the varint wire type and are encoded as 0 or 1 under
        // fields 4 and 5.
        var tmp2 = obj.best;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(tmp2, writer);
        tmp2 = obj.popular;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(tmp2, writer);
    }

    /// <summary>
    /// Merges the stream into obj, or into a new instance if obj is null, and returns that
    /// instance. The loop ends when ReadFieldHeader returns 0, which happens at the end of the
    /// message or at the boundary of the enclosing sub-item. Fields absent from the stream keep
    /// whatever value the target already held.
    /// </summary>
    private static ClientConnection.Item.SilverPackItem Read(ClientConnection.Item.SilverPackItem obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        var tmp = obj;
                        // The instance is created lazily, on the first field that needs it, and
                        // assigned to both tmp and obj so later cases reuse it and it is the one
                        // returned. NoteObject registers it with the reader right after
                        // construction, before any field is set.
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Item.SilverPackItem(), reader);
                        var tmp2 = reader.ReadUInt32();
                        tmp.silver = tmp2;
                    }
                    break;
                case 2:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Item.SilverPackItem(), reader);
                        var tmp2 = reader.ReadUInt32();
                        tmp.percent = tmp2;
                    }
                    break;
                case 3:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Item.SilverPackItem(), reader);
                        var tmp2 = reader.ReadUInt32();
                        tmp.oldPrice = tmp2;
                    }
                    break;
                case 4:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Item.SilverPackItem(), reader);
                        var tmp2 = reader.ReadBoolean();
                        tmp.best = tmp2;
                    }
                    break;
                case 5:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Item.SilverPackItem(), reader);
                        var tmp2 = reader.ReadBoolean();
                        tmp.popular = tmp2;
                    }
                    break;
                // An unknown field number still forces creation of the target so the result is
                // non-null. SkipField then consumes the payload according to its wire type, so the
                // next ReadFieldHeader starts on a real header.
                default:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.SilverPackItem(), reader);
                        reader.SkipField();
                    }
                    break;
            }
        }
        {
            // An empty message never enters the loop, so this block supplies a fresh instance.
            // This guarantees the method never returns null.
            var tmp = obj;
            if (tmp == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.SilverPackItem(), reader);
        }
        return obj;
    }

    /// <summary>
    /// Fields 1, 2, 4, 5 and 6 are always written. The string, the array, the two sub-messages and
    /// the nullable float are written only when present. Field order here is ascending, but the
    /// reader accepts any order.
    /// </summary>
    private static void Write(ClientConnection.Item.PerkItem obj, ProtoBuf.ProtoWriter writer)
    {
        var tmp = obj.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
        tmp = obj.idRegion;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
        // A null type is written as an absent field 3 rather than an empty string, so on reading
        // the target keeps its previous type.
        var tmp2 = obj.type;
        if (tmp2 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(tmp2, writer);
        }
        var tmp3 = obj.damagePerStar;
        // The three per-star floats use Fixed32, so each costs 4 bytes plus its header regardless
        // of magnitude, including 0.0.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(tmp3, writer);
        tmp3 = obj.expPerStar;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(tmp3, writer);
        tmp3 = obj.silverPerStar;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(tmp3, writer);
        // The ints are written unpacked, one field-7 header per element. For example, [3, 7]
        // becomes two separate field-7 entries. A null array writes nothing, while an empty array
        // also writes nothing, so the two are indistinguishable on the wire.
        var tmp4 = obj.affectedSpeciesIds;
        if (tmp4 != null)
        {
            foreach (var x in tmp4)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(x, writer);
            }
        }
        // StartSubItem returns a token that EndSubItem needs to close the length-delimited block.
        // The nested Write must run between them, and the pair must not be split or reordered.
        var tmp5 = obj.compensation;
        if (tmp5 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
            var tok = ProtoBuf.ProtoWriter.StartSubItem(tmp5, writer);
            Write(tmp5, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
        }
        // The nullable weightPerStar is emitted only when it has a value, so null round-trips as
        // an absent field 9 and leaves the reader's target unchanged.
        var tmp6 = obj.weightPerStar;
        if (tmp6.HasValue)
        {
            var val = tmp6.GetValueOrDefault();
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(val, writer);
        }
        // licencePoint is nested under field 10 in the same length-delimited way as compensation.
        var tmp7 = obj.licencePoint;
        if (tmp7 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
            var tok = ProtoBuf.ProtoWriter.StartSubItem(tmp7, writer);
            Write(tmp7, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
        }
    }

    /// <summary>
    /// Mirrors the PerkItem Write above. Scalars overwrite, strings overwrite only when non-null,
    /// the array is appended to, and the sub-messages are merged into existing instances.
    /// </summary>
    private static ClientConnection.Item.PerkItem Read(ClientConnection.Item.PerkItem obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Item.PerkItem(), reader);
                        var tmp2 = reader.ReadInt32();
                        tmp.level = tmp2;
                    }
                    break;
                case 2:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Item.PerkItem(), reader);
                        var tmp2 = reader.ReadInt32();
                        tmp.idRegion = tmp2;
                    }
                    break;
                case 3:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Item.PerkItem(), reader);
                        // Assigning only when ReadString yields non-null prevents a read from
                        // replacing an existing type with null.
                        var tmp2 = reader.ReadString();
                        if (tmp2 != null)
                        {
                            tmp.type = tmp2;
                        }
                    }
                    break;
                case 4:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Item.PerkItem(), reader);
                        var tmp2 = reader.ReadSingle();
                        tmp.damagePerStar = tmp2;
                    }
                    break;
                case 5:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Item.PerkItem(), reader);
                        var tmp2 = reader.ReadSingle();
                        tmp.expPerStar = tmp2;
                    }
                    break;
                case 6:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Item.PerkItem(), reader);
                        var tmp2 = reader.ReadSingle();
                        tmp.silverPerStar = tmp2;
                    }
                    break;
                case 7:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Item.PerkItem(), reader);
                        // The existing array is kept so that repeated field-7 runs accumulate
                        // rather than replace. This merge behaviour applies both within one stream
                        // and when reading into an object that already has ids.
                        var old = tmp.affectedSpeciesIds;
                        var lst = new System.Collections.Generic.List<int>();
                        // A String wire type on a repeated int field means the packed form, a
                        // single length-prefixed block of varints. HasSubValue keeps returning
                        // true until that block's length is used up.
                        if (reader.WireType == ProtoBuf.WireType.String) // packed
                        {
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            {
                                lst.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        else // not packed
                        {
                            // In the unpacked form the first header is already consumed, so the
                            // loop reads a value before testing. TryReadFieldHeader consumes the
                            // next header only if it carries the same field number; otherwise it
                            // leaves that header for the outer while loop.
                            var fieldNum = reader.FieldNumber;
                            do
                            {
                                lst.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNum));
                        }
                        // Concatenates old and new values. For example, old = [1, 2] and three new
                        // ids give an array of length 5, with 1 and 2 at indexes 0 and 1 and the
                        // new ids at indexes 2 to 4. When old is null, len is 0 and the CopyTo of
                        // old is skipped.
                        var len = (old == null ? 0 : old.Length);
                        var arr = new int[len + lst.Count];
                        if (len != 0) old.CopyTo(arr, 0);
                        lst.CopyTo(arr, len);
                        var tmp2 = arr;
                        if (tmp2 != null)
                        {
                            tmp.affectedSpeciesIds = tmp2;
                        }
                    }
                    break;
                case 8:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Item.PerkItem(), reader);
                        // Passing the current compensation makes the nested Read merge into it,
                        // creating one if it is null. The nested loop stops at the sub-item
                        // boundary because ReadFieldHeader returns 0 there, and EndSubItem then
                        // restores the outer message position.
                        var old = tmp.compensation;
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        var tmp3 = Read(old, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        var tmp2 = tmp3;
                        if (tmp2 != null)
                        {
                            tmp.compensation = tmp2;
                        }
                    }
                    break;
                case 9:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Item.PerkItem(), reader);
                        // Assigning a float to the nullable weightPerStar gives it a value, so
                        // field 9 being present is exactly what makes HasValue true after reading.
                        var tmp2 = reader.ReadSingle();
                        tmp.weightPerStar = tmp2;
                    }
                    break;
                case 10:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Item.PerkItem(), reader);
                        // licencePoint follows the same merge-into-existing pattern as
                        // compensation, using the overload matching its declared type.
                        var old = tmp.licencePoint;
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        var tmp3 = Read(old, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        var tmp2 = tmp3;
                        if (tmp2 != null)
                        {
                            tmp.licencePoint = tmp2;
                        }
                    }
                    break;
                default:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.PerkItem(), reader);
                        reader.SkipField();
                    }
                    break;
            }
        }
        {
            var tmp = obj;
            if (tmp == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.PerkItem(), reader);
        }
        return obj;
    }

    /// <summary>
    /// All three fields are optional strings. Any that are null are left out, so an item with all
    /// three null serializes to an empty message.
    /// </summary>
    private static void Write(ClientConnection.Item.WeaponPartItem obj, ProtoBuf.ProtoWriter writer)
    {
        var tmp = obj.background;
        if (tmp != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(tmp, writer);
        }
        var tmp2 = obj.icon;
        if (tmp2 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(tmp2, writer);
        }
        var tmp3 = obj.type;
        if (tmp3 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(tmp3, writer);
        }
    }

    /// <summary>
    /// Each string case replaces the target field only when the read string is non-null. Absent
    /// fields leave the target's values unchanged.
    /// </summary>
    private static ClientConnection.Item.WeaponPartItem Read(ClientConnection.Item.WeaponPartItem obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Item.WeaponPartItem(), reader);
                        var tmp2 = reader.ReadString();
                        if (tmp2 != null)
                        {
                            tmp.background = tmp2;
                        }
                    }
                    break;
                case 2:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Item.WeaponPartItem(), reader);
                        var tmp2 = reader.ReadString();
                        if (tmp2 != null)
                        {
                            tmp.icon = tmp2;
                        }
                    }
                    break;
                case 3:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Item.WeaponPartItem(), reader);
                        var tmp2 = reader.ReadString();
                        if (tmp2 != null)
                        {
                            tmp.type = tmp2;
                        }
                    }
                    break;
                default:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.WeaponPartItem(), reader);
                        reader.SkipField();
                    }
                    break;
            }
        }
        {
            var tmp = obj;
            if (tmp == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.WeaponPartItem(), reader);
        }
        return obj;
    }

    /// <summary>
    /// Both fields are always written. point is encoded as a varint bool and idUnlock as a varint
    /// int, so negative idUnlock values take the full ten-byte varint form.
    /// </summary>
    private static void Write(ClientConnection.Item.LicenceItem obj, ProtoBuf.ProtoWriter writer)
    {
        var tmp = obj.point;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(tmp, writer);
        var tmp2 = obj.idUnlock;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmp2, writer);
    }

    /// <summary>
    /// Both scalars simply overwrite the target, and unknown fields are skipped after the target is
    /// ensured to exist.
    /// </summary>
    private static ClientConnection.Item.LicenceItem Read(ClientConnection.Item.LicenceItem obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Item.LicenceItem(), reader);
                        var tmp2 = reader.ReadBoolean();
                        tmp.point = tmp2;
                    }
                    break;
                case 2:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Item.LicenceItem(), reader);
                        var tmp2 = reader.ReadInt32();
                        tmp.idUnlock = tmp2;
                    }
                    break;
                default:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.LicenceItem(), reader);
                        reader.SkipField();
                    }
                    break;
            }
        }
        {
            var tmp = obj;
            if (tmp == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.LicenceItem(), reader);
        }
        return obj;
    }

    /// <summary>
    /// Each non-null vertex becomes its own field-1 sub-message, and null elements are skipped. For
    /// example, an array of three with null at index 1 comes back with two elements, and the third
    /// vertex shifts to index 1.
    /// </summary>
    private static void Write(ClientConnection.GabrielGraph obj, ProtoBuf.ProtoWriter writer)
    {
        var tmp = obj.vertices;
        if (tmp != null)
        {
            foreach (var x in tmp)
            {
                if (x != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    var tok = ProtoBuf.ProtoWriter.StartSubItem(x, writer);
                    Write(x, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                }
            }
        }
        // The name string goes under field 2 only when non-null.
        var tmp2 = obj.name;
        if (tmp2 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(tmp2, writer);
        }
    }

    /// <summary>
    /// Vertices read from the stream are appended to any existing vertices array, and name is
    /// replaced only by a non-null string.
    /// </summary>
    private static ClientConnection.GabrielGraph Read(ClientConnection.GabrielGraph obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.GabrielGraph(), reader);
                        var old = tmp.vertices;
                        // Message elements are always length-delimited and can't be packed, so
                        // only the repeated-header form is handled. The do-while collects
                        // consecutive field-1 entries in one pass.
                        var lst = new System.Collections.Generic.List<ClientConnection.Vertex3>();
                        var fieldNum = reader.FieldNumber;
                        do
                        {
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // No existing instance is passed, so each element is read into a new
                            // Vertex3.
                            var tmp3 = Read(default(ClientConnection.Vertex3), reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            lst.Add(tmp3);
                        }
                        while (reader.TryReadFieldHeader(fieldNum));
                        // Same append step as for the perk ids: new vertices follow the old ones,
                        // keeping stream order.
                        var len = (old == null ? 0 : old.Length);
                        var arr = new ClientConnection.Vertex3[len + lst.Count];
                        if (len != 0) old.CopyTo(arr, 0);
                        lst.CopyTo(arr, len);
                        var tmp2 = arr;
                        if (tmp2 != null)
                        {
                            tmp.vertices = tmp2;
                        }
                    }
                    break;
                case 2:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.GabrielGraph(), reader);
                        var tmp2 = reader.ReadString();
                        if (tmp2 != null)
                        {
                            tmp.name = tmp2;
                        }
                    }
                    break;
                default:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.GabrielGraph(), reader);
                        reader.SkipField();
                    }
                    break;
            }
        }
        {
            var tmp = obj;
            if (tmp == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.GabrielGraph(), reader);
        }
        return obj;
    }

    /// <summary>
    /// position and rotation are each nested as sub-messages under fields 1 and 2 through the
    /// overload for their own type, and each is skipped when null.
    /// </summary>
    private static void Write(ClientConnection.Vertex3 obj, ProtoBuf.ProtoWriter writer)
    {
        var tmp = obj.position;
        if (tmp != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            var tok = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
            Write(tmp, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
        }
        var tmp2 = obj.rotation;
        if (tmp2 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            var tok = ProtoBuf.ProtoWriter.StartSubItem(tmp2, writer);
            Write(tmp2, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
        }
    }

    /// <summary>
    /// Each sub-message is merged into the vertex's current position or rotation rather than
    /// replacing it, so values already present survive for fields the stream omits.
    /// </summary>
    private static ClientConnection.Vertex3 Read(ClientConnection.Vertex3 obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Vertex3(), reader);
                        // Reading the old value first lets the nested Read update it in place.
                        // When it is null, a new one is created and assigned back.
                        var old = tmp.position;
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        var tmp3 = Read(old, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        var tmp2 = tmp3;
                        if (tmp2 != null)
                        {
                            tmp.position = tmp2;
                        }
                    }
                    break;
                case 2:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.Vertex3(), reader);
                        var old = tmp.rotation;
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        var tmp3 = Read(old, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        var tmp2 = tmp3;
                        if (tmp2 != null)
                        {
                            tmp.rotation = tmp2;
                        }
                    }
                    break;
                default:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Vertex3(), reader);
                        reader.SkipField();
                    }
                    break;
            }
        }
        {
            var tmp = obj;
            if (tmp == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Vertex3(), reader);
        }
        return obj;
    }

    /// <summary>
    /// The bundle is nested under field 1, and every non-null region is written as its own field-2
    /// sub-message through the Region overload that follows.
    /// </summary>
    private static void Write(ClientConnection.GameMap obj, ProtoBuf.ProtoWriter writer)
    {
        var tmp = obj.bundle;
        if (tmp != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            var tok = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
            Write(tmp, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
        }
        // Null entries in regions are dropped on writing, so indexes after a null shift down by
        // one when the map is read back.
        var tmp2 = obj.regions;
        if (tmp2 != null)
        {
            foreach (var x in tmp2)
            {
                if (x != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    var tok = ProtoBuf.ProtoWriter.StartSubItem(x, writer);
                    Write(x, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                }
            }
        }
    }

    /// <summary>
    /// The bundle is merged into the existing one, and regions are appended to the existing array
    /// rather than replacing it.
    /// </summary>
    private static ClientConnection.GameMap Read(ClientConnection.GameMap obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.GameMap(), reader);
                        var old = tmp.bundle;
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        var tmp3 = Read(old, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        var tmp2 = tmp3;
                        if (tmp2 != null)
                        {
                            tmp.bundle = tmp2;
                        }
                    }
                    break;
                case 2:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(tmp = obj = new ClientConnection.GameMap(), reader);
                        var old = tmp.regions;
                        // For example, a map that already holds 2 regions and reads 4 more ends
                        // with 6, the old two first. Each new region starts from a fresh instance
                        // because no existing object is passed to the nested Read.
                        var lst = new System.Collections.Generic.List<ClientConnection.GameMap.Region>();
                        var fieldNum = reader.FieldNumber;
                        do
                        {
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var tmp3 = Read(default(ClientConnection.GameMap.Region), reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            lst.Add(tmp3);
                        }
                        while (reader.TryReadFieldHeader(fieldNum));
                        var len = (old == null ? 0 : old.Length);
                        var arr = new ClientConnection.GameMap.Region[len + lst.Count];
                        if (len != 0) old.CopyTo(arr, 0);
                        lst.CopyTo(arr, len);
                        var tmp2 = arr;
                        if (tmp2 != null)
                        {
                            tmp.regions = tmp2;
                        }
                    }
                    break;
                default:
                    {
                        var tmp = obj;
                        if (tmp == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.GameMap(), reader);
                        reader.SkipField();
                    }
                    break;
            }
        }
        {
            var tmp = obj;
            if (tmp == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.GameMap(), reader);
        }
        return obj;
    }

    /// <summary>
    /// Most fields are nested sub-messages or a string written only when non-null. order and
    /// licenceId are always written as varint ints.
    /// </summary>
    private static void Write(ClientConnection.GameMap.Region obj, ProtoBuf.ProtoWriter writer)
    {
        var tmp = obj.common;
        if (tmp != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            var tok = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
            Write(tmp, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
        }
        var tmp2 = obj.bundle;
        if (tmp2 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            var tok = ProtoBuf.ProtoWriter.StartSubItem(tmp2, writer);
            Write(tmp2, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
        }
        var tmp3 = obj.requirements;
        if (tmp3 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            var tok = ProtoBuf.ProtoWriter.StartSubItem(tmp3, writer);
            Write(tmp3, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
        }
        // colorPositionOnMap is a plain string under field 4 and is omitted when null.
        var tmp4 = obj.colorPositionOnMap;
        if (tmp4 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(tmp4, writer);
        }
        // Each non-null location becomes a separate field-5 sub-message, and null entries are
        // skipped entirely.
        var tmp5 = obj.locations;
        if (tmp5 != null)
        {
            foreach (var x in tmp5)
            {
                if (x != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                    var tok = ProtoBuf.ProtoWriter.StartSubItem(x, writer);
                    Write(x, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                }
            }
        }
        // order is written even when it is 0, so a reader always receives an explicit value for
        // field 6.
        var tmp6 = obj.order;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmp6, writer);
        var tmp7 = obj.airport;
        if (tmp7 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            var tok = ProtoBuf.ProtoWriter.StartSubItem(tmp7, writer);
            Write(tmp7, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
        }
        // The numbering jumps from 7 to 9 here. Field numbers are part of the wire format, so the
        // existing numbers must not be shifted to close the gap.
        var tmp8 = obj.rangeDamage;
        if (tmp8 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
            var tok = ProtoBuf.ProtoWriter.StartSubItem(tmp8, writer);
            Write(tmp8, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
        }
        var tmp9 = obj.rangeRange;
        if (tmp9 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
            var tok = ProtoBuf.ProtoWriter.StartSubItem(tmp9, writer);
            Write(tmp9, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
        }
        var tmp10 = obj.rangeAccuracy;
        if (tmp10 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
            var tok = ProtoBuf.ProtoWriter.StartSubItem(tmp10, writer);
            Write(tmp10, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
        }
        var tmp11 = obj.rangeAmmoCapacity;
        if (tmp11 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
            var tok = ProtoBuf.ProtoWriter.StartSubItem(tmp11, writer);
            Write(tmp11, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
        }
        // The numbering skips 13 and uses 14 for regionSettings, so any new field needs a number
        // not already used by this message.
        var tmp12 = obj.regionSettings;
        if (tmp12 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
            var tok = ProtoBuf.ProtoWriter.StartSubItem(tmp12, writer);
            Write(tmp12, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
        }
        // licenceId is written unconditionally under field 15, after all the optional
        // sub-messages.
        var tmp13 = obj.licenceId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmp13, writer);
    }
}

#pragma warning restore CS0169, CS0649, CS1591, CS8019, IDE0079, IDE1006, IDE0300
