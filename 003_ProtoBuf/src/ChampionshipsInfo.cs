/*
 * Converts cup, achievement-category and championship messages of ClientConnection to and from the
 * protobuf wire format, using protobuf-net's ProtoWriter and ProtoReader, with a Write and a Read
 * overload per message type on the partial PrecompiledProtos model. Each Write emits a field
 * header with a fixed field number and wire type, then the value. Nested messages go inside
 * StartSubItem/EndSubItem as length-delimited blocks, written by the Write overload for their
 * type. Each Read loops over field headers until the reader returns zero, dispatches on the field
 * number, creates the target object when first needed and skips unknown fields. Repeated fields
 * are appended to any array the instance already holds, so reading into an existing object merges
 * rather than replaces.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;



public sealed partial class PrecompiledProtos : TypeModel {
    /// <summary>
    /// Fields 1 to 4 are written unconditionally, so a zero type, time or position still costs a
    /// header and a value on the wire; fields 5 to 7 appear only when set. With type 3 the output
    /// starts with tag byte 0x08 (field 1 shifted left by 3, OR wire type Variant 0) followed by
    /// the varint 0x03.
    /// </summary>
    static private void Write(ClientConnection.OwnedCup instance, ProtoWriter dest) {
        int num = instance.type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        int num2 = instance.activeSince;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num2, dest);
        int num3 = instance.activeUntil;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num3, dest);
        int num4 = instance.position;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num4, dest);
        // location is nullable: null means absent and nothing is written, while a location of 0 is
        // still written, which lets Read tell 0 apart from unset.
        int? tmp = instance.location;
        if(tmp != null) {
            int value = tmp.Value;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(value, dest);
        }
        // Species are written unpacked, one field-6 header per element, so [4, 7] produces two
        // field-6 entries; the Read below accepts this form as well as the packed one. Both a null
        // and an empty array write nothing, so either reads back as whatever species the target
        // already held.
        int[] tmp2 = instance.species;
        if(tmp2 != null)
            foreach(int value2 in tmp2) {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteInt32(value2, dest);
            }
        // rank uses the length-delimited String wire type, so its tag is 7 shifted left by 3, OR
        // 2, giving 0x3A; a null rank omits the field entirely.
        string tmp3 = instance.rank;
        if(tmp3 != null) {
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            ProtoWriter.WriteString(tmp3, dest);
        }
    }

    /// <summary>
    /// Fills the passed instance or, when it is null, creates one at the first field seen and
    /// registers it with NoteObject right after creation. Fields may arrive in any order because of
    /// the switch, and a later copy of a scalar field overwrites the earlier value.
    /// </summary>
    static private ClientConnection.OwnedCup Read(ClientConnection.OwnedCup instance, ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop; inside a sub-item this is the end of its length-delimited block.
        while((num = source.ReadFieldHeader()) > 0)
            switch(num) {
                case 1:
                    if(instance == null)
                        ProtoReader.NoteObject(instance = new ClientConnection.OwnedCup(), source);
                    int num2 = source.ReadInt32();
                    instance.type = num2;
                    break;
                case 2:
                    if(instance == null)
                        ProtoReader.NoteObject(instance = new ClientConnection.OwnedCup(), source);
                    int num3 = source.ReadInt32();
                    instance.activeSince = num3;
                    break;
                case 3:
                    if(instance == null)
                        ProtoReader.NoteObject(instance = new ClientConnection.OwnedCup(), source);
                    int num4 = source.ReadInt32();
                    instance.activeUntil = num4;
                    break;
                case 4:
                    if(instance == null)
                        ProtoReader.NoteObject(instance = new ClientConnection.OwnedCup(), source);
                    int num5 = source.ReadInt32();
                    instance.position = num5;
                    break;
                case 5:
                    if(instance == null)
                        ProtoReader.NoteObject(instance = new ClientConnection.OwnedCup(), source);
                    // Assigning through the nullable makes location non-null whenever field 5 is
                    // present, even when the value read is 0.
                    int? num6 = instance.location = source.ReadInt32();
                    break;
                case 6:
                    if(instance == null)
                        ProtoReader.NoteObject(instance = new ClientConnection.OwnedCup(), source);
                    // Existing species are kept and new values are appended after them, so the
                    // result concatenates repeated occurrences of field 6.
                    int[] tmp = instance.species;
                    int[] value;
                    {
                        var proto4_list = new List<int>();
                        // A String wire type on field 6 means a packed block: one length-delimited
                        // item holding back-to-back varints, read until HasSubValue reports the
                        // block is used up.
                        if(source.WireType == WireType.String) {
                            SubItemToken proto4_subToken = ProtoReader.StartSubItem(source);
                            while(ProtoReader.HasSubValue(WireType.Variant, source)) proto4_list.Add(source.ReadInt32());
                            ProtoReader.EndSubItem(proto4_subToken, source);
                        } else {
                            // Unpacked form: the first value is already positioned, and
                            // TryReadFieldHeader consumes another header only while it carries
                            // this same field number, so a run of consecutive field-6 entries is
                            // read in one pass. Reusing num here is harmless because the outer
                            // while reassigns it.
                            num = source.FieldNumber;
                            do proto4_list.Add(source.ReadInt32()); while(source.TryReadFieldHeader(num));
                        }
                        var proto4_tmp = tmp;
                        // Example: existing species [3] and incoming [5, 9] give oldLen 1, a new
                        // array of length 3 and the result [3, 5, 9]; with a null existing array
                        // oldLen is 0 and only the list is copied.
                        int proto4_oldLen = proto4_tmp?.Length ?? 0;
                        var proto4_arr = new int[proto4_oldLen + proto4_list.Count];
                        if(proto4_oldLen != 0) proto4_tmp.CopyTo(proto4_arr, 0);
                        proto4_list.CopyTo(proto4_arr, proto4_oldLen);
                        value = proto4_arr;
                    }
                    if(value != null) instance.species = value;
                    break;
                case 7:
                    if(instance == null)
                        ProtoReader.NoteObject(instance = new ClientConnection.OwnedCup(), source);
                    string text = source.ReadString();
                    if(text != null) instance.rank = text;
                    break;
                default:
                    if(instance == null)
                        ProtoReader.NoteObject(instance = new ClientConnection.OwnedCup(), source);
                    // Unknown field numbers are skipped rather than rejected, so a message
                    // carrying extra fields still parses and the known fields are kept.
                    source.SkipField();
                    break;
            }
        // Input with no fields at all still yields a fresh, registered object, so this method does
        // not return null even when called with a null instance.
        if(instance == null)
            ProtoReader.NoteObject(instance = new ClientConnection.OwnedCup(), source);
        return instance;
    }
    /// <summary>
    /// All five fields are nested messages written as length-delimited sub-items. The header must
    /// come before StartSubItem, and each StartSubItem must be closed with its own token by
    /// EndSubItem before the next field is written so the block's length is settled first.
    /// </summary>
    static private void Write(ClientConnection.AchievementCategory instance, ProtoWriter dest) {
        ClientConnection.Common tmp = instance.common;
        if(tmp != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(tmp, dest);
            Write(tmp, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ClientConnection.Task[] tmp2 = instance.tasks;
        // Each task becomes its own field-2 entry and null entries are skipped, so an array [a,
        // null, b] reads back as two tasks.
        if(tmp2 != null)
            foreach(ClientConnection.Task tmp3 in tmp2)
                if(tmp3 != null) {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    SubItemToken token2 = ProtoWriter.StartSubItem(tmp3, dest);
                    Write(tmp3, dest);
                    ProtoWriter.EndSubItem(token2, dest);
                }
        // Rewards follow the same pattern under field 3: one sub-item per non-null element, in
        // array order.
        ClientConnection.Rewards[] tmp4 = instance.rewards;
        if(tmp4 != null)
            foreach(ClientConnection.Rewards tmp5 in tmp4)
                if(tmp5 != null) {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    SubItemToken token3 = ProtoWriter.StartSubItem(tmp5, dest);
                    Write(tmp5, dest);
                    ProtoWriter.EndSubItem(token3, dest);
                }
        ClientConnection.AssetBundle tmp6 = instance.bundle;
        if(tmp6 != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            SubItemToken token4 = ProtoWriter.StartSubItem(tmp6, dest);
            Write(tmp6, dest);
            ProtoWriter.EndSubItem(token4, dest);
        }
        ClientConnection.Requirements tmp7 = instance.requirements;
        if(tmp7 != null) {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            SubItemToken token5 = ProtoWriter.StartSubItem(tmp7, dest);
            Write(tmp7, dest);
            ProtoWriter.EndSubItem(token5, dest);
        }
    }

    /// <summary>
    /// Singular sub-messages (common, bundle, requirements) are read by handing the current value
    /// to their Read overload, while repeated ones are read into fresh objects and appended to the
    /// stored array.
    /// </summary>
    static private ClientConnection.AchievementCategory Read(ClientConnection.AchievementCategory instance, ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
            switch(num) {
                case 1:
                    {
                        if(instance == null) ProtoReader.NoteObject(instance = new ClientConnection.AchievementCategory(), source);
                        ClientConnection.Common tmp = instance.common;
                        // StartSubItem confines the reader to the length-delimited block, so the
                        // nested Read loop stops at the block's end; EndSubItem then returns the
                        // reader to the enclosing message, and the two must stay paired.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        ClientConnection.Common tmp2 = Read(tmp, source);
                        ProtoReader.EndSubItem(token, source);
                        ClientConnection.Common value = tmp2;
                        // A null result from the nested Read leaves the stored value in place
                        // instead of clearing it.
                        if(value != null) instance.common = value;
                        break;
                    }

                case 2:
                    {
                        if(instance == null) ProtoReader.NoteObject(instance = new ClientConnection.AchievementCategory(), source);
                        ClientConnection.Task[] tmp3 = instance.tasks;
                        ClientConnection.Task[] value2;
                        {
                            var proto4_list = new List<ClientConnection.Task>();
                            {
                                // Each element is read with a null target so it becomes a new Task
                                // rather than merging into a previous one; the do-while keeps
                                // going while the next header is field 2 again.
                                num = source.FieldNumber;
                                do {
                                    SubItemToken token2 = ProtoReader.StartSubItem(source);
                                    ClientConnection.Task tmp4 = Read((ClientConnection.Task)null, source);
                                    ProtoReader.EndSubItem(token2, source);
                                    proto4_list.Add(tmp4);
                                } while(source.TryReadFieldHeader(num));
                            }

                            // The array grows by copying: old tasks first, then the ones from this
                            // run, so a second, non-adjacent run of field 2 later in the message
                            // is appended after the first.
                            var proto4_tmp = tmp3;
                            int proto4_oldLen = proto4_tmp?.Length ?? 0;
                            var proto4_arr = new ClientConnection.Task[proto4_oldLen + proto4_list.Count];
                            if(proto4_oldLen != 0) proto4_tmp.CopyTo(proto4_arr, 0);
                            proto4_list.CopyTo(proto4_arr, proto4_oldLen);
                            value2 = proto4_arr;
                        }
                        if(value2 != null) instance.tasks = value2;
                        break;
                    }

                case 3:
                    {
                        if(instance == null) ProtoReader.NoteObject(instance = new ClientConnection.AchievementCategory(), source);
                        ClientConnection.Rewards[] tmp5 = instance.rewards;
                        ClientConnection.Rewards[] value3;
                        {
                            var proto4_list = new List<ClientConnection.Rewards>();
                            {
                                // Same run-reading scheme for rewards under field 3, each element
                                // read into a fresh Rewards object.
                                num = source.FieldNumber;
                                do {
                                    SubItemToken token3 = ProtoReader.StartSubItem(source);
                                    ClientConnection.Rewards tmp6 = Read((ClientConnection.Rewards)null, source);
                                    ProtoReader.EndSubItem(token3, source);
                                    proto4_list.Add(tmp6);
                                } while(source.TryReadFieldHeader(num));
                            }

                            // Example: two stored rewards plus a run of three gives a new array of
                            // length 5 with the stored ones at indexes 0 and 1.
                            var proto4_tmp = tmp5;
                            int proto4_oldLen = proto4_tmp?.Length ?? 0;
                            var proto4_arr = new ClientConnection.Rewards[proto4_oldLen + proto4_list.Count];
                            if(proto4_oldLen != 0) proto4_tmp.CopyTo(proto4_arr, 0);
                            proto4_list.CopyTo(proto4_arr, proto4_oldLen);
                            value3 = proto4_arr;
                        }
                        if(value3 != null) instance.rewards = value3;
                        break;
                    }

                case 4:
                    {
                        if(instance == null) ProtoReader.NoteObject(instance = new ClientConnection.AchievementCategory(), source);
                        ClientConnection.AssetBundle tmp7 = instance.bundle;
                        // Bundle is read like common: the existing value is passed in and only a
                        // non-null result replaces it.
                        SubItemToken token4 = ProtoReader.StartSubItem(source);
                        ClientConnection.AssetBundle tmp8 = Read(tmp7, source);
                        ProtoReader.EndSubItem(token4, source);
                        ClientConnection.AssetBundle value4 = tmp8;
                        if(value4 != null) instance.bundle = value4;
                        break;
                    }

                case 5:
                    {
                        if(instance == null) ProtoReader.NoteObject(instance = new ClientConnection.AchievementCategory(), source);
                        ClientConnection.Requirements tmp9 = instance.requirements;
                        SubItemToken token5 = ProtoReader.StartSubItem(source);
                        ClientConnection.Requirements tmp10 = Read(tmp9, source);
                        ProtoReader.EndSubItem(token5, source);
                        ClientConnection.Requirements value5 = tmp10;
                        if(value5 != null) instance.requirements = value5;
                        break;
                    }

                // Unknown fields are skipped, but the instance is still created first so the
                // return value is non-null.
                default:
                    if(instance == null) ProtoReader.NoteObject(instance = new ClientConnection.AchievementCategory(), source);
                    source.SkipField();
                    break;
            }

        if(instance == null)
            ProtoReader.NoteObject(instance = new ClientConnection.AchievementCategory(), source);
        return instance;
    }

    /// <summary>
    /// Writes the single optional flag as field 1 only when it has a value; false is written as
    /// varint 0, so an explicit false differs on the wire from no value.
    /// </summary>
    static private void Write(ClientConnection.RequestChampionshipsInfo instance, ProtoWriter dest) {
        bool? tmp = instance.inResponseToPlayerAction;
        if(tmp != null) {
            bool value = tmp.Value;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(value, dest);
        }
    }

    /// <summary>
    /// An empty message returns a new object with the flag still null; each occurrence of field 1
    /// sets it, and the last one wins.
    /// </summary>
    static private ClientConnection.RequestChampionshipsInfo Read(ClientConnection.RequestChampionshipsInfo instance, ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
            switch(num) {
                case 1:
                    if(instance == null)
                        ProtoReader.NoteObject(instance = new ClientConnection.RequestChampionshipsInfo(), source);
                    // Reading into the nullable makes the flag non-null as soon as field 1 is
                    // present, including for false.
                    bool? num2 = instance.inResponseToPlayerAction = source.ReadBoolean();
                    break;
                default:
                    if(instance == null)
                        ProtoReader.NoteObject(instance = new ClientConnection.RequestChampionshipsInfo(), source);
                    source.SkipField();
                    break;
            }
        if(instance == null)
            ProtoReader.NoteObject(instance = new ClientConnection.RequestChampionshipsInfo(), source);
        return instance;
    }
    /// <summary>
    /// current is one sub-message under field 1, previous championships repeat under field 2 with
    /// null elements dropped, and nextQuerySeconds is an optional varint under field 3.
    /// </summary>
    static private void Write(ClientConnection.ResponseChampionshipsInfo instance, ProtoWriter dest) {
        ClientConnection.ResponseChampionshipsInfo.Championship tmp = instance.current;
        if(tmp != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(tmp, dest);
            Write(tmp, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ClientConnection.ResponseChampionshipsInfo.Championship[] tmp2 = instance.previous;
        if(tmp2 != null)
            foreach(ClientConnection.ResponseChampionshipsInfo.Championship tmp3 in tmp2)
                if(tmp3 != null) {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    SubItemToken token2 = ProtoWriter.StartSubItem(tmp3, dest);
                    Write(tmp3, dest);
                    ProtoWriter.EndSubItem(token2, dest);
                }
        int? tmp4 = instance.nextQuerySeconds;
        if(tmp4 != null) {
            int value = tmp4.Value;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(value, dest);
        }
    }

    static private ClientConnection.ResponseChampionshipsInfo Read(ClientConnection.ResponseChampionshipsInfo instance, ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
            switch(num) {
                case 1:
                    {
                        if(instance == null) ProtoReader.NoteObject(instance = new ClientConnection.ResponseChampionshipsInfo(), source);
                        ClientConnection.ResponseChampionshipsInfo.Championship tmp = instance.current;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Passing the existing current lets a second field-1 block update the same
                        // Championship in place: the Championship Read below sets only the fields
                        // present and appends ranked entries to those already held.
                        ClientConnection.ResponseChampionshipsInfo.Championship tmp2 = Read(tmp, source);
                        ProtoReader.EndSubItem(token, source);
                        ClientConnection.ResponseChampionshipsInfo.Championship value = tmp2;
                        if(value != null) instance.current = value;
                        break;
                    }

                case 2:
                    {
                        if(instance == null) ProtoReader.NoteObject(instance = new ClientConnection.ResponseChampionshipsInfo(), source);
                        ClientConnection.ResponseChampionshipsInfo.Championship[] tmp3 = instance.previous;
                        ClientConnection.ResponseChampionshipsInfo.Championship[] value2;
                        {
                            var proto4_list = new List<ClientConnection.ResponseChampionshipsInfo.Championship>();
                            {
                                num = source.FieldNumber;
                                do {
                                    SubItemToken token2 = ProtoReader.StartSubItem(source);
                                    // Every previous championship is read with a null target, so
                                    // each field-2 block yields a separate object even if the same
                                    // data repeats.
                                    ClientConnection.ResponseChampionshipsInfo.Championship tmp4 = Read((ClientConnection.ResponseChampionshipsInfo.Championship)null, source);
                                    ProtoReader.EndSubItem(token2, source);
                                    proto4_list.Add(tmp4);
                                } while(source.TryReadFieldHeader(num));
                            }

                            // Example: one stored previous championship and a run of two gives a
                            // new array of length 3 with the stored one first.
                            var proto4_tmp = tmp3;
                            int proto4_oldLen = proto4_tmp?.Length ?? 0;
                            var proto4_arr = new ClientConnection.ResponseChampionshipsInfo.Championship[proto4_oldLen + proto4_list.Count];
                            if(proto4_oldLen != 0) proto4_tmp.CopyTo(proto4_arr, 0);
                            proto4_list.CopyTo(proto4_arr, proto4_oldLen);
                            value2 = proto4_arr;
                        }
                        if(value2 != null) instance.previous = value2;
                        break;
                    }

                case 3:
                    if(instance == null)
                        ProtoReader.NoteObject(instance = new ClientConnection.ResponseChampionshipsInfo(), source);
                    // A present field 3 makes nextQuerySeconds non-null even when it is 0; absence
                    // leaves whatever the instance already held.
                    int? num2 = instance.nextQuerySeconds = source.ReadInt32();
                    break;
                default:
                    if(instance == null)
                        ProtoReader.NoteObject(instance = new ClientConnection.ResponseChampionshipsInfo(), source);
                    source.SkipField();
                    break;
            }
        if(instance == null)
            ProtoReader.NoteObject(instance = new ClientConnection.ResponseChampionshipsInfo(), source);
        return instance;
    }
    /// <summary>
    /// activeSince and activeUntil are always written as unsigned varints, so values above
    /// int.MaxValue keep their magnitude through the matching ReadUInt32 calls. secondsToStart and
    /// secondsToFinish are always written as signed int32 varints, where a negative value such as
    /// -1 takes ten bytes under protobuf's int32 encoding.
    /// </summary>
    static private void Write(ClientConnection.ResponseChampionshipsInfo.Championship instance, ProtoWriter dest) {
        uint num = instance.activeSince;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num, dest);
        uint num2 = instance.activeUntil;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num2, dest);
        // Ranked entries each get a field-3 sub-item, written by the RankedChampionship overload
        // below; null entries are skipped.
        ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship[] tmp = instance.ranked;
        if(tmp != null)
            foreach(ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship tmp2 in tmp)
                if(tmp2 != null) {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(tmp2, dest);
                    Write(tmp2, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
        // playerStartRank is a length-delimited string under field 4 and is omitted when null.
        string tmp3 = instance.playerStartRank;
        if(tmp3 != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(tmp3, dest);
        }
        int num3 = instance.secondsToStart;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num3, dest);
        int num4 = instance.secondsToFinish;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num4, dest);
    }

    /// <summary>
    /// Scalars are overwritten by each occurrence, ranked entries are appended to any already
    /// present, and playerStartRank is replaced only by a non-null string.
    /// </summary>
    static private ClientConnection.ResponseChampionshipsInfo.Championship Read(ClientConnection.ResponseChampionshipsInfo.Championship instance, ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
            switch(num) {
                case 1:
                    if(instance == null)
                        ProtoReader.NoteObject(instance = new ClientConnection.ResponseChampionshipsInfo.Championship(), source);
                    // ReadUInt32 pairs with the WriteUInt32 above; the read and write methods for
                    // a field must stay of the same type or values change on the round trip.
                    uint num2 = source.ReadUInt32();
                    instance.activeSince = num2;
                    break;
                case 2:
                    if(instance == null)
                        ProtoReader.NoteObject(instance = new ClientConnection.ResponseChampionshipsInfo.Championship(), source);
                    uint num3 = source.ReadUInt32();
                    instance.activeUntil = num3;
                    break;
                case 3:
                    {
                        if(instance == null) ProtoReader.NoteObject(instance = new ClientConnection.ResponseChampionshipsInfo.Championship(), source);
                        ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship[] tmp = instance.ranked;
                        ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship[] value;
                        {
                            var proto4_list = new List<ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship>();
                            {
                                // Consecutive field-3 headers are consumed here as one run, each
                                // ranked entry read into a fresh object.
                                num = source.FieldNumber;
                                do {
                                    SubItemToken token = ProtoReader.StartSubItem(source);
                                    ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship tmp2 = Read((ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship)null, source);
                                    ProtoReader.EndSubItem(token, source);
                                    proto4_list.Add(tmp2);
                                } while(source.TryReadFieldHeader(num));
                            }

                            var proto4_tmp = tmp;
                            // Example: two stored ranked entries plus a run of one give a new
                            // array of length 3 with the new entry at index 2.
                            int proto4_oldLen = proto4_tmp?.Length ?? 0;
                            var proto4_arr = new ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship[proto4_oldLen + proto4_list.Count];
                            if(proto4_oldLen != 0) proto4_tmp.CopyTo(proto4_arr, 0);
                            proto4_list.CopyTo(proto4_arr, proto4_oldLen);
                            value = proto4_arr;
                        }
                        if(value != null) instance.ranked = value;
                        break;
                    }

                case 4:
                    if(instance == null)
                        ProtoReader.NoteObject(instance = new ClientConnection.ResponseChampionshipsInfo.Championship(), source);
                    string text = source.ReadString();
                    if(text != null) instance.playerStartRank = text;
                    break;
                case 5:
                    if(instance == null)
                        ProtoReader.NoteObject(instance = new ClientConnection.ResponseChampionshipsInfo.Championship(), source);
                    // Fields 5 and 6 are plain signed int32 varints, overwritten by each later
                    // occurrence.
                    int num4 = source.ReadInt32();
                    instance.secondsToStart = num4;
                    break;
                case 6:
                    if(instance == null)
                        ProtoReader.NoteObject(instance = new ClientConnection.ResponseChampionshipsInfo.Championship(), source);
                    int num5 = source.ReadInt32();
                    instance.secondsToFinish = num5;
                    break;
                default:
                    if(instance == null)
                        ProtoReader.NoteObject(instance = new ClientConnection.ResponseChampionshipsInfo.Championship(), source);
                    source.SkipField();
                    break;
            }
        if(instance == null)
            ProtoReader.NoteObject(instance = new ClientConnection.ResponseChampionshipsInfo.Championship(), source);
        return instance;
    }
    /// <summary>
    /// rank and description are optional strings, location is an optional nested message, and
    /// species and rewards are repeated nested messages whose null elements are dropped. Fields are
    /// emitted in numeric order 1 to 5.
    /// </summary>
    static private void Write(ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship instance, ProtoWriter dest) {
        string tmp = instance.rank;
        if(tmp != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(tmp, dest);
        }
        string tmp2 = instance.description;
        if(tmp2 != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(tmp2, dest);
        }
        ClientConnection.LocationRef tmp3 = instance.location;
        if(tmp3 != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            // location is written by the LocationRef overload inside its own length-delimited
            // block, opened and closed with a matching token.
            SubItemToken token = ProtoWriter.StartSubItem(tmp3, dest);
            Write(tmp3, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ClientConnection.SpeciesRef[] tmp4 = instance.species;
        if(tmp4 != null)
            foreach(ClientConnection.SpeciesRef tmp5 in tmp4)
                if(tmp5 != null) {
                    // Each non-null species reference becomes a separate field-4 sub-item, so an
                    // array of three references with one null yields two entries.
                    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                    SubItemToken token2 = ProtoWriter.StartSubItem(tmp5, dest);
                    Write(tmp5, dest);
                    ProtoWriter.EndSubItem(token2, dest);
                }
        ClientConnection.ChampionshipReward[] tmp6 = instance.rewards;
        if(tmp6 != null)
            foreach(ClientConnection.ChampionshipReward tmp7 in tmp6)
                if(tmp7 != null) {
                    // Rewards are emitted the same way under field 5, after all species entries.
                    ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                    SubItemToken token3 = ProtoWriter.StartSubItem(tmp7, dest);
                    Write(tmp7, dest);
                    ProtoWriter.EndSubItem(token3, dest);
                }
    }
}
