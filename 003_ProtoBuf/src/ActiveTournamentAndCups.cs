public sealed partial class PrecompiledProtos : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes an ActiveTournament from the reader's current message and returns it. If obj is
    /// non-null, it merges into that instance: scalars are overwritten, and the reward and record
    /// arrays are extended. If obj is null, an instance is created lazily. The result is never
    /// null, even for an empty message.
    /// </summary>
    private static global::ClientConnection.ActiveTournament Read(global::ClientConnection.ActiveTournament obj, ProtoBuf.ProtoReader reader)
    {
    int field;
    // ReadFieldHeader returns the next field number, or 0 at the end of the current message or
    // sub-item, which ends the loop. Each branch below handles one field number and then
    // continues. Anything unmatched falls through to the skip at the bottom.
    while ((field = reader.ReadFieldHeader()) > 0)
    {
        // Field 1 holds secondsToFinish as a 32-bit integer. If the field appears more than once,
        // the last value read wins.
        if (field != 1)
        {
        }
        else
        {
            // The instance is created only when the first field arrives. NoteObject registers it
            // with the reader before any value is stored, so the reader knows about the object it
            // is building.
            if (obj == null)
            {
                global::ClientConnection.ActiveTournament created = new global::ClientConnection.ActiveTournament();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // ReadInt32 decodes the value according to the wire type in the header just read. The
            // header must already have been consumed, which the loop condition guarantees.
            int value = reader.ReadInt32();
            obj.secondsToFinish = value;
            continue;
        }

        // Field 2 holds secondsForRecruitment, read the same way as field 1.
        if (field != 2)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.ActiveTournament created = new global::ClientConnection.ActiveTournament();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            int value = reader.ReadInt32();
            obj.secondsForRecruitment = value;
            continue;
        }

        // Field 3 holds regionId as a plain int, so it cannot be left unset on the object.
        if (field != 3)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.ActiveTournament created = new global::ClientConnection.ActiveTournament();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            int value = reader.ReadInt32();
            obj.regionId = value;
            continue;
        }

        // optionalValue is shared by fields 4 and 5. Both are nullable ints that get a value only
        // when their field is present.
        global::System.Nullable<int> optionalValue;
        if (field != 4)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.ActiveTournament created = new global::ClientConnection.ActiveTournament();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // A present field 4 wraps the decoded int, so even a 0 becomes a set value. If field 4
            // is absent, locationId keeps its previous value, which is null on a freshly created
            // instance.
            optionalValue = new global::System.Nullable<int>(reader.ReadInt32());
            obj.locationId = optionalValue;
            continue;
        }

        if (field != 5)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.ActiveTournament created = new global::ClientConnection.ActiveTournament();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // Field 5 fills speciesId the same way. The field's presence, not the number read, is
            // what makes the value non-null.
            optionalValue = new global::System.Nullable<int>(reader.ReadInt32());
            obj.speciesId = optionalValue;
            continue;
        }

        global::ClientConnection.ChampionshipReward[] oldRewards;
        global::ClientConnection.ChampionshipReward[] newRewards;
        global::System.Collections.Generic.List<global::ClientConnection.ChampionshipReward> rewardList;
        ProtoBuf.SubItemToken token;
        // Field 6 is a repeated ChampionshipReward, each one encoded as a length-delimited
        // sub-message.
        if (field != 6)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.ActiveTournament created = new global::ClientConnection.ActiveTournament();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // The existing array is kept so that the new items are appended to it rather than
            // replacing it. A second, non-adjacent run of field 6 therefore adds to the rewards
            // read earlier.
            oldRewards = obj.rewards;
            rewardList = new global::System.Collections.Generic.List<global::ClientConnection.ChampionshipReward>();
            // The field number is saved because TryReadFieldHeader below needs it to recognise the
            // next consecutive entry of the same field.
            field = reader.FieldNumber;
            // The loop gathers one consecutive run of field-6 entries. TryReadFieldHeader consumes
            // the next header only if it is field 6 again; otherwise it leaves the header for the
            // outer loop.
            do
            {
                global::System.Collections.Generic.List<global::ClientConnection.ChampionshipReward> target = rewardList;
                // StartSubItem limits the reader to this item's bytes, so the nested Read stops at
                // the item's end instead of consuming the parent's fields.
                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // Casting null picks the ChampionshipReward overload of Read and makes it build a
                // fresh instance for every item.
                global::ClientConnection.ChampionshipReward item = Read((global::ClientConnection.ChampionshipReward)null, reader);
                // EndSubItem closes the bounded region, so the outer loop resumes on the parent
                // message. It must be paired with the StartSubItem above.
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                target.Add(item);
            }
            while (reader.TryReadFieldHeader(field));

            global::ClientConnection.ChampionshipReward[] source = oldRewards;
            int oldCount;
            // A null existing array counts as zero items, so the merge works on a fresh object.
            if (oldRewards == null)
            {
                oldCount = 0;
            }
            else
            {
                oldCount = source.Length;
            }

            // The local field is reused here to hold the old count, which is the offset where the
            // new items start.
            field = oldCount;
            // The array is sized to hold both parts. For example, 2 existing rewards plus 3 newly
            // read gives 5 slots: the old ones in 0–1 and the new ones in 2–4.
            newRewards = new global::ClientConnection.ChampionshipReward[oldCount + rewardList.Count];
            if (field != 0)
            {
                // Old items are copied only when there are any. When the count is 0, oldRewards
                // may be null.
                oldRewards.CopyTo(newRewards, 0);
            }

            // The new items land right after the old ones, using the offset stored in field.
            rewardList.CopyTo(newRewards, field);
            if (newRewards != null)
            {
                obj.rewards = newRewards;
            }

            continue;
        }

        // Field 7 is a repeated ChampionshipRecord, handled with the same append-and-merge steps
        // as field 6.
        if (field != 7)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.ActiveTournament created = new global::ClientConnection.ActiveTournament();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // The current records array is captured so that the entries read now extend it instead
            // of replacing it.
            global::ClientConnection.ChampionshipRecord[] oldRecords = obj.records;
            global::ClientConnection.ChampionshipRecord[] newRecords;
            global::System.Collections.Generic.List<global::ClientConnection.ChampionshipRecord> recordList = new global::System.Collections.Generic.List<global::ClientConnection.ChampionshipRecord>();
            // The field number is stored for the consecutive-entry check. It is overwritten with
            // the old count after the loop.
            field = reader.FieldNumber;
            do
            {
                global::System.Collections.Generic.List<global::ClientConnection.ChampionshipRecord> target = recordList;
                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // Each record is read into a new instance through the ChampionshipRecord overload,
                // chosen by the null cast.
                global::ClientConnection.ChampionshipRecord item = Read((global::ClientConnection.ChampionshipRecord)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                target.Add(item);
            }
            while (reader.TryReadFieldHeader(field));

            global::ClientConnection.ChampionshipRecord[] source = oldRecords;
            int oldCount;
            if (oldRecords == null)
            {
                oldCount = 0;
            }
            else
            {
                oldCount = source.Length;
            }

            field = oldCount;
            // This example shows the merge: no existing records plus 4 read gives an array of 4,
            // with the new records starting at index 0.
            newRecords = new global::ClientConnection.ChampionshipRecord[oldCount + recordList.Count];
            if (field != 0)
            {
                oldRecords.CopyTo(newRecords, 0);
            }

            recordList.CopyTo(newRecords, field);
            if (newRecords != null)
            {
                obj.records = newRecords;
            }

            continue;
        }

        // An unrecognised field still forces the instance to exist, so a message holding only
        // unknown fields yields an object rather than null.
        if (obj == null)
        {
            global::ClientConnection.ActiveTournament created = new global::ClientConnection.ActiveTournament();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        // SkipField uses the header's wire type to step over the payload, so unknown or future
        // fields do not break decoding.
        reader.SkipField();
    }

    // Reached when the message had no fields at all. It guarantees a non-null default instance is
    // returned.
    if (obj == null)
    {
        global::ClientConnection.ActiveTournament created = new global::ClientConnection.ActiveTournament();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
    }

    return obj;
    }

    /// <summary>
    /// Encodes a YearCups as fields 1–4 in ascending order. This is the counterpart of the YearCups
    /// Read overload below, which expects the same numbers and wire types.
    /// </summary>
    private static void Write(global::ClientConnection.YearCups obj, ProtoBuf.ProtoWriter writer)
    {
        int year = obj.year;
        // The year is written unconditionally as a varint, so a value of 0 is still sent.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(year, writer);
        global::ClientConnection.CupDefinition[] cups = obj.cups;
        // A null cups array writes nothing for field 2. A reader then leaves its cups as they
        // were.
        if (cups == null)
        {
        }
        else
        {
        // Each cup becomes its own field-2 record. This repetition is what the reader's
        // consecutive-entry loop collects.
        foreach (global::ClientConnection.CupDefinition cup in cups)
        {
            // Null entries are skipped, so positions are not preserved. For example, [a, null, b]
            // is written as two records and reads back as [a, b].
            if (cup == null)
            {
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-prefixed block for the cup. Write(cup) fills it, and
                // EndSubItem closes it; the start and end calls must stay paired.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(cup, writer);
                Write(cup, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        }

        string sceneAssetBundle = obj.sceneAssetBundle;
        // Only a null string is omitted. An empty string is still written as field 3 with zero
        // length.
        if (sceneAssetBundle == null)
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(sceneAssetBundle, writer);
        }

        string scenePrefab = obj.scenePrefab;
        // scenePrefab follows the same rule as field 3: it is written only when non-null.
        if (scenePrefab == null)
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(scenePrefab, writer);
        }
    }

    /// <summary>
    /// Decodes a YearCups, merging into obj when it is supplied. The year is overwritten, cups are
    /// appended, and the two strings are replaced. The result is never null.
    /// </summary>
    private static global::ClientConnection.YearCups Read(global::ClientConnection.YearCups obj, ProtoBuf.ProtoReader reader)
    {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
        if (field != 1)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.YearCups created = new global::ClientConnection.YearCups();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // Field 1 overwrites year. If the field is absent, year keeps whatever the instance
            // already held.
            int value = reader.ReadInt32();
            obj.year = value;
            continue;
        }

        global::ClientConnection.CupDefinition[] oldCups;
        global::ClientConnection.CupDefinition[] newCups;
        global::System.Collections.Generic.List<global::ClientConnection.CupDefinition> cupList;
        ProtoBuf.SubItemToken token;
        // Field 2 is the repeated CupDefinition list, merged onto any cups already present.
        if (field != 2)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.YearCups created = new global::ClientConnection.YearCups();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // The existing cups are captured so that this run of entries is appended after them.
            oldCups = obj.cups;
            cupList = new global::System.Collections.Generic.List<global::ClientConnection.CupDefinition>();
            // The field number is needed by TryReadFieldHeader to detect further adjacent field-2
            // entries.
            field = reader.FieldNumber;
            do
            {
                global::System.Collections.Generic.List<global::ClientConnection.CupDefinition> target = cupList;
                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // The CupDefinition overload builds each cup from scratch. It recurses in turn
                // into badges and materials.
                global::ClientConnection.CupDefinition item = Read((global::ClientConnection.CupDefinition)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                target.Add(item);
            }
            while (reader.TryReadFieldHeader(field));

            global::ClientConnection.CupDefinition[] source = oldCups;
            int oldCount;
            if (oldCups == null)
            {
                oldCount = 0;
            }
            else
            {
                oldCount = source.Length;
            }

            // field now holds the old cup count and serves as the destination index for the newly
            // read cups.
            field = oldCount;
            // For example, 1 existing cup plus 2 read gives an array of 3, with the new cups at
            // indexes 1 and 2.
            newCups = new global::ClientConnection.CupDefinition[oldCount + cupList.Count];
            if (field != 0)
            {
                oldCups.CopyTo(newCups, 0);
            }

            cupList.CopyTo(newCups, field);
            if (newCups != null)
            {
                obj.cups = newCups;
            }

            continue;
        }

        // text is shared by the two string fields, 3 and 4.
        string text;
        if (field != 3)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.YearCups created = new global::ClientConnection.YearCups();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // The result is stored only when non-null. A null result leaves sceneAssetBundle
            // unchanged.
            text = reader.ReadString();
            if (text != null)
            {
                obj.sceneAssetBundle = text;
            }

            continue;
        }

        if (field != 4)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.YearCups created = new global::ClientConnection.YearCups();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // Field 4 fills scenePrefab under the same non-null rule as field 3.
            text = reader.ReadString();
            if (text != null)
            {
                obj.scenePrefab = text;
            }

            continue;
        }

        // Unknown field numbers create the instance and are then skipped by wire type.
        if (obj == null)
        {
            global::ClientConnection.YearCups created = new global::ClientConnection.YearCups();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        reader.SkipField();
    }

    // An empty message still produces a default YearCups rather than null.
    if (obj == null)
    {
        global::ClientConnection.YearCups created = new global::ClientConnection.YearCups();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
    }

    return obj;
    }

    /// <summary>
    /// Encodes a CupDefinition as fields 1–5. The integer type is always written. The two strings
    /// and the badge and material lists are written only where non-null.
    /// </summary>
    private static void Write(global::ClientConnection.CupDefinition obj, ProtoBuf.ProtoWriter writer)
    {
        int type = obj.type;
        // type goes out even when 0, so a reader always overwrites its type when decoding this
        // record.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(type, writer);
        string assetBundle = obj.assetBundle;
        // assetBundle is field 2 and is omitted when null.
        if (assetBundle == null)
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(assetBundle, writer);
        }

        string prefab = obj.prefab;
        if (prefab == null)
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(prefab, writer);
        }

        global::ClientConnection.CupBadge[] badges = obj.badges;
        // One token variable serves both the badge loop and the material loop. Each StartSubItem
        // is closed before the next one opens, so the reuse is sound.
        ProtoBuf.SubItemToken token;
        if (badges == null)
        {
        }
        else
        {
        foreach (global::ClientConnection.CupBadge badge in badges)
        {
            // Null badges are dropped, which compacts the array on the receiving side.
            if (badge == null)
            {
            }
            else
            {
                // Each badge is written as a field-4 length-delimited record, nested through the
                // CupBadge overload of Write.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(badge, writer);
                Write(badge, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        }

        global::ClientConnection.CupMaterials[] materials = obj.materials;
        if (materials == null)
        {
        }
        else
        {
        // Materials follow the badges as repeated field 5. Null entries are skipped the same way.
        foreach (global::ClientConnection.CupMaterials material in materials)
        {
            if (material == null)
            {
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(material, writer);
                Write(material, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        }
    }

    /// <summary>
    /// Decodes a CupDefinition. Scalars and strings are overwritten on the target, while badges
    /// (field 4) and materials (field 5) are appended. A non-null instance is returned.
    /// </summary>
    private static global::ClientConnection.CupDefinition Read(global::ClientConnection.CupDefinition obj, ProtoBuf.ProtoReader reader)
    {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
        if (field != 1)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.CupDefinition created = new global::ClientConnection.CupDefinition();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // Field 1 overwrites type with the decoded int.
            int value = reader.ReadInt32();
            obj.type = value;
            continue;
        }

        // text is shared by fields 2 and 3, and the non-null check applies to both.
        string text;
        if (field != 2)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.CupDefinition created = new global::ClientConnection.CupDefinition();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            text = reader.ReadString();
            if (text != null)
            {
                obj.assetBundle = text;
            }

            continue;
        }

        if (field != 3)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.CupDefinition created = new global::ClientConnection.CupDefinition();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            text = reader.ReadString();
            if (text != null)
            {
                obj.prefab = text;
            }

            continue;
        }

        global::ClientConnection.CupBadge[] oldBadges;
        global::ClientConnection.CupBadge[] newBadges;
        global::System.Collections.Generic.List<global::ClientConnection.CupBadge> badgeList;
        ProtoBuf.SubItemToken token;
        if (field != 4)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.CupDefinition created = new global::ClientConnection.CupDefinition();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // The existing badges are captured so that this run is appended after them, not
            // substituted.
            oldBadges = obj.badges;
            badgeList = new global::System.Collections.Generic.List<global::ClientConnection.CupBadge>();
            // The field number is stored for the adjacent-entry test. After the loop it is
            // overwritten by the old count.
            field = reader.FieldNumber;
            do
            {
                global::System.Collections.Generic.List<global::ClientConnection.CupBadge> target = badgeList;
                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // Each badge is read into a fresh CupBadge, which in turn reads its own symbols.
                global::ClientConnection.CupBadge item = Read((global::ClientConnection.CupBadge)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                target.Add(item);
            }
            while (reader.TryReadFieldHeader(field));

            global::ClientConnection.CupBadge[] source = oldBadges;
            int oldCount;
            if (oldBadges == null)
            {
                oldCount = 0;
            }
            else
            {
                oldCount = source.Length;
            }

            field = oldCount;
            // For example, 0 existing badges plus 3 read gives an array of 3, filled from index 0.
            newBadges = new global::ClientConnection.CupBadge[oldCount + badgeList.Count];
            if (field != 0)
            {
                oldBadges.CopyTo(newBadges, 0);
            }

            badgeList.CopyTo(newBadges, field);
            if (newBadges != null)
            {
                obj.badges = newBadges;
            }

            continue;
        }

        if (field != 5)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.CupDefinition created = new global::ClientConnection.CupDefinition();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // Materials merge the same way as badges: old entries first, then this run.
            global::ClientConnection.CupMaterials[] oldMaterials = obj.materials;
            global::ClientConnection.CupMaterials[] newMaterials;
            global::System.Collections.Generic.List<global::ClientConnection.CupMaterials> materialList = new global::System.Collections.Generic.List<global::ClientConnection.CupMaterials>();
            field = reader.FieldNumber;
            do
            {
                global::System.Collections.Generic.List<global::ClientConnection.CupMaterials> target = materialList;
                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // The CupMaterials overload is chosen by the null cast and creates a new instance
                // for each entry.
                global::ClientConnection.CupMaterials item = Read((global::ClientConnection.CupMaterials)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                target.Add(item);
            }
            while (reader.TryReadFieldHeader(field));

            global::ClientConnection.CupMaterials[] source = oldMaterials;
            int oldCount;
            if (oldMaterials == null)
            {
                oldCount = 0;
            }
            else
            {
                oldCount = source.Length;
            }

            field = oldCount;
            // The size is old plus new. For example, 2 plus 1 gives 3, with the new material
            // placed at index 2.
            newMaterials = new global::ClientConnection.CupMaterials[oldCount + materialList.Count];
            if (field != 0)
            {
                oldMaterials.CopyTo(newMaterials, 0);
            }

            materialList.CopyTo(newMaterials, field);
            if (newMaterials != null)
            {
                obj.materials = newMaterials;
            }

            continue;
        }

        // An unrecognised field still ensures an instance exists before it is skipped.
        if (obj == null)
        {
            global::ClientConnection.CupDefinition created = new global::ClientConnection.CupDefinition();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        reader.SkipField();
    }

    if (obj == null)
    {
        global::ClientConnection.CupDefinition created = new global::ClientConnection.CupDefinition();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
    }

    return obj;
    }

    /// <summary>
    /// Encodes a CupBadge: the integer type as field 1, mesh as field 2 if non-null, and each
    /// non-null symbol as a repeated field-3 sub-message.
    /// </summary>
    private static void Write(global::ClientConnection.CupBadge obj, ProtoBuf.ProtoWriter writer)
    {
        int type = obj.type;
        // The type is written even when zero, matching the unconditional read on the other side.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(type, writer);
        string mesh = obj.mesh;
        if (mesh == null)
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(mesh, writer);
        }

        // The symbols are the nested SymbolTexture type. They are serialised through that type's
        // own Write overload.
        global::ClientConnection.CupBadge.SymbolTexture[] symbols = obj.symbols;
        if (symbols == null)
        {
        }
        else
        {
        foreach (global::ClientConnection.CupBadge.SymbolTexture symbol in symbols)
        {
            // Null symbols are omitted, so the decoded array only contains the non-null entries,
            // in their original order.
            if (symbol == null)
            {
            }
            else
            {
                // Each symbol is bracketed by its own start and end calls, so its length prefix
                // covers exactly its fields.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(symbol, writer);
                Write(symbol, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        }
    }

    /// <summary>
    /// Decodes a CupBadge. Fields 1 and 2 overwrite type and mesh, and field 3 appends
    /// SymbolTexture entries to any that already exist. The result is never null.
    /// </summary>
    private static global::ClientConnection.CupBadge Read(global::ClientConnection.CupBadge obj, ProtoBuf.ProtoReader reader)
    {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
        if (field != 1)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.CupBadge created = new global::ClientConnection.CupBadge();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            int value = reader.ReadInt32();
            obj.type = value;
            continue;
        }

        if (field != 2)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.CupBadge created = new global::ClientConnection.CupBadge();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // mesh is replaced only when a non-null string comes back.
            string text = reader.ReadString();
            if (text != null)
            {
                obj.mesh = text;
            }

            continue;
        }

        if (field != 3)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.CupBadge created = new global::ClientConnection.CupBadge();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // The prior symbols are captured so that the entries read now are appended after them.
            global::ClientConnection.CupBadge.SymbolTexture[] oldSymbols = obj.symbols;
            global::ClientConnection.CupBadge.SymbolTexture[] newSymbols;
            global::System.Collections.Generic.List<global::ClientConnection.CupBadge.SymbolTexture> symbolList = new global::System.Collections.Generic.List<global::ClientConnection.CupBadge.SymbolTexture>();
            // The current field number drives the check for further consecutive symbol entries.
            field = reader.FieldNumber;
            do
            {
                global::System.Collections.Generic.List<global::ClientConnection.CupBadge.SymbolTexture> target = symbolList;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // Each symbol is built fresh through the SymbolTexture overload, which reads its
                // three string fields.
                global::ClientConnection.CupBadge.SymbolTexture item = Read((global::ClientConnection.CupBadge.SymbolTexture)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                target.Add(item);
            }
            while (reader.TryReadFieldHeader(field));

            global::ClientConnection.CupBadge.SymbolTexture[] source = oldSymbols;
            int oldCount;
            if (oldSymbols == null)
            {
                oldCount = 0;
            }
            else
            {
                oldCount = source.Length;
            }

            // The old symbol count becomes the offset where the newly read symbols are copied.
            field = oldCount;
            // For example, 1 existing symbol plus 2 read gives 3 slots, with the new symbols at
            // indexes 1 and 2.
            newSymbols = new global::ClientConnection.CupBadge.SymbolTexture[oldCount + symbolList.Count];
            if (field != 0)
            {
                oldSymbols.CopyTo(newSymbols, 0);
            }

            symbolList.CopyTo(newSymbols, field);
            if (newSymbols != null)
            {
                obj.symbols = newSymbols;
            }

            continue;
        }

        if (obj == null)
        {
            global::ClientConnection.CupBadge created = new global::ClientConnection.CupBadge();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        // Unknown fields are skipped after the instance is ensured, so extra data in a badge does
        // not stop decoding.
        reader.SkipField();
    }

    // A badge message with no fields yields a default CupBadge.
    if (obj == null)
    {
        global::ClientConnection.CupBadge created = new global::ClientConnection.CupBadge();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
    }

    return obj;
    }

    /// <summary>
    /// Encodes a SymbolTexture as up to three string fields. Each one is written only when
    /// non-null, so an all-null object produces an empty sub-message.
    /// </summary>
    private static void Write(global::ClientConnection.CupBadge.SymbolTexture obj, ProtoBuf.ProtoWriter writer)
    {
        string key = obj.key;
        if (key == null)
        {
        }
        else
        {
            // key uses field 1, with the length-delimited String wire type.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(key, writer);
        }

        string diffuse = obj.diffuse;
        if (diffuse == null)
        {
        }
        else
        {
            // diffuse is field 2 and is skipped when null.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(diffuse, writer);
        }

        string normal = obj.normal;
        if (normal == null)
        {
        }
        else
        {
            // normal is field 3 and is skipped when null.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(normal, writer);
        }
    }

    /// <summary>
    /// Decodes a SymbolTexture, replacing key, diffuse and normal as their fields appear. Missing
    /// fields keep their prior values, or the defaults on a new instance.
    /// </summary>
    private static global::ClientConnection.CupBadge.SymbolTexture Read(global::ClientConnection.CupBadge.SymbolTexture obj, ProtoBuf.ProtoReader reader)
    {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
        // text is reused across all three string fields within one loop pass.
        string text;
        if (field != 1)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.CupBadge.SymbolTexture created = new global::ClientConnection.CupBadge.SymbolTexture();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            text = reader.ReadString();
            // A null result does not overwrite key, so an already-set key survives.
            if (text != null)
            {
                obj.key = text;
            }

            continue;
        }

        if (field != 2)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.CupBadge.SymbolTexture created = new global::ClientConnection.CupBadge.SymbolTexture();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            text = reader.ReadString();
            if (text != null)
            {
                // Field 2 sets diffuse under the same non-null rule.
                obj.diffuse = text;
            }

            continue;
        }

        if (field != 3)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.CupBadge.SymbolTexture created = new global::ClientConnection.CupBadge.SymbolTexture();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            text = reader.ReadString();
            if (text != null)
            {
                // Field 3 sets normal under the same non-null rule.
                obj.normal = text;
            }

            continue;
        }

        // Unknown field numbers still force creation before the payload is skipped.
        if (obj == null)
        {
            global::ClientConnection.CupBadge.SymbolTexture created = new global::ClientConnection.CupBadge.SymbolTexture();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        reader.SkipField();
    }

    // A symbol sent with no fields still decodes to a non-null instance.
    if (obj == null)
    {
        global::ClientConnection.CupBadge.SymbolTexture created = new global::ClientConnection.CupBadge.SymbolTexture();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
    }

    return obj;
    }

    /// <summary>
    /// Encodes a CupMaterials with the same layout as CupBadge: the type as field 1, mesh as field
    /// 2 and symbols as field 3. Here the symbols are SymbolMaterial entries.
    /// </summary>
    private static void Write(global::ClientConnection.CupMaterials obj, ProtoBuf.ProtoWriter writer)
    {
        int type = obj.type;
        // The type is written unconditionally as a varint, even when 0.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(type, writer);
        string mesh = obj.mesh;
        if (mesh == null)
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(mesh, writer);
        }

        // The symbols array is skipped entirely when null. Each non-null element becomes its own
        // field-3 record.
        global::ClientConnection.CupMaterials.SymbolMaterial[] symbols = obj.symbols;
        if (symbols == null)
        {
        }
        else
        {
        foreach (global::ClientConnection.CupMaterials.SymbolMaterial symbol in symbols)
        {
            if (symbol == null)
            {
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                // The sub-item token opened here must be ended before the loop advances, so that
                // the length prefix is finalised.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(symbol, writer);
                Write(symbol, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        }
    }

    /// <summary>
    /// Decodes a CupMaterials. type and mesh are overwritten, and SymbolMaterial entries are
    /// appended onto any existing symbols. The result is non-null.
    /// </summary>
    private static global::ClientConnection.CupMaterials Read(global::ClientConnection.CupMaterials obj, ProtoBuf.ProtoReader reader)
    {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
        if (field != 1)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.CupMaterials created = new global::ClientConnection.CupMaterials();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // Field 1 replaces type.
            int value = reader.ReadInt32();
            obj.type = value;
            continue;
        }

        if (field != 2)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.CupMaterials created = new global::ClientConnection.CupMaterials();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // mesh is assigned only if the read string is non-null.
            string text = reader.ReadString();
            if (text != null)
            {
                obj.mesh = text;
            }

            continue;
        }

        if (field != 3)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.CupMaterials created = new global::ClientConnection.CupMaterials();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // The current symbols are saved so that the new run extends them.
            global::ClientConnection.CupMaterials.SymbolMaterial[] oldSymbols = obj.symbols;
            global::ClientConnection.CupMaterials.SymbolMaterial[] newSymbols;
            global::System.Collections.Generic.List<global::ClientConnection.CupMaterials.SymbolMaterial> symbolList = new global::System.Collections.Generic.List<global::ClientConnection.CupMaterials.SymbolMaterial>();
            // The field number is kept for TryReadFieldHeader to match further field-3 entries.
            field = reader.FieldNumber;
            do
            {
                global::System.Collections.Generic.List<global::ClientConnection.CupMaterials.SymbolMaterial> target = symbolList;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // Each SymbolMaterial is read into a new instance through its own overload.
                global::ClientConnection.CupMaterials.SymbolMaterial item = Read((global::ClientConnection.CupMaterials.SymbolMaterial)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                target.Add(item);
            }
            while (reader.TryReadFieldHeader(field));

            global::ClientConnection.CupMaterials.SymbolMaterial[] source = oldSymbols;
            int oldCount;
            if (oldSymbols == null)
            {
                oldCount = 0;
            }
            else
            {
                oldCount = source.Length;
            }

            // field is repurposed as the old count, which is the index of the first new symbol.
            field = oldCount;
            // For example, 3 existing symbols plus 1 read gives 4 slots, with the new one at index
            // 3.
            newSymbols = new global::ClientConnection.CupMaterials.SymbolMaterial[oldCount + symbolList.Count];
            if (field != 0)
            {
                oldSymbols.CopyTo(newSymbols, 0);
            }

            symbolList.CopyTo(newSymbols, field);
            if (newSymbols != null)
            {
                obj.symbols = newSymbols;
            }

            continue;
        }

        if (obj == null)
        {
            global::ClientConnection.CupMaterials created = new global::ClientConnection.CupMaterials();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        // Unknown fields are discarded by wire type after the instance is ensured.
        reader.SkipField();
    }

    // An empty message still returns a default CupMaterials.
    if (obj == null)
    {
        global::ClientConnection.CupMaterials created = new global::ClientConnection.CupMaterials();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
    }

    return obj;
    }

    /// <summary>
    /// Encodes a SymbolMaterial as two optional string fields, key and material. Each is written
    /// only when non-null.
    /// </summary>
    private static void Write(global::ClientConnection.CupMaterials.SymbolMaterial obj, ProtoBuf.ProtoWriter writer)
    {
        string key = obj.key;
        if (key == null)
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // key is field 1, length-delimited.
            ProtoBuf.ProtoWriter.WriteString(key, writer);
        }

        string material = obj.material;
        if (material == null)
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // material is field 2, length-delimited.
            ProtoBuf.ProtoWriter.WriteString(material, writer);
        }
    }

    /// <summary>
    /// Decodes a SymbolMaterial, setting key and material from fields 1 and 2. Any other field is
    /// skipped, and a non-null instance is always returned.
    /// </summary>
    private static global::ClientConnection.CupMaterials.SymbolMaterial Read(global::ClientConnection.CupMaterials.SymbolMaterial obj, ProtoBuf.ProtoReader reader)
    {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
        // text holds whichever string field was just read in this pass.
        string text;
        if (field != 1)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.CupMaterials.SymbolMaterial created = new global::ClientConnection.CupMaterials.SymbolMaterial();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            text = reader.ReadString();
            if (text != null)
            {
                // key is overwritten only by a non-null string.
                obj.key = text;
            }

            continue;
        }

        if (field != 2)
        {
        }
        else
        {
            if (obj == null)
            {
                global::ClientConnection.CupMaterials.SymbolMaterial created = new global::ClientConnection.CupMaterials.SymbolMaterial();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            text = reader.ReadString();
            if (text != null)
            {
                // material is overwritten only by a non-null string.
                obj.material = text;
            }

            continue;
        }

        // Unknown fields still create the instance before being skipped, so extra data never
        // yields a null result.
        if (obj == null)
        {
            global::ClientConnection.CupMaterials.SymbolMaterial created = new global::ClientConnection.CupMaterials.SymbolMaterial();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        reader.SkipField();
    }

    // A SymbolMaterial with no fields decodes to a default instance.
    if (obj == null)
    {
        global::ClientConnection.CupMaterials.SymbolMaterial created = new global::ClientConnection.CupMaterials.SymbolMaterial();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
    }

    return obj;
    }

    /// <summary>
    /// Encodes a Tutorial. Field 1 is the name, 2 is a single start step, 3 is the repeated steps,
    /// 4 is a single fail step, 5 is an optional version and 6 is an optional restartable flag.
    /// Null or unset members are omitted.
    /// </summary>
    private static void Write(global::ClientConnection.Tutorial obj, ProtoBuf.ProtoWriter writer)
    {
        string name = obj.name;
        if (name == null)
        {
        }
        else
        {
            // name is field 1 and is written only when non-null.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(name, writer);
        }

        global::ClientConnection.TutorialStep start = obj.start;
        // One token is shared by start, each step and fail. Every StartSubItem is closed before
        // the next one opens.
        ProtoBuf.SubItemToken token;
        if (start == null)
        {
        }
        else
        {
            // start is a single, non-repeated sub-message in field 2, nested through the
            // TutorialStep overload of Write.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(start, writer);
            Write(start, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }

        global::ClientConnection.TutorialStep[] steps = obj.steps;
        if (steps == null)
        {
        }
        else
        {
        // Each non-null step becomes a separate field-3 record, and null steps are dropped. For
        // example, [s1, null, s2] is written as two records.
        foreach (global::ClientConnection.TutorialStep step in steps)
        {
            if (step == null)
            {
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(step, writer);
                Write(step, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        }

        global::ClientConnection.TutorialStep fail = obj.fail;
        if (fail == null)
        {
        }
        else
        {
            // fail is a single sub-message in field 4, written only when present.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(fail, writer);
            Write(fail, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }

        global::System.Nullable<int> version = obj.version;
        // version is written only when it has a value, so unset and 0 stay distinguishable. A
        // value of 0 is still sent as field 5.
        if (version.HasValue)
        {
            int versionValue = version.GetValueOrDefault();
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(versionValue, writer);
        }

        global::System.Nullable<bool> restartable = obj.restartable;
        // restartable is written only when set. WriteBoolean encodes it as a varint, so false is
        // sent as 0 and true as 1.
        if (restartable.HasValue)
        {
            bool restartableValue = restartable.GetValueOrDefault();
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(restartableValue, writer);
        }
    }
}
