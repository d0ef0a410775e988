/*
 * Converts ranking, score, spawn and mission-state objects to and from the protobuf wire format,
 * with one static Write/Read overload pair per message type inside a TypeModel partial class.
 * Write emits each field's header and value in ascending field-number order and reaches nested
 * messages by overload resolution, wrapping each one in StartSubItem/EndSubItem. Read loops over
 * incoming field headers and dispatches on the field number. It creates its target lazily and
 * merges into any instance passed in. Nesting chains such as MultiRankingResponse to
 * RankingScoresResponse, or MissionsStateMessage to LocationMissionStateMessage to
 * MissionStateMessage, are followed through calls between these overloads. The field numbers in
 * each Write must match the cases in the paired Read, or values land in the wrong members or are
 * skipped.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PrecompiledProtos : TypeModel {
    /// <summary>
    /// Scalar fields are written even when they are zero. For example, stars = 0 still emits two
    /// bytes: a one-byte header and a one-byte zero varint. Only the optional gender and the
    /// rewards list can be left off the wire.
    /// </summary>
    private static void Write(global::ClientConnection.RankingsResponse.Ranking.CustomizedRanking obj, ProtoWriter writer) {
        var __key = obj.stars;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(__key, writer);
        var __val = obj.gender;
        // Comparing a Nullable to null is a HasValue test, so field 2 appears only when gender is
        // set. On read, an absent field 2 leaves gender as the target already had it.
        if (__val != null)
        {
            int __pick = __val.GetValueOrDefault();
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(__pick, writer);
        }
        var __val1 = obj.secTillStart;
        // secTillStart is a signed Int32 varint, not zigzag. Under standard protobuf encoding a
        // negative value such as -1 therefore takes ten bytes on the wire.
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(__val1, writer);
        var __val2 = obj.duration;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(__val2, writer);
        var __val3 = obj.previous;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(__val3, writer);
        var __arrVal = obj.rewards;
        // A null rewards array writes nothing. Null elements are skipped without trace, so [a,
        // null, b] round-trips as [a, b] with length 2.
        if (__arrVal != null) foreach (var __item in __arrVal)
        {
            if(__item == null) continue;
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested message so the writer can give it a
            // length prefix. The token must go back to the matching EndSubItem, and the pairs must
            // nest in the same order as the recursion.
            var __token = ProtoWriter.StartSubItem(__item, writer);
            Write(__item, writer);
            ProtoWriter.EndSubItem(__token, writer);
        }
    }
    /// <summary>
    /// Reads fields until ReadFieldHeader returns zero, which happens at the end of input or at the
    /// end of the enclosing sub-item. Passing an existing obj merges into it: scalars present are
    /// overwritten, absent ones keep their old values, and rewards entries are appended.
    /// </summary>
    private static global::ClientConnection.RankingsResponse.Ranking.CustomizedRanking Read(global::ClientConnection.RankingsResponse.Ranking.CustomizedRanking obj, ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            // __val is declared once per field and shared by cases 1 and 4, which both read
            // unsigned varints.
            uint __val;
            switch(num)
            {
                case 1:
                    // Every branch, default included, creates the object on first use and
                    // registers it with NoteObject before storing anything. This guarantees a
                    // non-null target whichever field arrives first.
                    if(obj == null) { obj = new global::ClientConnection.RankingsResponse.Ranking.CustomizedRanking(); ProtoReader.NoteObject(obj, reader); }
                    __val = reader.ReadUInt32();
                    obj.stars = __val;
                    break;
                case 2:
                    if(obj == null) { obj = new global::ClientConnection.RankingsResponse.Ranking.CustomizedRanking(); ProtoReader.NoteObject(obj, reader); }
                    // Any field 2 on the wire marks gender as set, even when the value read is 0.
                    int? __val1 = new int?(reader.ReadInt32());
                    obj.gender = __val1;
                    break;
                case 3:
                    if(obj == null) { obj = new global::ClientConnection.RankingsResponse.Ranking.CustomizedRanking(); ProtoReader.NoteObject(obj, reader); }
                    int __val2 = reader.ReadInt32();
                    obj.secTillStart = __val2;
                    break;
                case 4:
                    if(obj == null) { obj = new global::ClientConnection.RankingsResponse.Ranking.CustomizedRanking(); ProtoReader.NoteObject(obj, reader); }
                    __val = reader.ReadUInt32();
                    obj.duration = __val;
                    break;
                case 5:
                    if(obj == null) { obj = new global::ClientConnection.RankingsResponse.Ranking.CustomizedRanking(); ProtoReader.NoteObject(obj, reader); }
                    bool __val3 = reader.ReadBoolean();
                    obj.previous = __val3;
                    break;
                case 6:
                    if(obj == null) { obj = new global::ClientConnection.RankingsResponse.Ranking.CustomizedRanking(); ProtoReader.NoteObject(obj, reader); }
                    // The empty array assigned here is always replaced further down before it is
                    // used.
                    var arrayInstance = obj.rewards; var newArray = new global::ClientConnection.Rewards[] {};
                    var builder = new System.Collections.Generic.List<global::ClientConnection.Rewards>();
                    // Keeping the field number lets the loop consume a run of consecutive field-6
                    // entries in one pass. TryReadFieldHeader takes the next header only if it
                    // matches, otherwise it leaves it for the outer while loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        var __subtoken = ProtoReader.StartSubItem(reader);
                        // Passing null makes each element decode into a fresh Rewards instance, so
                        // entries never merge into one another.
                        var __subitem = Read((global::ClientConnection.Rewards)null, reader);
                        builder.Add(__subitem);
                        ProtoReader.EndSubItem(__subtoken, reader);
                    } while(reader.TryReadFieldHeader(fieldNumber));
                    var existingArray = arrayInstance;
                    // New entries go after existing ones. With 2 rewards already present and a run
                    // of 3 read, the new array has length 5, with the old items at 0 and 1 and the
                    // new ones at 2 to 4. If field 6 turns up again after other fields, this case
                    // runs again and appends once more.
                    int offset = existingArray == null ? 0 : existingArray.Length;
                    newArray = new global::ClientConnection.Rewards[offset + builder.Count];
                    if(offset != 0) existingArray.CopyTo(newArray, 0);
                    builder.CopyTo(newArray, offset);
                    var __value = newArray;
                    // newArray was just allocated, so the check always passes and rewards is
                    // always replaced by the merged array.
                    if(__value != null) obj.rewards = __value;
                    break;
                default:
                    if(obj == null) { obj = new global::ClientConnection.RankingsResponse.Ranking.CustomizedRanking(); ProtoReader.NoteObject(obj, reader); }
                    // Unknown field numbers are skipped whole. Input carrying extra fields still
                    // decodes, and their data is dropped.
                    reader.SkipField();
                    break;
            }
        }
        // Input with no fields at all still yields a registered, non-null instance, so this method
        // never returns null.
        if(obj == null) { obj = new global::ClientConnection.RankingsResponse.Ranking.CustomizedRanking(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes every non-null PositionScore in scores under field 1, each length-prefixed. plrScore
    /// follows under field 2 only when it is non-null.
    /// </summary>
    private static void Write(global::ClientConnection.RankingScoresResponse obj, ProtoWriter writer) {
        var __arrVal = obj.scores;
        if (__arrVal != null) foreach (var __item in __arrVal)
        {
            if(__item == null) continue;
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            var __token = ProtoWriter.StartSubItem(__item, writer);
            Write(__item, writer);
            ProtoWriter.EndSubItem(__token, writer);
        }
        // plrScore is written after the list. The reader accepts both fields in either order.
        var __ival = obj.plrScore;
        if (__ival != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            var __token = ProtoWriter.StartSubItem(__ival, writer);
            Write(__ival, writer);
            ProtoWriter.EndSubItem(__token, writer);
        }
    }
    /// <summary>
    /// Appends scores to any existing array, and hands the existing plrScore to the nested Read as
    /// its merge target instead of replacing it.
    /// </summary>
    private static global::ClientConnection.RankingScoresResponse Read(global::ClientConnection.RankingScoresResponse obj, ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(obj == null) { obj = new global::ClientConnection.RankingScoresResponse(); ProtoReader.NoteObject(obj, reader); }
                    var arrayInstance = obj.scores; var newArray = new global::ClientConnection.PositionScore[] {};
                    var builder = new System.Collections.Generic.List<global::ClientConnection.PositionScore>();
                    // Consecutive field-1 entries are gathered in one run, as in the rewards case
                    // above.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        var __subtoken = ProtoReader.StartSubItem(reader);
                        var __subitem = Read((global::ClientConnection.PositionScore)null, reader);
                        builder.Add(__subitem);
                        ProtoReader.EndSubItem(__subtoken, reader);
                    } while(reader.TryReadFieldHeader(fieldNumber));
                    var existingArray = arrayInstance;
                    // Same append rule as for rewards: an existing array of length n receives the
                    // new run at indexes n onward.
                    int offset = existingArray == null ? 0 : existingArray.Length;
                    newArray = new global::ClientConnection.PositionScore[offset + builder.Count];
                    if(offset != 0) existingArray.CopyTo(newArray, 0);
                    builder.CopyTo(newArray, offset);
                    var __value = newArray;
                    if(__value != null) obj.scores = __value;
                    break;
                case 2:
                    if(obj == null) { obj = new global::ClientConnection.RankingScoresResponse(); ProtoReader.NoteObject(obj, reader); }
                    // The current plrScore goes to the nested Read so that data from a repeated
                    // field 2 accumulates in one object instead of replacing it.
                    var __existing = obj.plrScore;
                    var __newToken = ProtoReader.StartSubItem(reader);
                    var __newValue = Read(__existing, reader);
                    ProtoReader.EndSubItem(__newToken, reader);
                    var __attachVal = __newValue;
                    // plrScore is overwritten only when the nested Read returns a value, so a null
                    // result keeps the previous reference.
                    if(__attachVal != null) obj.plrScore = __attachVal;
                    break;
                default:
                    if(obj == null) { obj = new global::ClientConnection.RankingScoresResponse(); ProtoReader.NoteObject(obj, reader); }
                    reader.SkipField();
                    break;
            }
        }
        if(obj == null) { obj = new global::ClientConnection.RankingScoresResponse(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Each non-null element of rankings goes out under field 1 through the RankingScoresResponse
    /// writer above, which in turn writes its own scores. A null or empty rankings array gives an
    /// empty message body.
    /// </summary>
    private static void Write(global::ClientConnection.MultiRankingResponse obj, ProtoWriter writer) {
        var __arrVal = obj.rankings;
        if (__arrVal != null) foreach (var __item in __arrVal)
        {
            if(__item == null) continue;
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            var __token = ProtoWriter.StartSubItem(__item, writer);
            Write(__item, writer);
            ProtoWriter.EndSubItem(__token, writer);
        }
    }
    /// <summary>
    /// Each ranking entry is decoded into a new RankingScoresResponse by the reader above and
    /// appended to rankings. Any rankings already on obj are kept in front.
    /// </summary>
    private static global::ClientConnection.MultiRankingResponse Read(global::ClientConnection.MultiRankingResponse obj, ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(obj == null) { obj = new global::ClientConnection.MultiRankingResponse(); ProtoReader.NoteObject(obj, reader); }
                    var arrayInstance = obj.rankings; var newArray = new global::ClientConnection.RankingScoresResponse[] {};
                    var builder = new System.Collections.Generic.List<global::ClientConnection.RankingScoresResponse>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        var __subtoken = ProtoReader.StartSubItem(reader);
                        // The nested read stops at the end of this entry's length-delimited span,
                        // because the EndSubItem below pairs with the StartSubItem just above.
                        var __subitem = Read((global::ClientConnection.RankingScoresResponse)null, reader);
                        builder.Add(__subitem);
                        ProtoReader.EndSubItem(__subtoken, reader);
                    } while(reader.TryReadFieldHeader(fieldNumber));
                    var existingArray = arrayInstance;
                    // Append rule as before: previously held rankings keep indexes 0 to n-1.
                    int offset = existingArray == null ? 0 : existingArray.Length;
                    newArray = new global::ClientConnection.RankingScoresResponse[offset + builder.Count];
                    if(offset != 0) existingArray.CopyTo(newArray, 0);
                    builder.CopyTo(newArray, offset);
                    var __value = newArray;
                    if(__value != null) obj.rankings = __value;
                    break;
                default:
                    if(obj == null) { obj = new global::ClientConnection.MultiRankingResponse(); ProtoReader.NoteObject(obj, reader); }
                    reader.SkipField();
                    break;
            }
        }
        if(obj == null) { obj = new global::ClientConnection.MultiRankingResponse(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// The single nested field is optional. A null animal gives an empty body, and the reader then
    /// returns an instance whose animal is not assigned.
    /// </summary>
    private static void Write(global::ClientConnection.SpawnAnimalResponse obj, ProtoWriter writer) {
        var __ival = obj.animal;
        if (__ival != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            var __token = ProtoWriter.StartSubItem(__ival, writer);
            Write(__ival, writer);
            ProtoWriter.EndSubItem(__token, writer);
        }
    }
    /// <summary>
    /// For field 1, the existing animal is passed to the nested Read as the merge target. Reading
    /// twice into the same response updates that animal in place.
    /// </summary>
    private static global::ClientConnection.SpawnAnimalResponse Read(global::ClientConnection.SpawnAnimalResponse obj, ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(obj == null) { obj = new global::ClientConnection.SpawnAnimalResponse(); ProtoReader.NoteObject(obj, reader); }
                    var __existing = obj.animal;
                    var __newToken = ProtoReader.StartSubItem(reader);
                    var __newValue = Read(__existing, reader);
                    ProtoReader.EndSubItem(__newToken, reader);
                    var __attachVal = __newValue;
                    // animal is replaced only by a non-null result from the nested Read.
                    if(__attachVal != null) obj.animal = __attachVal;
                    break;
                default:
                    if(obj == null) { obj = new global::ClientConnection.SpawnAnimalResponse(); ProtoReader.NoteObject(obj, reader); }
                    reader.SkipField();
                    break;
            }
        }
        if(obj == null) { obj = new global::ClientConnection.SpawnAnimalResponse(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes each non-null LocationMissionStateMessage in missions under field 1. The writer for
    /// that type handles the per-location content.
    /// </summary>
    private static void Write(global::ClientConnection.MissionsStateMessage obj, ProtoWriter writer) {
        var __arrVal = obj.missions;
        if (__arrVal != null) foreach (var __item in __arrVal)
        {
            if(__item == null) continue;
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            var __token = ProtoWriter.StartSubItem(__item, writer);
            Write(__item, writer);
            ProtoWriter.EndSubItem(__token, writer);
        }
    }
    /// <summary>
    /// Location entries decode into fresh objects and are appended to missions after any existing
    /// entries.
    /// </summary>
    private static global::ClientConnection.MissionsStateMessage Read(global::ClientConnection.MissionsStateMessage obj, ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(obj == null) { obj = new global::ClientConnection.MissionsStateMessage(); ProtoReader.NoteObject(obj, reader); }
                    var arrayInstance = obj.missions; var newArray = new global::ClientConnection.LocationMissionStateMessage[] {};
                    var builder = new System.Collections.Generic.List<global::ClientConnection.LocationMissionStateMessage>();
                    // A run of consecutive field-1 headers is consumed in one pass.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        var __subtoken = ProtoReader.StartSubItem(reader);
                        var __subitem = Read((global::ClientConnection.LocationMissionStateMessage)null, reader);
                        builder.Add(__subitem);
                        ProtoReader.EndSubItem(__subtoken, reader);
                    } while(reader.TryReadFieldHeader(fieldNumber));
                    var existingArray = arrayInstance;
                    int offset = existingArray == null ? 0 : existingArray.Length;
                    newArray = new global::ClientConnection.LocationMissionStateMessage[offset + builder.Count];
                    if(offset != 0) existingArray.CopyTo(newArray, 0);
                    builder.CopyTo(newArray, offset);
                    var __value = newArray;
                    if(__value != null) obj.missions = __value;
                    break;
                default:
                    if(obj == null) { obj = new global::ClientConnection.MissionsStateMessage(); ProtoReader.NoteObject(obj, reader); }
                    reader.SkipField();
                    break;
            }
        }
        if(obj == null) { obj = new global::ClientConnection.MissionsStateMessage(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// locationId is always written; the two nested messages are written only when non-null. The
    /// spawn point ids follow unpacked, each element with its own field-4 header, so ids {3, 7}
    /// cost four bytes: two headers and two values.
    /// </summary>
    private static void Write(global::ClientConnection.LocationMissionStateMessage obj, ProtoWriter writer) {
        var __key = obj.locationId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(__key, writer);
        var __ival = obj.locationMission;
        if (__ival != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            var __token = ProtoWriter.StartSubItem(__ival, writer);
            Write(__ival, writer);
            ProtoWriter.EndSubItem(__token, writer);
        }
        var __ival1 = obj.locationCurrentActiveQuest;
        if (__ival1 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            var __token = ProtoWriter.StartSubItem(__ival1, writer);
            Write(__ival1, writer);
            ProtoWriter.EndSubItem(__token, writer);
        }
        var __arrVal = obj.nowActiveSpawnPointsIds;
        // The elements are ints and cannot be null, so unlike the message lists nothing is skipped
        // here. A negative id costs ten bytes as a plain Int32 varint.
        if (__arrVal != null) foreach (var __item in __arrVal)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(__item, writer);
        }
    }
    /// <summary>
    /// Decodes one location entry. Fields 2 and 3 merge into the existing nested objects, and field
    /// 4 appends spawn point ids.
    /// </summary>
    private static global::ClientConnection.LocationMissionStateMessage Read(global::ClientConnection.LocationMissionStateMessage obj, ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            uint __val;
            switch(num)
            {
                case 1:
                    if(obj == null) { obj = new global::ClientConnection.LocationMissionStateMessage(); ProtoReader.NoteObject(obj, reader); }
                    __val = reader.ReadUInt32();
                    obj.locationId = __val;
                    break;
                case 2:
                    if(obj == null) { obj = new global::ClientConnection.LocationMissionStateMessage(); ProtoReader.NoteObject(obj, reader); }
                    // locationMission and locationCurrentActiveQuest each merge through their own
                    // token and locals. The suffix 1 keeps the two cases' variables apart, because
                    // all switch sections share one scope.
                    var __existing = obj.locationMission;
                    var __newToken = ProtoReader.StartSubItem(reader);
                    var __newValue = Read(__existing, reader);
                    ProtoReader.EndSubItem(__newToken, reader);
                    var __attachVal = __newValue;
                    if(__attachVal != null) obj.locationMission = __attachVal;
                    break;
                case 3:
                    if(obj == null) { obj = new global::ClientConnection.LocationMissionStateMessage(); ProtoReader.NoteObject(obj, reader); }
                    var __existing1 = obj.locationCurrentActiveQuest;
                    var __newToken1 = ProtoReader.StartSubItem(reader);
                    var __newValue1 = Read(__existing1, reader);
                    ProtoReader.EndSubItem(__newToken1, reader);
                    var __attachVal1 = __newValue1;
                    if(__attachVal1 != null) obj.locationCurrentActiveQuest = __attachVal1;
                    break;
                case 4:
                    if(obj == null) { obj = new global::ClientConnection.LocationMissionStateMessage(); ProtoReader.NoteObject(obj, reader); }
                    var arrayInstance = obj.nowActiveSpawnPointsIds; var newArray = new int[] {};
                    var builder = new System.Collections.Generic.List<int>();
                    // Field 4 is accepted in both encodings. Wire type String means a packed block
                    // whose varints are read until the block ends; otherwise each element carries
                    // its own header. The writer above emits only the unpacked form, but a packed
                    // block of three varints still yields three ids.
                    if(reader.WireType == ProtoBuf.WireType.String) {
                        var __packedToken = ProtoReader.StartSubItem(reader);
                        while(ProtoReader.HasSubValue(WireType.Variant, reader)) builder.Add(reader.ReadInt32());
                        ProtoReader.EndSubItem(__packedToken, reader);
                    } else {
                        // In the unpacked form, the first value's header is already consumed, so
                        // the do-while reads the value before checking for more.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            builder.Add(reader.ReadInt32());
                        } while(reader.TryReadFieldHeader(fieldNumber));
                    }
                    var existingArray = arrayInstance;
                    // Ids from both encodings are appended after existing ones. With [1, 2] held
                    // and a packed block of [5] read, the result is [1, 2, 5].
                    int offset = existingArray == null ? 0 : existingArray.Length;
                    newArray = new int[offset + builder.Count];
                    if(offset != 0) existingArray.CopyTo(newArray, 0);
                    builder.CopyTo(newArray, offset);
                    var __value = newArray;
                    if(__value != null) obj.nowActiveSpawnPointsIds = __value;
                    break;
                default:
                    if(obj == null) { obj = new global::ClientConnection.LocationMissionStateMessage(); ProtoReader.NoteObject(obj, reader); }
                    reader.SkipField();
                    break;
            }
        }
        if(obj == null) { obj = new global::ClientConnection.LocationMissionStateMessage(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// idMission is written as a signed Int32, while state and questsAccomplished are unsigned. The
    /// reader below uses the matching ReadInt32 and ReadUInt32 calls for each field.
    /// </summary>
    private static void Write(global::ClientConnection.MissionStateMessage obj, ProtoWriter writer) {
        var __key = obj.idMission;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(__key, writer);
        // Both unsigned fields are written even when zero, so a fresh message still carries fields
        // 1 to 3.
        var __val = obj.state;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(__val, writer);
        var __val1 = obj.questsAccomplished;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(__val1, writer);
        var __ival = obj.currentQuest;
        if (__ival != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            var __token = ProtoWriter.StartSubItem(__ival, writer);
            Write(__ival, writer);
            ProtoWriter.EndSubItem(__token, writer);
        }
    }
    private static global::ClientConnection.MissionStateMessage Read(global::ClientConnection.MissionStateMessage obj, ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            // __val holds the signed read. __val1 is declared in case 2 and reused in case 3; C#
            // switch sections share one scope, which is why case 3 can assign it without declaring
            // it.
            int __val;
            switch(num)
            {
                case 1:
                    if(obj == null) { obj = new global::ClientConnection.MissionStateMessage(); ProtoReader.NoteObject(obj, reader); }
                    __val = reader.ReadInt32();
                    obj.idMission = __val;
                    break;
                case 2:
                    if(obj == null) { obj = new global::ClientConnection.MissionStateMessage(); ProtoReader.NoteObject(obj, reader); }
                    uint __val1 = reader.ReadUInt32();
                    obj.state = __val1;
                    break;
                case 3:
                    if(obj == null) { obj = new global::ClientConnection.MissionStateMessage(); ProtoReader.NoteObject(obj, reader); }
                    __val1 = reader.ReadUInt32();
                    obj.questsAccomplished = __val1;
                    break;
                case 4:
                    if(obj == null) { obj = new global::ClientConnection.MissionStateMessage(); ProtoReader.NoteObject(obj, reader); }
                    // The existing currentQuest is the merge target for field 4. A repeated field
                    // 4 updates that one object instead of replacing it.
                    var __existing = obj.currentQuest;
                    var __newToken = ProtoReader.StartSubItem(reader);
                    var __newValue = Read(__existing, reader);
                    ProtoReader.EndSubItem(__newToken, reader);
                    var __attachVal = __newValue;
                    // currentQuest changes only when the nested Read yields a non-null value.
                    if(__attachVal != null) obj.currentQuest = __attachVal;
                    break;
                default:
                    if(obj == null) { obj = new global::ClientConnection.MissionStateMessage(); ProtoReader.NoteObject(obj, reader); }
                    reader.SkipField();
                    break;
            }
        }
        if(obj == null) { obj = new global::ClientConnection.MissionStateMessage(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// idQuest (signed) and state (unsigned) are always written. Each non-null element of tasks
    /// follows under field 3, and null task entries disappear on the round trip.
    /// </summary>
    private static void Write(global::ClientConnection.QuestStateMessage obj, ProtoWriter writer) {
        var __key = obj.idQuest;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(__key, writer);
        var __val = obj.state;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(__val, writer);
        var __arrVal = obj.tasks;
        if (__arrVal != null) foreach (var __item in __arrVal)
        {
            if(__item == null) continue;
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            var __token = ProtoWriter.StartSubItem(__item, writer);
            Write(__item, writer);
            ProtoWriter.EndSubItem(__token, writer);
        }
    }
    /// <summary>
    /// Decodes a quest. Scalars are overwritten when present, and task entries are appended to any
    /// tasks the target already holds.
    /// </summary>
    private static global::ClientConnection.QuestStateMessage Read(global::ClientConnection.QuestStateMessage obj, ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            int __val;
            switch(num)
            {
                case 1:
                    if(obj == null) { obj = new global::ClientConnection.QuestStateMessage(); ProtoReader.NoteObject(obj, reader); }
                    __val = reader.ReadInt32();
                    obj.idQuest = __val;
                    break;
                case 2:
                    // __val1 is declared here for the unsigned state; case 1 uses the loop-level
                    // __val instead.
                    if(obj == null) { obj = new global::ClientConnection.QuestStateMessage(); ProtoReader.NoteObject(obj, reader); }
                    uint __val1 = reader.ReadUInt32();
                    obj.state = __val1;
                    break;
                case 3:
                    if(obj == null) { obj = new global::ClientConnection.QuestStateMessage(); ProtoReader.NoteObject(obj, reader); }
                    var arrayInstance = obj.tasks; var newArray = new global::ClientConnection.TaskStateMessage[] {};
                    var builder = new System.Collections.Generic.List<global::ClientConnection.TaskStateMessage>();
                    // Consecutive field-3 headers are read as one run. A later, separated field 3
                    // starts a new run that appends again.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        var __subtoken = ProtoReader.StartSubItem(reader);
                        // Each task is decoded into a new TaskStateMessage, never merged into an
                        // existing element.
                        var __subitem = Read((global::ClientConnection.TaskStateMessage)null, reader);
                        builder.Add(__subitem);
                        ProtoReader.EndSubItem(__subtoken, reader);
                    } while(reader.TryReadFieldHeader(fieldNumber));
                    var existingArray = arrayInstance;
                    // With 1 task already present and 2 read, the merged array has length 3 and
                    // the new tasks sit at indexes 1 and 2.
                    int offset = existingArray == null ? 0 : existingArray.Length;
                    newArray = new global::ClientConnection.TaskStateMessage[offset + builder.Count];
                    if(offset != 0) existingArray.CopyTo(newArray, 0);
                    builder.CopyTo(newArray, offset);
                    var __value = newArray;
                    if(__value != null) obj.tasks = __value;
                    break;
                default:
                    if(obj == null) { obj = new global::ClientConnection.QuestStateMessage(); ProtoReader.NoteObject(obj, reader); }
                    reader.SkipField();
                    break;
            }
        }
        // As in every reader here, an empty body still returns a new, registered QuestStateMessage
        // rather than null.
        if(obj == null) { obj = new global::ClientConnection.QuestStateMessage(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
}
