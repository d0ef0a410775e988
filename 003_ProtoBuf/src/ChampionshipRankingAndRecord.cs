/*
 * Decodes and encodes championship ranking, reward and record messages in the protocol buffers
 * wire format, using protobuf-net's ProtoReader and ProtoWriter. Each Read method loops over field
 * headers, switches on the field number and creates the target object only when it needs one. It
 * merges into an object the caller passes in. Nested messages are handled by calling the matching
 * Read or Write overload between StartSubItem and EndSubItem on the same reader or writer, so one
 * reader or writer is passed down the whole tree. Each Write method emits fields in ascending
 * field number order, and the Read methods accept them in any order.
 */
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using ProtoBuf;
public sealed partial class PrecompiledProtos : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes a ranked championship entry, merging into obj when it is non-null. Strings replace
    /// the current values, the location is merged into any existing location, and species and
    /// rewards are appended to the arrays obj already holds. If obj was null, the method returns a
    /// new instance registered with the reader, even when the message carries no fields at all.
    /// </summary>
    private static ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship Read(ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 when the current message or sub-item ends, and that is the
        // only way out of this loop. The field number it returns picks the case below.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        string value = default(string);
                        // The instance is created only when the first field arrives, and
                        // NoteObject registers it with the reader before any nested read runs.
                        // Because of that order, the parent is known to the reader before its
                        // children are read.
                        if (obj == null) { obj = new ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        value = reader.ReadString();
                        // A null string leaves the existing rank in place, so merging into a
                        // populated object never clears it.
                        if (value != null) obj.rank = value;
                        break;
                    }
                case 2:
                    {
                        string value = default(string);
                        if (obj == null) { obj = new ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        value = reader.ReadString();
                        // The same keep-if-null rule as rank applies to the description.
                        if (value != null) obj.description = value;
                        break;
                    }
                case 3:
                    {
                        ClientConnection.LocationRef value = default(ClientConnection.LocationRef);
                        if (obj == null) { obj = new ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        {
                            // Passing the current location into the nested Read merges the
                            // incoming fields into it instead of replacing it. If it is null, the
                            // nested Read builds a new one.
                            var oldValue = obj.location;
                            // StartSubItem limits the reader to the length-prefixed nested
                            // message, so the nested Read's header loop stops at its end.
                            // EndSubItem must get this same token to return the reader to the
                            // outer message.
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var newValue = PrecompiledProtos.Read(oldValue, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            value = newValue;
                        }
                        if (value != null) obj.location = value;
                        break;
                    }
                case 4:
                    {
                        ClientConnection.SpeciesRef[] value = default(ClientConnection.SpeciesRef[]);
                        if (obj == null) { obj = new ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        {
                            var old = obj.species;
                            System.Collections.Generic.List<ClientConnection.SpeciesRef> list = new System.Collections.Generic.List<ClientConnection.SpeciesRef>();
                            // Remembering the current field number lets TryReadFieldHeader below
                            // consume the next header only when it belongs to the same field, so
                            // adjacent species entries are gathered in one pass. If another field
                            // comes in between and species appears again, this case runs again and
                            // appends a second batch.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each element is read into a fresh object, because null is
                                // passed, so separate entries never merge into one another.
                                var item = PrecompiledProtos.Read((ClientConnection.SpeciesRef)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            var fixed0 = old;
                            int oldLen;
                            if (old == null) oldLen = 0;
                            else oldLen = fixed0.Length;
                            // fieldNumber is reused here to hold the old array length, which is
                            // the index where the new elements start.
                            fieldNumber = oldLen;
                            // Example: if obj.species already holds 2 entries and 3 were just
                            // read, result has length 5. The old entries go to indexes 0–1 and the
                            // new ones to 2–4.
                            var result = new ClientConnection.SpeciesRef[oldLen + list.Count];
                            // The copy is skipped when there is no old array, which also keeps
                            // CopyTo from being called on null.
                            if (fieldNumber != 0) old.CopyTo(result, 0);
                            list.CopyTo(result, fieldNumber);
                            value = result;
                        }
                        if (value != null) obj.species = value;
                        break;
                    }
                case 5:
                    {
                        ClientConnection.ChampionshipReward[] value = default(ClientConnection.ChampionshipReward[]);
                        if (obj == null) { obj = new ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        {
                            // Rewards follow the same append rule as species: existing entries
                            // stay first and newly read ones follow them.
                            var old = obj.rewards;
                            System.Collections.Generic.List<ClientConnection.ChampionshipReward> list = new System.Collections.Generic.List<ClientConnection.ChampionshipReward>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                var item = PrecompiledProtos.Read((ClientConnection.ChampionshipReward)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            var fixed0 = old;
                            int oldLen;
                            if (old == null) oldLen = 0;
                            else oldLen = fixed0.Length;
                            fieldNumber = oldLen;
                            var result = new ClientConnection.ChampionshipReward[oldLen + list.Count];
                            if (fieldNumber != 0) old.CopyTo(result, 0);
                            list.CopyTo(result, fieldNumber);
                            value = result;
                        }
                        if (value != null) obj.rewards = value;
                        break;
                    }
                default:
                    {
                        // Unknown field numbers are skipped rather than rejected, so messages with
                        // extra fields still decode. The object is still created, so the result is
                        // non-null.
                        if (obj == null) { obj = new ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        reader.SkipField();
                        break;
                    }
            }
        }
        // Reached when the message was empty. The caller still gets a non-null default instance
        // rather than null.
        if (obj == null) { obj = new ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Encodes a reward band in ascending field order. begin and end are always written, even when
    /// zero. The rewards items, the cup and the random rewards are written only when present.
    /// </summary>
    private static void Write(ClientConnection.ChampionshipReward obj, ProtoBuf.ProtoWriter writer)
    {
        {
            var val = obj.begin;
            // The Variant wire type with WriteInt32 stores the value as a varint. Small
            // non-negative values take one byte, while negative values take the full ten bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        {
            var val = obj.end;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        {
            // Each non-null element is written as its own field-3 entry, and the repeated-field
            // loop in Read gathers these back into an array. Null elements are skipped, so an
            // array [a, null, b] reads back as [a, b].
            var arr = obj.rewards;
            if (arr != null)
            {
                foreach (var item in arr)
                {
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                        // StartSubItem and EndSubItem wrap the nested Write so the element is
                        // length-prefixed on the wire. The token ties the pair together and must
                        // not be reused.
                        var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        PrecompiledProtos.Write(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
        {
            // The cup is a single nested message written only when it is set. On read it is merged
            // into any cup already present.
            var val = obj.cup;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                PrecompiledProtos.Write(val, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // Random rewards use field 5 with the same one-entry-per-element rule as the rewards
            // items. Null slots are dropped here too.
            var arr = obj.randomRewards;
            if (arr != null)
            {
                foreach (var item in arr)
                {
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                        var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        PrecompiledProtos.Write(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Decodes a reward band, merging into obj when given. begin and end overwrite the current
    /// values. The rewards items and random rewards are appended to the existing arrays, and the
    /// cup is merged into the existing cup.
    /// </summary>
    private static ClientConnection.ChampionshipReward Read(ClientConnection.ChampionshipReward obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        int value = default(int);
                        if (obj == null) { obj = new ClientConnection.ChampionshipReward(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        value = reader.ReadInt32();
                        // Integers overwrite unconditionally, so if field 1 appears twice the
                        // later value wins.
                        obj.begin = value;
                        break;
                    }
                case 2:
                    {
                        int value = default(int);
                        if (obj == null) { obj = new ClientConnection.ChampionshipReward(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        value = reader.ReadInt32();
                        obj.end = value;
                        break;
                    }
                case 3:
                    {
                        ClientConnection.ItemRef[] value = default(ClientConnection.ItemRef[]);
                        if (obj == null) { obj = new ClientConnection.ChampionshipReward(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        {
                            // Newly read items are appended after any rewards obj already holds,
                            // using the same length-offset copy as the other repeated fields.
                            var old = obj.rewards;
                            System.Collections.Generic.List<ClientConnection.ItemRef> list = new System.Collections.Generic.List<ClientConnection.ItemRef>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                var item = PrecompiledProtos.Read((ClientConnection.ItemRef)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            var fixed0 = old;
                            int oldLen;
                            if (old == null) oldLen = 0;
                            else oldLen = fixed0.Length;
                            fieldNumber = oldLen;
                            var result = new ClientConnection.ItemRef[oldLen + list.Count];
                            if (fieldNumber != 0) old.CopyTo(result, 0);
                            list.CopyTo(result, fieldNumber);
                            value = result;
                        }
                        if (value != null) obj.rewards = value;
                        break;
                    }
                case 4:
                    {
                        ClientConnection.OwnedCup value = default(ClientConnection.OwnedCup);
                        if (obj == null) { obj = new ClientConnection.ChampionshipReward(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        {
                            // The existing cup is handed to its Read overload, so fields missing
                            // from the incoming message keep their current values.
                            var oldValue = obj.cup;
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var newValue = PrecompiledProtos.Read(oldValue, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            value = newValue;
                        }
                        if (value != null) obj.cup = value;
                        break;
                    }
                case 5:
                    {
                        ClientConnection.RandomReward[] value = default(ClientConnection.RandomReward[]);
                        if (obj == null) { obj = new ClientConnection.ChampionshipReward(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        {
                            // Random rewards are appended the same way. Reading the same message
                            // twice into one object doubles this array.
                            var old = obj.randomRewards;
                            System.Collections.Generic.List<ClientConnection.RandomReward> list = new System.Collections.Generic.List<ClientConnection.RandomReward>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                var item = PrecompiledProtos.Read((ClientConnection.RandomReward)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            var fixed0 = old;
                            int oldLen;
                            if (old == null) oldLen = 0;
                            else oldLen = fixed0.Length;
                            fieldNumber = oldLen;
                            var result = new ClientConnection.RandomReward[oldLen + list.Count];
                            if (fieldNumber != 0) old.CopyTo(result, 0);
                            list.CopyTo(result, fieldNumber);
                            value = result;
                        }
                        if (value != null) obj.randomRewards = value;
                        break;
                    }
                default:
                    {
                        // Unknown fields are skipped while keeping the non-null result guarantee.
                        if (obj == null) { obj = new ClientConnection.ChampionshipReward(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        reader.SkipField();
                        break;
                    }
            }
        }
        // An empty reward message still yields a default instance.
        if (obj == null) { obj = new ClientConnection.ChampionshipReward(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Both fields are always written, so even a default random reward costs four bytes: each field
    /// takes a one-byte header plus a one-byte varint zero.
    /// </summary>
    private static void Write(ClientConnection.RandomReward obj, ProtoBuf.ProtoWriter writer)
    {
        {
            var val = obj.type;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        {
            var val = obj.quantity;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
    }
    /// <summary>
    /// Decodes a random reward. Each field present overwrites its value, and absent fields keep
    /// whatever obj already had, which on a new instance is its default.
    /// </summary>
    private static ClientConnection.RandomReward Read(ClientConnection.RandomReward obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        int value = default(int);
                        if (obj == null) { obj = new ClientConnection.RandomReward(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        value = reader.ReadInt32();
                        obj.type = value;
                        break;
                    }
                case 2:
                    {
                        int value = default(int);
                        if (obj == null) { obj = new ClientConnection.RandomReward(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        value = reader.ReadInt32();
                        obj.quantity = value;
                        break;
                    }
                default:
                    {
                        if (obj == null) { obj = new ClientConnection.RandomReward(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        reader.SkipField();
                        break;
                    }
            }
        }
        // Guarantees a non-null result for an empty sub-message, so array slots filled by the
        // reward Read above are never null.
        if (obj == null) { obj = new ClientConnection.RandomReward(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Encodes a ranking request. timestamp is always written as an unsigned varint. rank is
    /// written only when non-null, so an empty string is still sent as a zero-length field while
    /// null is omitted.
    /// </summary>
    private static void Write(ClientConnection.RequestChampionshipRanking obj, ProtoBuf.ProtoWriter writer)
    {
        {
            var val = obj.timestamp;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
        }
        {
            var val = obj.rank;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
    }
    /// <summary>
    /// Decodes a ranking request, merging into obj when given. The timestamp overwrites the current
    /// value, and rank replaces it only when the reader returns a non-null string.
    /// </summary>
    private static ClientConnection.RequestChampionshipRanking Read(ClientConnection.RequestChampionshipRanking obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        uint value = default(uint);
                        if (obj == null) { obj = new ClientConnection.RequestChampionshipRanking(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        // Read as unsigned, matching WriteUInt32 on the write side, so values
                        // above int.MaxValue survive a round trip.
                        value = reader.ReadUInt32();
                        obj.timestamp = value;
                        break;
                    }
                case 2:
                    {
                        string value = default(string);
                        if (obj == null) { obj = new ClientConnection.RequestChampionshipRanking(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        value = reader.ReadString();
                        if (value != null) obj.rank = value;
                        break;
                    }
                default:
                    {
                        if (obj == null) { obj = new ClientConnection.RequestChampionshipRanking(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        reader.SkipField();
                        break;
                    }
            }
        }
        if (obj == null) { obj = new ClientConnection.RequestChampionshipRanking(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Encodes a ranking response. The timestamp is always written, rank and player only when
    /// non-null, each non-null record as a separate field-3 entry, and the maximum position only
    /// when it has a value.
    /// </summary>
    private static void Write(ClientConnection.ResponseChampionshipRanking obj, ProtoBuf.ProtoWriter writer)
    {
        {
            var val = obj.timestamp;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
        }
        {
            var val = obj.rank;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        {
            // Records are written one entry per element. Null records are skipped, so the decoded
            // array can be shorter than the one written.
            var arr = obj.records;
            if (arr != null)
            {
                foreach (var item in arr)
                {
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                        var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        PrecompiledProtos.Write(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
        {
            // player uses the same ChampionshipRecord overload as records but goes under field 4,
            // which keeps it apart from the records list when read back.
            var val = obj.player;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                PrecompiledProtos.Write(val, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // The nullable is written only when it has a value, and a value of 0 is still written.
            // A present 0 and an absent value therefore stay distinct after a round trip.
            int? val = obj.maxPlayerPositionInRanking;
            if (val != null)
            {
                int val2 = val.GetValueOrDefault();
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
            }
        }
    }
    /// <summary>
    /// Decodes a ranking response, merging into obj when given. Records are appended to the
    /// existing array, player is merged into the existing player, and scalar fields overwrite.
    /// </summary>
    private static ClientConnection.ResponseChampionshipRanking Read(ClientConnection.ResponseChampionshipRanking obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        uint value = default(uint);
                        if (obj == null) { obj = new ClientConnection.ResponseChampionshipRanking(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        value = reader.ReadUInt32();
                        obj.timestamp = value;
                        break;
                    }
                case 2:
                    {
                        string value = default(string);
                        if (obj == null) { obj = new ClientConnection.ResponseChampionshipRanking(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        value = reader.ReadString();
                        if (value != null) obj.rank = value;
                        break;
                    }
                case 3:
                    {
                        ClientConnection.ChampionshipRecord[] value = default(ClientConnection.ChampionshipRecord[]);
                        if (obj == null) { obj = new ClientConnection.ResponseChampionshipRanking(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        {
                            // Incoming records are appended after any already present. Example: 10
                            // existing and 5 read gives 15, with the new ones at indexes 10–14.
                            var old = obj.records;
                            System.Collections.Generic.List<ClientConnection.ChampionshipRecord> list = new System.Collections.Generic.List<ClientConnection.ChampionshipRecord>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                var item = PrecompiledProtos.Read((ClientConnection.ChampionshipRecord)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            var fixed0 = old;
                            int oldLen;
                            if (old == null) oldLen = 0;
                            else oldLen = fixed0.Length;
                            fieldNumber = oldLen;
                            var result = new ClientConnection.ChampionshipRecord[oldLen + list.Count];
                            if (fieldNumber != 0) old.CopyTo(result, 0);
                            list.CopyTo(result, fieldNumber);
                            value = result;
                        }
                        if (value != null) obj.records = value;
                        break;
                    }
                case 4:
                    {
                        ClientConnection.ChampionshipRecord value = default(ClientConnection.ChampionshipRecord);
                        if (obj == null) { obj = new ClientConnection.ResponseChampionshipRanking(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        {
                            // The existing player record is passed in, so its own nested species
                            // and location objects are merged as well, not replaced.
                            var oldValue = obj.player;
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var newValue = PrecompiledProtos.Read(oldValue, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            value = newValue;
                        }
                        if (value != null) obj.player = value;
                        break;
                    }
                case 5:
                    {
                        int? value = default(int?);
                        if (obj == null) { obj = new ClientConnection.ResponseChampionshipRanking(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        // Any field-5 entry gives a non-null value, including 0. If the field is
                        // absent, the property keeps its current value.
                        value = new System.Nullable<int>(reader.ReadInt32());
                        obj.maxPlayerPositionInRanking = value;
                        break;
                    }
                default:
                    {
                        if (obj == null) { obj = new ClientConnection.ResponseChampionshipRanking(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        reader.SkipField();
                        break;
                    }
            }
        }
        if (obj == null) { obj = new ClientConnection.ResponseChampionshipRanking(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Encodes one ranking row. position and points are always written. portalId, species, location
    /// and country are written only when non-null.
    /// </summary>
    private static void Write(ClientConnection.ChampionshipRecord obj, ProtoBuf.ProtoWriter writer)
    {
        {
            var val = obj.portalId;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        {
            var val = obj.position;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            // position is unsigned, so it is written with WriteUInt32 and read back with
            // ReadUInt32. The two must stay paired.
            ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
        }
        {
            var val = obj.points;
            // Fixed32 with WriteSingle makes points always take four bytes after the header,
            // whatever its value, and Read must use ReadSingle for this field.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(val, writer);
        }
        {
            var val = obj.species;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                PrecompiledProtos.Write(val, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            var val = obj.location;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                PrecompiledProtos.Write(val, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            var val = obj.country;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
    }
    /// <summary>
    /// Decodes one ranking row, merging into obj when given. Strings replace the current values
    /// only when non-null, numbers overwrite, and the species and location wrappers are merged into
    /// the existing ones.
    /// </summary>
    private static ClientConnection.ChampionshipRecord Read(ClientConnection.ChampionshipRecord obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        string value = default(string);
                        if (obj == null) { obj = new ClientConnection.ChampionshipRecord(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        value = reader.ReadString();
                        if (value != null) obj.portalId = value;
                        break;
                    }
                case 2:
                    {
                        uint value = default(uint);
                        if (obj == null) { obj = new ClientConnection.ChampionshipRecord(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        value = reader.ReadUInt32();
                        obj.position = value;
                        break;
                    }
                case 3:
                    {
                        float value = default(float);
                        if (obj == null) { obj = new ClientConnection.ChampionshipRecord(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        // ReadSingle matches the Fixed32 encoding used by the writer. Reading this
                        // field as a varint would misread the four raw bytes.
                        value = reader.ReadSingle();
                        obj.points = value;
                        break;
                    }
                case 4:
                    {
                        ClientConnection.ChampionshipRecord.SpeciesRecord value = default(ClientConnection.ChampionshipRecord.SpeciesRecord);
                        if (obj == null) { obj = new ClientConnection.ChampionshipRecord(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        {
                            // species is a wrapper object whose inner list is appended on read, so
                            // merging a second message into the same record adds more animals
                            // instead of replacing them.
                            var oldValue = obj.species;
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var newValue = PrecompiledProtos.Read(oldValue, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            value = newValue;
                        }
                        if (value != null) obj.species = value;
                        break;
                    }
                case 5:
                    {
                        ClientConnection.ChampionshipRecord.LocationRecord value = default(ClientConnection.ChampionshipRecord.LocationRecord);
                        if (obj == null) { obj = new ClientConnection.ChampionshipRecord(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        {
                            // The location record is merged into the existing one through its own
                            // Read overload.
                            var oldValue = obj.location;
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var newValue = PrecompiledProtos.Read(oldValue, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            value = newValue;
                        }
                        if (value != null) obj.location = value;
                        break;
                    }
                case 6:
                    {
                        string value = default(string);
                        if (obj == null) { obj = new ClientConnection.ChampionshipRecord(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        value = reader.ReadString();
                        // Country keeps its current value when the reader yields null, like
                        // portalId.
                        if (value != null) obj.country = value;
                        break;
                    }
                default:
                    {
                        if (obj == null) { obj = new ClientConnection.ChampionshipRecord(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        reader.SkipField();
                        break;
                    }
            }
        }
        // An empty record message still produces a non-null row.
        if (obj == null) { obj = new ClientConnection.ChampionshipRecord(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Encodes a wrapper whose only content is repeated field 1. A null or empty array writes
    /// nothing, and the enclosing length prefix is then zero. On read, that becomes a wrapper whose
    /// species is left untouched.
    /// </summary>
    private static void Write(ClientConnection.ChampionshipRecord.SpeciesRecord obj, ProtoBuf.ProtoWriter writer)
    {
        {
            var arr = obj.species;
            if (arr != null)
            {
                foreach (var item in arr)
                {
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        PrecompiledProtos.Write(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Decodes the species wrapper, merging into obj when given. Animals read from the message are
    /// appended after those already present.
    /// </summary>
    private static ClientConnection.ChampionshipRecord.SpeciesRecord Read(ClientConnection.ChampionshipRecord.SpeciesRecord obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        ClientConnection.HuntedAnimalForSummary[] value = default(ClientConnection.HuntedAnimalForSummary[]);
                        if (obj == null) { obj = new ClientConnection.ChampionshipRecord.SpeciesRecord(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        {
                            var old = obj.species;
                            System.Collections.Generic.List<ClientConnection.HuntedAnimalForSummary> list = new System.Collections.Generic.List<ClientConnection.HuntedAnimalForSummary>();
                            // Only consecutive field-1 headers are taken in this pass. Anything
                            // else ends the inner loop and goes back to the outer switch.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                var item = PrecompiledProtos.Read((ClientConnection.HuntedAnimalForSummary)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            var fixed0 = old;
                            int oldLen;
                            if (old == null) oldLen = 0;
                            else oldLen = fixed0.Length;
                            fieldNumber = oldLen;
                            var result = new ClientConnection.HuntedAnimalForSummary[oldLen + list.Count];
                            // Existing animals are copied first only when there are any, and the
                            // new ones follow at the old length.
                            if (fieldNumber != 0) old.CopyTo(result, 0);
                            list.CopyTo(result, fieldNumber);
                            value = result;
                        }
                        if (value != null) obj.species = value;
                        break;
                    }
                default:
                    {
                        if (obj == null) { obj = new ClientConnection.ChampionshipRecord.SpeciesRecord(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        // Any field other than 1 is skipped, so the wrapper tolerates extra
                        // fields.
                        reader.SkipField();
                        break;
                    }
            }
        }
        // A zero-length wrapper still gives a non-null instance, so the species field of a decoded
        // record is set whenever field 4 was present.
        if (obj == null) { obj = new ClientConnection.ChampionshipRecord.SpeciesRecord(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
}
