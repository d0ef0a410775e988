/*
 * Reads and writes a family of notification messages, and a settings message, in protobuf wire
 * format through protobuf-net's ProtoReader and ProtoWriter. Each Write emits its fields in
 * ascending field-number order. Scalars are always written, and null references are left out. Each
 * Read loops over field headers, creates its object lazily, stores known fields and skips unknown
 * ones. Nested messages are bracketed by StartSubItem and EndSubItem around a call to the Read or
 * Write overload that matches the field's static type. A caller may pass an existing instance to
 * Read, and decoded fields are then merged into it.
 */
using System;
using ProtoBuf;

public sealed partial class PrecompiledProtos : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes a RankingNotification into obj, or into a new instance if obj is null, and returns
    /// that instance. The object is only created when a field or the end of input shows it is
    /// needed. Both nested fields merge into any values they already hold, and a message with no
    /// fields still yields a non-null default instance.
    /// </summary>
    private static global::ClientConnection.RankingNotification Read(global::ClientConnection.RankingNotification obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 when the current message or sub-item has no more data, so this
        // loop reads exactly one message's fields in wire order, whatever order that is.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // Every branch does this null check before touching obj, because fields can
                    // arrive in any order. NoteObject registers the fresh instance with the reader
                    // before any field is set on it.
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.RankingNotification(), reader);
                    // Passing the current msg into the nested Read makes a second occurrence of
                    // field 1 merge into the first, rather than replace it, as protobuf requires
                    // for embedded messages.
                    var value = obj.msg;
                    // StartSubItem consumes the length prefix and limits the reader to that many
                    // bytes. That limit lets the nested Read stop at its own end instead of
                    // running on into this message's later fields.
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var newValue = Read(value, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // The nested Read may return a new instance when value was null, so the result
                    // is stored back. The null check keeps an existing value if nothing is
                    // returned.
                    if (newValue != null) obj.msg = newValue;
                    break;
                }
                case 2:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.RankingNotification(), reader);
                    // Field 2 is an unsigned varint. If the field is repeated, the last occurrence
                    // wins, since each one overwrites position.
                    obj.position = reader.ReadUInt32();
                    break;
                case 3:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.RankingNotification(), reader);
                    // ReadSingle reads a 32-bit float, normally sent as a fixed 4-byte value
                    // rather than a varint.
                    obj.score = reader.ReadSingle();
                    break;
                case 4:
                {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.RankingNotification(), reader);
                    // Works like field 1: rewards is read as a length-delimited sub-message and
                    // merged into any existing rewards object.
                    var value = obj.rewards;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var newValue = Read(value, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (newValue != null) obj.rewards = newValue;
                    break;
                }
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.RankingNotification(), reader);
                    // SkipField consumes the payload of an unrecognised field number, so data from
                    // a newer schema is dropped and the next header can be read. Without it, the
                    // next ReadFieldHeader would start in the middle of this field's bytes.
                    reader.SkipField();
                    break;
            }
        }
        // Reached when the message had zero fields, for example an empty sub-item. A default
        // instance is created so callers never get null back.
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.RankingNotification(), reader);
        return obj;
    }
    /// <summary>
    /// Writes field 1 only when features is set. A null features produces zero bytes, and reading
    /// those bytes back leaves features at whatever the target instance already holds.
    /// </summary>
    private static void Write(global::ClientConnection.FeaturesOnOffNotification obj, ProtoBuf.ProtoWriter writer)
    {
        global::ClientConnection.FeaturesOnOff features;
        if((features = obj.features) != null)
        {
            // WireType.String marks the field as length-delimited, which is how embedded messages
            // are framed, not just text.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // StartSubItem reserves the length prefix. EndSubItem then fills it in with the byte
            // count of everything written in between, so the two calls must stay paired around the
            // nested Write.
            var token0 = ProtoBuf.ProtoWriter.StartSubItem(features, writer);
            // The overload is chosen at compile time from the static type FeaturesOnOff. Changing
            // the field's declared type changes which Write is called.
            Write(features, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
        }
    }
    /// <summary>
    /// Decodes the single nested field. Any other field number is skipped, so an input carrying
    /// only unknown fields still returns an instance with features untouched.
    /// </summary>
    private static global::ClientConnection.FeaturesOnOffNotification Read(global::ClientConnection.FeaturesOnOffNotification obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.FeaturesOnOffNotification(), reader);
                    var value = obj.features;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var newValue = Read(value, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (newValue != null) obj.features = newValue;
                    break;
                }
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.FeaturesOnOffNotification(), reader);
                    reader.SkipField();
                    break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.FeaturesOnOffNotification(), reader);
        return obj;
    }
    /// <summary>
    /// timestamp is always written, even when it is 0. A zero timestamp costs two bytes: the header
    /// 0x08 and the varint 0x00.
    /// </summary>
    private static void Write(global::ClientConnection.ChampionshipAdvancementNotification obj, ProtoBuf.ProtoWriter writer)
    {
        uint timestamp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(timestamp = obj.timestamp, writer);
        string rank;
        // A null rank is left out entirely. An empty string is still written, as a header followed
        // by a length of 0, so null and empty can be told apart on the wire.
        if((rank = obj.rank) != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(rank, writer);
        }
    }
    /// <summary>
    /// Decodes timestamp and rank. A rank absent from the input keeps any value already held by a
    /// caller-supplied obj.
    /// </summary>
    private static global::ClientConnection.ChampionshipAdvancementNotification Read(global::ClientConnection.ChampionshipAdvancementNotification obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ChampionshipAdvancementNotification(), reader);
                    obj.timestamp = reader.ReadUInt32();
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ChampionshipAdvancementNotification(), reader);
                    // The null check means a decoded value can only set rank, never clear it.
                    string value = reader.ReadString();
                    if (value != null)
                    {
                        obj.rank = value;
                    }
                    break;
                }
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ChampionshipAdvancementNotification(), reader);
                    reader.SkipField();
                    break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ChampionshipAdvancementNotification(), reader);
        return obj;
    }
    /// <summary>
    /// All four flags are written unconditionally. With every flag false, the output is still 8
    /// bytes: each field gives a one-byte header (0x08, 0x10, 0x18, 0x20) and a one-byte 0x00
    /// value.
    /// </summary>
    private static void Write(global::ClientConnection.LocationRecordsNotification obj, ProtoBuf.ProtoWriter writer)
    {
        bool val;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val = obj.rankingAllTime, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val = obj.rankingMonthly, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val = obj.personalAllTime, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val = obj.personalMonthly, writer);
    }
    /// <summary>
    /// Each of the four flags is matched by its field number, so the input order does not matter. A
    /// flag that is missing keeps its current value, which is false for a freshly created instance.
    /// </summary>
    private static global::ClientConnection.LocationRecordsNotification Read(global::ClientConnection.LocationRecordsNotification obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.LocationRecordsNotification(), reader);
                    obj.rankingAllTime = reader.ReadBoolean();
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.LocationRecordsNotification(), reader);
                    obj.rankingMonthly = reader.ReadBoolean();
                    break;
                }
                case 3:
                {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.LocationRecordsNotification(), reader);
                    obj.personalAllTime = reader.ReadBoolean();
                    break;
                }
                case 4:
                {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.LocationRecordsNotification(), reader);
                    obj.personalMonthly = reader.ReadBoolean();
                    break;
                }
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.LocationRecordsNotification(), reader);
                    reader.SkipField();
                    break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.LocationRecordsNotification(), reader);
        return obj;
    }
    /// <summary>
    /// Writes nothing, so this message is encoded as zero bytes. Inside a parent, it appears as
    /// just a header and a length of 0.
    /// </summary>
    private static void Write(global::ClientConnection.TournamentAdvancementNotification obj, ProtoBuf.ProtoWriter writer)
    {
    }
    /// <summary>
    /// No field numbers are recognised here, so every field present is skipped. The result is
    /// always an instance with nothing filled in from the input.
    /// </summary>
    private static global::ClientConnection.TournamentAdvancementNotification Read(global::ClientConnection.TournamentAdvancementNotification obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.TournamentAdvancementNotification(), reader);
                    reader.SkipField();
                    break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.TournamentAdvancementNotification(), reader);
        return obj;
    }
    /// <summary>
    /// Both booleans are always written, field 1 before field 2. This always produces 4 bytes.
    /// </summary>
    private static void Write(global::ClientConnection.ItemPackNotification obj, ProtoBuf.ProtoWriter writer)
    {
        bool val;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val = obj.starterPackOffered, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val = obj.itemPackBought, writer);
    }
    /// <summary>
    /// Decodes the two flags independently. A repeated field number overwrites the earlier value.
    /// </summary>
    private static global::ClientConnection.ItemPackNotification Read(global::ClientConnection.ItemPackNotification obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ItemPackNotification(), reader);
                    obj.starterPackOffered = reader.ReadBoolean();
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ItemPackNotification(), reader);
                    obj.itemPackBought = reader.ReadBoolean();
                    break;
                }
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ItemPackNotification(), reader);
                    reader.SkipField();
                    break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ItemPackNotification(), reader);
        return obj;
    }
    /// <summary>
    /// Writes one boolean field, always present, so the encoding is always 2 bytes.
    /// </summary>
    private static void Write(global::ClientConnection.DailyQuestUpdatedNotification obj, ProtoBuf.ProtoWriter writer)
    {
        bool val;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val = obj.taskActivated, writer);
    }
    /// <summary>
    /// Returns a default instance for empty input, with taskActivated left false unless field 1 is
    /// read.
    /// </summary>
    private static global::ClientConnection.DailyQuestUpdatedNotification Read(global::ClientConnection.DailyQuestUpdatedNotification obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.DailyQuestUpdatedNotification(), reader);
                    obj.taskActivated = reader.ReadBoolean();
                    break;
                }
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.DailyQuestUpdatedNotification(), reader);
                    reader.SkipField();
                    break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.DailyQuestUpdatedNotification(), reader);
        return obj;
    }
    /// <summary>
    /// Both ints are written as plain varints, not zigzag-encoded, so small positive ids are cheap.
    /// For example, taskId 5 takes 1 byte, but -1 is sign-extended and takes 10 bytes.
    /// </summary>
    private static void Write(global::ClientConnection.AchievementUnlockedNotification obj, ProtoBuf.ProtoWriter writer)
    {
        global::System.Int32 val;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val = obj.taskId, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val = obj.catId, writer);
    }
    /// <summary>
    /// ReadInt32 reverses the varint encoding used by WriteInt32, so the 10-byte form of a negative
    /// id decodes back to the same negative value.
    /// </summary>
    private static global::ClientConnection.AchievementUnlockedNotification Read(global::ClientConnection.AchievementUnlockedNotification obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.AchievementUnlockedNotification(), reader);
                    obj.taskId = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.AchievementUnlockedNotification(), reader);
                    obj.catId = reader.ReadInt32();
                    break;
                }
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.AchievementUnlockedNotification(), reader);
                    reader.SkipField();
                    break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.AchievementUnlockedNotification(), reader);
        return obj;
    }
    /// <summary>
    /// Always writes field 1, whether remind is true or false.
    /// </summary>
    private static void Write(global::ClientConnection.InviteReminderNotification obj, ProtoBuf.ProtoWriter writer)
    {
        bool val;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val = obj.remind, writer);
    }
    /// <summary>
    /// Decodes remind. An unknown field is skipped and does not stop decoding.
    /// </summary>
    private static global::ClientConnection.InviteReminderNotification Read(global::ClientConnection.InviteReminderNotification obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.InviteReminderNotification(), reader);
                    obj.remind = reader.ReadBoolean();
                    break;
                }
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.InviteReminderNotification(), reader);
                    reader.SkipField();
                    break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.InviteReminderNotification(), reader);
        return obj;
    }
    /// <summary>
    /// The nested state message is written first and only when it is non-null. locationId is always
    /// written after it, so a null state still yields a locationId field.
    /// </summary>
    private static void Write(global::ClientConnection.AdventureUpdateNotification obj, ProtoBuf.ProtoWriter writer)
    {
        global::ClientConnection.AdventureStateMessage state;
        if((state = obj.state) != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // The pairing described at the other nested fields applies here too: the length of
            // state is only known once its Write returns.
            var token0 = ProtoBuf.ProtoWriter.StartSubItem(state, writer);
            Write(state, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
        }
        global::System.Int32 val;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val = obj.locationId, writer);
    }
    /// <summary>
    /// Field 1 may arrive before or after field 2. Because the object is created by whichever case
    /// runs first, either order gives the same result.
    /// </summary>
    private static global::ClientConnection.AdventureUpdateNotification Read(global::ClientConnection.AdventureUpdateNotification obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.AdventureUpdateNotification(), reader);
                    // As with the other nested reads, existing state is merged into rather than
                    // replaced.
                    var value = obj.state;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var newValue = Read(value, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (newValue != null) obj.state = newValue;
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.AdventureUpdateNotification(), reader);
                    obj.locationId = reader.ReadInt32();
                    break;
                }
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.AdventureUpdateNotification(), reader);
                    reader.SkipField();
                    break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.AdventureUpdateNotification(), reader);
        return obj;
    }
    /// <summary>
    /// Same layout as the adventure message: an optional nested state in field 1 and an
    /// unconditional locationId in field 2. Here the nested state has the ChallengeState type.
    /// </summary>
    private static void Write(global::ClientConnection.ChallengeUpdateNotification obj, ProtoBuf.ProtoWriter writer)
    {
        global::ClientConnection.ChallengeState state;
        if((state = obj.state) != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            var token0 = ProtoBuf.ProtoWriter.StartSubItem(state, writer);
            Write(state, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
        }
        global::System.Int32 val;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val = obj.locationId, writer);
    }
    /// <summary>
    /// Decodes state by merging and locationId by overwriting. Unknown fields are skipped.
    /// </summary>
    private static global::ClientConnection.ChallengeUpdateNotification Read(global::ClientConnection.ChallengeUpdateNotification obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ChallengeUpdateNotification(), reader);
                    // If value is null, the nested Read creates and returns a ChallengeState, and
                    // the check below stores it.
                    var value = obj.state;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var newValue = Read(value, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (newValue != null) obj.state = newValue;
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ChallengeUpdateNotification(), reader);
                    obj.locationId = reader.ReadInt32();
                    break;
                }
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ChallengeUpdateNotification(), reader);
                    reader.SkipField();
                    break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.ChallengeUpdateNotification(), reader);
        return obj;
    }
    /// <summary>
    /// Writes only licenceId, always present. An id of 0 is encoded as the two bytes 0x08 0x00.
    /// </summary>
    private static void Write(global::ClientConnection.LicenceUnlockNotification obj, ProtoBuf.ProtoWriter writer)
    {
        global::System.Int32 val;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val = obj.licenceId, writer);
    }
    /// <summary>
    /// Returns an instance whose licenceId comes from the last field-1 occurrence in the input, or
    /// keeps its prior value if there is none.
    /// </summary>
    private static global::ClientConnection.LicenceUnlockNotification Read(global::ClientConnection.LicenceUnlockNotification obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.LicenceUnlockNotification(), reader);
                    obj.licenceId = reader.ReadInt32();
                    break;
                }
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.LicenceUnlockNotification(), reader);
                    reader.SkipField();
                    break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.LicenceUnlockNotification(), reader);
        return obj;
    }
    /// <summary>
    /// Encodes to zero bytes, so its presence inside a parent is signalled only by the parent's
    /// field header.
    /// </summary>
    private static void Write(global::ClientConnection.AdRewardNotification obj, ProtoBuf.ProtoWriter writer)
    {
    }
    /// <summary>
    /// Skips every field, so the returned instance carries no data from the input.
    /// </summary>
    private static global::ClientConnection.AdRewardNotification Read(global::ClientConnection.AdRewardNotification obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.AdRewardNotification(), reader);
                    reader.SkipField();
                    break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.AdRewardNotification(), reader);
        return obj;
    }
    /// <summary>
    /// Writes nothing. The message has no encoded fields.
    /// </summary>
    private static void Write(global::ClientConnection.SubscriptionNotification obj, ProtoBuf.ProtoWriter writer)
    {
    }
    /// <summary>
    /// Skips every field and returns a default or caller-supplied instance.
    /// </summary>
    private static global::ClientConnection.SubscriptionNotification Read(global::ClientConnection.SubscriptionNotification obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.SubscriptionNotification(), reader);
                    reader.SkipField();
                    break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.SubscriptionNotification(), reader);
        return obj;
    }
    /// <summary>
    /// Writes nothing, so its encoding is always empty.
    /// </summary>
    private static void Write(global::ClientConnection.LicencesTutorial obj, ProtoBuf.ProtoWriter writer)
    {
    }
    /// <summary>
    /// Skips every field. On empty input it creates an instance so the result is not null.
    /// </summary>
    private static global::ClientConnection.LicencesTutorial Read(global::ClientConnection.LicencesTutorial obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.LicencesTutorial(), reader);
                    reader.SkipField();
                    break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.LicencesTutorial(), reader);
        return obj;
    }
    /// <summary>
    /// success is always written, and placement only when it is non-null. So the smallest encoding
    /// is 2 bytes, for success false with no placement.
    /// </summary>
    private static void Write(global::ClientConnection.AdAttempt obj, ProtoBuf.ProtoWriter writer)
    {
        bool val;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val = obj.success, writer);
        string placement;
        if((placement = obj.placement) != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(placement, writer);
        }
    }
    /// <summary>
    /// Decodes success and placement. A missing placement keeps the existing value, and a present
    /// one overwrites it.
    /// </summary>
    private static global::ClientConnection.AdAttempt Read(global::ClientConnection.AdAttempt obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.AdAttempt(), reader);
                    obj.success = reader.ReadBoolean();
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.AdAttempt(), reader);
                    // A decoded placement replaces the current one only when ReadString returns a
                    // non-null value.
                    string value = reader.ReadString();
                    if (value != null)
                    {
                        obj.placement = value;
                    }
                    break;
                }
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.AdAttempt(), reader);
                    reader.SkipField();
                    break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientConnection.AdAttempt(), reader);
        return obj;
    }
    /// <summary>
    /// Writes five arrays as non-packed repeated fields 1 to 5. Every element gets its own header
    /// and length-delimited body, and all elements of one array come out before the next array
    /// starts.
    /// </summary>
    private static void Write(global::ClientConnection.Settings obj, ProtoBuf.ProtoWriter writer)
    {
        // A null array and an empty array both write nothing for field 1, so the two cannot be
        // told apart once encoded.
        global::ClientConnection.Settings.FloatSetting[] floatSettings;
        if((floatSettings = obj.floatSettings) != null)
        {
            // The length is captured once before the loop, and elements are emitted in array
            // order. A reader that appends elements will see them in the same order.
            for(int i0 = 0, len0 = floatSettings.Length; i0 < len0; ++i0)
            {
                var item0 = floatSettings[i0];
                // Null elements are left out of the output. An array {a, null, b} is encoded as
                // two field-1 entries, so after a round trip b sits at index 1, not 2.
                if(item0 != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    var token0 = ProtoBuf.ProtoWriter.StartSubItem(item0, writer);
                    // The nested Write overload is chosen from the element type FloatSetting. Each
                    // array below likewise calls the overload for its own element type.
                    Write(item0, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
                }
            }
        }
        // Integer settings go in field 2, encoded the same way as the float settings, with null
        // elements skipped.
        global::ClientConnection.Settings.IntSetting[] intSettings;
        if((intSettings = obj.intSettings) != null)
        {
            for(int i0 = 0, len0 = intSettings.Length; i0 < len0; ++i0)
            {
                var item0 = intSettings[i0];
                if(item0 != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    var token0 = ProtoBuf.ProtoWriter.StartSubItem(item0, writer);
                    Write(item0, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
                }
            }
        }
        // Boolean settings go in field 3. Each non-null element becomes its own length-delimited
        // sub-message.
        global::ClientConnection.Settings.BoolSetting[] boolSettings;
        if((boolSettings = obj.boolSettings) != null)
        {
            for(int i0 = 0, len0 = boolSettings.Length; i0 < len0; ++i0)
            {
                var item0 = boolSettings[i0];
                if(item0 != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    var token0 = ProtoBuf.ProtoWriter.StartSubItem(item0, writer);
                    Write(item0, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
                }
            }
        }
        // String settings go in field 4. A null element produces no header, so no entry appears
        // for it.
        global::ClientConnection.Settings.StringSetting[] stringSettings;
        if((stringSettings = obj.stringSettings) != null)
        {
            for(int i0 = 0, len0 = stringSettings.Length; i0 < len0; ++i0)
            {
                var item0 = stringSettings[i0];
                if(item0 != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    var token0 = ProtoBuf.ProtoWriter.StartSubItem(item0, writer);
                    Write(item0, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
                }
            }
        }
        // MinMax settings go last, in field 5. They are emitted after all the other arrays because
        // the writer keeps ascending field order.
        global::ClientConnection.Settings.MinMaxSetting[] minMaxSettings;
        if((minMaxSettings = obj.minMaxSettings) != null)
        {
            for(int i0 = 0, len0 = minMaxSettings.Length; i0 < len0; ++i0)
            {
                var item0 = minMaxSettings[i0];
                if(item0 != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                    var token0 = ProtoBuf.ProtoWriter.StartSubItem(item0, writer);
                    Write(item0, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
                }
            }
        }
    }
}
