/*
 * Serializes and deserializes two message types nested in GoldPacks.PC_Model_Reply using
 * protobuf-net's ProtoWriter and ProtoReader, as part of a TypeModel subclass. Each Write emits a
 * field header (field number and wire type) followed by the value, and each Read loops over
 * incoming field headers, dispatching on the field number. A Read creates its object lazily and
 * registers it with the reader through NoteObject before assigning anything. GetKeyImpl maps a
 * Type to an integer key through the knownTypes dictionary.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable 1591, 0612
#pragma warning disable 618
public sealed partial class PrecompiledProtos : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Uses field numbers 1, 2, 4, 5, 6, 9 and 10, which must match the cases in the matching Read.
    /// A null string is left off the wire entirely, and definedOn is omitted when it is 0.
    /// </summary>
    private static void Write(GoldPacks.PC_Model_Reply.GPM_ItemPack obj, ProtoWriter writer)
    {
        { string val = obj.id; if (val != null){ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(val, writer);}}
        { uint val = obj.definedOn; if (val != 0){ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);ProtoWriter.WriteUInt32(val, writer);}}
        { string val = obj.offerpackId; if (val != null){ProtoWriter.WriteFieldHeader(4, WireType.String, writer); ProtoWriter.WriteString(val, writer);}}
        { string val = obj.tag; if (val != null){ProtoWriter.WriteFieldHeader(5, WireType.String, writer); ProtoWriter.WriteString(val, writer);}}
        { string val = obj.icon; if (val != null){ProtoWriter.WriteFieldHeader(6, WireType.String, writer); ProtoWriter.WriteString(val, writer);}}
        { uint val = obj.percentOff; 
                                        // Unlike definedOn, percentOff is written unconditionally,
                                        // so a value of 0 still produces a field 9 header followed
                                        // by a one-byte varint 0.
                                        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                                        ProtoWriter.WriteUInt32(val, writer);
                                    }
        { string val = obj.iTunesTier; if (val != null){ProtoWriter.WriteFieldHeader(10, WireType.String, writer); ProtoWriter.WriteString(val, writer);}}
    }
    /// <summary>
    /// When obj is null, a new instance is created the first time any field header arrives,
    /// including an unknown one. ReadFieldHeader returns 0 at the end of the message, which ends
    /// the loop.
    /// </summary>
    private static GoldPacks.PC_Model_Reply.GPM_ItemPack Read(GoldPacks.PC_Model_Reply.GPM_ItemPack obj, ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) switch(field)
        {
            case 1: 
                // Registers the newly created instance with the reader before any field is
                // assigned to it.
                if (obj == null) ProtoReader.NoteObject(obj = new GoldPacks.PC_Model_Reply.GPM_ItemPack(), reader);
                { string val = reader.ReadString(); if (val != null) obj.id = val; }
                continue;
            case 2: 
                if (obj == null) ProtoReader.NoteObject(obj = new GoldPacks.PC_Model_Reply.GPM_ItemPack(), reader);
                {uint val = reader.ReadUInt32(); obj.definedOn = val;} continue;
            case 4: 
                if (obj == null) ProtoReader.NoteObject(obj = new GoldPacks.PC_Model_Reply.GPM_ItemPack(), reader);
                { string val = reader.ReadString(); if (val != null) obj.offerpackId = val; }
                continue;
            case 5: 
                if (obj == null) ProtoReader.NoteObject(obj = new GoldPacks.PC_Model_Reply.GPM_ItemPack(), reader);
                { string val = reader.ReadString(); if (val != null) obj.tag = val; }
                continue;
            case 6: 
                if (obj == null) ProtoReader.NoteObject(obj = new GoldPacks.PC_Model_Reply.GPM_ItemPack(), reader);
                { string val = reader.ReadString(); if (val != null) obj.icon = val; }
                continue;
            case 9: 
                if (obj == null) ProtoReader.NoteObject(obj = new GoldPacks.PC_Model_Reply.GPM_ItemPack(), reader);
                {uint val = reader.ReadUInt32(); obj.percentOff = val;} continue;
            case 10: 
                if (obj == null) ProtoReader.NoteObject(obj = new GoldPacks.PC_Model_Reply.GPM_ItemPack(), reader);
                { string val = reader.ReadString(); if (val != null) obj.iTunesTier = val; }
                continue;
            // Any field number without its own case, such as 3, 7 or 8, is skipped with SkipField.
            // The object is still created first, so a message holding only unknown fields returns
            // a non-null instance.
            default: 
                if (obj == null) ProtoReader.NoteObject(obj = new GoldPacks.PC_Model_Reply.GPM_ItemPack(), reader);
                reader.SkipField();
                continue;
        }
        // An empty message never enters the loop; this line still produces a default instance, so
        // Read never returns null.
        if (obj == null) ProtoReader.NoteObject(obj = new GoldPacks.PC_Model_Reply.GPM_ItemPack(), reader);
        return obj;
    }
    /// <summary>
    /// Writes three string fields numbered 1 to 3; each null string is omitted.
    /// </summary>
    private static void Write(GoldPacks.PC_Model_Reply.GPM_Sub obj, ProtoWriter writer)
    {
        { string val = obj.id; if (val != null){ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(val, writer);}}
        { string val = obj.modelId; if (val != null){ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(val, writer);}}
        { string val = obj.iTunesTier; if (val != null){ProtoWriter.WriteFieldHeader(3, WireType.String, writer); ProtoWriter.WriteString(val, writer);}}
    }
    /// <summary>
    /// Follows the same lazy-create, NoteObject and skip-unknown pattern as the item pack Read,
    /// covering field numbers 1 to 3.
    /// </summary>
    private static GoldPacks.PC_Model_Reply.GPM_Sub Read(GoldPacks.PC_Model_Reply.GPM_Sub obj, ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) switch(field)
        {
            case 1: 
                if (obj == null) ProtoReader.NoteObject(obj = new GoldPacks.PC_Model_Reply.GPM_Sub(), reader);
                { string val = reader.ReadString(); if (val != null) obj.id = val; }
                continue;
            case 2: 
                if (obj == null) ProtoReader.NoteObject(obj = new GoldPacks.PC_Model_Reply.GPM_Sub(), reader);
                { string val = reader.ReadString(); if (val != null) obj.modelId = val; }
                continue;
            case 3: 
                if (obj == null) ProtoReader.NoteObject(obj = new GoldPacks.PC_Model_Reply.GPM_Sub(), reader);
                { string val = reader.ReadString(); if (val != null) obj.iTunesTier = val; }
                continue;
            default: 
                if (obj == null) ProtoReader.NoteObject(obj = new GoldPacks.PC_Model_Reply.GPM_Sub(), reader);
                reader.SkipField();
                continue;
        }
        // Ensures a non-null result even when the stream holds no fields for this message.
        if (obj == null) ProtoReader.NoteObject(obj = new GoldPacks.PC_Model_Reply.GPM_Sub(), reader);
        return obj;
    }
    /// <summary>
    /// Gives -1 for any type not mapped in knownTypes.
    /// </summary>
    protected override int GetKeyImpl(Type type)
        => knownTypes.TryGetValue(type, out var value) ? value : -1;
}
#pragma warning restore 618
#pragma warning restore 1591, 0612
