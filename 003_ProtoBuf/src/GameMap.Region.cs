/*
 * Reads and writes protobuf wire data for a map region, the icon info shown on the map, and a
 * region's locations, as private static helpers on a partial TypeModel subclass. Each Read loops
 * over field headers until the reader reports the end of the current message, and switches on the
 * field number. Nested messages are read by opening a sub-item, calling the overload for that
 * field's type, and then closing the sub-item. Each Read merges into the object passed in,
 * creating one when the first field arrives or at the end, so it never returns null. Each Write
 * emits fields in ascending field-number order, wraps nested messages in sub-items, and leaves out
 * null references.
 */
using System;
using System.Collections.Generic;
using ClientConnection;
using ProtoBuf;
using ProtoBuf.Meta;
#pragma warning disable 1591 // no XML
#pragma warning disable CS0618
public sealed partial class PrecompiledProtos : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges fields from the reader into obj, or into a new Region if obj is null. Field numbers 1
    /// to 7, 9 to 12, 14 and 15 have cases; any other number, such as 8 or 13, falls to the default
    /// case and is skipped. A repeated scalar field overwrites the earlier value with the last one
    /// read. A repeated nested field merges into the sub-object already held.
    /// </summary>
    private static ClientConnection.GameMap.Region Read(ClientConnection.GameMap.Region obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
        // the loop; a positive result is the number of the next field.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch ((fieldNumber))
            {
                case 1:
                    {
                        // The Region is created lazily and registered with NoteObject before any
                        // child is read, so the reader knows the object it is building. Every case
                        // repeats this step, so the first field seen creates the target, whichever
                        // field it is.
                        if (obj == null)
                        {
                            ClientConnection.GameMap.Region created = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // The current value goes to the nested Read, so a second occurrence of
                        // field 1 merges into the Common already held instead of replacing it.
                        var oldValue = obj.@common;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so the nested Read's header loop stops at the end of the
                        // sub-message. EndSubItem must follow with the same token to restore the
                        // outer limit, or the outer loop would read at the wrong position.
                        var tok = ProtoBuf.ProtoReader.StartSubItem(reader);
                        var __tmp = Read(oldValue, reader);
                        ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        ClientConnection.Common newValue =  __tmp;
                        // A null result keeps the existing value instead of clearing it.
                        if (newValue != null)
                        {
                            obj.@common = newValue;
                        }

                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            ClientConnection.GameMap.Region created = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // The asset bundle uses the same merge pattern as field 1, with the
                        // current bundle passed in to be updated.
                        var oldValue = obj.@bundle;
                        var tok = ProtoBuf.ProtoReader.StartSubItem(reader);
                        var __tmp = Read(oldValue, reader);
                        ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        ClientConnection.AssetBundle newValue =  __tmp;
                        if (newValue != null)
                        {
                            obj.@bundle = newValue;
                        }

                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            ClientConnection.GameMap.Region created = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Requirements also merge into any value already held, so split or
                        // repeated field-3 data adds up on one object.
                        var oldValue = obj.@requirements;
                        var tok = ProtoBuf.ProtoReader.StartSubItem(reader);
                        var __tmp = Read(oldValue, reader);
                        ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        ClientConnection.Requirements newValue =  __tmp;
                        if (newValue != null)
                        {
                            obj.@requirements = newValue;
                        }

                        break;
                    }
                case 4:
                    {
                        if (obj == null)
                        {
                            ClientConnection.GameMap.Region created = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // ReadString consumes the whole length-delimited payload. Because of the
                        // null check, an earlier value is kept if no string comes back.
                        var __tmp = reader.ReadString();
                        if (__tmp != null)
                        {
                            obj.@colorPositionOnMap = __tmp;
                        }

                        break;
                    }
                case 5:
                    {
                        if (obj == null)
                        {
                            ClientConnection.GameMap.Region created = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Location entries arrive as a run of sub-messages that share field number
                        // 5. They are read into a list and then appended to any array already
                        // present, not put in its place.
                        var old = obj.@locations;
                        var list = new List<ClientConnection.GameMap.Region.Location>();
                        // The current field number is saved so the loop below can keep consuming
                        // consecutive entries that have the same number.
                        int fieldNumber_ = reader.FieldNumber;
                        do
                        {
                            var tok = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // The typed null selects the Location overload and makes a fresh
                            // Location for each entry, so separate entries are never merged
                            // together.
                            list.Add(Read((ClientConnection.GameMap.Region.Location)null, reader));
                            ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber_));
                        var __arr = old;
                        var oldLength = __arr == null ? 0 : __arr.Length;
                        // Example: an existing array of 2 Locations plus 3 newly read gives a
                        // 5-slot array, with the old items at indexes 0 and 1 and the new ones at
                        // 2 to 4. With no old array, oldLength is 0 and the array holds only the
                        // list.
                        var __arr2 = new ClientConnection.GameMap.Region.Location[oldLength + list.Count];
                        if (oldLength != 0)
                        {
                            old.CopyTo(__arr2, 0);
                        }

                        list.CopyTo(__arr2, oldLength);
                        var __tmp = __arr2;
                        if (__tmp != null)
                        {
                            obj.@locations = __tmp;
                        }
                        break;
                    }
                case 6:
                    {
                        if (obj == null)
                        {
                            ClientConnection.GameMap.Region created = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var __tmp = reader.ReadInt32();
                        // The varint is read as a signed 32-bit value. If field 6 appears again,
                        // the last value read wins.
                        obj.@order = __tmp;
                        break;
                    }
                case 7:
                    {
                        if (obj == null)
                        {
                            ClientConnection.GameMap.Region created = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Airport icon data merges into any existing IconOnMapInfo through the
                        // IconOnMapInfo Read overload defined below.
                        var oldValue = obj.@airport;
                        var tok = ProtoBuf.ProtoReader.StartSubItem(reader);
                        var __tmp = Read(oldValue, reader);
                        ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        ClientConnection.GameMap.Region.IconOnMapInfo newValue =  __tmp;
                        if (newValue != null)
                        {
                            obj.@airport = newValue;
                        }

                        break;
                    }
                case 9:
                    {
                        if (obj == null)
                        {
                            ClientConnection.GameMap.Region created = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Fields 9 to 12 each hold a MinMax and are merged the same way. Because
                        // all four share one type, only the field number decides which property
                        // gets the data.
                        var oldValue = obj.@rangeDamage;
                        var tok = ProtoBuf.ProtoReader.StartSubItem(reader);
                        var __tmp = Read(oldValue, reader);
                        ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        ClientConnection.MinMax newValue =  __tmp;
                        if (newValue != null)
                        {
                            obj.@rangeDamage = newValue;
                        }

                        break;
                    }
                case 10:
                    {
                        if (obj == null)
                        {
                            ClientConnection.GameMap.Region created = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var oldValue = obj.@rangeRange;
                        var tok = ProtoBuf.ProtoReader.StartSubItem(reader);
                        var __tmp = Read(oldValue, reader);
                        ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        ClientConnection.MinMax newValue =  __tmp;
                        if (newValue != null)
                        {
                            obj.@rangeRange = newValue;
                        }

                        break;
                    }
                case 11:
                    {
                        if (obj == null)
                        {
                            ClientConnection.GameMap.Region created = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var oldValue = obj.@rangeAccuracy;
                        var tok = ProtoBuf.ProtoReader.StartSubItem(reader);
                        var __tmp = Read(oldValue, reader);
                        ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        ClientConnection.MinMax newValue =  __tmp;
                        if (newValue != null)
                        {
                            obj.@rangeAccuracy = newValue;
                        }

                        break;
                    }
                case 12:
                    {
                        if (obj == null)
                        {
                            ClientConnection.GameMap.Region created = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var oldValue = obj.@rangeAmmoCapacity;
                        var tok = ProtoBuf.ProtoReader.StartSubItem(reader);
                        var __tmp = Read(oldValue, reader);
                        ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        ClientConnection.MinMax newValue =  __tmp;
                        if (newValue != null)
                        {
                            obj.@rangeAmmoCapacity = newValue;
                        }

                        break;
                    }
                case 14:
                    {
                        if (obj == null)
                        {
                            ClientConnection.GameMap.Region created = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Region settings are read as a nested Settings message and merged into
                        // the current settings object.
                        var oldValue = obj.@regionSettings;
                        var tok = ProtoBuf.ProtoReader.StartSubItem(reader);
                        var __tmp = Read(oldValue, reader);
                        ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        ClientConnection.Settings newValue =  __tmp;
                        if (newValue != null)
                        {
                            obj.@regionSettings = newValue;
                        }

                        break;
                    }
                case 15:
                    {
                        if (obj == null)
                        {
                            ClientConnection.GameMap.Region created = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // licenceId is a plain int32 varint and is overwritten on each occurrence.
                        var __tmp = reader.ReadInt32();
                        obj.@licenceId = __tmp;
                        break;
                    }

                // An unknown field number still creates the Region. SkipField then discards the
                // value according to its wire type, so the next header read lines up.
                default:
                    {
                        if (obj == null)
                        {
                            ClientConnection.GameMap.Region created = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.SkipField();
                        break;
                    }
            }
        }

        // An empty message never enters the switch, so the Region is created here; callers always
        // get a non-null object back.
        if (obj == null)
        {
            ClientConnection.GameMap.Region created = new ClientConnection.GameMap.Region();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Fields 1 and 2 are written only when the reference is set. Field 3 is written every time, so
    /// an order of zero still produces a header byte and a one-byte varint.
    /// </summary>
    private static void Write(ClientConnection.GameMap.Region.IconOnMapInfo obj, ProtoBuf.ProtoWriter writer)
    {
        {
            var created = obj.requirements;
            if (created != null)
            {
                // WireType.String marks a length-delimited field. StartSubItem and EndSubItem
                // bracket the nested Write so the writer can put out the sub-message's length, and
                // the two calls must pair with the same token.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                var tok = ProtoBuf.ProtoWriter.StartSubItem(created, writer);
                Write(created, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
            }
        }
        {
            var created = obj.positionOnRegion;
            if (created != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                var tok = ProtoBuf.ProtoWriter.StartSubItem(created, writer);
                Write(created, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
            }
        }
        // order is written as an unsigned varint, which matches ReadUInt32 in the Read overload
        // below. For example, 5 encodes as a single byte.
        uint value = obj.@order;

        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
    }
    /// <summary>
    /// Uses the same merge loop as the Region reader, for three fields. requirements and
    /// positionOnRegion merge into their current sub-objects, and order is replaced by the last
    /// value read. Other field numbers are skipped, and an empty message still gives a new
    /// instance.
    /// </summary>
    private static ClientConnection.GameMap.Region.IconOnMapInfo Read(ClientConnection.GameMap.Region.IconOnMapInfo obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch ((fieldNumber))
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            ClientConnection.GameMap.Region.IconOnMapInfo created = new ClientConnection.GameMap.Region.IconOnMapInfo();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var oldValue = obj.@requirements;
                        var tok = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The Requirements overload receives the current value, so requirements
                        // that appear twice are merged instead of replaced.
                        var __tmp = Read(oldValue, reader);
                        ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        ClientConnection.Requirements newValue = __tmp;
                        if (newValue != null)
                        {
                            obj.@requirements = newValue;
                        }

                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            ClientConnection.GameMap.Region.IconOnMapInfo created = new ClientConnection.GameMap.Region.IconOnMapInfo();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var oldValue = obj.@positionOnRegion;
                        var tok = ProtoBuf.ProtoReader.StartSubItem(reader);
                        var __tmp = Read(oldValue, reader);
                        ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        // A null position result keeps any position already set.
                        ClientConnection.Vector2 newValue = __tmp;
                        if (newValue != null)
                        {
                            obj.@positionOnRegion = newValue;
                        }

                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            ClientConnection.GameMap.Region.IconOnMapInfo created = new ClientConnection.GameMap.Region.IconOnMapInfo();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // order is read as an unsigned 32-bit value, the same type the
                        // IconOnMapInfo Write overload uses.
                        var __tmp = reader.ReadUInt32();
                        obj.@order = __tmp;
                        break;
                    }

                default:
                    {
                        if (obj == null)
                        {
                            ClientConnection.GameMap.Region.IconOnMapInfo created = new ClientConnection.GameMap.Region.IconOnMapInfo();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Unknown fields are skipped so that data with extra fields can still be
                        // read.
                        reader.SkipField();
                        break;
                    }
            }
        }

        if (obj == null)
        {
            ClientConnection.GameMap.Region.IconOnMapInfo created = new ClientConnection.GameMap.Region.IconOnMapInfo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }


    /// <summary>
    /// Writes a Location under field numbers 1 to 23, in order. Nested references, strings and the
    /// two nullable numbers are written only when present. The bool and int fields 6, 10, 11, 14,
    /// 15, 17 and 18 are always written, even when they are false or zero. Each list writes one
    /// header per element with the same field number and skips null elements; a null list writes
    /// nothing.
    /// </summary>
    private static void Write(ClientConnection.GameMap.Region.Location obj, ProtoBuf.ProtoWriter writer)
    {
        {
            {
                var created = obj.common;
                if (created != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    var tok = ProtoBuf.ProtoWriter.StartSubItem(created, writer);
                    Write(created, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                }
            }
            {
                var created = obj.bundle;
                if (created != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    var tok = ProtoBuf.ProtoWriter.StartSubItem(created, writer);
                    Write(created, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                }
            }
            {
                // splashPath is written as a length-delimited string directly, with no sub-item
                // and no nested Write.
                var created = obj.splashPath;
                if (created != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(created, writer);
                }
            }
            {
                // mapInfo is a nested message and goes through the sub-item bracket like common
                // and bundle.
                var created = obj.mapInfo;
                if (created != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    var tok = ProtoBuf.ProtoWriter.StartSubItem(created, writer);
                    Write(created, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                }
            }
            {
                // bribe is written only when it is not null. The cast to uint gives the unsigned
                // varint payload for field 5.
                var created = obj.bribe;
                if (created != null)
                {
                    uint value = default(uint);
                    value = (uint)created;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
                }
            }

            // premium has no presence check, so false is still written as field 6 with the value
            // 0.
            bool value2 = obj.@premium;

            ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(value2, writer);
            {
                // Each spawn point becomes its own field-7 entry. Null elements are dropped
                // instead of being written as empty messages, and an empty list produces no bytes.
                var list = obj.spawnPoints;
                if (list != null)
                {
                    foreach (var created in list)
                    {
                        if (created == null)
                        {
                            continue;
                        }

                        ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                        var tok = ProtoBuf.ProtoWriter.StartSubItem(created, writer);
                        Write(created, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                    }
                }
            }
            {
                // idMission is written as a signed int32 varint only when it is not null. A
                // negative value takes ten bytes in this encoding.
                var created = obj.idMission;
                if (created != null)
                {
                    int value = default(int);
                    value = (int)created;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(value, writer);
                }
            }
            {
                // Each weather model entry is written as a separate field-9 sub-message.
                var list = obj.weatherModel;
                if (list != null)
                {
                    foreach (var created in list)
                    {
                        if (created == null)
                        {
                            continue;
                        }

                        ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                        var tok = ProtoBuf.ProtoWriter.StartSubItem(created, writer);
                        Write(created, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                    }
                }
            }
            // The two free-hunt numbers are always written as int32 varints. For example, a time
            // limit of 300 encodes as the one-byte header for field 10 followed by the two varint
            // bytes 0xAC 0x02.
            int value3 = obj.@freeHuntTimeLimit;

            ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
            int value4 = obj.@energyNeededToEnterFreeHunt;

            ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
            {
                // Free-hunt quests follow the same repeated pattern under field 12, with null
                // entries skipped.
                var list = obj.freeHuntQuests;
                if (list != null)
                {
                    foreach (var created in list)
                    {
                        if (created == null)
                        {
                            continue;
                        }

                        ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                        var tok = ProtoBuf.ProtoWriter.StartSubItem(created, writer);
                        Write(created, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                    }
                }
            }
            {
                // shareIcon, like splashPath, is a plain string that is left out when it is null.
                var created = obj.shareIcon;
                if (created != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(created, writer);
                }
            }

            // customMapIcons is always written as field 14, even when it is false.
            bool value5 = obj.@customMapIcons;

            ProtoBuf.ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(value5, writer);
            // idRequiredTickets is always written as an int32, so 0 is written explicitly.
            int value6 = obj.@idRequiredTickets;

            ProtoBuf.ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value6, writer);
            {
                // From field 16 onward, the field key is larger than 127 and needs two varint
                // bytes. For example, (16 << 3) | 2 = 130 for this length-delimited field.
                var list = obj.runHuntQuests;
                if (list != null)
                {
                    foreach (var created in list)
                    {
                        if (created == null)
                        {
                            continue;
                        }

                        ProtoBuf.ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                        var tok = ProtoBuf.ProtoWriter.StartSubItem(created, writer);
                        Write(created, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                    }
                }
            }
            // The run-hunt time limit and energy cost are written unconditionally as fields 17 and
            // 18.
            int value7 = obj.@runHuntTimeLimit;

            ProtoBuf.ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value7, writer);
            int value8 = obj.@energyNeededToEnterRunHunt;

            ProtoBuf.ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value8, writer);
            {
                // gabrielGraphs entries are written one sub-message per element under field 19.
                var list = obj.gabrielGraphs;
                if (list != null)
                {
                    foreach (var created in list)
                    {
                        if (created == null)
                        {
                            continue;
                        }

                        ProtoBuf.ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                        var tok = ProtoBuf.ProtoWriter.StartSubItem(created, writer);
                        Write(created, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                    }
                }
            }
            {
                // adventure is a single optional sub-message and is written only when it is set.
                var created = obj.adventure;
                if (created != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
                    var tok = ProtoBuf.ProtoWriter.StartSubItem(created, writer);
                    Write(created, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                }
            }
            {
                // challenges, preChallenges and challengeRewards are three lists written the same
                // way under fields 21, 22 and 23. The order of their elements is kept on the wire.
                var list = obj.challenges;
                if (list != null)
                {
                    foreach (var created in list)
                    {
                        if (created == null)
                        {
                            continue;
                        }

                        ProtoBuf.ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
                        var tok = ProtoBuf.ProtoWriter.StartSubItem(created, writer);
                        Write(created, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                    }
                }
            }
            {
                var list = obj.preChallenges;
                if (list != null)
                {
                    foreach (var created in list)
                    {
                        if (created == null)
                        {
                            continue;
                        }

                        ProtoBuf.ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
                        var tok = ProtoBuf.ProtoWriter.StartSubItem(created, writer);
                        Write(created, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                    }
                }
            }
            {
                var list = obj.challengeRewards;
                if (list != null)
                {
                    foreach (var created in list)
                    {
                        if (created == null)
                        {
                            continue;
                        }

                        ProtoBuf.ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
                        var tok = ProtoBuf.ProtoWriter.StartSubItem(created, writer);
                        Write(created, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                    }
                }
            }
        }
    }
}
#pragma warning restore CS0618
