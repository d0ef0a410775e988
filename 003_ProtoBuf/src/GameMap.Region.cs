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
    /// Reads a Region from the current message, merging into the given instance when one is passed.
    /// Fields absent from the stream keep their old values, and nested objects are read into the
    /// existing child, so a second message updates an object rather than replacing it. Field
    /// numbers 8 and 13 have no case and are skipped like any unknown field.
    /// </summary>
    private static ClientConnection.GameMap.Region Read(ClientConnection.GameMap.Region a, ProtoBuf.ProtoReader b)
    {
        int fieldNumber;
        // ReadFieldHeader returns zero or less at the end of the message or sub-item, which ends
        // the loop. Fields can arrive in any order and any number of times; a repeated scalar
        // field keeps its last value.
        while ((fieldNumber = b.ReadFieldHeader()) > 0)
        {
            switch ((fieldNumber))
            {
                case 1:
                    {
                        // The instance is created lazily and registered with NoteObject before any
                        // child is read, so the reader's object tracking sees the parent before
                        // its children. Every case repeats this check because any field may be the
                        // first one in the stream.
                        if (a == null)
                        {
                            ClientConnection.GameMap.Region z = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(z, b);
                            a = z;
                        }
                        var oldValue = a.@common;
                        // StartSubItem and EndSubItem must be paired around the nested read. The
                        // token bounds the child message, so the nested loop stops at its own end
                        // and not at the end of the parent.
                        var tok = ProtoBuf.ProtoReader.StartSubItem(b);
                        var __tmp = Read(oldValue, b);
                        ProtoBuf.ProtoReader.EndSubItem(tok, b);
                        ClientConnection.Common newValue =  __tmp;
                        // A null result leaves the existing value in place, so an earlier value is
                        // never cleared by a later message.
                        if (newValue != null)
                        {
                            a.@common = newValue;
                        }

                        break;
                    }
                case 2:
                    {
                        if (a == null)
                        {
                            ClientConnection.GameMap.Region z = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(z, b);
                            a = z;
                        }
                        var oldValue = a.@bundle;
                        var tok = ProtoBuf.ProtoReader.StartSubItem(b);
                        var __tmp = Read(oldValue, b);
                        ProtoBuf.ProtoReader.EndSubItem(tok, b);
                        ClientConnection.AssetBundle newValue =  __tmp;
                        if (newValue != null)
                        {
                            a.@bundle = newValue;
                        }

                        break;
                    }
                case 3:
                    {
                        if (a == null)
                        {
                            ClientConnection.GameMap.Region z = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(z, b);
                            a = z;
                        }
                        var oldValue = a.@requirements;
                        var tok = ProtoBuf.ProtoReader.StartSubItem(b);
                        var __tmp = Read(oldValue, b);
                        ProtoBuf.ProtoReader.EndSubItem(tok, b);
                        ClientConnection.Requirements newValue =  __tmp;
                        if (newValue != null)
                        {
                            a.@requirements = newValue;
                        }

                        break;
                    }
                case 4:
                    {
                        if (a == null)
                        {
                            ClientConnection.GameMap.Region z = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(z, b);
                            a = z;
                        }
                        var __tmp = b.ReadString();
                        // Only a non-null string replaces the current colour position value.
                        if (__tmp != null)
                        {
                            a.@colorPositionOnMap = __tmp;
                        }

                        break;
                    }
                case 5:
                    {
                        if (a == null)
                        {
                            ClientConnection.GameMap.Region z = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(z, b);
                            a = z;
                        }
                        // Repeated locations are appended, not replaced. Each element is its own
                        // length-prefixed sub-item under the same field number, and reading goes
                        // on while the next header still carries that number.
                        var old = a.@locations;
                        var list = new List<ClientConnection.GameMap.Region.Location>();
                        int fieldNumber_ = b.FieldNumber;
                        do
                        {
                            var tok = ProtoBuf.ProtoReader.StartSubItem(b);
                            // Each location is read into a fresh instance, because a null target
                            // makes the nested Read create one.
                            list.Add(Read((ClientConnection.GameMap.Region.Location)null, b));
                            ProtoBuf.ProtoReader.EndSubItem(tok, b);
                        } while (b.TryReadFieldHeader(fieldNumber_));
                        var __arr = old;
                        // The old array and the new elements are joined. For example, 2 existing
                        // locations plus 3 read now give an array of 5, with the old ones at
                        // indexes 0 to 1 and the new ones at 2 to 4. A null old array counts as
                        // length 0.
                        var oldLength = __arr == null ? 0 : __arr.Length;
                        var __arr2 = new ClientConnection.GameMap.Region.Location[oldLength + list.Count];
                        if (oldLength != 0)
                        {
                            old.CopyTo(__arr2, 0);
                        }

                        list.CopyTo(__arr2, oldLength);
                        var __tmp = __arr2;
                        // __arr2 is always a new array here, so this assignment always runs.
                        if (__tmp != null)
                        {
                            a.@locations = __tmp;
                        }
                        break;
                    }
                case 6:
                    {
                        if (a == null)
                        {
                            ClientConnection.GameMap.Region z = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(z, b);
                            a = z;
                        }
                        // The order value is read as a signed 32-bit integer. In IconOnMapInfo,
                        // order is an unsigned field, so the two readers are not interchangeable.
                        var __tmp = b.ReadInt32();
                        a.@order = __tmp;
                        break;
                    }
                case 7:
                    {
                        if (a == null)
                        {
                            ClientConnection.GameMap.Region z = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(z, b);
                            a = z;
                        }
                        var oldValue = a.@airport;
                        var tok = ProtoBuf.ProtoReader.StartSubItem(b);
                        var __tmp = Read(oldValue, b);
                        ProtoBuf.ProtoReader.EndSubItem(tok, b);
                        ClientConnection.GameMap.Region.IconOnMapInfo newValue =  __tmp;
                        if (newValue != null)
                        {
                            a.@airport = newValue;
                        }

                        break;
                    }
                case 9:
                    {
                        if (a == null)
                        {
                            ClientConnection.GameMap.Region z = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(z, b);
                            a = z;
                        }
                        var oldValue = a.@rangeDamage;
                        var tok = ProtoBuf.ProtoReader.StartSubItem(b);
                        var __tmp = Read(oldValue, b);
                        ProtoBuf.ProtoReader.EndSubItem(tok, b);
                        ClientConnection.MinMax newValue =  __tmp;
                        if (newValue != null)
                        {
                            a.@rangeDamage = newValue;
                        }

                        break;
                    }
                case 10:
                    {
                        if (a == null)
                        {
                            ClientConnection.GameMap.Region z = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(z, b);
                            a = z;
                        }
                        var oldValue = a.@rangeRange;
                        var tok = ProtoBuf.ProtoReader.StartSubItem(b);
                        var __tmp = Read(oldValue, b);
                        ProtoBuf.ProtoReader.EndSubItem(tok, b);
                        ClientConnection.MinMax newValue =  __tmp;
                        if (newValue != null)
                        {
                            a.@rangeRange = newValue;
                        }

                        break;
                    }
                case 11:
                    {
                        if (a == null)
                        {
                            ClientConnection.GameMap.Region z = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(z, b);
                            a = z;
                        }
                        var oldValue = a.@rangeAccuracy;
                        var tok = ProtoBuf.ProtoReader.StartSubItem(b);
                        var __tmp = Read(oldValue, b);
                        ProtoBuf.ProtoReader.EndSubItem(tok, b);
                        ClientConnection.MinMax newValue =  __tmp;
                        if (newValue != null)
                        {
                            a.@rangeAccuracy = newValue;
                        }

                        break;
                    }
                case 12:
                    {
                        if (a == null)
                        {
                            ClientConnection.GameMap.Region z = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(z, b);
                            a = z;
                        }
                        var oldValue = a.@rangeAmmoCapacity;
                        var tok = ProtoBuf.ProtoReader.StartSubItem(b);
                        var __tmp = Read(oldValue, b);
                        ProtoBuf.ProtoReader.EndSubItem(tok, b);
                        ClientConnection.MinMax newValue =  __tmp;
                        if (newValue != null)
                        {
                            a.@rangeAmmoCapacity = newValue;
                        }

                        break;
                    }
                case 14:
                    {
                        if (a == null)
                        {
                            ClientConnection.GameMap.Region z = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(z, b);
                            a = z;
                        }
                        var oldValue = a.@regionSettings;
                        var tok = ProtoBuf.ProtoReader.StartSubItem(b);
                        var __tmp = Read(oldValue, b);
                        ProtoBuf.ProtoReader.EndSubItem(tok, b);
                        ClientConnection.Settings newValue =  __tmp;
                        if (newValue != null)
                        {
                            a.@regionSettings = newValue;
                        }

                        break;
                    }
                case 15:
                    {
                        if (a == null)
                        {
                            ClientConnection.GameMap.Region z = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(z, b);
                            a = z;
                        }
                        var __tmp = b.ReadInt32();
                        a.@licenceId = __tmp;
                        break;
                    }

                // Unknown field numbers are skipped, so newer messages with extra fields can still
                // be read. The instance is still created, so a message made only of unknown fields
                // still yields an object.
                default:
                    {
                        if (a == null)
                        {
                            ClientConnection.GameMap.Region z = new ClientConnection.GameMap.Region();
                            ProtoBuf.ProtoReader.NoteObject(z, b);
                            a = z;
                        }
                        b.SkipField();
                        break;
                    }
            }
        }

        // An empty message, or an empty sub-item, still returns a new default Region and never
        // null. This is why callers can use the result without a null check.
        if (a == null)
        {
            ClientConnection.GameMap.Region z = new ClientConnection.GameMap.Region();
            ProtoBuf.ProtoReader.NoteObject(z, b);
            a = z;
        }

        return a;
    }

    /// <summary>
    /// Writes an icon entry in field order 1 to 3. Null nested objects are left out entirely.
    /// </summary>
    private static void Write(ClientConnection.GameMap.Region.IconOnMapInfo a, ProtoBuf.ProtoWriter b)
    {
        {
            var z = a.requirements;
            if (z != null)
            {
                // Nested messages use the length-delimited wire type, which is why WireType.String
                // is used here. StartSubItem and EndSubItem write the length prefix around the
                // child.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                var tok = ProtoBuf.ProtoWriter.StartSubItem(z, b);
                Write(z, b);
                ProtoBuf.ProtoWriter.EndSubItem(tok, b);
            }
        }
        {
            var z = a.positionOnRegion;
            if (z != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                var tok = ProtoBuf.ProtoWriter.StartSubItem(z, b);
                Write(z, b);
                ProtoBuf.ProtoWriter.EndSubItem(tok, b);
            }
        }
        // The order value is always written, even when it is zero, so it costs one header and at
        // least one varint byte on every entry.
        uint value = a.@order;

        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteUInt32(value, b);
    }
    /// <summary>
    /// Mirrors Write for IconOnMapInfo: field 1 holds the requirements, field 2 the position, and
    /// field 3 the unsigned order. Merge and creation rules follow Region's reader: a null result
    /// keeps the old child, and an empty message gives a default instance.
    /// </summary>
    private static ClientConnection.GameMap.Region.IconOnMapInfo Read(ClientConnection.GameMap.Region.IconOnMapInfo a, ProtoBuf.ProtoReader b)
    {
        int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0)
        {
            switch ((fieldNumber))
            {
                case 1:
                    {
                        if (a == null)
                        {
                            ClientConnection.GameMap.Region.IconOnMapInfo z = new ClientConnection.GameMap.Region.IconOnMapInfo();
                            ProtoBuf.ProtoReader.NoteObject(z, b);
                            a = z;
                        }
                        var oldValue = a.@requirements;
                        var tok = ProtoBuf.ProtoReader.StartSubItem(b);
                        var __tmp = Read(oldValue, b);
                        ProtoBuf.ProtoReader.EndSubItem(tok, b);
                        ClientConnection.Requirements newValue = __tmp;
                        if (newValue != null)
                        {
                            a.@requirements = newValue;
                        }

                        break;
                    }
                case 2:
                    {
                        if (a == null)
                        {
                            ClientConnection.GameMap.Region.IconOnMapInfo z = new ClientConnection.GameMap.Region.IconOnMapInfo();
                            ProtoBuf.ProtoReader.NoteObject(z, b);
                            a = z;
                        }
                        var oldValue = a.@positionOnRegion;
                        var tok = ProtoBuf.ProtoReader.StartSubItem(b);
                        var __tmp = Read(oldValue, b);
                        ProtoBuf.ProtoReader.EndSubItem(tok, b);
                        ClientConnection.Vector2 newValue = __tmp;
                        if (newValue != null)
                        {
                            a.@positionOnRegion = newValue;
                        }

                        break;
                    }
                case 3:
                    {
                        if (a == null)
                        {
                            ClientConnection.GameMap.Region.IconOnMapInfo z = new ClientConnection.GameMap.Region.IconOnMapInfo();
                            ProtoBuf.ProtoReader.NoteObject(z, b);
                            a = z;
                        }
                        // Read as unsigned so the value matches WriteUInt32 on the writing side.
                        var __tmp = b.ReadUInt32();
                        a.@order = __tmp;
                        break;
                    }

                default:
                    {
                        if (a == null)
                        {
                            ClientConnection.GameMap.Region.IconOnMapInfo z = new ClientConnection.GameMap.Region.IconOnMapInfo();
                            ProtoBuf.ProtoReader.NoteObject(z, b);
                            a = z;
                        }
                        b.SkipField();
                        break;
                    }
            }
        }

        // Ensures an object is returned even when the sub-item holds no fields.
        if (a == null)
        {
            ClientConnection.GameMap.Region.IconOnMapInfo z = new ClientConnection.GameMap.Region.IconOnMapInfo();
            ProtoBuf.ProtoReader.NoteObject(z, b);
            a = z;
        }

        return a;
    }


    /// <summary>
    /// Writes a Location with ascending field numbers 1 to 23. Reference and nullable fields are
    /// written only when they are set. Plain value fields (premium, the time limits, the energy
    /// costs, customMapIcons and idRequiredTickets) are always written, including zero or false.
    /// </summary>
    private static void Write(ClientConnection.GameMap.Region.Location a, ProtoBuf.ProtoWriter b)
    {
        {
            {
                var z = a.common;
                if (z != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                    var tok = ProtoBuf.ProtoWriter.StartSubItem(z, b);
                    Write(z, b);
                    ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                }
            }
            {
                var z = a.bundle;
                if (z != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                    var tok = ProtoBuf.ProtoWriter.StartSubItem(z, b);
                    Write(z, b);
                    ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                }
            }
            {
                var z = a.splashPath;
                if (z != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(z, b);
                }
            }
            {
                var z = a.mapInfo;
                if (z != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, b);
                    var tok = ProtoBuf.ProtoWriter.StartSubItem(z, b);
                    Write(z, b);
                    ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                }
            }
            {
                // bribe is nullable. When it is null, field 5 is left out completely, so a reader
                // cannot tell "absent" from the type's default unless it tracks presence. A set
                // value is cast to uint and written as a varint.
                var z = a.bribe;
                if (z != null)
                {
                    uint value = default(uint);
                    value = (uint)z;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
                    ProtoBuf.ProtoWriter.WriteUInt32(value, b);
                }
            }

            bool value2 = a.@premium;

            ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteBoolean(value2, b);
            {
                var list = a.spawnPoints;
                if (list != null)
                {
                    // Repeated fields are written unpacked, one header plus one sub-item per
                    // element. This matches the reading side, which loops on TryReadFieldHeader
                    // for the same field number.
                    foreach (var z in list)
                    {
                        // Null elements are skipped. After a write and read round trip, the list
                        // has fewer entries, and later elements move to lower indexes.
                        if (z == null)
                        {
                            continue;
                        }

                        ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.String, b);
                        var tok = ProtoBuf.ProtoWriter.StartSubItem(z, b);
                        Write(z, b);
                        ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                    }
                }
            }
            {
                // A null idMission omits field 8. A set value is written as a signed varint, so a
                // negative id takes ten bytes on the wire.
                var z = a.idMission;
                if (z != null)
                {
                    int value = default(int);
                    value = (int)z;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
                    ProtoBuf.ProtoWriter.WriteInt32(value, b);
                }
            }
            {
                var list = a.weatherModel;
                if (list != null)
                {
                    foreach (var z in list)
                    {
                        if (z == null)
                        {
                            continue;
                        }

                        ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.String, b);
                        var tok = ProtoBuf.ProtoWriter.StartSubItem(z, b);
                        Write(z, b);
                        ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                    }
                }
            }
            // The time limits and energy costs are signed 32-bit varints. Negative values are
            // legal but are encoded in ten bytes each.
            int value3 = a.@freeHuntTimeLimit;

            ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(value3, b);
            int value4 = a.@energyNeededToEnterFreeHunt;

            ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(value4, b);
            {
                var list = a.freeHuntQuests;
                if (list != null)
                {
                    foreach (var z in list)
                    {
                        if (z == null)
                        {
                            continue;
                        }

                        ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.String, b);
                        var tok = ProtoBuf.ProtoWriter.StartSubItem(z, b);
                        Write(z, b);
                        ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                    }
                }
            }
            {
                var z = a.shareIcon;
                if (z != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(13, WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(z, b);
                }
            }

            // customMapIcons is always written, so false is still sent as an explicit field 14.
            bool value5 = a.@customMapIcons;

            ProtoBuf.ProtoWriter.WriteFieldHeader(14, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteBoolean(value5, b);
            int value6 = a.@idRequiredTickets;

            ProtoBuf.ProtoWriter.WriteFieldHeader(15, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(value6, b);
            {
                var list = a.runHuntQuests;
                if (list != null)
                {
                    foreach (var z in list)
                    {
                        if (z == null)
                        {
                            continue;
                        }

                        ProtoBuf.ProtoWriter.WriteFieldHeader(16, WireType.String, b);
                        var tok = ProtoBuf.ProtoWriter.StartSubItem(z, b);
                        Write(z, b);
                        ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                    }
                }
            }
            int value7 = a.@runHuntTimeLimit;

            ProtoBuf.ProtoWriter.WriteFieldHeader(17, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(value7, b);
            int value8 = a.@energyNeededToEnterRunHunt;

            ProtoBuf.ProtoWriter.WriteFieldHeader(18, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(value8, b);
            {
                var list = a.gabrielGraphs;
                if (list != null)
                {
                    foreach (var z in list)
                    {
                        if (z == null)
                        {
                            continue;
                        }

                        ProtoBuf.ProtoWriter.WriteFieldHeader(19, WireType.String, b);
                        var tok = ProtoBuf.ProtoWriter.StartSubItem(z, b);
                        Write(z, b);
                        ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                    }
                }
            }
            {
                // adventure is a single nested message, not a list, so at most one field 20 is
                // written.
                var z = a.adventure;
                if (z != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(20, WireType.String, b);
                    var tok = ProtoBuf.ProtoWriter.StartSubItem(z, b);
                    Write(z, b);
                    ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                }
            }
            {
                var list = a.challenges;
                if (list != null)
                {
                    foreach (var z in list)
                    {
                        if (z == null)
                        {
                            continue;
                        }

                        ProtoBuf.ProtoWriter.WriteFieldHeader(21, WireType.String, b);
                        var tok = ProtoBuf.ProtoWriter.StartSubItem(z, b);
                        Write(z, b);
                        ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                    }
                }
            }
            {
                var list = a.preChallenges;
                if (list != null)
                {
                    foreach (var z in list)
                    {
                        if (z == null)
                        {
                            continue;
                        }

                        ProtoBuf.ProtoWriter.WriteFieldHeader(22, WireType.String, b);
                        var tok = ProtoBuf.ProtoWriter.StartSubItem(z, b);
                        Write(z, b);
                        ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                    }
                }
            }
            {
                var list = a.challengeRewards;
                if (list != null)
                {
                    foreach (var z in list)
                    {
                        if (z == null)
                        {
                            continue;
                        }

                        ProtoBuf.ProtoWriter.WriteFieldHeader(23, WireType.String, b);
                        var tok = ProtoBuf.ProtoWriter.StartSubItem(z, b);
                        Write(z, b);
                        ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                    }
                }
            }
        }
    }
}
#pragma warning restore CS0618
