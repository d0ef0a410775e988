/*
 * Converts several ClientConnection message types to and from protocol buffer wire data using
 * protobuf-net's ProtoReader and ProtoWriter, with static Read and Write overloads picked by the
 * type of their argument. Every reader follows one loop. It reads field headers until the reader
 * reports the end of the current message. It creates the target object on the first field it sees
 * and registers it with NoteObject. It dispatches on the field number and skips unknown fields. If
 * the stream held no fields at all, it still returns a new object. Nested messages are bracketed
 * by StartSubItem and EndSubItem around a call to the child's overload, with the existing child
 * passed in so that data merges into it, and repeated fields append to any array already present.
 * Writers emit fields in ascending number order as a header then a value; they omit null
 * references and empty nullables but write plain numbers even when they are zero.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class PrecompiledProtos : TypeModel
{
    /// <summary>
    /// Fills a shop item from the reader's current message. When an existing instance is passed,
    /// its item is merged into and its prices and related arrays are extended. When null is passed,
    /// a new object is created on the first field, or at the end if the message is empty.
    /// </summary>
    static ClientConnection.ShopItem Read(ClientConnection.ShopItem instance, ProtoReader source) {
        int fieldNumber;
        // ReadFieldHeader yields zero once the current message or sub-item bounds are used up,
        // which ends the loop. Every case ends with continue, so only field numbers with no case
        // fall through to the skip logic after the switch.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    // The object is created only when a field actually arrives, and it is
                    // registered with the reader through NoteObject before any of its fields or
                    // children are read.
                    if (instance == null) {
                        ClientConnection.ShopItem newInstance = new ClientConnection.ShopItem();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    // The current item is handed to the ItemRef overload, so a second field 1 in
                    // the stream updates the same object instead of replacing it.
                    ClientConnection.ItemRef oldInstance11 = instance.item;
                    // StartSubItem reads the length prefix and limits the reader to the nested
                    // message; EndSubItem restores the outer limit. The two calls must pair
                    // exactly around the nested Read, or later fields would be read at the wrong
                    // offsets.
                    SubItemToken token11 = ProtoReader.StartSubItem(source);
                    ClientConnection.ItemRef x10 = Read(oldInstance11, source);
                    ProtoReader.EndSubItem(token11, source);
                    ClientConnection.ItemRef tmp11 = x10;
                    if (tmp11 != null) {
                        instance.item = tmp11;
                    }
                }
                continue;
                case 2: {
                    if (instance == null) {
                        ClientConnection.ShopItem newInstance = new ClientConnection.ShopItem();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    // Snapshot of the current prices; the entries read below are appended after
                    // these, so nothing already held is lost.
                    ClientConnection.ItemRef[] tmp13 = instance.prices;
                    List<ClientConnection.ItemRef> list13 = new List<ClientConnection.ItemRef>();
                    // TryReadFieldHeader consumes the next header only when it carries this same
                    // field number. A run of adjacent field-2 entries is therefore gathered in one
                    // pass, while entries separated by other fields bring control back to this
                    // case for another append.
                    int tmpFieldNo13 = source.FieldNumber;
                    do
                    {
                        SubItemToken token13 = ProtoReader.StartSubItem(source);
                        // Each element is read into a fresh ItemRef because null is passed, so
                        // entries never merge with one another or with the old array's entries.
                        ClientConnection.ItemRef x12 = Read((ClientConnection.ItemRef)null, source);
                        ProtoReader.EndSubItem(token13, source);
                        list13.Add(x12);
                    } while (source.TryReadFieldHeader(tmpFieldNo13));
                    ClientConnection.ItemRef[] oldValue13 = tmp13;
                    // Worked example: an existing array of 2 prices plus 3 entries read here gives
                    // newLength 5, with the old items at indexes 0 and 1 and the new ones at 2 to
                    // 4.
                    int oldLength13 = oldValue13 == null ? 0 : oldValue13.Length;
                    int tmpFieldNo12 = oldLength13;
                    int newLength13 = oldLength13 + list13.Count;
                    ClientConnection.ItemRef[] x14 = new ClientConnection.ItemRef[newLength13];
                    // The copy is skipped when the old length is zero, which covers both a null
                    // array and an empty one.
                    if (tmpFieldNo12 != 0)
                        Array.Copy(oldValue13, x14, tmpFieldNo12);
                    // The new entries start right after the old ones, at the index held in
                    // tmpFieldNo12, which is the old length.
                    list13.CopyTo(x14, tmpFieldNo12);
                    ClientConnection.ItemRef[] tmp12 = x14;
                    if (tmp12 != null) {
                        instance.prices = tmp12;
                    }
                }
                continue;
                case 3: {
                    if (instance == null) {
                        ClientConnection.ShopItem newInstance = new ClientConnection.ShopItem();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    // Same append procedure as prices: existing related entries are kept, and
                    // adjacent field-3 entries are added after them, each read into its own new
                    // ItemRef.
                    ClientConnection.ItemRef[] tmp15 = instance.related;
                    List<ClientConnection.ItemRef> list15 = new List<ClientConnection.ItemRef>();
                    int tmpFieldNo15 = source.FieldNumber;
                    do
                    {
                        SubItemToken token15 = ProtoReader.StartSubItem(source);
                        ClientConnection.ItemRef x14 = Read((ClientConnection.ItemRef)null, source);
                        ProtoReader.EndSubItem(token15, source);
                        list15.Add(x14);
                    } while (source.TryReadFieldHeader(tmpFieldNo15));
                    ClientConnection.ItemRef[] oldValue15 = tmp15;
                    int oldLength15 = oldValue15 == null ? 0 : oldValue15.Length;
                    int tmpFieldNo14 = oldLength15;
                    int newLength15 = oldLength15 + list15.Count;
                    ClientConnection.ItemRef[] x18 = new ClientConnection.ItemRef[newLength15];
                    if (tmpFieldNo14 != 0)
                        Array.Copy(oldValue15, x18, tmpFieldNo14);
                    list15.CopyTo(x18, tmpFieldNo14);
                    ClientConnection.ItemRef[] tmp14 = x18;
                    if (tmp14 != null) {
                        instance.related = tmp14;
                    }
                }
                continue;
                case 4: {
                    if (instance == null) {
                        ClientConnection.ShopItem newInstance = new ClientConnection.ShopItem();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    // Scalar fields are overwritten, so if a field appears twice in the stream the
                    // last occurrence wins.
                    bool tmp19 = source.ReadBoolean();
                    instance.isNew = tmp19;
                }
                continue;
                case 5: {
                    if (instance == null) {
                        ClientConnection.ShopItem newInstance = new ClientConnection.ShopItem();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    // Read as an unsigned varint; requiredLevel and limit keep their current
                    // values when their fields are absent.
                    uint tmp21 = source.ReadUInt32();
                    instance.requiredLevel = tmp21;
                }
                continue;
                case 6: {
                    if (instance == null) {
                        ClientConnection.ShopItem newInstance = new ClientConnection.ShopItem();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    uint tmp23 = source.ReadUInt32();
                    instance.limit = tmp23;
                }
                continue;
                case 7: {
                    if (instance == null) {
                        ClientConnection.ShopItem newInstance = new ClientConnection.ShopItem();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    // Wrapping the decoded value marks sellable as present even when it is false,
                    // so a false that was sent differs from a field that was never sent (left null
                    // on a new instance).
                    bool? nullableValue25 = new bool?(source.ReadBoolean());
                    instance.sellable = nullableValue25;
                }
                continue;
            }
            // Reached only for field numbers that no case handles. The object is still created, so
            // a message holding only unknown fields yields an object, and SkipField discards the
            // payload according to its wire type so the next header is read at the right position.
            if (instance == null) {
                ClientConnection.ShopItem newInstance = new ClientConnection.ShopItem();
                ProtoReader.NoteObject(newInstance, source);
                instance = newInstance;
            }
            source.SkipField();
        }
        // With no fields at all, such as an empty nested message, the loop never runs; this block
        // makes the method return a new default object rather than null.
        if (instance == null) {
            ClientConnection.ShopItem newInstance = new ClientConnection.ShopItem();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
    /// <summary>
    /// Writes min and max as fields 1 and 2 only when they hold values, so a missing bound produces
    /// no bytes; a present bound costs a one-byte header plus 4 bytes of Fixed32 float.
    /// </summary>
    static void Write(ClientConnection.MinMaxOptionals instance, ProtoWriter dest) {
        float? value27 = instance.min;
        if (value27 != null) {
            // The cast runs only after the value check, so unwrapping the nullable cannot throw
            // here.
            float hierValue27 = (float)value27;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(hierValue27, dest);
        }
        float? value28 = instance.max;
        if (value28 != null) {
            float hierValue28 = (float)value28;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(hierValue28, dest);
        }
    }
    /// <summary>
    /// Any occurrence of field 1 or 2 sets the matching nullable. A stream with only field 2
    /// therefore sets max and leaves min as it was, which is null on a newly created instance.
    /// </summary>
    static ClientConnection.MinMaxOptionals Read(ClientConnection.MinMaxOptionals instance, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) {
                        ClientConnection.MinMaxOptionals newInstance = new ClientConnection.MinMaxOptionals();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    // The decoded float is wrapped so the bound counts as present even when it is
                    // 0.
                    float? nullableValue30 = new float?(source.ReadSingle());
                    instance.min = nullableValue30;
                }
                continue;
                case 2: {
                    if (instance == null) {
                        ClientConnection.MinMaxOptionals newInstance = new ClientConnection.MinMaxOptionals();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    float? nullableValue32 = new float?(source.ReadSingle());
                    instance.max = nullableValue32;
                }
                continue;
            }
            if (instance == null) {
                ClientConnection.MinMaxOptionals newInstance = new ClientConnection.MinMaxOptionals();
                ProtoReader.NoteObject(newInstance, source);
                instance = newInstance;
            }
            source.SkipField();
        }
        if (instance == null) {
            ClientConnection.MinMaxOptionals newInstance = new ClientConnection.MinMaxOptionals();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
    /// <summary>
    /// Unlike the optional variant, both bounds are always written. A zero min still costs a header
    /// plus 4 bytes, and the reader receives it explicitly.
    /// </summary>
    static void Write(ClientConnection.MinMax instance, ProtoWriter dest) {
        float value34 = instance.min;
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(value34, dest);
        float value35 = instance.max;
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(value35, dest);
    }
    /// <summary>
    /// Fields missing from the stream keep the instance's current values, or the type's defaults on
    /// a newly created instance.
    /// </summary>
    static ClientConnection.MinMax Read(ClientConnection.MinMax instance, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) {
                        ClientConnection.MinMax newInstance = new ClientConnection.MinMax();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    float tmp36 = source.ReadSingle();
                    instance.min = tmp36;
                }
                continue;
                case 2: {
                    if (instance == null) {
                        ClientConnection.MinMax newInstance = new ClientConnection.MinMax();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    float tmp37 = source.ReadSingle();
                    instance.max = tmp37;
                }
                continue;
            }
            if (instance == null) {
                ClientConnection.MinMax newInstance = new ClientConnection.MinMax();
                ProtoReader.NoteObject(newInstance, source);
                instance = newInstance;
            }
            source.SkipField();
        }
        if (instance == null) {
            ClientConnection.MinMax newInstance = new ClientConnection.MinMax();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
    /// <summary>
    /// Both bounds are written as unsigned varints, so small values are cheap: a max of 100 takes
    /// one byte after its header and 300 takes two.
    /// </summary>
    static void Write(ClientConnection.MinMaxUInt instance, ProtoWriter dest) {
        uint value39 = instance.min;
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(value39, dest);
        uint value40 = instance.max;
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(value40, dest);
    }
    /// <summary>
    /// Each case assigns independently, so the order of fields 1 and 2 in the stream does not
    /// matter, and a repeated field keeps the last value.
    /// </summary>
    static ClientConnection.MinMaxUInt Read(ClientConnection.MinMaxUInt instance, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) {
                        ClientConnection.MinMaxUInt newInstance = new ClientConnection.MinMaxUInt();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    uint tmp41 = source.ReadUInt32();
                    instance.min = tmp41;
                }
                continue;
                case 2: {
                    if (instance == null) {
                        ClientConnection.MinMaxUInt newInstance = new ClientConnection.MinMaxUInt();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    uint tmp42 = source.ReadUInt32();
                    instance.max = tmp42;
                }
                continue;
            }
            if (instance == null) {
                ClientConnection.MinMaxUInt newInstance = new ClientConnection.MinMaxUInt();
                ProtoReader.NoteObject(newInstance, source);
                instance = newInstance;
            }
            source.SkipField();
        }
        if (instance == null) {
            ClientConnection.MinMaxUInt newInstance = new ClientConnection.MinMaxUInt();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
    /// <summary>
    /// Writes x then y unconditionally as Fixed32 fields 1 and 2, so every vector encodes to the
    /// same size: two one-byte headers plus 8 bytes of floats, 10 bytes in all.
    /// </summary>
    static void Write(ClientConnection.Vector2 instance, ProtoWriter dest) {
        float value44 = instance.x;
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(value44, dest);
        float value45 = instance.y;
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(value45, dest);
    }
    /// <summary>
    /// Missing components keep their prior value, so reading a partial message into an existing
    /// vector updates only the components that are present.
    /// </summary>
    static ClientConnection.Vector2 Read(ClientConnection.Vector2 instance, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) {
                        ClientConnection.Vector2 newInstance = new ClientConnection.Vector2();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    float tmp46 = source.ReadSingle();
                    instance.x = tmp46;
                }
                continue;
                case 2: {
                    if (instance == null) {
                        ClientConnection.Vector2 newInstance = new ClientConnection.Vector2();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    float tmp47 = source.ReadSingle();
                    instance.y = tmp47;
                }
                continue;
            }
            if (instance == null) {
                ClientConnection.Vector2 newInstance = new ClientConnection.Vector2();
                ProtoReader.NoteObject(newInstance, source);
                instance = newInstance;
            }
            source.SkipField();
        }
        if (instance == null) {
            ClientConnection.Vector2 newInstance = new ClientConnection.Vector2();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
    /// <summary>
    /// Same layout as the two-component writer with z added as field 3, giving a fixed 15 bytes per
    /// vector.
    /// </summary>
    static void Write(ClientConnection.Vector3 instance, ProtoWriter dest) {
        float value49 = instance.x;
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(value49, dest);
        float value50 = instance.y;
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(value50, dest);
        float value51 = instance.z;
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(value51, dest);
    }
    /// <summary>
    /// Components are assigned per field number. An absent one keeps the instance's value, and a
    /// repeated one keeps the last value read.
    /// </summary>
    static ClientConnection.Vector3 Read(ClientConnection.Vector3 instance, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) {
                        ClientConnection.Vector3 newInstance = new ClientConnection.Vector3();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    float tmp52 = source.ReadSingle();
                    instance.x = tmp52;
                }
                continue;
                case 2: {
                    if (instance == null) {
                        ClientConnection.Vector3 newInstance = new ClientConnection.Vector3();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    float tmp53 = source.ReadSingle();
                    instance.y = tmp53;
                }
                continue;
                case 3: {
                    if (instance == null) {
                        ClientConnection.Vector3 newInstance = new ClientConnection.Vector3();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    float tmp54 = source.ReadSingle();
                    instance.z = tmp54;
                }
                continue;
            }
            if (instance == null) {
                ClientConnection.Vector3 newInstance = new ClientConnection.Vector3();
                ProtoReader.NoteObject(newInstance, source);
                instance = newInstance;
            }
            source.SkipField();
        }
        if (instance == null) {
            ClientConnection.Vector3 newInstance = new ClientConnection.Vector3();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
    /// <summary>
    /// Null strings are left out entirely. An empty string is non-null, so it is still written as a
    /// header with a zero length and reads back as empty rather than absent.
    /// </summary>
    static void Write(ClientConnection.AssetBundle instance, ProtoWriter dest) {
        string value57 = instance.model;
        if (value57 == null)
        {
        } else {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(value57, dest);
        }
        string value58 = instance.icon;
        if (value58 == null)
        {
        } else {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(value58, dest);
        }
    }
    /// <summary>
    /// model and icon are assigned only when ReadString yields a non-null value; otherwise they
    /// keep whatever the instance held.
    /// </summary>
    static ClientConnection.AssetBundle Read(ClientConnection.AssetBundle instance, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) {
                        ClientConnection.AssetBundle newInstance = new ClientConnection.AssetBundle();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    string tmp59 = source.ReadString();
                    if (tmp59 != null) {
                        instance.model = tmp59;
                    }
                }
                continue;
                case 2: {
                    if (instance == null) {
                        ClientConnection.AssetBundle newInstance = new ClientConnection.AssetBundle();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    string tmp61 = source.ReadString();
                    if (tmp61 != null) {
                        instance.icon = tmp61;
                    }
                }
                continue;
            }
            if (instance == null) {
                ClientConnection.AssetBundle newInstance = new ClientConnection.AssetBundle();
                ProtoReader.NoteObject(newInstance, source);
                instance = newInstance;
            }
            source.SkipField();
        }
        if (instance == null) {
            ClientConnection.AssetBundle newInstance = new ClientConnection.AssetBundle();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
    /// <summary>
    /// Writes the species fields 1 to 8 in ascending order. Nested messages use the
    /// length-delimited String wire type, with StartSubItem and EndSubItem wrapping a call to the
    /// matching overload.
    /// </summary>
    static void Write(ClientConnection.Species instance, ProtoWriter dest) {
        ClientConnection.Common value64 = instance.common;
        if (value64 == null)
        {
        } else {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            // StartSubItem opens a length-prefixed block that EndSubItem closes once the nested
            // payload is written, so the nested Write must sit exactly between them.
            SubItemToken token65 = ProtoWriter.StartSubItem(value64, dest);
            Write(value64, dest);
            ProtoWriter.EndSubItem(token65, dest);
        }
        int[] arr66 = instance.representativeIds;
        if (arr66 == null)
        {
        } else {
            // Each id gets its own header (the unpacked form), so ids 5 and 7 emit field 2 twice;
            // a null or empty array writes nothing.
            foreach (int x66 in arr66)
            {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(x66, dest);
            }
        }
        ClientConnection.AssetBundle value67 = instance.bundle;
        if (value67 == null)
        {
        } else {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            SubItemToken token68 = ProtoWriter.StartSubItem(value67, dest);
            Write(value67, dest);
            ProtoWriter.EndSubItem(token68, dest);
        }
        // order and the three medal floats are written even when zero, unlike the reference
        // fields, which are skipped when null.
        int value69 = instance.order;
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(value69, dest);
        string value70 = instance.shareIcon;
        if (value70 == null)
        {
        } else {
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(value70, dest);
        }
        float value71 = instance.medalBronze;
        ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(value71, dest);
        float value72 = instance.medalSilver;
        ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(value72, dest);
        float value73 = instance.medalGold;
        ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(value73, dest);
    }
    /// <summary>
    /// Reads a species, merging the nested common and bundle messages into any existing children
    /// and appending representative ids to the current array.
    /// </summary>
    static ClientConnection.Species Read(ClientConnection.Species instance, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) {
                        ClientConnection.Species newInstance = new ClientConnection.Species();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    // The existing common object is passed down, so its fields are updated rather
                    // than the whole object being replaced.
                    ClientConnection.Common oldInstance77 = instance.common;
                    SubItemToken token77 = ProtoReader.StartSubItem(source);
                    ClientConnection.Common x76 = Read(oldInstance77, source);
                    ProtoReader.EndSubItem(token77, source);
                    ClientConnection.Common tmp77 = x76;
                    if (tmp77 != null) {
                        instance.common = tmp77;
                    }
                }
                continue;
                case 2: {
                    if (instance == null) {
                        ClientConnection.Species newInstance = new ClientConnection.Species();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    int[] tmp79 = instance.representativeIds;
                    List<int> list79 = new List<int>();
                    // Field 2 accepts both encodings. A non-String wire type means one varint per
                    // header, the form this file's writer produces, while String means a packed
                    // block of varints.
                    if (source.WireType != global::ProtoBuf.WireType.String)
                    {
                        // TryReadFieldHeader keeps reading while the next header is also field 2,
                        // collecting a run of adjacent unpacked ids in one pass.
                        int tmpFieldNo79 = source.FieldNumber;
                        do
                        {
                            list79.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(tmpFieldNo79));
                    }
                    else {
                        // HasSubValue stays true while bytes remain inside the packed block; for
                        // example, a 3-byte block holding 1, 2 and 3 yields three ids.
                        SubItemToken token79 = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                        {
                            list79.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token79, source);
                    }
                    int[] oldValue79 = tmp79;
                    // Both encodings append after the existing ids: an instance holding 4 that
                    // reads a packed 1 and 2 ends with 4, 1, 2.
                    int oldLength79 = oldValue79 == null ? 0 : oldValue79.Length;
                    int tmpFieldNo78 = oldLength79;
                    int newLength79 = oldLength79 + list79.Count;
                    int[] x85 = new int[newLength79];
                    if (tmpFieldNo78 != 0)
                        Array.Copy(oldValue79, x85, tmpFieldNo78);
                    list79.CopyTo(x85, tmpFieldNo78);
                    int[] tmp78 = x85;
                    if (tmp78 != null) {
                        instance.representativeIds = tmp78;
                    }
                }
                continue;
                case 3: {
                    if (instance == null) {
                        ClientConnection.Species newInstance = new ClientConnection.Species();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    // The bundle merges like common: the current AssetBundle is filled in place by
                    // its overload, and a new one is created when none exists.
                    ClientConnection.AssetBundle oldInstance88 = instance.bundle;
                    SubItemToken token88 = ProtoReader.StartSubItem(source);
                    ClientConnection.AssetBundle x87 = Read(oldInstance88, source);
                    ProtoReader.EndSubItem(token88, source);
                    ClientConnection.AssetBundle tmp88 = x87;
                    if (tmp88 != null) {
                        instance.bundle = tmp88;
                    }
                }
                continue;
                case 4: {
                    if (instance == null) {
                        ClientConnection.Species newInstance = new ClientConnection.Species();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    // order is a plain Int32 varint rather than zigzag, so a negative order takes
                    // the ten-byte form on the wire.
                    int tmp90 = source.ReadInt32();
                    instance.order = tmp90;
                }
                continue;
                case 5: {
                    if (instance == null) {
                        ClientConnection.Species newInstance = new ClientConnection.Species();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    // shareIcon is replaced only by a non-null string read from the stream.
                    string tmp92 = source.ReadString();
                    if (tmp92 != null) {
                        instance.shareIcon = tmp92;
                    }
                }
                continue;
                case 6: {
                    if (instance == null) {
                        ClientConnection.Species newInstance = new ClientConnection.Species();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    // The medal thresholds are plain floats; each absent field leaves the current
                    // value, and a repeated one keeps the last value.
                    float tmp93 = source.ReadSingle();
                    instance.medalBronze = tmp93;
                }
                continue;
                case 7: {
                    if (instance == null) {
                        ClientConnection.Species newInstance = new ClientConnection.Species();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    float tmp94 = source.ReadSingle();
                    instance.medalSilver = tmp94;
                }
                continue;
                case 8: {
                    if (instance == null) {
                        ClientConnection.Species newInstance = new ClientConnection.Species();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    float tmp95 = source.ReadSingle();
                    instance.medalGold = tmp95;
                }
                continue;
            }
            if (instance == null) {
                ClientConnection.Species newInstance = new ClientConnection.Species();
                ProtoReader.NoteObject(newInstance, source);
                instance = newInstance;
            }
            source.SkipField();
        }
        if (instance == null) {
            ClientConnection.Species newInstance = new ClientConnection.Species();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
    /// <summary>
    /// Writes the short and full views as nested messages 1 and 2. Each is omitted when null, so a
    /// profile can carry one view, both or neither.
    /// </summary>
    static void Write(ClientConnection.Profile instance, ProtoWriter dest) {
        ClientConnection.Profile.Short value97 = instance.@short;
        if (value97 == null)
        {
        } else {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            SubItemToken token98 = ProtoWriter.StartSubItem(value97, dest);
            Write(value97, dest);
            ProtoWriter.EndSubItem(token98, dest);
        }
        ClientConnection.Profile.Full value99 = instance.full;
        if (value99 == null)
        {
        } else {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            SubItemToken token100 = ProtoWriter.StartSubItem(value99, dest);
            Write(value99, dest);
            ProtoWriter.EndSubItem(token100, dest);
        }
    }
    /// <summary>
    /// Each nested view merges into any existing one, so two field-1 blocks in a stream combine
    /// into one Short instead of the second replacing the first.
    /// </summary>
    static ClientConnection.Profile Read(ClientConnection.Profile instance, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) {
                        ClientConnection.Profile newInstance = new ClientConnection.Profile();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    ClientConnection.Profile.Short oldInstance100 = instance.@short;
                    // The token ties this nested read to its length prefix; EndSubItem restores
                    // the profile's own bounds before the next header is read.
                    SubItemToken token100 = ProtoReader.StartSubItem(source);
                    ClientConnection.Profile.Short x99 = Read(oldInstance100, source);
                    ProtoReader.EndSubItem(token100, source);
                    ClientConnection.Profile.Short tmp100 = x99;
                    if (tmp100 != null) {
                        instance.@short = tmp100;
                    }
                }
                continue;
                case 2: {
                    if (instance == null) {
                        ClientConnection.Profile newInstance = new ClientConnection.Profile();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    ClientConnection.Profile.Full oldInstance103 = instance.full;
                    SubItemToken token103 = ProtoReader.StartSubItem(source);
                    // The Full overload receives the current full view, following the same merge
                    // rule as the short view.
                    ClientConnection.Profile.Full x102 = Read(oldInstance103, source);
                    ProtoReader.EndSubItem(token103, source);
                    ClientConnection.Profile.Full tmp103 = x102;
                    if (tmp103 != null) {
                        instance.full = tmp103;
                    }
                }
                continue;
            }
            if (instance == null) {
                ClientConnection.Profile newInstance = new ClientConnection.Profile();
                ProtoReader.NoteObject(newInstance, source);
                instance = newInstance;
            }
            source.SkipField();
        }
        if (instance == null) {
            ClientConnection.Profile newInstance = new ClientConnection.Profile();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
    /// <summary>
    /// portalId and country are omitted when null, level is always written as an unsigned varint,
    /// and elo is written as Fixed32 only when it holds a value.
    /// </summary>
    static void Write(ClientConnection.Profile.Short instance, ProtoWriter dest) {
        string value106 = instance.portalId;
        if (value106 == null)
        {
        } else {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(value106, dest);
        }
        uint value107 = instance.level;
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(value107, dest);
        string value108 = instance.country;
        if (value108 == null)
        {
        } else {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(value108, dest);
        }
        float? value109 = instance.elo;
        if (value109 != null) {
            float hierValue109 = (float)value109;
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(hierValue109, dest);
        }
    }
    /// <summary>
    /// Reads a short profile. Strings are replaced only by non-null reads, level is overwritten on
    /// each occurrence, and elo becomes present whenever field 4 appears.
    /// </summary>
    static ClientConnection.Profile.Short Read(ClientConnection.Profile.Short instance, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) {
                        ClientConnection.Profile.Short newInstance = new ClientConnection.Profile.Short();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    string tmp111 = source.ReadString();
                    if (tmp111 != null) {
                        instance.portalId = tmp111;
                    }
                }
                continue;
                case 2: {
                    if (instance == null) {
                        ClientConnection.Profile.Short newInstance = new ClientConnection.Profile.Short();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    uint tmp112 = source.ReadUInt32();
                    instance.level = tmp112;
                }
                continue;
                case 3: {
                    if (instance == null) {
                        ClientConnection.Profile.Short newInstance = new ClientConnection.Profile.Short();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    string tmp114 = source.ReadString();
                    if (tmp114 != null) {
                        instance.country = tmp114;
                    }
                }
                continue;
                case 4: {
                    if (instance == null) {
                        ClientConnection.Profile.Short newInstance = new ClientConnection.Profile.Short();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    // Wrapping the decoded value marks elo as present even when it is 0, so a zero
                    // rating that was sent differs from a missing one.
                    float? nullableValue115 = new float?(source.ReadSingle());
                    instance.elo = nullableValue115;
                }
                continue;
            }
            if (instance == null) {
                ClientConnection.Profile.Short newInstance = new ClientConnection.Profile.Short();
                ProtoReader.NoteObject(newInstance, source);
                instance = newInstance;
            }
            source.SkipField();
        }
        if (instance == null) {
            ClientConnection.Profile.Short newInstance = new ClientConnection.Profile.Short();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
}
