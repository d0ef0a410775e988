/*
 * Reads and writes the protobuf wire form of several mailbox message payload types nested under
 * ResponsePeekMessagesFromMailbox.Message, as overloads of Read and Write on this partial
 * TypeModel. Each Read loops over field headers and creates its target object on first need. It
 * then picks a branch by field number, skips numbers it does not know, and recurses into the
 * matching Read overload for nested messages framed by StartSubItem and EndSubItem. Repeated
 * fields are collected into a list and appended to any array already on the object. Each Write
 * emits fields in ascending number order, leaves out null references, and frames nested messages
 * the same way.
 */
using System;
public sealed partial class PrecompiledProtos : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes a ChampionshipReward from the current message or sub-item. Passing an existing
    /// instance merges the decoded fields into it; passing null gets a new instance back.
    /// </summary>
    private static global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChampionshipReward Read(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChampionshipReward obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns zero once the current sub-item or the stream is exhausted, so
        // this loop reads only this message's own fields and stops without entering the enclosing
        // message.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: {
                    // The object is created lazily in every branch and registered with the reader
                    // through NoteObject, so a caller-supplied instance is reused and a new one is
                    // made only when none was passed in.
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChampionshipReward(), reader); }
                    int tmp7 = reader.ReadInt32();
                    // A plain scalar assignment, so if field 1 appears more than once the last
                    // value read wins.
                    obj.startTimestamp = tmp7;
                    break; 
                }
                case 2: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChampionshipReward(), reader); }
                    string tmp6 = reader.ReadString();
                    // Only a non-null result replaces rank, so a caller-supplied instance keeps
                    // its old value otherwise.
                    if (tmp6 != null) { obj.rank = tmp6; }
                    break; 
                }
                case 3: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChampionshipReward(), reader); }
                    // The current rewards value is handed to the nested Read so that a second
                    // occurrence of field 3 merges into the same Rewards object instead of
                    // replacing it. For example, two field-3 entries each carrying different
                    // sub-fields end up combined in one object.
                    global::ClientConnection.Rewards tmp5 = obj.rewards;
                    // StartSubItem limits the reader to the nested message's length-delimited
                    // bytes. The matching EndSubItem restores the outer limit, so the two calls
                    // must always be paired around the nested Read.
                    global::ProtoBuf.SubItemToken tmp2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::ClientConnection.Rewards tmp3 = Read(tmp5, reader);
                    ProtoBuf.ProtoReader.EndSubItem(tmp2,reader);
                    global::ClientConnection.Rewards tmp = tmp3;
                    if (tmp != null) { obj.rewards = tmp; }
                    break; 
                }
                case 4: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChampionshipReward(), reader); }
                    // Same merge-into-existing pattern as rewards, applied to the cup field
                    // through the OwnedCup overload of Read.
                    global::ClientConnection.OwnedCup tmp11 = obj.cup;
                    global::ProtoBuf.SubItemToken tmp8 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::ClientConnection.OwnedCup tmp9 = Read(tmp11, reader);
                    ProtoBuf.ProtoReader.EndSubItem(tmp8,reader);
                    global::ClientConnection.OwnedCup tmp4 = tmp9;
                    if (tmp4 != null) { obj.cup = tmp4; }
                    break; 
                }
                default: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChampionshipReward(), reader); }
                    // SkipField consumes the unknown field according to its wire type, so the
                    // following headers stay aligned. The object is still created first, so even a
                    // message made only of unknown fields yields an instance.
                    reader.SkipField();
                    break;
                }
            }
        }
        // Reached when the input had no fields at all, for example a zero-length sub-item, so the
        // method never returns null.
        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChampionshipReward(), reader); }
        return obj;
    }

    /// <summary>
    /// Encodes an Offerpack. basePrice is always written, even when it is zero. The three reference
    /// fields are written only when non-null.
    /// </summary>
    private static void Write(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.Offerpack obj, ProtoBuf.ProtoWriter writer) {
        float tmp56 = obj.basePrice;
        // Fixed32 stores the float as exactly four bytes whatever its value, and the Offerpack
        // Read takes it back with ReadSingle under field 1.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(tmp56, writer);
        string tmp57 = obj.storeId;
        if (tmp57 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(tmp57, writer);
        }
        string tmp58 = obj.window;
        if (tmp58 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(tmp58, writer);
        }
        global::ClientConnection.AssetBundle tmp59 = obj.bundle;
        if (tmp59 != null) {
            // Nested messages go out as length-delimited (WireType.String). StartSubItem opens the
            // frame for the length prefix and EndSubItem closes it once the nested bytes are
            // known.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken tmp60 = ProtoBuf.ProtoWriter.StartSubItem(tmp59, writer);
            // Overload resolution on the static type AssetBundle selects the AssetBundle Write,
            // not this Offerpack one.
            Write(tmp59, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tmp60, writer);
        }
        global::ClientConnection.AssetBundle tmp61 = obj.backgroundBundle;
        if (tmp61 != null) {
            // backgroundBundle uses the same AssetBundle encoding as bundle and is told apart only
            // by field number 5.
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken tmp62 = ProtoBuf.ProtoWriter.StartSubItem(tmp61, writer);
            Write(tmp61, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tmp62, writer);
        }
    }

    /// <summary>
    /// Decodes an Offerpack using the same field numbers and wire types that the Offerpack Write
    /// emits, so a written instance reads back with the same field values.
    /// </summary>
    private static global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.Offerpack Read(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.Offerpack obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.Offerpack(), reader); }
                    // ReadSingle consumes the four Fixed32 bytes written for basePrice.
                    float tmp69 = reader.ReadSingle();
                    obj.basePrice = tmp69;
                    break; 
                }
                case 2: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.Offerpack(), reader); }
                    string tmp68 = reader.ReadString();
                    if (tmp68 != null) { obj.storeId = tmp68; }
                    break; 
                }
                case 3: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.Offerpack(), reader); }
                    string tmp70 = reader.ReadString();
                    if (tmp70 != null) { obj.window = tmp70; }
                    break; 
                }
                case 4: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.Offerpack(), reader); }
                    // The existing bundle is passed in so that repeated occurrences of field 4
                    // merge rather than overwrite, and the result is kept only if non-null.
                    global::ClientConnection.AssetBundle tmp72 = obj.bundle;
                    global::ProtoBuf.SubItemToken tmp65 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::ClientConnection.AssetBundle tmp66 = Read(tmp72, reader);
                    ProtoBuf.ProtoReader.EndSubItem(tmp65,reader);
                    global::ClientConnection.AssetBundle tmp64 = tmp66;
                    if (tmp64 != null) { obj.bundle = tmp64; }
                    break; 
                }
                case 5: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.Offerpack(), reader); }
                    // Handled separately from field 4 even though the type is the same, so each
                    // AssetBundle merges only with its own earlier value.
                    global::ClientConnection.AssetBundle tmp75 = obj.backgroundBundle;
                    global::ProtoBuf.SubItemToken tmp71 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::ClientConnection.AssetBundle tmp73 = Read(tmp75, reader);
                    ProtoBuf.ProtoReader.EndSubItem(tmp71,reader);
                    global::ClientConnection.AssetBundle tmp67 = tmp73;
                    if (tmp67 != null) { obj.backgroundBundle = tmp67; }
                    break; 
                }
                default: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.Offerpack(), reader); }
                    reader.SkipField();
                    break;
                }
            }
        }
        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.Offerpack(), reader); }
        return obj;
    }

    /// <summary>
    /// Encodes a TournamentReward, whose only field is the nested rewards message. When rewards is
    /// null nothing is written, so the encoded message is empty.
    /// </summary>
    private static void Write(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.TournamentReward obj, ProtoBuf.ProtoWriter writer) {
        global::ClientConnection.Rewards tmp98 = obj.rewards;
        if (tmp98 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken tmp99 = ProtoBuf.ProtoWriter.StartSubItem(tmp98, writer);
            Write(tmp98, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tmp99, writer);
        }
    }

    /// <summary>
    /// Decodes a TournamentReward. An empty message still returns a fresh instance whose rewards is
    /// left as the constructor set it.
    /// </summary>
    private static global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.TournamentReward Read(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.TournamentReward obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.TournamentReward(), reader); }
                    global::ClientConnection.Rewards tmp107 = obj.rewards;
                    global::ProtoBuf.SubItemToken tmp104 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Recurses into the Rewards overload with the current value, so split
                    // occurrences of field 1 merge into one Rewards object.
                    global::ClientConnection.Rewards tmp105 = Read(tmp107, reader);
                    ProtoBuf.ProtoReader.EndSubItem(tmp104,reader);
                    global::ClientConnection.Rewards tmp103 = tmp105;
                    if (tmp103 != null) { obj.rewards = tmp103; }
                    break; 
                }
                default: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.TournamentReward(), reader); }
                    reader.SkipField();
                    break;
                }
            }
        }
        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.TournamentReward(), reader); }
        return obj;
    }

    /// <summary>
    /// Encodes a DailyQuestReward. taskNumber and extra are always written, and rewards is written
    /// as one separate field-3 entry per element, not packed. Null elements are dropped, so [a,
    /// null, b] reads back as [a, b].
    /// </summary>
    private static void Write(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.DailyQuestReward obj, ProtoBuf.ProtoWriter writer) {
        int tmp117 = obj.taskNumber;
        // Int32 is written as a varint, so small non-negative values take one byte. Under protobuf
        // encoding a negative value is sign-extended to the full ten bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmp117, writer);
        bool tmp118 = obj.extra;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        // A boolean is a varint of 0 or 1 under field 2.
        ProtoBuf.ProtoWriter.WriteBoolean(tmp118, writer);
        global::ClientConnection.ItemRef[] tmp119 = obj.rewards;
        if (tmp119 != null) {
            foreach (global::ClientConnection.ItemRef tmp120 in tmp119) {
                // Skipping null entries is needed because a nested message must have an object to
                // write. It also means array positions are not preserved when nulls are present.
                if (tmp120 == null) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken tmp121 = ProtoBuf.ProtoWriter.StartSubItem(tmp120, writer);
                Write(tmp120, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tmp121, writer);
            }
        }
    }

    /// <summary>
    /// Decodes a DailyQuestReward. Field 3 entries are appended to whatever rewards array the
    /// object already holds, never replacing it.
    /// </summary>
    private static global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.DailyQuestReward Read(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.DailyQuestReward obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.DailyQuestReward(), reader); }
                    int tmp126 = reader.ReadInt32();
                    obj.taskNumber = tmp126;
                    break; 
                }
                case 2: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.DailyQuestReward(), reader); }
                    bool tmp125 = reader.ReadBoolean();
                    obj.extra = tmp125;
                    break; 
                }
                case 3: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.DailyQuestReward(), reader); }
                    // The existing array is kept so the newly read elements can be appended after
                    // it.
                    global::ClientConnection.ItemRef[] tmp130 = obj.rewards;
                    global::ClientConnection.ItemRef[] newArray121;
                    global::System.Collections.Generic.List<global::ClientConnection.ItemRef> tmp131 = new global::System.Collections.Generic.List<global::ClientConnection.ItemRef>();
                    // Remembers the field number just read so the loop below continues only while
                    // the next header carries the same number.
                    int tmp128 = reader.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken tmp132 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each element is read into a fresh ItemRef (null is passed) because every
                        // entry is its own message, not a merge target.
                        global::ClientConnection.ItemRef tmp129 = Read((global::ClientConnection.ItemRef)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(tmp132,reader);
                        tmp131.Add(tmp129);
                    } while (reader.TryReadFieldHeader(tmp128));
                    global::System.Collections.Generic.List<global::ClientConnection.ItemRef> tmp127 = tmp131;

                    // Builds the appended array. With 2 existing rewards and 3 newly read, the new
                    // array has 5 slots: old items at 0 and 1, new ones at 2 to 4. If field 3
                    // entries are split by another field, this branch runs again and appends
                    // again.
                    int tmp122 = (tmp130 == null) ? 0 : tmp130.Length;
                    // From here the variable that held the field number is reused as the copy
                    // offset, namely the count of existing elements.
                    tmp128 = tmp122;
                    newArray121
                     = new global::ClientConnection.ItemRef[tmp122 + tmp127.Count];
                    // The copy is skipped when there were no existing elements, which also keeps a
                    // null existing array from being dereferenced.
                    if (tmp128 != 0) tmp130.CopyTo(newArray121, 0);
                    tmp127.CopyTo(newArray121, tmp128);
                    global::ClientConnection.ItemRef[] tmp123 = newArray121;
                    // The new array is never null here, so rewards is always replaced by the
                    // combined array.
                    if (tmp123 != null) { obj.rewards = tmp123; }
                    break; 
                }
                default: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.DailyQuestReward(), reader); }
                    reader.SkipField();
                    break;
                }
            }
        }
        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.DailyQuestReward(), reader); }
        return obj;
    }

    /// <summary>
    /// Encodes an AchievementsReward: categoryId and level are always written as varints, then each
    /// non-null rewards element goes out as its own field-3 nested message.
    /// </summary>
    private static void Write(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AchievementsReward obj, ProtoBuf.ProtoWriter writer) {
        int tmp149 = obj.categoryId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmp149, writer);
        int tmp150 = obj.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmp150, writer);
        global::ClientConnection.ItemRef[] tmp151 = obj.rewards;
        if (tmp151 != null) {
            foreach (global::ClientConnection.ItemRef tmp152 in tmp151) {
                if (tmp152 == null) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken tmp153 = ProtoBuf.ProtoWriter.StartSubItem(tmp152, writer);
                Write(tmp152, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tmp153, writer);
            }
        }
    }

    /// <summary>
    /// Decodes an AchievementsReward. The scalar fields overwrite, and field 3 entries are appended
    /// to the existing rewards array.
    /// </summary>
    private static global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AchievementsReward Read(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AchievementsReward obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AchievementsReward(), reader); }
                    int tmp158 = reader.ReadInt32();
                    obj.categoryId = tmp158;
                    break; 
                }
                case 2: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AchievementsReward(), reader); }
                    int tmp159 = reader.ReadInt32();
                    obj.level = tmp159;
                    break; 
                }
                case 3: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AchievementsReward(), reader); }
                    global::ClientConnection.ItemRef[] tmp164 = obj.rewards;
                    global::ClientConnection.ItemRef[] newArray154;
                    global::System.Collections.Generic.List<global::ClientConnection.ItemRef> tmp165 = new global::System.Collections.Generic.List<global::ClientConnection.ItemRef>();
                    // Captures field number 3 so that only consecutive rewards entries are
                    // consumed by the loop below.
                    int tmp162 = reader.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken tmp166 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::ClientConnection.ItemRef tmp163 = Read((global::ClientConnection.ItemRef)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(tmp166,reader);
                        tmp165.Add(tmp163);
                    } while (reader.TryReadFieldHeader(tmp162));
                    global::System.Collections.Generic.List<global::ClientConnection.ItemRef> tmp161 = tmp165;

                    // New length is old length plus the entries just read. With a null existing
                    // array and 4 entries the result is a 4-element array copied from offset 0.
                    int tmp155 = (tmp164 == null) ? 0 : tmp164.Length;
                    tmp162 = tmp155;
                    newArray154
                     = new global::ClientConnection.ItemRef[tmp155 + tmp161.Count];
                    // The existing-element copy is skipped when there are none, so a null rewards
                    // array is never touched.
                    if (tmp162 != 0) tmp164.CopyTo(newArray154, 0);
                    tmp161.CopyTo(newArray154, tmp162);
                    global::ClientConnection.ItemRef[] tmp156 = newArray154;
                    if (tmp156 != null) { obj.rewards = tmp156; }
                    break; 
                }
                default: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AchievementsReward(), reader); }
                    reader.SkipField();
                    break;
                }
            }
        }
        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AchievementsReward(), reader); }
        return obj;
    }

    /// <summary>
    /// Encodes a GiftGiven. Its only written field is the item, under field number 3, and a null
    /// item produces an empty message.
    /// </summary>
    private static void Write(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftGiven obj, ProtoBuf.ProtoWriter writer) {
        global::ClientConnection.ItemRef tmp178 = obj.item;
        if (tmp178 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken tmp179 = ProtoBuf.ProtoWriter.StartSubItem(tmp178, writer);
            Write(tmp178, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tmp179, writer);
        }
    }

    /// <summary>
    /// Decodes a GiftGiven. Only field 3 is recognised, and every other field number goes to
    /// SkipField.
    /// </summary>
    private static global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftGiven Read(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftGiven obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 3: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftGiven(), reader); }
                    global::ClientConnection.ItemRef tmp186 = obj.item;
                    global::ProtoBuf.SubItemToken tmp183 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The current item is passed to the ItemRef Read so repeated occurrences of
                    // field 3 merge into the same object.
                    global::ClientConnection.ItemRef tmp184 = Read(tmp186, reader);
                    ProtoBuf.ProtoReader.EndSubItem(tmp183,reader);
                    global::ClientConnection.ItemRef tmp182 = tmp184;
                    if (tmp182 != null) { obj.item = tmp182; }
                    break; 
                }
                default: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftGiven(), reader); }
                    reader.SkipField();
                    break;
                }
            }
        }
        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftGiven(), reader); }
        return obj;
    }

    /// <summary>
    /// Encodes a GiftcodeGift: each non-null items element as a field-1 nested message, then
    /// message as field 2 when non-null.
    /// </summary>
    private static void Write(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftcodeGift obj, ProtoBuf.ProtoWriter writer) {
        global::ClientConnection.ItemRef[] tmp195 = obj.items;
        if (tmp195 != null) {
            foreach (global::ClientConnection.ItemRef tmp196 in tmp195) {
                if (tmp196 == null) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken tmp197 = ProtoBuf.ProtoWriter.StartSubItem(tmp196, writer);
                Write(tmp196, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tmp197, writer);
            }
        }
        string tmp198 = obj.message;
        if (tmp198 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(tmp198, writer);
        }
    }

    /// <summary>
    /// Decodes a GiftcodeGift. Field 1 entries are appended to the items array and field 2 sets
    /// message.
    /// </summary>
    private static global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftcodeGift Read(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftcodeGift obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftcodeGift(), reader); }
                    global::ClientConnection.ItemRef[] tmp203 = obj.items;
                    global::ClientConnection.ItemRef[] newArray195;
                    global::System.Collections.Generic.List<global::ClientConnection.ItemRef> tmp204 = new global::System.Collections.Generic.List<global::ClientConnection.ItemRef>();
                    // Records field number 1 so the do-while collects only consecutive items
                    // entries.
                    int tmp201 = reader.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken tmp205 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each item is decoded into a new ItemRef because list elements are
                        // independent messages.
                        global::ClientConnection.ItemRef tmp202 = Read((global::ClientConnection.ItemRef)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(tmp205,reader);
                        tmp204.Add(tmp202);
                    } while (reader.TryReadFieldHeader(tmp201));
                    global::System.Collections.Generic.List<global::ClientConnection.ItemRef> tmp200 = tmp204;

                    // Combined length is existing items plus newly read ones, for example 0 + 2 =
                    // 2 when items was null.
                    int tmp199 = (tmp203 == null) ? 0 : tmp203.Length;
                    tmp201 = tmp199;
                    newArray195
                     = new global::ClientConnection.ItemRef[tmp199 + tmp200.Count];
                    // Existing items are copied first so their order is kept ahead of the new
                    // entries.
                    if (tmp201 != 0) tmp203.CopyTo(newArray195, 0);
                    tmp200.CopyTo(newArray195, tmp201);
                    global::ClientConnection.ItemRef[] tmp194 = newArray195;
                    if (tmp194 != null) { obj.items = tmp194; }
                    break; 
                }
                case 2: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftcodeGift(), reader); }
                    string tmp206 = reader.ReadString();
                    if (tmp206 != null) { obj.message = tmp206; }
                    break; 
                }
                default: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftcodeGift(), reader); }
                    reader.SkipField();
                    break;
                }
            }
        }
        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftcodeGift(), reader); }
        return obj;
    }

    /// <summary>
    /// Encodes a ChestOpened: chestId is always written under field 1, then each non-null items
    /// element as a field-2 nested message.
    /// </summary>
    private static void Write(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChestOpened obj, ProtoBuf.ProtoWriter writer) {
        int tmp212 = obj.chestId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmp212, writer);
        global::ClientConnection.ItemRef[] tmp213 = obj.items;
        if (tmp213 != null) {
            foreach (global::ClientConnection.ItemRef tmp214 in tmp213) {
                if (tmp214 == null) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken tmp215 = ProtoBuf.ProtoWriter.StartSubItem(tmp214, writer);
                Write(tmp214, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tmp215, writer);
            }
        }
    }

    /// <summary>
    /// Decodes a ChestOpened. chestId overwrites, and field 2 entries are appended to any items
    /// array already present.
    /// </summary>
    private static global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChestOpened Read(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChestOpened obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChestOpened(), reader); }
                    int tmp220 = reader.ReadInt32();
                    obj.chestId = tmp220;
                    break; 
                }
                case 2: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChestOpened(), reader); }
                    global::ClientConnection.ItemRef[] tmp225 = obj.items;
                    global::ClientConnection.ItemRef[] newArray216;
                    global::System.Collections.Generic.List<global::ClientConnection.ItemRef> tmp226 = new global::System.Collections.Generic.List<global::ClientConnection.ItemRef>();
                    // Remembers field number 2 so that TryReadFieldHeader keeps consuming only
                    // items entries.
                    int tmp223 = reader.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken tmp227 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::ClientConnection.ItemRef tmp224 = Read((global::ClientConnection.ItemRef)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(tmp227,reader);
                        tmp226.Add(tmp224);
                    } while (reader.TryReadFieldHeader(tmp223));
                    global::System.Collections.Generic.List<global::ClientConnection.ItemRef> tmp222 = tmp226;

                    // Existing item count, or zero when items is null. It serves both as the array
                    // size term and as the offset where new entries start.
                    int tmp221 = (tmp225 == null) ? 0 : tmp225.Length;
                    tmp223 = tmp221;
                    newArray216
                     = new global::ClientConnection.ItemRef[tmp221 + tmp222.Count];
                    // The old elements keep indices 0 to n-1, and the copy is skipped entirely
                    // when n is zero.
                    if (tmp223 != 0) tmp225.CopyTo(newArray216, 0);
                    tmp222.CopyTo(newArray216, tmp223);
                    global::ClientConnection.ItemRef[] tmp217 = newArray216;
                    if (tmp217 != null) { obj.items = tmp217; }
                    break; 
                }
                default: {
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChestOpened(), reader); }
                    reader.SkipField();
                    break;
                }
            }
        }
        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChestOpened(), reader); }
        return obj;
    }

    /// <summary>
    /// Encodes a DuelResult. The four scalar fields are always written, including zero values. Each
    /// non-null players entry follows as a field-5 nested message through the DuelPlayer overload
    /// of Write.
    /// </summary>
    private static void Write(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult obj, ProtoBuf.ProtoWriter writer) {
        int tmp234 = obj.startTimestamp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmp234, writer);
        int tmp235 = obj.idDuel;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmp235, writer);
        float tmp236 = obj.resultForPlayerZero;
        // resultForPlayerZero is a float, so it uses Fixed32 (four bytes), unlike the varint int
        // fields around it.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(tmp236, writer);
        int tmp237 = obj.idLocation;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmp237, writer);
        // Players are written in array order, so a matching reader appending entries in sequence
        // would keep that order, less any null entries skipped below.
        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer[] tmp238 = obj.players;
        if (tmp238 != null) {
            foreach (global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer tmp239 in tmp238) {
                if (tmp239 == null) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken tmp240 = ProtoBuf.ProtoWriter.StartSubItem(tmp239, writer);
                // Overload resolution on the DuelPlayer type picks its own Write, which fills the
                // frame opened by StartSubItem.
                Write(tmp239, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tmp240, writer);
            }
        }
    }
}
