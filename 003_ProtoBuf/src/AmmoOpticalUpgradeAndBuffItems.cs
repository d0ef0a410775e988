/*
 * Serializes and deserializes a group of item sub-messages with protobuf-net's low-level
 * ProtoWriter and ProtoReader. Each Write emits the object's members as numbered protobuf fields,
 * each with an explicit wire type. Each Read loops over field headers until the message ends and
 * dispatches on the tag. It creates the target object on the first field it sees and registers it
 * with NoteObject, skips tags it does not know, and returns a non-null instance even for an empty
 * message. Nested messages go through StartSubItem/EndSubItem pairs that wrap the overloaded
 * Write/Read for the nested type. Repeated fields read back are appended to any array the object
 * already holds, and tag numbers must match between each Write and its Read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class PrecompiledProtos : TypeModel
{
    /// <summary>
    /// Writes accuracy as field 1 only when it is non-null. max2minTime and incOnMove always go out
    /// as fixed 32-bit floats in fields 2 and 3, so a value of 0 still costs a header plus four
    /// bytes.
    /// </summary>
    private static void Write(ClientConnection.Item.WeaponItem.Aiming obj, ProtoBuf.ProtoWriter writer)
    {
        ClientConnection.MinMax accuracy = obj.accuracy;
        if (accuracy != null)
        {
            // Here the String wire type means a length-delimited nested message, not text. The
            // token from StartSubItem must reach the matching EndSubItem, which closes the block
            // so that the length prefix covers exactly the nested fields.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(accuracy, writer);
            PrecompiledProtos.Write(accuracy, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        float max2minTime = obj.max2minTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(max2minTime, writer);
        float incOnMove = obj.incOnMove;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(incOnMove, writer);
    }
    
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which marks the end of this message or
    /// sub-message. A non-null obj passed in is updated in place, so fields missing from the stream
    /// keep their old values. A null obj is created lazily on the first field.
    /// </summary>
    private static ClientConnection.Item.WeaponItem.Aiming Read(ClientConnection.Item.WeaponItem.Aiming obj, ProtoBuf.ProtoReader reader)
    {
        int tag;
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            // The nested ifs act as a switch on tags 1, 2 and 3. Tags 2 and 3 are handled inside
            // the tag != 1 branch, and tag 1 falls through to the code after the continue.
            if (tag != 1)
            {
                if (tag != 2)
                {
                    if (tag != 3)
                    {
                        // Even an unknown tag creates and registers the object first, so the
                        // caller still gets an instance back.
                        if (obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.WeaponItem.Aiming(), reader);
                        }
                        // SkipField consumes the payload according to its wire type, so the next
                        // ReadFieldHeader starts on a real header and later known fields are not
                        // lost.
                        reader.SkipField();
                    }
                    else
                    {
                        if (obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.WeaponItem.Aiming(), reader);
                        }
                        obj.incOnMove = reader.ReadSingle();
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.WeaponItem.Aiming(), reader);
                    }
                    obj.max2minTime = reader.ReadSingle();
                }
                // Jumps back to the header loop so that tags 2, 3 and unknown tags never reach the
                // accuracy handling below.
                continue;
            }
            if (obj == null)
            {
                ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.WeaponItem.Aiming(), reader);
            }
            // Passing the current obj.accuracy lets the nested Read merge into an existing MinMax
            // instead of replacing it. The result is assigned only when it is non-null.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            ClientConnection.MinMax value = PrecompiledProtos.Read(obj.accuracy, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            ClientConnection.MinMax minMax = value;
            if (minMax != null)
            {
                obj.accuracy = minMax;
            }
        }
        // An empty message (the first header is already 0) still yields a fresh registered
        // instance, so callers never receive null.
        if (obj == null)
        {
            ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.WeaponItem.Aiming(), reader);
        }
        return obj;
    }


    /// <summary>
    /// Sniper has one boolean, written as a varint in field 1 even when it is false.
    /// </summary>
    private static void Write(ClientConnection.Item.WeaponItem.Sniper obj, ProtoBuf.ProtoWriter writer)
    {
        bool isSniper = obj.isSniper;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(isSniper, writer);
    }
    
    /// <summary>
    /// Same loop shape as the Aiming reader. Tag 1 sets isSniper, and any other tag is skipped
    /// after the object exists.
    /// </summary>
    private static ClientConnection.Item.WeaponItem.Sniper Read(ClientConnection.Item.WeaponItem.Sniper obj, ProtoBuf.ProtoReader reader)
    {
        int tag;
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            if (tag != 1)
            {
                if (obj == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.WeaponItem.Sniper(), reader);
                }
                reader.SkipField();
            }
            else
            {
                if (obj == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.WeaponItem.Sniper(), reader);
                }
                obj.isSniper = reader.ReadBoolean();
            }
        }
        if (obj == null)
        {
            ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.WeaponItem.Sniper(), reader);
        }
        return obj;
    }


    /// <summary>
    /// Writes shots as a varint in field 1. Each non-null damage mod becomes its own field-2 nested
    /// message, an unpacked repeated field. Null elements are dropped, so [m1, null, m2] goes out
    /// as two entries and reads back as an array of length 2. requirements is written as field 3
    /// only when present.
    /// </summary>
    private static void Write(ClientConnection.Item.AmmoItem obj, ProtoBuf.ProtoWriter writer)
    {
        uint shots = obj.shots;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(shots, writer);
        ClientConnection.Modifiers.MltpFieldMod[] damageMods = obj.damageMods;
        if (damageMods != null)
        {
            ClientConnection.Modifiers.MltpFieldMod[] array = damageMods;
            for (int i = 0; i < array.Length; i++)
            {
                ClientConnection.Modifiers.MltpFieldMod mod = array[i];
                if (mod != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(mod, writer);
                    PrecompiledProtos.Write(mod, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        ClientConnection.Requirements requirements = obj.requirements;
        if (requirements != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(requirements, writer);
            PrecompiledProtos.Write(requirements, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
        }
    }
    
    /// <summary>
    /// Each case ends with continue, so only tags outside 1 to 3 leave the switch and reach the
    /// skip code below it.
    /// </summary>
    private static ClientConnection.Item.AmmoItem Read(ClientConnection.Item.AmmoItem obj, ProtoBuf.ProtoReader reader)
    {
        int tag;
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            switch (tag)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.AmmoItem(), reader);
                    }
                    obj.shots = reader.ReadUInt32();
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.AmmoItem(), reader);
                    }
                    ClientConnection.Modifiers.MltpFieldMod[] damageMods = obj.damageMods;
                    // Collects a run of consecutive field-2 entries in one pass.
                    // TryReadFieldHeader consumes the next header only when its number equals
                    // field. Any other tag is left for the outer loop.
                    var list = new List<ClientConnection.Modifiers.MltpFieldMod>();
                    int field = reader.FieldNumber;
                    do
                    {
                        List<ClientConnection.Modifiers.MltpFieldMod> target = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Every element is read with a null target, so each entry builds a new
                        // MltpFieldMod rather than merging into an old one.
                        ClientConnection.Modifiers.MltpFieldMod item = PrecompiledProtos.Read((ClientConnection.Modifiers.MltpFieldMod) null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(field));
                    ClientConnection.Modifiers.MltpFieldMod[] array = damageMods;
                    // The variable field is reused to hold the existing array length. The new
                    // array is the old elements followed by the ones just read. Example: 2
                    // existing mods plus 3 read gives length 5, with the old ones at indexes 0 and
                    // 1 and the new ones at 2 to 4. If field-2 entries are split by other tags,
                    // each run appends again.
                    field = ((array != null) ? array.Length : 0);
                    ClientConnection.Modifiers.MltpFieldMod[] merged = new ClientConnection.Modifiers.MltpFieldMod[field + list.Count];
                    if (field != 0)
                    {
                        damageMods.CopyTo(merged, 0);
                    }
                    list.CopyTo(merged, field);
                    ClientConnection.Modifiers.MltpFieldMod[] result = merged;
                    if (result != null)
                    {
                        obj.damageMods = result;
                    }
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.AmmoItem(), reader);
                    }
                    ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing the current requirements merges the nested message into it. A null
                    // result leaves obj.requirements unchanged.
                    ClientConnection.Requirements value = PrecompiledProtos.Read(obj.requirements, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                    ClientConnection.Requirements requirements = value;
                    if (requirements != null)
                    {
                        obj.requirements = requirements;
                    }
                    continue;
                }
            }
            // Reached only for tags the switch does not handle. The object is created before
            // skipping so the final return is never null.
            if (obj == null)
            {
                ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.AmmoItem(), reader);
            }
            reader.SkipField();
        }
        if (obj == null)
        {
            ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.AmmoItem(), reader);
        }
        return obj;
    }


    /// <summary>
    /// Each field of view is written as its own fixed32 entry under field 1, the unpacked form, and
    /// a null array writes nothing. rangefinder always goes out as a varint in field 2.
    /// </summary>
    private static void Write(ClientConnection.Item.OpticalItem obj, ProtoBuf.ProtoWriter writer)
    {
        float[] fieldsOfView = obj.fieldsOfView;
        if (fieldsOfView != null)
        {
            float[] array = fieldsOfView;
            for (int i = 0; i < array.Length; i++)
            {
                float fieldOfView = array[i];
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(fieldOfView, writer);
            }
        }
        bool rangefinder = obj.rangefinder;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(rangefinder, writer);
    }

    private static ClientConnection.Item.OpticalItem Read(ClientConnection.Item.OpticalItem obj, ProtoBuf.ProtoReader reader)
    {
        int tag;
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            switch (tag)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.OpticalItem(), reader);
                    }
                    float[] fieldsOfView = obj.fieldsOfView;

                    var list = new List<float>();
                    int field;
                    // The reader accepts both repeated encodings. Any wire type other than String
                    // is treated as unpacked, with one float per header, gathered while the next
                    // header is also field 1. String means a packed block of floats with a single
                    // length prefix.
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        field = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadSingle());
                        } while (reader.TryReadFieldHeader(field));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue stays true while bytes remain inside the packed block. The
                        // Fixed32 argument tells the reader to decode each value as a 4-byte
                        // float.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader))
                        {
                            list.Add(reader.ReadSingle());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    float[] array = fieldsOfView;
                    // Appends to whatever fieldsOfView already held. Example: existing [30, 60]
                    // plus one value 90 read from the stream becomes [30, 60, 90]. A null existing
                    // array counts as length 0.
                    field = (array == null) ? 0 : array.Length;
                    float[] merged = new float[field + list.Count];
                    if (field != 0)
                    {
                        fieldsOfView.CopyTo(merged, 0);
                    }
                    list.CopyTo(merged, field);
                    float[] result = merged;
                    if (result != null)
                    {
                        obj.fieldsOfView = result;
                    }
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.OpticalItem(), reader);
                    }
                    // Unlike the repeated field, the boolean simply overwrites any earlier value.
                    // If field 2 appears twice, the last occurrence wins.
                    obj.rangefinder = reader.ReadBoolean();
                    continue;
                }
            }
            if (obj == null)
            {
                ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.OpticalItem(), reader);
            }
            reader.SkipField();
        }
        if (obj == null)
        {
            ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.OpticalItem(), reader);
        }
        return obj;
    }

    
    /// <summary>
    /// ScopeItem carries one boolean in field 1, written as a varint even when false.
    /// </summary>
    private static void Write(ClientConnection.Item.ScopeItem obj, ProtoBuf.ProtoWriter writer)
    {
        bool isSet = obj.set;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(isSet, writer);
    }
    
    /// <summary>
    /// Tag 1 sets obj.set, and every other tag is skipped once the object exists.
    /// </summary>
    private static ClientConnection.Item.ScopeItem Read(ClientConnection.Item.ScopeItem obj, ProtoBuf.ProtoReader reader)
    {
        int tag;
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            if (tag != 1)
            {
                if (obj == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.ScopeItem(), reader);
                }
                reader.SkipField();
            }
            else
            {
                if (obj == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.ScopeItem(), reader);
                }
                obj.set = reader.ReadBoolean();
            }
        }
        if (obj == null)
        {
            ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.ScopeItem(), reader);
        }
        return obj;
    }

    /// <summary>
    /// lvl is always written in field 1. maxLvl and the two bullet-time sound values are nullable
    /// and are written only when they have a value, so null round-trips as absent. mods and
    /// licencePoint are nested messages written only when non-null.
    /// </summary>
    private static void Write(ClientConnection.Item.UpgradeItem obj, ProtoBuf.ProtoWriter writer)
    {
        uint lvl = obj.lvl;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(lvl, writer);
        uint? maxLvl = obj.maxLvl;
        if (maxLvl != null)
        {
            uint maxLvlValue = maxLvl.GetValueOrDefault();
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(maxLvlValue, writer);
        }
        ClientConnection.Modifiers mods = obj.mods;
        if (mods != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(mods, writer);
            PrecompiledProtos.Write(mods, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // The variable pitch first holds the change-time value for field 4. It is then reused for
        // the scale in field 5, so the two must stay in this order.
        float? pitch = obj.bulletTimeSoundPitchChangeTime;
        if (pitch != null)
        {
            float changeTime = pitch.GetValueOrDefault();
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(changeTime, writer);
        }
        pitch = obj.bulletTimeSoundPitchScale;
        if (pitch != null)
        {
            float pitchScale = pitch.GetValueOrDefault();
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(pitchScale, writer);
        }
        ClientConnection.ItemRef licencePoint = obj.licencePoint;
        if (licencePoint != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(licencePoint, writer);
            PrecompiledProtos.Write(licencePoint, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
        }
    }
        
    /// <summary>
    /// Any field missing from the stream leaves obj's existing value as it was. A nullable field
    /// that is present gets wrapped in a new value even when it is zero, so maxLvl read as 0 is
    /// distinct from null.
    /// </summary>
    private static ClientConnection.Item.UpgradeItem Read(ClientConnection.Item.UpgradeItem obj, ProtoBuf.ProtoReader reader)
    {
        int tag;
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            switch (tag)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.UpgradeItem(), reader);
                    }
                    obj.lvl = reader.ReadUInt32();
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.UpgradeItem(), reader);
                    }
                    obj.maxLvl = new uint?(reader.ReadUInt32());
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.UpgradeItem(), reader);
                    }
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Merges the nested Modifiers into the existing obj.mods. A null result keeps
                    // the old reference.
                    ClientConnection.Modifiers value = PrecompiledProtos.Read(obj.mods, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    ClientConnection.Modifiers mods = value;
                    if (mods != null)
                    {
                        obj.mods = mods;
                    }
                    continue;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.UpgradeItem(), reader);
                    }
                    obj.bulletTimeSoundPitchChangeTime = new float?(reader.ReadSingle());
                    continue;
                }
                case 5:
                {
                    if (obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.UpgradeItem(), reader);
                    }
                    obj.bulletTimeSoundPitchScale = new float?(reader.ReadSingle());
                    continue;
                }
                case 6:
                {
                    if (obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.UpgradeItem(), reader);
                    }
                    ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Same merge rule as mods: licencePoint is replaced only by a non-null result
                    // from the nested read.
                    ClientConnection.ItemRef licenceValue = PrecompiledProtos.Read(obj.licencePoint, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                    ClientConnection.ItemRef licencePoint = licenceValue;
                    if (licencePoint != null)
                    {
                        obj.licencePoint = licencePoint;
                    }
                    continue;
                }
            }
            if (obj == null)
            {
                ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.UpgradeItem(), reader);
            }
            reader.SkipField();
        }
        if (obj == null)
        {
            ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.UpgradeItem(), reader);
        }
        return obj;
    }


    /// <summary>
    /// Writes each category id as its own varint under field 1, unpacked. WriteInt32 encodes a
    /// negative id as a ten-byte varint. A null array writes no field at all, and so does an empty
    /// one.
    /// </summary>
    private static void Write(ClientConnection.Item.UpgradableItem obj, ProtoBuf.ProtoWriter writer)
    {
        int[] idCategories = obj.idCategories;
        if (idCategories != null)
        {
            int[] array = idCategories;
            for (int i = 0; i < array.Length; i++)
            {
                int idCategory = array[i];
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(idCategory, writer);
            }
        }
    }
    
    /// <summary>
    /// Only tag 1 is known. Like the optical reader, it accepts unpacked varints or a packed String
    /// block and appends the values to any existing idCategories.
    /// </summary>
    private static ClientConnection.Item.UpgradableItem Read(ClientConnection.Item.UpgradableItem obj, ProtoBuf.ProtoReader reader)
    {
        int tag;
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            if (tag != 1)
            {
                if (obj == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.UpgradableItem(), reader);
                }
                reader.SkipField();
            }
            else
            {
                if (obj == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.UpgradableItem(), reader);
                }
                int[] idCategories = obj.idCategories;

                var list = new List<int>();
                int field;
                // A non-String wire type means unpacked entries, gathered while the following
                // headers stay on the same field number.
                if (reader.WireType != ProtoBuf.WireType.String)
                {
                    field = reader.FieldNumber;
                    do
                    {
                        list.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(field));
                }
                else
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Packed block: values are read as varints until the length-delimited block is
                    // used up.
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                    {
                        list.Add(reader.ReadInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                int[] array = idCategories;
                // The merge keeps the old ids first. Example: existing [4] plus read [7, 9] gives
                // [4, 7, 9].
                field = (array == null) ? 0 : array.Length;
                int[] merged = new int[field + list.Count];
                if (field != 0)
                {
                    idCategories.CopyTo(merged, 0);
                }
                list.CopyTo(merged, field);
                int[] result = merged;
                if (result != null)
                {
                    obj.idCategories = result;
                }
            }
        }
        if (obj == null)
        {
            ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.UpgradableItem(), reader);
        }
        return obj;
    }


    /// <summary>
    /// type is a varint in field 1 and duration a fixed32 float in field 2, and both are always
    /// written.
    /// </summary>
    private static void Write(ClientConnection.Item.EquipmentBuffItem obj, ProtoBuf.ProtoWriter writer)
    {
        uint type = obj.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(type, writer);
        float duration = obj.duration;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(duration, writer);
    }
    
    /// <summary>
    /// Each tag overwrites its member, so a repeated tag keeps the last value, and tags other than
    /// 1 and 2 are skipped.
    /// </summary>
    private static ClientConnection.Item.EquipmentBuffItem Read(ClientConnection.Item.EquipmentBuffItem obj, ProtoBuf.ProtoReader reader)
    {
        int tag;
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            switch (tag)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.EquipmentBuffItem(), reader);
                    }
                    obj.type = reader.ReadUInt32();
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.EquipmentBuffItem(), reader);
                    }
                    obj.duration = reader.ReadSingle();
                    continue;
                }
            }
            if (obj == null)
            {
                ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.EquipmentBuffItem(), reader);
            }
            reader.SkipField();
        }
        if (obj == null)
        {
            ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.EquipmentBuffItem(), reader);
        }
        return obj;
    }

    /// <summary>
    /// Same encoding as the upgradable categories: each species id is an unpacked varint under
    /// field 1, and a null array writes nothing.
    /// </summary>
    private static void Write(ClientConnection.Item.FreeHuntBuffItem obj, ProtoBuf.ProtoWriter writer)
    {
        int[] speciesIds = obj.affectedSpeciesIds;
        if (speciesIds != null)
        {
            int[] array = speciesIds;
            for (int i = 0; i < array.Length; i++)
            {
                int speciesId = array[i];
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(speciesId, writer);
            }
        }
    }
    
    /// <summary>
    /// Accepts packed or unpacked field-1 values and appends them after any ids the object already
    /// has.
    /// </summary>
    private static ClientConnection.Item.FreeHuntBuffItem Read(ClientConnection.Item.FreeHuntBuffItem obj, ProtoBuf.ProtoReader reader)
    {
        int tag;
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            if (tag != 1)
            {
                if (obj == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.FreeHuntBuffItem(), reader);
                }
                reader.SkipField();
            }
            else
            {
                if (obj == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.FreeHuntBuffItem(), reader);
                }
                int[] affectedSpeciesIds = obj.affectedSpeciesIds;

                var list = new List<int>();
                int field;
                // Any wire type except String is handled as unpacked entries, one int per field-1
                // header.
                if (reader.WireType != ProtoBuf.WireType.String)
                {
                    field = reader.FieldNumber;
                    do
                    {
                        list.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(field));
                }
                else
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                    {
                        list.Add(reader.ReadInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                int[] array = affectedSpeciesIds;
                // Example: existing [12, 15] plus read [20] gives [12, 15, 20]. A null existing
                // array is treated as empty.
                field = (array == null) ? 0 : array.Length;
                int[] merged = new int[field + list.Count];
                if (field != 0)
                {
                    affectedSpeciesIds.CopyTo(merged, 0);
                }
                list.CopyTo(merged, field);
                int[] result = merged;
                if (result != null)
                {
                    obj.affectedSpeciesIds = result;
                }
            }
        }
        if (obj == null)
        {
            ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.FreeHuntBuffItem(), reader);
        }
        return obj;
    }
    
    /// <summary>
    /// color and regionId are written as strings only when non-null. The five counters in fields 2
    /// to 6 are always written as varints, including zeros.
    /// </summary>
    private static void Write(ClientConnection.Item.ChestItem obj, ProtoBuf.ProtoWriter writer)
    {
        string color = obj.color;
        if (color != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(color, writer);
        }
        uint blue = obj.blue;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(blue, writer);
        uint green = obj.green;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(green, writer);
        uint purple = obj.purple;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(purple, writer);
        uint gold = obj.gold;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(gold, writer);
        uint random = obj.random;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(random, writer);
        string regionId = obj.regionId;
        if (regionId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(regionId, writer);
        }
    }
    
    /// <summary>
    /// Fields 1 to 7 mirror the writer. The string fields are assigned only when ReadString returns
    /// non-null, and unknown tags are skipped.
    /// </summary>
    private static ClientConnection.Item.ChestItem Read(ClientConnection.Item.ChestItem obj, ProtoBuf.ProtoReader reader)
    {
        int tag;
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            switch (tag)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.ChestItem(), reader);
                    }
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        obj.color = text;
                    }
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.ChestItem(), reader);
                    }
                    obj.blue = reader.ReadUInt32();
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.ChestItem(), reader);
                    }
                    obj.green = reader.ReadUInt32();
                    continue;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.ChestItem(), reader);
                    }
                    obj.purple = reader.ReadUInt32();
                    continue;
                }
                case 5:
                {
                    if (obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.ChestItem(), reader);
                    }
                    obj.gold = reader.ReadUInt32();
                    continue;
                }
                case 6:
                {
                    if (obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.ChestItem(), reader);
                    }
                    obj.random = reader.ReadUInt32();
                    continue;
                }
                case 7:
                {
                    if (obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.ChestItem(), reader);
                    }
                    string text2 = reader.ReadString();
                    if (text2 != null)
                    {
                        obj.regionId = text2;
                    }
                    continue;
                }
            }
            if (obj == null)
            {
                ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.ChestItem(), reader);
            }
            reader.SkipField();
        }
        if (obj == null)
        {
            ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.Item.ChestItem(), reader);
        }
        return obj;
    }
}
