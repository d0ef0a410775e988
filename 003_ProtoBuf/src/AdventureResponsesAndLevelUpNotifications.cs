/*
 * Converts a group of game protocol messages to and from the protobuf wire format, using paired
 * static Write and Read overloads that C# overload resolution picks by message type. Each Read
 * loops over field headers until the reader reports the end of the current message. It creates the
 * target object on the first header and recurses into other Read overloads for nested messages.
 * Each Write emits fields in ascending field-number order, skipping null references and empty
 * nullables but always emitting plain numbers and booleans. Repeated fields go out as one entry
 * per non-null element and are read back by appending to the existing array.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PrecompiledProtos : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Builds or fills a StartAdventureTaskResponse from the reader's current message. Field 1 is
    /// the only known field and is merged into the existing adventureState; any other field number
    /// is skipped. The method returns a non-null object even when the message has no fields. A
    /// caller may pass an existing instance to merge into, or null to get a new one.
    /// </summary>
    private static global::ClientConnection.StartAdventureTaskResponse Read(global::ClientConnection.StartAdventureTaskResponse obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        
        // ReadFieldHeader returns zero or less once the current message or sub-item is exhausted,
        // which ends the loop; a positive value is the field number of the next entry.
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
        switch(fieldNumber)
        {
            case 1:
            {
                // The object is created only when a field actually arrives, so a non-null instance
                // passed in by the caller is filled in place rather than replaced.
                if(obj == null)
                {
                    obj = new global::ClientConnection.StartAdventureTaskResponse();
                    // Registers the new instance with the reader right after construction and
                    // before any nested data is read, which is the order the reader's object
                    // tracking relies on.
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                // The current adventureState is passed into the nested Read, so a second
                // occurrence of field 1 merges into the first rather than replacing it, as
                // protobuf requires for singular message fields.
                global::ClientConnection.AdventureStateMessage val;val = obj.adventureState;
                // StartSubItem bounds the reader to the length-delimited payload of this field,
                // and EndSubItem with the same token restores the outer bounds; the two calls must
                // stay paired around the nested Read.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                val = Read(val, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // The nested Read returns a non-null object in every path shown in this file, so
                // in practice this assignment stores either the merged existing instance or a
                // newly created one.
                if(val != null)
                    obj.adventureState = val;
                continue;
            }
            // Unknown field numbers still force creation of the object, then SkipField discards
            // the payload according to its wire type, so messages with extra fields parse without
            // error.
            default:
                if(obj == null)
                {
                    obj = new global::ClientConnection.StartAdventureTaskResponse();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                reader.SkipField();
                continue;
        }
        }
        // With an empty payload the loop never runs, so this block guarantees a default instance
        // is returned instead of null. For example, a zero-length sub-item for adventureState
        // yields an empty StartAdventureTaskResponse.
        if(obj == null)
        {
            obj = new global::ClientConnection.StartAdventureTaskResponse();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes a CollectAdventurePrizesResponse as field 1, the optional adventure state, followed
    /// by zero or more field 2 entries for prizes. If both references are null, nothing is written,
    /// which the matching Read turns back into an empty object.
    /// </summary>
    private static void Write(global::ClientConnection.CollectAdventurePrizesResponse obj, global::ProtoBuf.ProtoWriter writer)
    {
            global::ClientConnection.AdventureStateMessage val_adventureState = obj.adventureState;
            if (val_adventureState != null)
            {
                // WireType.String marks a length-delimited entry, which is how protobuf encodes
                // every embedded message, not only text.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // The writer's StartSubItem and EndSubItem bracket the nested Write so that the
                // length prefix of the sub-message matches the bytes written between them; tokens
                // must be closed in reverse order of opening.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val_adventureState, writer);
                Write(val_adventureState, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // A null array emits nothing, and so does an empty array; after a round trip, both
            // come back as a null prizes field.
            global::ClientConnection.ItemRef[] val_prizes = obj.prizes;
            if (val_prizes != null)
            {
                global::ClientConnection.ItemRef[] items = val_prizes;
                for (int i = 0, len = items.Length ; i < len ; ++i) { 
                    global::ClientConnection.ItemRef item = items[i];
                    // Null elements are skipped without a placeholder. An array [a, null, b] is
                    // written as two field 2 entries and reads back as the two-element array [a,
                    // b].
                    if (item != null)
                    {
                        // Each element gets its own field header, so the repeated message field is
                        // unpacked, which is the only encoding protobuf allows for repeated
                        // messages.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
    }
    /// <summary>
    /// Fills a CollectAdventurePrizesResponse, merging field 1 into the existing adventure state
    /// and appending field 2 entries to the existing prizes array. Unknown fields are skipped, and
    /// an empty message still yields a new instance.
    /// </summary>
    private static global::ClientConnection.CollectAdventurePrizesResponse Read(global::ClientConnection.CollectAdventurePrizesResponse obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
        switch(fieldNumber)
        {
            case 1:
            {
                if(obj == null)
                {
                    obj = new global::ClientConnection.CollectAdventurePrizesResponse();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                global::ClientConnection.AdventureStateMessage val;val = obj.adventureState;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                val = Read(val, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if(val != null)
                    obj.adventureState = val;
                continue;
            }
            case 2:
            {
                if(obj == null)
                {
                    obj = new global::ClientConnection.CollectAdventurePrizesResponse();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                // The existing array is kept, so prizes arriving in several separate runs, or into
                // an object the caller already populated, are concatenated rather than
                // overwritten.
                global::ClientConnection.ItemRef[] oldVal = obj.prizes;
                global::ClientConnection.ItemRef[] newVal;
// A list collects the items of one run before a single array of the final size is allocated, which
// avoids resizing the array once per element.
var snapshot__newVal = new System.Collections.Generic.List<global::ClientConnection.ItemRef>();
                // read the first field 
                int fieldNum = reader.FieldNumber;
                // The outer loop has already consumed the first field 2 header, so the body runs
                // once before any check. TryReadFieldHeader then consumes the next header only if
                // it carries the same field number; otherwise it leaves that header for the outer
                // loop to read.
                do {
                    global::ProtoBuf.SubItemToken token;
                    global::ClientConnection.ItemRef item;
// Passing null makes each element a fresh ItemRef, so repeated entries are never merged into one
// another or into elements already in the array.
token = global::ProtoBuf.ProtoReader.StartSubItem(reader); item=Read((global::ClientConnection.ItemRef)null,reader); global::ProtoBuf.ProtoReader.EndSubItem(token,reader);
                    snapshot__newVal.Add(item);

                } while(reader.TryReadFieldHeader(fieldNum));
                    {
                        // Example: if prizes already holds 2 items and the run contains 3 entries,
                        // oldLen is 2, the new array has length 5, the old items fill indices 0
                        // and 1, and the new items fill indices 2 to 4.
                        int oldLen = oldVal == null ? 0 : oldVal.Length;
                        // The copy of the old array is skipped when oldLen is zero, which also
                        // covers a null oldVal.
                        newVal = new global::ClientConnection.ItemRef[oldLen + snapshot__newVal.Count];                                            if(oldLen != 0) oldVal.CopyTo(newVal, 0);
                        snapshot__newVal.CopyTo(newVal, oldLen);
                    }
                if(newVal != null)
                    obj.prizes = newVal;
                continue;
            }
            default:
                if(obj == null)
                {
                    obj = new global::ClientConnection.CollectAdventurePrizesResponse();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                reader.SkipField();
                continue;
        }
        }
        if(obj == null)
        {
            obj = new global::ClientConnection.CollectAdventurePrizesResponse();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes a CurrentSubResponse: an optional nested Sub as field 1, then three optional int
    /// timestamps as fields 2, 3 and 4. Each timestamp is written only when it has a value.
    /// </summary>
    private static void Write(global::ClientConnection.CurrentSubResponse obj, global::ProtoBuf.ProtoWriter writer)
    {
            global::ClientConnection.Sub val_sub = obj.sub;
            if (val_sub != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val_sub, writer);
                Write(val_sub, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // An empty nullable writes nothing, so the reader leaves the matching property
            // untouched. A present value of zero is still written, so zero and absent stay
            // distinct after a round trip.
            global::System.Nullable<int> val_startTS = obj.startTS;
            if (val_startTS != null)
            {
                int __value = val_startTS.GetValueOrDefault();
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                // Int32 is written as a plain varint, not zig-zag encoded, so a negative timestamp
                // takes ten bytes on the wire, while small positive values take one to five bytes.
                global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
            }
            // The same local is reused for lastCollectTS and then currentTS; each value is read
            // from the object immediately before its own check, so the fields do not affect one
            // another.
            val_startTS = obj.lastCollectTS;
            if (val_startTS != null)
            {
                int __value = val_startTS.GetValueOrDefault();
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
            }
            val_startTS = obj.currentTS;
            if (val_startTS != null)
            {
                int __value = val_startTS.GetValueOrDefault();
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
            }
    }
    /// <summary>
    /// Fills a CurrentSubResponse by merging field 1 into the existing Sub and assigning fields 2
    /// to 4 as nullable ints. Unknown fields are skipped, and an empty message still yields a new
    /// instance.
    /// </summary>
    private static global::ClientConnection.CurrentSubResponse Read(global::ClientConnection.CurrentSubResponse obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
        switch(fieldNumber)
        {
            case 1:
            {
                if(obj == null)
                {
                    obj = new global::ClientConnection.CurrentSubResponse();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                global::ClientConnection.Sub val;val = obj.sub;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                val = Read(val, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if(val != null)
                    obj.sub = val;
                continue;
            }
            case 2:
            {
                if(obj == null)
                {
                    obj = new global::ClientConnection.CurrentSubResponse();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                // Any field 2 that is present produces a nullable with a value, even when the
                // value is zero. If the field appears twice, the later value wins.
                global::System.Nullable<int> val;val = reader.ReadInt32();
                obj.startTS = val;
                continue;
            }
            case 3:
            {
                if(obj == null)
                {
                    obj = new global::ClientConnection.CurrentSubResponse();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                global::System.Nullable<int> val;val = reader.ReadInt32();
                obj.lastCollectTS = val;
                continue;
            }
            case 4:
            {
                if(obj == null)
                {
                    obj = new global::ClientConnection.CurrentSubResponse();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                global::System.Nullable<int> val;val = reader.ReadInt32();
                obj.currentTS = val;
                continue;
            }
            default:
                if(obj == null)
                {
                    obj = new global::ClientConnection.CurrentSubResponse();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                reader.SkipField();
                continue;
        }
        }
        if(obj == null)
        {
            obj = new global::ClientConnection.CurrentSubResponse();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes a LevelUpNotification as up to three nested messages, msg, level and rewards, in
    /// fields 1, 2 and 3, omitting any that are null.
    /// </summary>
    private static void Write(global::ClientConnection.LevelUpNotification obj, global::ProtoBuf.ProtoWriter writer)
    {
            global::ClientConnection.NotificationMsg val_msg = obj.msg;
            if (val_msg != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val_msg, writer);
                Write(val_msg, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            global::ClientConnection.Level val_level = obj.level;
            if (val_level != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val_level, writer);
                Write(val_level, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            global::ClientConnection.Rewards val_rewards = obj.rewards;
            if (val_rewards != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val_rewards, writer);
                Write(val_rewards, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
    }
    /// <summary>
    /// Fills a LevelUpNotification, merging each of its three nested messages into the instance
    /// already on the object. Unknown fields are skipped, and an empty message still yields a new
    /// instance.
    /// </summary>
    private static global::ClientConnection.LevelUpNotification Read(global::ClientConnection.LevelUpNotification obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
        switch(fieldNumber)
        {
            case 1:
            {
                if(obj == null)
                {
                    obj = new global::ClientConnection.LevelUpNotification();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                // Passing the current msg into Read lets repeated occurrences of field 1
                // accumulate into one NotificationMsg; the same pattern applies to level and
                // rewards below.
                global::ClientConnection.NotificationMsg val;val = obj.msg;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                val = Read(val, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if(val != null)
                    obj.msg = val;
                continue;
            }
            case 2:
            {
                if(obj == null)
                {
                    obj = new global::ClientConnection.LevelUpNotification();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                global::ClientConnection.Level val;val = obj.level;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                val = Read(val, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if(val != null)
                    obj.level = val;
                continue;
            }
            case 3:
            {
                if(obj == null)
                {
                    obj = new global::ClientConnection.LevelUpNotification();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                global::ClientConnection.Rewards val;val = obj.rewards;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                val = Read(val, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if(val != null)
                    obj.rewards = val;
                continue;
            }
            default:
                if(obj == null)
                {
                    obj = new global::ClientConnection.LevelUpNotification();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                reader.SkipField();
                continue;
        }
        }
        if(obj == null)
        {
            obj = new global::ClientConnection.LevelUpNotification();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes a QuestRewardWithType as its type in field 1, followed by one field 2 entry for each
    /// non-null ItemRef in items.
    /// </summary>
    private static void Write(global::ClientConnection.QuestRewardWithType obj, global::ProtoBuf.ProtoWriter writer)
    {
            uint val_type = obj.type;

            // The uint type is written unconditionally, even when it is zero, so every serialized
            // reward carries field 1 and the reader always assigns type.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(val_type, writer);
            global::ClientConnection.ItemRef[] val_items = obj.items;
            if (val_items != null)
            {
                global::ClientConnection.ItemRef[] items = val_items;
                for (int i = 0, len = items.Length ; i < len ; ++i) { 
                    global::ClientConnection.ItemRef item = items[i];
                    if (item != null)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
    }
    /// <summary>
    /// Fills a QuestRewardWithType from field 1, the type, and from runs of field 2, the items,
    /// which are appended to any existing array. Unknown fields are skipped.
    /// </summary>
    private static global::ClientConnection.QuestRewardWithType Read(global::ClientConnection.QuestRewardWithType obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
        switch(fieldNumber)
        {
            case 1:
            {
                if(obj == null)
                {
                    obj = new global::ClientConnection.QuestRewardWithType();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }

                // ReadUInt32 decodes the varint written by WriteUInt32; a repeated field 1
                // overwrites the earlier value.
                uint val;val = reader.ReadUInt32();
  
                obj.type = val;
                continue;
            }
            case 2:
            {
                if(obj == null)
                {
                    obj = new global::ClientConnection.QuestRewardWithType();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                // Same append scheme as prizes above: consecutive field 2 entries are gathered
                // into a list and concatenated after the existing items.
                global::ClientConnection.ItemRef[] oldVal = obj.items;
                global::ClientConnection.ItemRef[] newVal;
var snapshot__newVal = new System.Collections.Generic.List<global::ClientConnection.ItemRef>();
                // read the first field 
                int fieldNum = reader.FieldNumber;
                do {
                    global::ProtoBuf.SubItemToken token;
                    global::ClientConnection.ItemRef item;
token = global::ProtoBuf.ProtoReader.StartSubItem(reader); item=Read((global::ClientConnection.ItemRef)null,reader); global::ProtoBuf.ProtoReader.EndSubItem(token,reader);
                    snapshot__newVal.Add(item);

                } while(reader.TryReadFieldHeader(fieldNum));
                    {
                        int oldLen = oldVal == null ? 0 : oldVal.Length;
                        newVal = new global::ClientConnection.ItemRef[oldLen + snapshot__newVal.Count];                                            if(oldLen != 0) oldVal.CopyTo(newVal, 0);
                        snapshot__newVal.CopyTo(newVal, oldLen);
                    }
                if(newVal != null)
                    obj.items = newVal;
                continue;
            }
            default:
                if(obj == null)
                {
                    obj = new global::ClientConnection.QuestRewardWithType();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                reader.SkipField();
                continue;
        }
        }
        if(obj == null)
        {
            obj = new global::ClientConnection.QuestRewardWithType();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes a MissionNotification in field order 1 to 10. The fields are: nested msg, three
    /// optional int ids, an always-written state, repeated reward items, an always-written
    /// offerHelp flag, nested missions, repeated hunted animals and repeated typed rewards. Null
    /// references, empty nullables and null array elements are omitted.
    /// </summary>
    private static void Write(global::ClientConnection.MissionNotification obj, global::ProtoBuf.ProtoWriter writer)
    {
            global::ClientConnection.NotificationMsg val_msg = obj.msg;
            if (val_msg != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val_msg, writer);
                Write(val_msg, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // The three ids share the same local and are each written only when present, so a
            // missing id and an id of zero remain distinguishable to the reader.
            global::System.Nullable<int> val_idMission = obj.idMission;
            if (val_idMission != null)
            {
                int __value = val_idMission.GetValueOrDefault();
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
            }
            val_idMission = obj.idQuest;
            if (val_idMission != null)
            {
                int __value = val_idMission.GetValueOrDefault();
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
            }
            val_idMission = obj.idTask;
            if (val_idMission != null)
            {
                int __value = val_idMission.GetValueOrDefault();
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
            }
            // The uint state has no null form and is always emitted as field 5, including the
            // value zero.
            uint val_state = obj.state;

            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(val_state, writer);
            global::ClientConnection.ItemRef[] val_rewards = obj.rewards;
            if (val_rewards != null)
            {
                global::ClientConnection.ItemRef[] items = val_rewards;
                for (int i = 0, len = items.Length ; i < len ; ++i) { 
                    global::ClientConnection.ItemRef item = items[i];
                    if (item != null)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            // The bool is always written as field 7 in varint form, one byte holding 0 or 1, so a
            // false value still appears on the wire.
            bool val_offerHelp = obj.offerHelp;

            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val_offerHelp, writer);
            global::ClientConnection.MissionsStateMessage val_missions = obj.missions;
            if (val_missions != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val_missions, writer);
                Write(val_missions, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // Hunted animals go out as one length-delimited field 9 entry per non-null element,
            // with null elements dropped in the same way as rewards.
            global::ClientConnection.HuntedAnimalForSummary[] val_huntedAnimals = obj.huntedAnimals;
            if (val_huntedAnimals != null)
            {
                global::ClientConnection.HuntedAnimalForSummary[] items = val_huntedAnimals;
                for (int i = 0, len = items.Length ; i < len ; ++i) { 
                    global::ClientConnection.HuntedAnimalForSummary item = items[i];
                    if (item != null)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            // Typed rewards use field 10; each element is serialized through the
            // QuestRewardWithType writer, so its type is always included.
            global::ClientConnection.QuestRewardWithType[] val_rewardsWithTypes = obj.rewardsWithTypes;
            if (val_rewardsWithTypes != null)
            {
                global::ClientConnection.QuestRewardWithType[] items = val_rewardsWithTypes;
                for (int i = 0, len = items.Length ; i < len ; ++i) { 
                    global::ClientConnection.QuestRewardWithType item = items[i];
                    if (item != null)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
    }
    /// <summary>
    /// Fills a MissionNotification field by field. Nested messages in fields 1 and 8 are merged
    /// into existing instances, and the repeated fields 6, 9 and 10 are appended to existing
    /// arrays. Scalar fields are overwritten by the last occurrence. Unknown fields are skipped,
    /// and an empty message still yields a new instance.
    /// </summary>
    private static global::ClientConnection.MissionNotification Read(global::ClientConnection.MissionNotification obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
        switch(fieldNumber)
        {
            case 1:
            {
                if(obj == null)
                {
                    obj = new global::ClientConnection.MissionNotification();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                global::ClientConnection.NotificationMsg val;val = obj.msg;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                val = Read(val, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if(val != null)
                    obj.msg = val;
                continue;
            }
            case 2:
            {
                if(obj == null)
                {
                    obj = new global::ClientConnection.MissionNotification();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                // Each present id field is stored with a value, including zero; ids absent from
                // the stream leave the existing property unchanged.
                global::System.Nullable<int> val;val = reader.ReadInt32();
                obj.idMission = val;
                continue;
            }
            case 3:
            {
                if(obj == null)
                {
                    obj = new global::ClientConnection.MissionNotification();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                global::System.Nullable<int> val;val = reader.ReadInt32();
                obj.idQuest = val;
                continue;
            }
            case 4:
            {
                if(obj == null)
                {
                    obj = new global::ClientConnection.MissionNotification();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                global::System.Nullable<int> val;val = reader.ReadInt32();
                obj.idTask = val;
                continue;
            }
            case 5:
            {
                if(obj == null)
                {
                    obj = new global::ClientConnection.MissionNotification();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }

                uint val;val = reader.ReadUInt32();
  
                obj.state = val;
                continue;
            }
            case 6:
            {
                if(obj == null)
                {
                    obj = new global::ClientConnection.MissionNotification();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                // Rewards in field 6 follow the append pattern: a run of consecutive field 6
                // entries becomes one list, which is then placed after the existing rewards array.
                global::ClientConnection.ItemRef[] oldVal = obj.rewards;
                global::ClientConnection.ItemRef[] newVal;
var snapshot__newVal = new System.Collections.Generic.List<global::ClientConnection.ItemRef>();
                // read the first field 
                int fieldNum = reader.FieldNumber;
                do {
                    global::ProtoBuf.SubItemToken token;
                    global::ClientConnection.ItemRef item;
token = global::ProtoBuf.ProtoReader.StartSubItem(reader); item=Read((global::ClientConnection.ItemRef)null,reader); global::ProtoBuf.ProtoReader.EndSubItem(token,reader);
                    snapshot__newVal.Add(item);

                } while(reader.TryReadFieldHeader(fieldNum));
                    {
                        int oldLen = oldVal == null ? 0 : oldVal.Length;
                        newVal = new global::ClientConnection.ItemRef[oldLen + snapshot__newVal.Count];                                            if(oldLen != 0) oldVal.CopyTo(newVal, 0);
                        snapshot__newVal.CopyTo(newVal, oldLen);
                    }
                if(newVal != null)
                    obj.rewards = newVal;
                continue;
            }
            case 7:
            {
                if(obj == null)
                {
                    obj = new global::ClientConnection.MissionNotification();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }

                // ReadBoolean turns the varint into a bool; a later field 7 replaces an earlier
                // one.
                bool val;val = reader.ReadBoolean();
  
                obj.offerHelp = val;
                continue;
            }
            case 8:
            {
                if(obj == null)
                {
                    obj = new global::ClientConnection.MissionNotification();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                global::ClientConnection.MissionsStateMessage val;val = obj.missions;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                val = Read(val, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if(val != null)
                    obj.missions = val;
                continue;
            }
            case 9:
            {
                if(obj == null)
                {
                    obj = new global::ClientConnection.MissionNotification();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                // Hunted animals are appended the same way. For example, two field 9 entries
                // separated by a field 10 entry form two runs, each appended in turn, so the final
                // array still holds both in stream order.
                global::ClientConnection.HuntedAnimalForSummary[] oldVal = obj.huntedAnimals;
                global::ClientConnection.HuntedAnimalForSummary[] newVal;
var snapshot__newVal = new System.Collections.Generic.List<global::ClientConnection.HuntedAnimalForSummary>();
                // read the first field 
                int fieldNum = reader.FieldNumber;
                do {
                    global::ProtoBuf.SubItemToken token;
                    global::ClientConnection.HuntedAnimalForSummary item;
token = global::ProtoBuf.ProtoReader.StartSubItem(reader); item=Read((global::ClientConnection.HuntedAnimalForSummary)null,reader); global::ProtoBuf.ProtoReader.EndSubItem(token,reader);
                    snapshot__newVal.Add(item);

                } while(reader.TryReadFieldHeader(fieldNum));
                    {
                        int oldLen = oldVal == null ? 0 : oldVal.Length;
                        newVal = new global::ClientConnection.HuntedAnimalForSummary[oldLen + snapshot__newVal.Count];                                            if(oldLen != 0) oldVal.CopyTo(newVal, 0);
                        snapshot__newVal.CopyTo(newVal, oldLen);
                    }
                if(newVal != null)
                    obj.huntedAnimals = newVal;
                continue;
            }
            case 10:
            {
                if(obj == null)
                {
                    obj = new global::ClientConnection.MissionNotification();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                // Typed rewards in field 10 are read with a null target, so each element is a new
                // QuestRewardWithType whose items come only from its own sub-message.
                global::ClientConnection.QuestRewardWithType[] oldVal = obj.rewardsWithTypes;
                global::ClientConnection.QuestRewardWithType[] newVal;
var snapshot__newVal = new System.Collections.Generic.List<global::ClientConnection.QuestRewardWithType>();
                // read the first field 
                int fieldNum = reader.FieldNumber;
                do {
                    global::ProtoBuf.SubItemToken token;
                    global::ClientConnection.QuestRewardWithType item;
token = global::ProtoBuf.ProtoReader.StartSubItem(reader); item=Read((global::ClientConnection.QuestRewardWithType)null,reader); global::ProtoBuf.ProtoReader.EndSubItem(token,reader);
                    snapshot__newVal.Add(item);

                } while(reader.TryReadFieldHeader(fieldNum));
                    {
                        int oldLen = oldVal == null ? 0 : oldVal.Length;
                        newVal = new global::ClientConnection.QuestRewardWithType[oldLen + snapshot__newVal.Count];                                            if(oldLen != 0) oldVal.CopyTo(newVal, 0);
                        snapshot__newVal.CopyTo(newVal, oldLen);
                    }
                if(newVal != null)
                    obj.rewardsWithTypes = newVal;
                continue;
            }
            default:
                if(obj == null)
                {
                    obj = new global::ClientConnection.MissionNotification();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                // Field numbers above 10, or any other unknown number, are discarded here, so
                // senders with newer fields can still be read.
                reader.SkipField();
                continue;
        }
        }
        // Covers a message with no fields at all, which returns an empty MissionNotification
        // rather than null.
        if(obj == null)
        {
            obj = new global::ClientConnection.MissionNotification();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes a RankingNotification as an optional nested msg in field 1, the position and score in
    /// fields 2 and 3, and optional nested rewards in field 4.
    /// </summary>
    private static void Write(global::ClientConnection.RankingNotification obj, global::ProtoBuf.ProtoWriter writer)
    {
            global::ClientConnection.NotificationMsg val_msg = obj.msg;
            if (val_msg != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val_msg, writer);
                Write(val_msg, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // The uint position is always written as a varint, even when it is zero.
            uint val_position = obj.position;

            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(val_position, writer);
            float val_score = obj.score;

            // The float score is always written as Fixed32, a four-byte little-endian IEEE 754
            // value, so it costs exactly four bytes plus its header regardless of magnitude.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(val_score, writer);
            // Rewards are written last and only when not null, which keeps fields in ascending
            // order as protobuf writers conventionally do.
            global::ClientConnection.Rewards val_rewards = obj.rewards;
            if (val_rewards != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val_rewards, writer);
                Write(val_rewards, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
    }
}
