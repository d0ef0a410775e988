/*
 * Reads task-related protobuf messages into `ClientConnection.Task` objects, and writes most of
 * them back, through overloads chosen by parameter type on a protobuf-net `TypeModel`. Each `Read`
 * loops over field headers until the reader returns 0, which marks the end of the message or of
 * the current sub-item. It creates its target only when the first field arrives, or at the end if
 * none did, and dispatches on the field number. Nested messages are read or written between
 * `StartSubItem` and `EndSubItem` calls, which must stay paired. Repeated numeric fields accept
 * both packed and unpacked encodings and append to any array already on the object.
 */
using System.Collections.Generic;
using ProtoBuf;

public sealed partial class PrecompiledProtos : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges into `task` when a non-null instance is passed, otherwise builds a new one. Fields 8
    /// and 9 are handed to the `RankingPoints` overload below, so the two overloads cooperate for
    /// nested data.
    /// </summary>
    private static ClientConnection.Task.TaskGeneral Read(ClientConnection.Task.TaskGeneral task, ProtoReader reader)
    {
        int field;
        // `ReadFieldHeader` returns 0 at the end of the stream or of the enclosing length-limited
        // sub-item, so the same loop works for top-level and nested messages.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Creating the object lazily, inside the loop, leaves a caller-supplied instance
            // untouched in identity so fields are merged onto it. `NoteObject` registers a freshly
            // created object with the reader right after construction, before any field is
            // assigned.
            if (task == null)
            {
                task = new ClientConnection.Task.TaskGeneral();
                ProtoReader.NoteObject(task, reader);
            }

            switch (field)
            {
                // Field 1 is a varint decoded as an unsigned 32-bit value.
                case 1:
                    task.mode = reader.ReadUInt32();
                    break;
                case 2:
                {
                    // Field 2 is a repeated int32. Values are gathered into a list first because
                    // their count is unknown until the packed block or the run of repeated headers
                    // ends.
                    List<int> values = new List<int>();
                    // Wire type `String` here means the packed form: one length-prefixed block
                    // holding consecutive varints with no per-element headers.
                    if (reader.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // `HasSubValue` stays true while bytes remain in the packed block, so an
                        // empty block yields zero values and an empty append.
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            values.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // Unpacked form: the current element's header is already consumed.
                        // `TryReadFieldHeader` consumes the next header only if it has the same
                        // field number, so a consecutive run is collected in one pass and any
                        // other header is left for the outer loop.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            values.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    // Appends rather than replaces: with existing `[4, 7]` and new values `[9]`,
                    // `offset` is 2, `merged` has length 3 and becomes `[4, 7, 9]`. The field
                    // reappearing later in the stream therefore accumulates, and a null array is
                    // treated as empty.
                    int[] existing = task.locationIds;
                    int offset = existing == null ? 0 : existing.Length;
                    int[] merged = new int[offset + values.Count];
                    // Skipping the copy when `offset` is 0 also avoids dereferencing a null
                    // `existing` array.
                    if (offset != 0)
                    {
                        existing.CopyTo(merged, 0);
                    }
                    values.CopyTo(merged, offset);
                    task.locationIds = merged;
                    break;
                }
                // Field 3 uses the same packed-or-unpacked read and append rule for
                // `usedItemCategoryIds`.
                case 3:
                {
                    List<int> values = new List<int>();
                    if (reader.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            values.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            values.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    int[] existing = task.usedItemCategoryIds;
                    int offset = existing == null ? 0 : existing.Length;
                    int[] merged = new int[offset + values.Count];
                    if (offset != 0)
                    {
                        existing.CopyTo(merged, 0);
                    }
                    values.CopyTo(merged, offset);
                    task.usedItemCategoryIds = merged;
                    break;
                }
                // Field 4 repeats the pattern for `usedItemIds`.
                case 4:
                {
                    List<int> values = new List<int>();
                    if (reader.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            values.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            values.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    int[] existing = task.usedItemIds;
                    int offset = existing == null ? 0 : existing.Length;
                    int[] merged = new int[offset + values.Count];
                    if (offset != 0)
                    {
                        existing.CopyTo(merged, 0);
                    }
                    values.CopyTo(merged, offset);
                    task.usedItemIds = merged;
                    break;
                }
                case 5:
                {
                    string perkColor = reader.ReadString();
                    // A null string result leaves any earlier `perkColor` in place instead of
                    // clearing it.
                    if (perkColor != null)
                    {
                        task.perkColor = perkColor;
                    }
                    break;
                }
                case 6:
                    // Booleans arrive as varints.
                    task.perkRestrictRegion = reader.ReadBoolean();
                    break;
                case 7:
                {
                    // Same null guard as field 5, applied to `receivedChestColor`.
                    string chestColor = reader.ReadString();
                    if (chestColor != null)
                    {
                        task.receivedChestColor = chestColor;
                    }
                    break;
                }
                case 8:
                {
                    // `StartSubItem` limits the reader to this field's length-prefixed block, so
                    // the nested `Read` stops at the block's end. Passing the current
                    // `championshipPlace` merges into it when one exists. `EndSubItem` must follow
                    // to restore the outer message's limits.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    ClientConnection.Task.RankingPoints place = Read(task.championshipPlace, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (place != null)
                    {
                        task.championshipPlace = place;
                    }
                    break;
                }
                case 9:
                {
                    // Field 9 is a second `RankingPoints` sub-message, stored in `tournamentPlace`
                    // with the same merge behaviour.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    ClientConnection.Task.RankingPoints place = Read(task.tournamentPlace, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (place != null)
                    {
                        task.tournamentPlace = place;
                    }
                    break;
                }
                case 10:
                    task.dailyQuest = reader.ReadBoolean();
                    break;
                case 11:
                    task.preChallenge = reader.ReadBoolean();
                    break;
                case 12:
                    task.challenge = reader.ReadBoolean();
                    break;
                case 13:
                    // `ammoColor` is read as a signed int32 varint.
                    task.ammoColor = reader.ReadInt32();
                    break;
                default:
                    // Unrecognised field numbers are skipped according to their wire type, so
                    // messages carrying extra fields still parse.
                    reader.SkipField();
                    break;
            }
        }

        // An empty message produced no fields, so the object is created here. The method therefore
        // never returns null.
        if (task == null)
        {
            task = new ClientConnection.Task.TaskGeneral();
            ProtoReader.NoteObject(task, reader);
        }
        return task;
    }

    /// <summary>
    /// Emits all four fields unconditionally, including zeros, and dereferences `points` without a
    /// check, so callers must pass a non-null instance. Field numbers 1–4 match those the
    /// `RankingPoints` `Read` expects.
    /// </summary>
    private static void Write(ClientConnection.Task.RankingPoints points, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(points.startPlace, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(points.endPlace, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(points.startPts, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(points.endPts, writer);
    }

    /// <summary>
    /// Mirrors the writer above. Each field overwrites the previous value, so a repeated field
    /// keeps its last occurrence.
    /// </summary>
    private static ClientConnection.Task.RankingPoints Read(ClientConnection.Task.RankingPoints points, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (points == null)
            {
                points = new ClientConnection.Task.RankingPoints();
                ProtoReader.NoteObject(points, reader);
            }

            switch (field)
            {
                case 1:
                    points.startPlace = reader.ReadUInt32();
                    break;
                case 2:
                    points.endPlace = reader.ReadUInt32();
                    break;
                case 3:
                    points.startPts = reader.ReadUInt32();
                    break;
                case 4:
                    points.endPts = reader.ReadUInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }

        if (points == null)
        {
            points = new ClientConnection.Task.RankingPoints();
            ProtoReader.NoteObject(points, reader);
        }
        return points;
    }

    /// <summary>
    /// Repeated fields 1 and 2 are written unpacked, one header per element. `Read` accepts this
    /// form as well as the packed one. A null array writes nothing, and an empty array writes
    /// nothing too.
    /// </summary>
    private static void Write(ClientConnection.Task.TaskHunting task, ProtoWriter writer)
    {
        uint[] targets = task.targets;
        if (targets != null)
        {
            foreach (uint target in targets)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(target, writer);
            }
        }

        uint[] positions = task.positions;
        if (positions != null)
        {
            foreach (uint position in positions)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(position, writer);
            }
        }

        // Field 3 is a nested `MinMaxOptionals` message written inside a length-prefixed sub-item.
        // `StartSubItem` receives the object, and the body comes from the `MinMaxOptionals`
        // `Write` overload.
        ClientConnection.MinMaxOptionals distance = task.distance;
        if (distance != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(distance, writer);
            Write(distance, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        // Each nullable is written only when it `HasValue`, so an unset value is omitted while
        // `false` or 0 are still sent. `GetValueOrDefault` then yields the held value.
        if (task.consecutive.HasValue)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(task.consecutive.GetValueOrDefault(), writer);
        }
        if (task.multiple.HasValue)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(task.multiple.GetValueOrDefault(), writer);
        }
        if (task.kill.HasValue)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(task.kill.GetValueOrDefault(), writer);
        }
        if (task.totalPoints.HasValue)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(task.totalPoints.GetValueOrDefault(), writer);
        }
    }

    /// <summary>
    /// Field numbers mirror the `TaskHunting` writer. Because nullable fields are assigned only
    /// when present, fields missing from the stream stay null.
    /// </summary>
    private static ClientConnection.Task.TaskHunting Read(ClientConnection.Task.TaskHunting task, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (task == null)
            {
                task = new ClientConnection.Task.TaskHunting();
                ProtoReader.NoteObject(task, reader);
            }

            switch (field)
            {
                case 1:
                {
                    List<uint> values = new List<uint>();
                    if (reader.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            values.Add(reader.ReadUInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // Unpacked run for `targets`: consecutive field-1 headers are consumed
                        // here. A later, non-adjacent field 1 re-enters this case and is appended
                        // by the merge below.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            values.Add(reader.ReadUInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    uint[] existing = task.targets;
                    int offset = existing == null ? 0 : existing.Length;
                    uint[] merged = new uint[offset + values.Count];
                    if (offset != 0)
                    {
                        existing.CopyTo(merged, 0);
                    }
                    values.CopyTo(merged, offset);
                    task.targets = merged;
                    break;
                }
                case 2:
                {
                    List<uint> values = new List<uint>();
                    if (reader.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            values.Add(reader.ReadUInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            values.Add(reader.ReadUInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    // `positions` uses the same append rule as `targets`. Existing `[1]` plus
                    // values `[2, 3]` yields `[1, 2, 3]`.
                    uint[] existing = task.positions;
                    int offset = existing == null ? 0 : existing.Length;
                    uint[] merged = new uint[offset + values.Count];
                    if (offset != 0)
                    {
                        existing.CopyTo(merged, 0);
                    }
                    values.CopyTo(merged, offset);
                    task.positions = merged;
                    break;
                }
                case 3:
                {
                    // `distance` is read within its sub-item bounds and merged into any existing
                    // instance, mirroring the writer's field 3.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    ClientConnection.MinMaxOptionals distance = Read(task.distance, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (distance != null)
                    {
                        task.distance = distance;
                    }
                    break;
                }
                case 4:
                    // Assigning a read value to a nullable sets `HasValue`, so a field received as
                    // `false` is written back by `Write`.
                    task.consecutive = reader.ReadBoolean();
                    break;
                case 5:
                    task.multiple = reader.ReadUInt32();
                    break;
                case 6:
                    task.kill = reader.ReadBoolean();
                    break;
                case 7:
                    task.totalPoints = reader.ReadUInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }

        if (task == null)
        {
            task = new ClientConnection.Task.TaskHunting();
            ProtoReader.NoteObject(task, reader);
        }
        return task;
    }

    /// <summary>
    /// Field numbers are per message: `positions` is field 1 here but field 2 in `TaskHunting`, and
    /// `distance` is field 2 rather than 3.
    /// </summary>
    private static void Write(ClientConnection.Task.TaskNoticing task, ProtoWriter writer)
    {
        uint[] positions = task.positions;
        if (positions != null)
        {
            foreach (uint position in positions)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(position, writer);
            }
        }

        ClientConnection.MinMaxOptionals distance = task.distance;
        if (distance != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(distance, writer);
            Write(distance, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Reads the two `TaskNoticing` fields, appending `positions` and merging `distance` exactly as
    /// the `TaskHunting` reader does.
    /// </summary>
    private static ClientConnection.Task.TaskNoticing Read(ClientConnection.Task.TaskNoticing task, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (task == null)
            {
                task = new ClientConnection.Task.TaskNoticing();
                ProtoReader.NoteObject(task, reader);
            }

            switch (field)
            {
                case 1:
                {
                    List<uint> values = new List<uint>();
                    if (reader.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            values.Add(reader.ReadUInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            values.Add(reader.ReadUInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    uint[] existing = task.positions;
                    int offset = existing == null ? 0 : existing.Length;
                    uint[] merged = new uint[offset + values.Count];
                    if (offset != 0)
                    {
                        existing.CopyTo(merged, 0);
                    }
                    values.CopyTo(merged, offset);
                    task.positions = merged;
                    break;
                }
                case 2:
                {
                    // The sub-item bracket keeps the nested read from consuming fields that belong
                    // to `TaskNoticing`.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    ClientConnection.MinMaxOptionals distance = Read(task.distance, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (distance != null)
                    {
                        task.distance = distance;
                    }
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }

        if (task == null)
        {
            task = new ClientConnection.Task.TaskNoticing();
            ProtoReader.NoteObject(task, reader);
        }
        return task;
    }

    /// <summary>
    /// Writes each of the five nullable fields only when set. `elo` and `idLocation` go out as
    /// int32 varints and the flags as booleans.
    /// </summary>
    private static void Write(ClientConnection.Task.TaskDuel task, ProtoWriter writer)
    {
        if (task.elo.HasValue)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(task.elo.GetValueOrDefault(), writer);
        }
        if (task.win.HasValue)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(task.win.GetValueOrDefault(), writer);
        }
        if (task.play.HasValue)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(task.play.GetValueOrDefault(), writer);
        }
        if (task.idLocation.HasValue)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(task.idLocation.GetValueOrDefault(), writer);
        }
        if (task.consecutive.HasValue)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(task.consecutive.GetValueOrDefault(), writer);
        }
    }

    /// <summary>
    /// Mirrors the `TaskDuel` writer. Later occurrences of a field overwrite earlier ones, and
    /// absent fields remain null.
    /// </summary>
    private static ClientConnection.Task.TaskDuel Read(ClientConnection.Task.TaskDuel task, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (task == null)
            {
                task = new ClientConnection.Task.TaskDuel();
                ProtoReader.NoteObject(task, reader);
            }

            switch (field)
            {
                case 1:
                    task.elo = reader.ReadInt32();
                    break;
                case 2:
                    task.win = reader.ReadBoolean();
                    break;
                case 3:
                    task.play = reader.ReadBoolean();
                    break;
                case 4:
                    task.idLocation = reader.ReadInt32();
                    break;
                case 5:
                    task.consecutive = reader.ReadBoolean();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }

        if (task == null)
        {
            task = new ClientConnection.Task.TaskDuel();
            ProtoReader.NoteObject(task, reader);
        }
        return task;
    }

    /// <summary>
    /// A null `regionXmlId` writes nothing, so the message body can be empty. An empty message
    /// still reads back as a non-null object.
    /// </summary>
    private static void Write(ClientConnection.Task.TaskCommission task, ProtoWriter writer)
    {
        string regionXmlId = task.regionXmlId;
        if (regionXmlId != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(regionXmlId, writer);
        }
    }

    /// <summary>
    /// Only field 1 is recognised, so an `if` replaces the switch and every other field is skipped.
    /// </summary>
    private static ClientConnection.Task.TaskCommission Read(ClientConnection.Task.TaskCommission task, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (task == null)
            {
                task = new ClientConnection.Task.TaskCommission();
                ProtoReader.NoteObject(task, reader);
            }

            if (field == 1)
            {
                string regionXmlId = reader.ReadString();
                // A null result keeps any previous `regionXmlId`, matching the string handling in
                // the `TaskGeneral` reader.
                if (regionXmlId != null)
                {
                    task.regionXmlId = regionXmlId;
                }
            }
            else
            {
                reader.SkipField();
            }
        }

        // Guarantees a non-null result for an empty message, as every `Read` overload here does.
        if (task == null)
        {
            task = new ClientConnection.Task.TaskCommission();
            ProtoReader.NoteObject(task, reader);
        }
        return task;
    }
}
