/*
 * Converts field-modifier, gate-item, ticket and mailbox message objects to and from the protobuf
 * wire format through overloads of Write and Read on a TypeModel subclass, picked by parameter
 * type. Each writer emits field headers and values in rising field-number order, and wraps nested
 * objects in length-prefixed sub-items opened with StartSubItem and closed with EndSubItem. Each
 * reader loops over field headers until the reader reports none left, assigns the matching fields
 * and skips unknown numbers. Nested types go through recursive calls to the matching overload
 * between a start and end token, so the token pairs must stay balanced. Readers merge into the
 * object passed in, create one when given null, and append repeated values to any existing array.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class PrecompiledProtos : TypeModel
{
    /// <summary>
    /// Merges field 1 (baseMod, a nested sub-item) and field 2 (field, a uint32) into obj. obj is
    /// created on the first header seen, or after the loop if there is none, so even an empty
    /// message yields a non-null instance. Fields absent from the input keep whatever value obj
    /// already had.
    /// </summary>
    private static ClientConnection.Modifiers.MltpFieldMod Read(ClientConnection.Modifiers.MltpFieldMod obj, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader gives the next field number, or 0 once the current message or sub-item
        // has no bytes left, which ends the loop.
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
            case 1:
                {
                    // The new instance is registered with the reader through NoteObject at the
                    // moment it is created, as at every creation site in these readers.
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.Modifiers.MltpFieldMod()), source);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing the current baseMod lets the nested reader merge into it.
                    // StartSubItem limits that nested call to the length-prefixed bytes of this
                    // field, and EndSubItem moves the reader past them.
                    ClientConnection.Modifiers.MltpMod baseMod = Read(obj.baseMod, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // A null result leaves any existing baseMod in place rather than clearing it.
                    if(baseMod != null) obj.baseMod = baseMod;
                    continue;
                }
            case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.Modifiers.MltpFieldMod()), source);
                obj.field = source.ReadUInt32();
                continue;
            default:
                // Unknown field numbers are skipped by their wire type, so extra fields in the
                // input do not stop the read. obj is still created first, so that a message
                // holding only unknown fields does not produce null.
                if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.Modifiers.MltpFieldMod()), source);
                source.SkipField();
                continue;
            }
        }
        // Reached only when the input held no fields at all; without it an empty sub-item would
        // return the null that was passed in.
        if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.Modifiers.MltpFieldMod()), source);
        return obj;
    }
    /// <summary>
    /// Writes baseMod as field 1 only when it is non-null, then writes field 2 as a varint every
    /// time. So field = 0 still costs one header byte and one value byte.
    /// </summary>
    private static void Write(ClientConnection.Modifiers.AdditiveFieldMod obj, ProtoBuf.ProtoWriter dest)
    {
        ClientConnection.Modifiers.AdditiveMod tmp;
        if((tmp = obj.baseMod)!=null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // StartSubItem reserves the length prefix for field 1, and EndSubItem fills it in
            // after the nested Write returns. The header must come first, and the token must be
            // closed before field 2 is written, or the length would cover the wrong bytes.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
            Write(tmp, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        uint tmp2;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(tmp2 = obj.field, dest);
    }
    /// <summary>
    /// Mirrors the writer above. It uses the same lazy creation and merge rules as the MltpFieldMod
    /// reader, with baseMod read through the AdditiveMod overload.
    /// </summary>
    private static ClientConnection.Modifiers.AdditiveFieldMod Read(ClientConnection.Modifiers.AdditiveFieldMod obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
            case 1:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.Modifiers.AdditiveFieldMod()), source);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    ClientConnection.Modifiers.AdditiveMod baseMod = Read(obj.baseMod, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if(baseMod != null) obj.baseMod = baseMod;
                    continue;
                }
            case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.Modifiers.AdditiveFieldMod()), source);
                obj.field = source.ReadUInt32();
                continue;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.Modifiers.AdditiveFieldMod()), source);
                source.SkipField();
                continue;
            }
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.Modifiers.AdditiveFieldMod()), source);
        return obj;
    }
    /// <summary>
    /// Always writes type as field 1, then writes sender, gateItemRequest and gateItemResponse as
    /// fields 2 to 4 only when they are non-null. A message holding only type = 0 encodes as two
    /// bytes: one header and one zero varint.
    /// </summary>
    private static void Write(ClientConnection.ReceivedMessage obj, ProtoBuf.ProtoWriter dest)
    {
        int tmp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tmp = obj.type, dest);
        string tmp2;
        // A null sender is omitted entirely, while an empty string is still written, as a header
        // with length 0.
        if((tmp2 = obj.sender)!=null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp2, dest);
        }
        ClientConnection.GateItemRequest tmp3;
        if((tmp3 = obj.gateItemRequest)!=null)
        {
            // Request and response are independent optional fields, so both, one or neither may be
            // present in the output.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp3, dest);
            Write(tmp3, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ClientConnection.GateItemResponse tmp4;
        if((tmp4 = obj.gateItemResponse)!=null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp4, dest);
            Write(tmp4, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
    }
    /// <summary>
    /// Reads the four fields of a received message in any order and merges them into obj. A
    /// repeated type field overwrites the earlier value, so the last one in the stream wins.
    /// </summary>
    private static ClientConnection.ReceivedMessage Read(ClientConnection.ReceivedMessage obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.ReceivedMessage()), source);
                obj.type = source.ReadInt32();
                continue;
            case 2:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.ReceivedMessage()), source);
                    string sender = source.ReadString();
                    // The null check means a missing string never erases a sender already held by
                    // obj when merging.
                    if(sender != null) obj.sender = sender;
                    continue;
                }
            case 3:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.ReceivedMessage()), source);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The existing request is passed in so the nested reader can merge into it.
                    // Nothing here clears gateItemResponse, so both nested parts can end up set.
                    ClientConnection.GateItemRequest request = Read(obj.gateItemRequest, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if(request != null) obj.gateItemRequest = request;
                    continue;
                }
            case 4:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.ReceivedMessage()), source);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Same sub-item pattern as field 3. The response reader gets only the bytes
                    // bounded by this field's length prefix.
                    ClientConnection.GateItemResponse response = Read(obj.gateItemResponse, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if(response != null) obj.gateItemResponse = response;
                    continue;
                }
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.ReceivedMessage()), source);
                source.SkipField();
                continue;
            }
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.ReceivedMessage()), source);
        return obj;
    }
    /// <summary>
    /// Single-field message. locationId is always written, so 0 is present on the wire rather than
    /// left out.
    /// </summary>
    private static void Write(ClientConnection.GateItemRequest obj, ProtoBuf.ProtoWriter dest)
    {
        int tmp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tmp = obj.locationId, dest);
    }
    /// <summary>
    /// Later occurrences of field 1 overwrite earlier ones, and other field numbers are skipped.
    /// With no input at all, the result is a new GateItemRequest whose locationId is whatever the
    /// constructor leaves.
    /// </summary>
    private static ClientConnection.GateItemRequest Read(ClientConnection.GateItemRequest obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.GateItemRequest()), source);
                obj.locationId = source.ReadInt32();
                continue;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.GateItemRequest()), source);
                source.SkipField();
                continue;
            }
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.GateItemRequest()), source);
        return obj;
    }
    /// <summary>
    /// Same layout as the request: one always-written int32 locationId under field 1.
    /// </summary>
    private static void Write(ClientConnection.GateItemResponse obj, ProtoBuf.ProtoWriter dest)
    {
        int tmp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tmp = obj.locationId, dest);
    }
    /// <summary>
    /// Same read rules as the request reader; the last locationId in the stream wins.
    /// </summary>
    private static ClientConnection.GateItemResponse Read(ClientConnection.GateItemResponse obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.GateItemResponse()), source);
                obj.locationId = source.ReadInt32();
                continue;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.GateItemResponse()), source);
                source.SkipField();
                continue;
            }
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.GateItemResponse()), source);
        return obj;
    }
    /// <summary>
    /// Encodes only locationId as field 1, in the same layout as the gate-item messages.
    /// </summary>
    private static void Write(ClientConnection.UseTicketRequest obj, ProtoBuf.ProtoWriter dest)
    {
        int tmp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tmp = obj.locationId, dest);
    }
    /// <summary>
    /// Reads locationId from field 1 and skips everything else. An object is returned even when the
    /// input is empty.
    /// </summary>
    private static ClientConnection.UseTicketRequest Read(ClientConnection.UseTicketRequest obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.UseTicketRequest()), source);
                obj.locationId = source.ReadInt32();
                continue;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.UseTicketRequest()), source);
                source.SkipField();
                continue;
            }
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.UseTicketRequest()), source);
        return obj;
    }
    /// <summary>
    /// number is always written as field 1, so a request with number 0 still carries that field.
    /// </summary>
    private static void Write(ClientConnection.RequestPeekMessagesFromMailbox obj, ProtoBuf.ProtoWriter dest)
    {
        int tmp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tmp = obj.number, dest);
    }
    /// <summary>
    /// Reads number from field 1, letting the last occurrence win and skipping unknown fields.
    /// </summary>
    private static ClientConnection.RequestPeekMessagesFromMailbox Read(ClientConnection.RequestPeekMessagesFromMailbox obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.RequestPeekMessagesFromMailbox()), source);
                obj.number = source.ReadInt32();
                continue;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.RequestPeekMessagesFromMailbox()), source);
                source.SkipField();
                continue;
            }
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.RequestPeekMessagesFromMailbox()), source);
        return obj;
    }
    /// <summary>
    /// Writes each id as its own field-1 varint, unpacked: [3, 9] becomes header, 3, header, 9. A
    /// null or empty array writes nothing at all.
    /// </summary>
    private static void Write(ClientConnection.RequestDeleteMessagesFromMailbox obj, ProtoBuf.ProtoWriter dest)
    {
        int[] tmp;
        if((tmp = obj.messages)!=null)
        {
            // The loop writes the array in index order, and the reader appends in stream order, so
            // the order of ids is kept.
            for(int i = 0; i < tmp.Length; i ++)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(tmp[i], dest);
            }
        }
    }
    /// <summary>
    /// Accepts field 1 in both packed and unpacked form, and appends the values to any messages
    /// array already on obj. A null or empty written array therefore reads back as an untouched
    /// messages field.
    /// </summary>
    private static ClientConnection.RequestDeleteMessagesFromMailbox Read(ClientConnection.RequestDeleteMessagesFromMailbox obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
            case 1:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.RequestDeleteMessagesFromMailbox()), source);
                    int[] oldArray = obj.messages, newArray;
                    System.Collections.Generic.List<int> items = new System.Collections.Generic.List<int>();
                    // WireType String marks a packed block: one length prefix followed by varints.
                    // HasSubValue is checked before each value, so reading stops exactly at the
                    // end of the block.
                    if(source.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            items.Add(source.ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // In the unpacked form the first header is already consumed, so the loop
                        // reads a value first. It continues only while the next header carries the
                        // same field number, which collects a consecutive run in one pass.
                        int fieldNum = source.FieldNumber;
                        do {items.Add(source.ReadInt32());}
                        while(source.TryReadFieldHeader(fieldNum));
                    }
                    // Appends to the old array. With messages [5, 7] and three new values,
                    // newArray has length 5, with 5 and 7 in slots 0 and 1. A run split by other
                    // fields re-enters this case and appends again.
                    int oldLen = oldArray == null ? 0 : oldArray.Length;
                    newArray = new int[oldLen + items.Count];
                    if(oldLen!=0) Array.Copy(oldArray, 0, newArray, 0, oldLen);
                    items.CopyTo(newArray, oldLen);
                    if(newArray!=null) obj.messages = newArray;
                    continue;
                }
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.RequestDeleteMessagesFromMailbox()), source);
                source.SkipField();
                continue;
            }
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.RequestDeleteMessagesFromMailbox()), source);
        return obj;
    }
    /// <summary>
    /// Same unpacked encoding as the delete request: one header and one varint per id, and nothing
    /// for a null or empty array.
    /// </summary>
    private static void Write(ClientConnection.RequestAcceptMessagesFromMailbox obj, ProtoBuf.ProtoWriter dest)
    {
        int[] tmp;
        if((tmp = obj.messages)!=null)
        {
            for(int i = 0; i < tmp.Length; i ++)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(tmp[i], dest);
            }
        }
    }
    /// <summary>
    /// Same packed-or-unpacked handling and append rule as the delete-request reader.
    /// </summary>
    private static ClientConnection.RequestAcceptMessagesFromMailbox Read(ClientConnection.RequestAcceptMessagesFromMailbox obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
            case 1:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.RequestAcceptMessagesFromMailbox()), source);
                    int[] oldArray = obj.messages, newArray;
                    System.Collections.Generic.List<int> items = new System.Collections.Generic.List<int>();
                    // Packed block: values are read until the length-prefixed region is used up.
                    if(source.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            items.Add(source.ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // Unpacked run: reads values while the following headers keep this field
                        // number.
                        int fieldNum = source.FieldNumber;
                        do {items.Add(source.ReadInt32());}
                        while(source.TryReadFieldHeader(fieldNum));
                    }
                    // A fresh object has oldLen 0, so the array is exactly the items read. A merge
                    // keeps the earlier ids in front.
                    int oldLen = oldArray == null ? 0 : oldArray.Length;
                    newArray = new int[oldLen + items.Count];
                    if(oldLen!=0) Array.Copy(oldArray, 0, newArray, 0, oldLen);
                    items.CopyTo(newArray, oldLen);
                    if(newArray!=null) obj.messages = newArray;
                    continue;
                }
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.RequestAcceptMessagesFromMailbox()), source);
                source.SkipField();
                continue;
            }
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.RequestAcceptMessagesFromMailbox()), source);
        return obj;
    }
    /// <summary>
    /// Writes each non-null Message as a separate length-prefixed field 1. Null entries are
    /// dropped, so an array of three with one null reads back as two elements.
    /// </summary>
    private static void Write(ClientConnection.ResponsePeekMessagesFromMailbox obj, ProtoBuf.ProtoWriter dest)
    {
        ClientConnection.ResponsePeekMessagesFromMailbox.Message[] tmp;
        if((tmp = obj.messages)!=null)
        {
            for(int i = 0; i < tmp.Length; i ++)
            {
                ClientConnection.ResponsePeekMessagesFromMailbox.Message tmp2;
                // A null element is skipped rather than written as an empty sub-item.
                if((tmp2 = tmp[i])!=null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp2, dest);
                    Write(tmp2, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
    }
    /// <summary>
    /// Reads consecutive field-1 entries as nested Message objects and appends them to any existing
    /// messages array. Any other field number is skipped.
    /// </summary>
    private static ClientConnection.ResponsePeekMessagesFromMailbox Read(ClientConnection.ResponsePeekMessagesFromMailbox obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
            case 1:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.ResponsePeekMessagesFromMailbox()), source);
                    ClientConnection.ResponsePeekMessagesFromMailbox.Message[] oldArray = obj.messages, newArray;
                    System.Collections.Generic.List<ClientConnection.ResponsePeekMessagesFromMailbox.Message> items = new System.Collections.Generic.List<ClientConnection.ResponsePeekMessagesFromMailbox.Message>();
                    {
                        // There is no packed branch here. Every entry is treated as a
                        // length-delimited sub-item, which matches how the writer above emits each
                        // Message.
                        int fieldNum = source.FieldNumber;
                        do {ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes the nested reader build a new Message for each entry
                        // rather than merging into an existing element.
                        items.Add(Read((ClientConnection.ResponsePeekMessagesFromMailbox.Message)null, source));
                        ProtoBuf.ProtoReader.EndSubItem(token, source);}
                        while(source.TryReadFieldHeader(fieldNum));
                    }
                    // Merge works as for the int arrays: existing Messages stay first and the
                    // newly read ones follow, so two separate runs of field 1 concatenate.
                    int oldLen = oldArray == null ? 0 : oldArray.Length;
                    newArray = new ClientConnection.ResponsePeekMessagesFromMailbox.Message[oldLen + items.Count];
                    if(oldLen!=0) Array.Copy(oldArray, 0, newArray, 0, oldLen);
                    items.CopyTo(newArray, oldLen);
                    if(newArray!=null) obj.messages = newArray;
                    continue;
                }
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.ResponsePeekMessagesFromMailbox()), source);
                source.SkipField();
                continue;
            }
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject((obj = new ClientConnection.ResponsePeekMessagesFromMailbox()), source);
        return obj;
    }
    /// <summary>
    /// Always writes id as field 1, then each optional part as fields 2 to 19, only when that part
    /// is set. Each nested part becomes its own length-prefixed sub-item through its Write
    /// overload, so one Message can carry several reward parts at once.
    /// </summary>
    private static void Write(ClientConnection.ResponsePeekMessagesFromMailbox.Message obj, ProtoBuf.ProtoWriter dest)
    {
        int tmp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tmp = obj.id, dest);
        string tmp2;
        if((tmp2 = obj.sender)!=null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp2, dest);
        }
        int? tmp3;
        // secondsLeftToExpiration is nullable, so only a present value is written. A present 0 is
        // encoded, which keeps it distinct from an absent value.
        if((tmp3 = obj.secondsLeftToExpiration)!=null)
        {
            int tmp4;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            // The cast takes the value out of the nullable after the null check above.
            ProtoBuf.ProtoWriter.WriteInt32(tmp4 = (int)tmp3, dest);
        }
        ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChampionshipReward tmp5;
        // Reward and event parts follow the same pattern: a header with wire type String, then a
        // balanced StartSubItem and EndSubItem around the nested Write.
        if((tmp5 = obj.championshipReward)!=null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp5, dest);
            Write(tmp5, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ClientConnection.ResponsePeekMessagesFromMailbox.Message.Offerpack tmp6;
        if((tmp6 = obj.offerpack)!=null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp6, dest);
            Write(tmp6, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ClientConnection.ResponsePeekMessagesFromMailbox.Message.TournamentReward tmp7;
        if((tmp7 = obj.tournamentReward)!=null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp7, dest);
            Write(tmp7, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ClientConnection.ResponsePeekMessagesFromMailbox.Message.DailyQuestReward tmp8;
        if((tmp8 = obj.dailyQuestReward)!=null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp8, dest);
            Write(tmp8, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftGiven tmp9;
        if((tmp9 = obj.giftGiven)!=null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp9, dest);
            Write(tmp9, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ClientConnection.ResponsePeekMessagesFromMailbox.Message.AchievementsReward tmp10;
        if((tmp10 = obj.achievementsReward)!=null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp10, dest);
            Write(tmp10, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftcodeGift tmp11;
        if((tmp11 = obj.giftcodeGift)!=null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp11, dest);
            Write(tmp11, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChestOpened tmp12;
        if((tmp12 = obj.chestOpened)!=null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp12, dest);
            Write(tmp12, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward tmp13;
        if((tmp13 = obj.challengeReward)!=null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp13, dest);
            Write(tmp13, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult tmp14;
        if((tmp14 = obj.duelResult)!=null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp14, dest);
            Write(tmp14, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ClientConnection.ResponsePeekMessagesFromMailbox.Message.EloReward tmp15;
        if((tmp15 = obj.eloReward)!=null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp15, dest);
            Write(tmp15, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // extEventReward is of a ClientConnection type that is not nested in Message, yet it is
        // written as field 15 in the same sequence as the nested parts.
        ClientConnection.ExtEventReward tmp16;
        if((tmp16 = obj.extEventReward)!=null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp16, dest);
            Write(tmp16, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock tmp17;
        if((tmp17 = obj.licenceUnlock)!=null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp17, dest);
            Write(tmp17, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo tmp18;
        if((tmp18 = obj.purchaseInfo)!=null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp18, dest);
            Write(tmp18, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ClientConnection.ResponsePeekMessagesFromMailbox.Message.AdReward tmp19;
        if((tmp19 = obj.adReward)!=null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp19, dest);
            Write(tmp19, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // Field 19 is the highest number used here. Numbers 1 to 19 each appear once in this
        // writer, so any new part needs a number outside that range.
        ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseReceived tmp20;
        if((tmp20 = obj.purchaseReceived)!=null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp20, dest);
            Write(tmp20, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
    }
}
