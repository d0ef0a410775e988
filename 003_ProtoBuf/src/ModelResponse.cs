public sealed partial class PrecompiledProtos : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Deserializes one ModelResponse message from reader. When the caller passes an existing
    /// instance it merges into it; otherwise it builds a new one the first time any field arrives.
    /// Scalar fields overwrite, single sub-messages merge into the current value, and repeated
    /// fields append to the current arrays, following protobuf merge rules. The return value is not
    /// null, because even a message with no fields reaches the fallback creation after the loop.
    /// </summary>
    private static ClientConnection.ModelResponse Read(ClientConnection.ModelResponse obj, ProtoBuf.ProtoReader reader)
    {
        // Holds the field number of the current key. The wire type read with that key stays inside
        // reader, where the typed read calls and SkipField use it.
        int fieldHeader;
        // ReadFieldHeader yields 0 when the current message or sub-item has no more bytes, which
        // ends the loop. Field numbers are positive, so any real key keeps the loop running.
        // Fields may arrive in any order, and a number may occur more than once.
        while ((fieldHeader = reader.ReadFieldHeader()) > 0)
        {
            // Field numbers 1 to 21 map to members of ModelResponse; any other number falls
            // through to the default case.
            switch (fieldHeader)
            {
                // Field 1 is the timestamp, a plain scalar, so a later occurrence of field 1 in
                // the same stream replaces the earlier value.
                case 1:
                {
                    // Creation waits until a field is actually seen. NoteObject registers the new
                    // instance with the reader before any nested read runs, so the library's
                    // reference tracking can resolve it for objects inside this message.
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // ReadUInt32 decodes the value according to the wire type that came with the
                    // header. The local is assigned straight to the member, with no range check.
                    uint timestamp = reader.ReadUInt32();
                    obj.timestamp = timestamp;
                    break;
                }
                // Field 2 holds a single Settings sub-message rather than a list, so repeated
                // occurrences are merged, not collected.
                case 2:
                {
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Passing the current settings lets the nested Read merge fields into it. Two
                    // occurrences of field 2 therefore combine, rather than the second discarding
                    // the first.
                    ClientConnection.Settings existing = obj.settings;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes, so the nested Read's header loop stops at the end of the sub-message.
                    // EndSubItem must be called with the same token to restore the outer limit;
                    // skipping it would leave the reader bounded to the inner message.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    ClientConnection.Settings settings = PrecompiledProtos.Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Only a non-null result replaces the member, so a null from the nested read
                    // leaves the earlier settings in place.
                    if (settings != null)
                    {
                        obj.settings = settings;
                    }
                    break;
                }
                // Field 3 is a repeated Category list. Each element arrives as its own
                // length-delimited entry under field number 3, usually in a consecutive run.
                case 3:
                {
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // The current array is captured before reading so the new elements can be
                    // appended after it rather than replacing it.
                    ClientConnection.Category[] categories = obj.categories;
                    // A temporary list collects the run of entries, because the final array size
                    // is not known until the run ends.
                    System.Collections.Generic.List<ClientConnection.Category> list = new System.Collections.Generic.List<ClientConnection.Category>();
                    // The field number is saved because TryReadFieldHeader compares the next key
                    // against it to decide whether the run continues. A key with a different
                    // number is not consumed and is left for the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    // This is a do-while because ReadFieldHeader has already consumed the first
                    // entry's header. At least one element is therefore read on every entry to
                    // this case.
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each element is read with a null target, so every entry produces a fresh
                        // Category instead of merging into a neighbouring element.
                        ClientConnection.Category item = PrecompiledProtos.Read((ClientConnection.Category)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    // existingCount is 0 when no array has been set yet, so the merge below runs
                    // unchanged on a first read.
                    int existingCount;
                    if (categories == null)
                    {
                        existingCount = 0;
                    }
                    else
                    {
                        existingCount = categories.Length;
                    }
                    // Example: an existing array of 2 categories and a run of 3 entries give an
                    // array of 5. The old items sit at indices 0 and 1 and the new ones at 2 to 4.
                    ClientConnection.Category[] merged = new ClientConnection.Category[existingCount + list.Count];
                    if (existingCount != 0)
                    {
                        // The copy is skipped when existingCount is 0, which also covers a null
                        // array, so categories is never dereferenced while null.
                        categories.CopyTo(merged, 0);
                    }
                    // New entries go after the old ones, keeping wire order. If field 3 appears
                    // again later, separated by other fields, this case runs once more and appends
                    // that run too.
                    list.CopyTo(merged, existingCount);
                    if (merged != null)
                    {
                        obj.categories = merged;
                    }
                    break;
                }
                // Field 4 fills items using the same append-merge as field 3. Consecutive entries
                // of field 4 are gathered, then copied after any items already present.
                case 4:
                {
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Reading the current items first is what lets repeated occurrences of field 4
                    // accumulate instead of overwrite.
                    ClientConnection.Item[] items = obj.items;
                    System.Collections.Generic.List<ClientConnection.Item> list = new System.Collections.Generic.List<ClientConnection.Item>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // A null target gives each Item its own new instance, read within the
                        // bounds set by StartSubItem.
                        ClientConnection.Item item = PrecompiledProtos.Read((ClientConnection.Item)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    int existingCount;
                    if (items == null)
                    {
                        existingCount = 0;
                    }
                    else
                    {
                        existingCount = items.Length;
                    }
                    // Example: items is null and the run has 4 entries, so existingCount is 0 and
                    // the new array has exactly 4 slots, filled in wire order.
                    ClientConnection.Item[] merged = new ClientConnection.Item[existingCount + list.Count];
                    if (existingCount != 0)
                    {
                        items.CopyTo(merged, 0);
                    }
                    list.CopyTo(merged, existingCount);
                    if (merged != null)
                    {
                        obj.items = merged;
                    }
                    break;
                }
                // Field 5 collects Species entries into species, appending to any array already on
                // obj.
                case 5:
                {
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ClientConnection.Species[] species = obj.species;
                    System.Collections.Generic.List<ClientConnection.Species> list = new System.Collections.Generic.List<ClientConnection.Species>();
                    // For this case the saved number is 5. The run stops at the first key with any
                    // other number.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ClientConnection.Species item = PrecompiledProtos.Read((ClientConnection.Species)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    int existingCount;
                    if (species == null)
                    {
                        existingCount = 0;
                    }
                    else
                    {
                        existingCount = species.Length;
                    }
                    // Example: 1 existing species plus 1 new entry give length 2, with the old
                    // species first.
                    ClientConnection.Species[] merged = new ClientConnection.Species[existingCount + list.Count];
                    if (existingCount != 0)
                    {
                        species.CopyTo(merged, 0);
                    }
                    list.CopyTo(merged, existingCount);
                    if (merged != null)
                    {
                        obj.species = merged;
                    }
                    break;
                }
                // Field 6 collects Animal entries into animals, using the same run-then-append
                // steps.
                case 6:
                {
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ClientConnection.Animal[] animals = obj.animals;
                    System.Collections.Generic.List<ClientConnection.Animal> list = new System.Collections.Generic.List<ClientConnection.Animal>();
                    // The saved number here is 6. An interleaved key such as field 7 ends this
                    // run, and a later run of field 6 is appended after it.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ClientConnection.Animal item = PrecompiledProtos.Read((ClientConnection.Animal)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    int existingCount;
                    if (animals == null)
                    {
                        existingCount = 0;
                    }
                    else
                    {
                        existingCount = animals.Length;
                    }
                    // The array is sized to the old length plus the run length, so every slot is
                    // filled by the two copies below.
                    ClientConnection.Animal[] merged = new ClientConnection.Animal[existingCount + list.Count];
                    if (existingCount != 0)
                    {
                        animals.CopyTo(merged, 0);
                    }
                    list.CopyTo(merged, existingCount);
                    if (merged != null)
                    {
                        obj.animals = merged;
                    }
                    break;
                }
                // Field 7 is a single GameMap sub-message, merged into the current gameMap the
                // same way field 2 merges settings.
                case 7:
                {
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // The existing map is handed to the nested Read so the fields it carries
                    // update that object instead of building a separate one.
                    ClientConnection.GameMap existing = obj.gameMap;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    ClientConnection.GameMap gameMap = PrecompiledProtos.Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // A null result keeps the previous gameMap rather than clearing it.
                    if (gameMap != null)
                    {
                        obj.gameMap = gameMap;
                    }
                    break;
                }
                // Field 8 is a single sub-message of the nested Special type. It merges into
                // obj.special when that is already set.
                case 8:
                {
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ClientConnection.ModelResponse.Special existing = obj.special;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The nested read must finish inside the length set by StartSubItem before
                    // EndSubItem restores the outer limit.
                    ClientConnection.ModelResponse.Special special = PrecompiledProtos.Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (special != null)
                    {
                        obj.special = special;
                    }
                    break;
                }
                // Field 9 collects Mission entries into missions, appended after any missions
                // already present.
                case 9:
                {
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ClientConnection.Mission[] missions = obj.missions;
                    System.Collections.Generic.List<ClientConnection.Mission> list = new System.Collections.Generic.List<ClientConnection.Mission>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ClientConnection.Mission item = PrecompiledProtos.Read((ClientConnection.Mission)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    int existingCount;
                    if (missions == null)
                    {
                        existingCount = 0;
                    }
                    else
                    {
                        existingCount = missions.Length;
                    }
                    // Example: 3 existing missions and a run of 2 give 5 slots; the copies fill
                    // indices 0 to 2, then 3 and 4.
                    ClientConnection.Mission[] merged = new ClientConnection.Mission[existingCount + list.Count];
                    if (existingCount != 0)
                    {
                        missions.CopyTo(merged, 0);
                    }
                    list.CopyTo(merged, existingCount);
                    if (merged != null)
                    {
                        obj.missions = merged;
                    }
                    break;
                }
                // Field 10 collects entries of the nested CksumFile type into cksums.
                case 10:
                {
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ClientConnection.ModelResponse.CksumFile[] cksums = obj.cksums;
                    System.Collections.Generic.List<ClientConnection.ModelResponse.CksumFile> list = new System.Collections.Generic.List<ClientConnection.ModelResponse.CksumFile>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each CksumFile is read as a new instance from its own length-delimited
                        // entry.
                        ClientConnection.ModelResponse.CksumFile item = PrecompiledProtos.Read((ClientConnection.ModelResponse.CksumFile)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    int existingCount;
                    if (cksums == null)
                    {
                        existingCount = 0;
                    }
                    else
                    {
                        existingCount = cksums.Length;
                    }
                    // The merged length is the old cksums count plus the number of entries in this
                    // run.
                    ClientConnection.ModelResponse.CksumFile[] merged = new ClientConnection.ModelResponse.CksumFile[existingCount + list.Count];
                    if (existingCount != 0)
                    {
                        cksums.CopyTo(merged, 0);
                    }
                    list.CopyTo(merged, existingCount);
                    if (merged != null)
                    {
                        obj.cksums = merged;
                    }
                    break;
                }
                // Field 11 collects entries of the nested Rank type into ranks, using the same
                // run-then-append steps as the other lists.
                case 11:
                {
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ClientConnection.ModelResponse.Rank[] ranks = obj.ranks;
                    System.Collections.Generic.List<ClientConnection.ModelResponse.Rank> list = new System.Collections.Generic.List<ClientConnection.ModelResponse.Rank>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ClientConnection.ModelResponse.Rank item = PrecompiledProtos.Read((ClientConnection.ModelResponse.Rank)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    int existingCount;
                    if (ranks == null)
                    {
                        existingCount = 0;
                    }
                    else
                    {
                        existingCount = ranks.Length;
                    }
                    // Example: no existing ranks and a run of 6 give an array of 6 filled only by
                    // the list copy.
                    ClientConnection.ModelResponse.Rank[] merged = new ClientConnection.ModelResponse.Rank[existingCount + list.Count];
                    if (existingCount != 0)
                    {
                        ranks.CopyTo(merged, 0);
                    }
                    list.CopyTo(merged, existingCount);
                    if (merged != null)
                    {
                        obj.ranks = merged;
                    }
                    break;
                }
                // Field 12 is a single DailyQuest sub-message, merged into the current dailyQuest
                // rather than replacing it outright.
                case 12:
                {
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ClientConnection.DailyQuest existing = obj.dailyQuest;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    ClientConnection.DailyQuest dailyQuest = PrecompiledProtos.Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Only a non-null result is stored, so a prior dailyQuest survives a null
                    // nested result.
                    if (dailyQuest != null)
                    {
                        obj.dailyQuest = dailyQuest;
                    }
                    break;
                }
                // Field 13 collects YearCups entries into cups, appended after any cups already on
                // obj.
                case 13:
                {
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ClientConnection.YearCups[] cups = obj.cups;
                    System.Collections.Generic.List<ClientConnection.YearCups> list = new System.Collections.Generic.List<ClientConnection.YearCups>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ClientConnection.YearCups item = PrecompiledProtos.Read((ClientConnection.YearCups)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    int existingCount;
                    if (cups == null)
                    {
                        existingCount = 0;
                    }
                    else
                    {
                        existingCount = cups.Length;
                    }
                    // Sizing uses the old cups count, which is 0 when cups was null, plus the run
                    // length.
                    ClientConnection.YearCups[] merged = new ClientConnection.YearCups[existingCount + list.Count];
                    if (existingCount != 0)
                    {
                        cups.CopyTo(merged, 0);
                    }
                    list.CopyTo(merged, existingCount);
                    if (merged != null)
                    {
                        obj.cups = merged;
                    }
                    break;
                }
                // Field 14 collects AchievementCategory entries into achievements.
                case 14:
                {
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ClientConnection.AchievementCategory[] achievements = obj.achievements;
                    System.Collections.Generic.List<ClientConnection.AchievementCategory> list = new System.Collections.Generic.List<ClientConnection.AchievementCategory>();
                    // The saved number here is 14. TryReadFieldHeader consumes the next key only
                    // when it is also 14.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ClientConnection.AchievementCategory item = PrecompiledProtos.Read((ClientConnection.AchievementCategory)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    int existingCount;
                    if (achievements == null)
                    {
                        existingCount = 0;
                    }
                    else
                    {
                        existingCount = achievements.Length;
                    }
                    ClientConnection.AchievementCategory[] merged = new ClientConnection.AchievementCategory[existingCount + list.Count];
                    if (existingCount != 0)
                    {
                        achievements.CopyTo(merged, 0);
                    }
                    list.CopyTo(merged, existingCount);
                    if (merged != null)
                    {
                        obj.achievements = merged;
                    }
                    break;
                }
                // Field 15 collects Tutorial entries into tutorials, with the same
                // append-on-repeat behaviour.
                case 15:
                {
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ClientConnection.Tutorial[] tutorials = obj.tutorials;
                    System.Collections.Generic.List<ClientConnection.Tutorial> list = new System.Collections.Generic.List<ClientConnection.Tutorial>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ClientConnection.Tutorial item = PrecompiledProtos.Read((ClientConnection.Tutorial)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    int existingCount;
                    if (tutorials == null)
                    {
                        existingCount = 0;
                    }
                    else
                    {
                        existingCount = tutorials.Length;
                    }
                    // Example: 2 existing tutorials and a run of 1 give 3 slots, with the new
                    // tutorial last.
                    ClientConnection.Tutorial[] merged = new ClientConnection.Tutorial[existingCount + list.Count];
                    if (existingCount != 0)
                    {
                        tutorials.CopyTo(merged, 0);
                    }
                    list.CopyTo(merged, existingCount);
                    if (merged != null)
                    {
                        obj.tutorials = merged;
                    }
                    break;
                }
                // Field 16 collects entries of the nested PerkUpgrade type into perkUpgrades.
                case 16:
                {
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ClientConnection.ModelResponse.PerkUpgrade[] perkUpgrades = obj.perkUpgrades;
                    System.Collections.Generic.List<ClientConnection.ModelResponse.PerkUpgrade> list = new System.Collections.Generic.List<ClientConnection.ModelResponse.PerkUpgrade>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ClientConnection.ModelResponse.PerkUpgrade item = PrecompiledProtos.Read((ClientConnection.ModelResponse.PerkUpgrade)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    int existingCount;
                    if (perkUpgrades == null)
                    {
                        existingCount = 0;
                    }
                    else
                    {
                        existingCount = perkUpgrades.Length;
                    }
                    // The old perkUpgrades come first, then the run, so the wire order across runs
                    // is kept.
                    ClientConnection.ModelResponse.PerkUpgrade[] merged = new ClientConnection.ModelResponse.PerkUpgrade[existingCount + list.Count];
                    if (existingCount != 0)
                    {
                        perkUpgrades.CopyTo(merged, 0);
                    }
                    list.CopyTo(merged, existingCount);
                    if (merged != null)
                    {
                        obj.perkUpgrades = merged;
                    }
                    break;
                }
                // Field 17 is a single Sub sub-message stored as activeSub. It merges into the
                // current activeSub when present.
                case 17:
                {
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ClientConnection.Sub existing = obj.activeSub;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The nested Read receives the existing activeSub, so partial data updates it
                    // in place.
                    ClientConnection.Sub sub = PrecompiledProtos.Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (sub != null)
                    {
                        obj.activeSub = sub;
                    }
                    break;
                }
                // Field 18 collects ExtEvent entries into extEvents, appending to any existing
                // array.
                case 18:
                {
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ClientConnection.ExtEvent[] extEvents = obj.extEvents;
                    System.Collections.Generic.List<ClientConnection.ExtEvent> list = new System.Collections.Generic.List<ClientConnection.ExtEvent>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ClientConnection.ExtEvent item = PrecompiledProtos.Read((ClientConnection.ExtEvent)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    int existingCount;
                    if (extEvents == null)
                    {
                        existingCount = 0;
                    }
                    else
                    {
                        existingCount = extEvents.Length;
                    }
                    // Sizing uses the old extEvents length plus the entries read in this run.
                    ClientConnection.ExtEvent[] merged = new ClientConnection.ExtEvent[existingCount + list.Count];
                    if (existingCount != 0)
                    {
                        extEvents.CopyTo(merged, 0);
                    }
                    list.CopyTo(merged, existingCount);
                    if (merged != null)
                    {
                        obj.extEvents = merged;
                    }
                    break;
                }
                // Field 19 collects entries of the nested Licence type into licences.
                case 19:
                {
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ClientConnection.ModelResponse.Licence[] licences = obj.licences;
                    System.Collections.Generic.List<ClientConnection.ModelResponse.Licence> list = new System.Collections.Generic.List<ClientConnection.ModelResponse.Licence>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ClientConnection.ModelResponse.Licence item = PrecompiledProtos.Read((ClientConnection.ModelResponse.Licence)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    int existingCount;
                    if (licences == null)
                    {
                        existingCount = 0;
                    }
                    else
                    {
                        existingCount = licences.Length;
                    }
                    // Example: 1 existing licence and a run of 3 give 4 slots, with the existing
                    // licence at index 0.
                    ClientConnection.ModelResponse.Licence[] merged = new ClientConnection.ModelResponse.Licence[existingCount + list.Count];
                    if (existingCount != 0)
                    {
                        licences.CopyTo(merged, 0);
                    }
                    list.CopyTo(merged, existingCount);
                    if (merged != null)
                    {
                        obj.licences = merged;
                    }
                    break;
                }
                // Field 20 collects entries of the nested AdReward type into adRewards.
                case 20:
                {
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ClientConnection.ModelResponse.AdReward[] adRewards = obj.adRewards;
                    System.Collections.Generic.List<ClientConnection.ModelResponse.AdReward> list = new System.Collections.Generic.List<ClientConnection.ModelResponse.AdReward>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ClientConnection.ModelResponse.AdReward item = PrecompiledProtos.Read((ClientConnection.ModelResponse.AdReward)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    int existingCount;
                    if (adRewards == null)
                    {
                        existingCount = 0;
                    }
                    else
                    {
                        existingCount = adRewards.Length;
                    }
                    // The old adRewards are copied first and the new run after them.
                    ClientConnection.ModelResponse.AdReward[] merged = new ClientConnection.ModelResponse.AdReward[existingCount + list.Count];
                    if (existingCount != 0)
                    {
                        adRewards.CopyTo(merged, 0);
                    }
                    list.CopyTo(merged, existingCount);
                    if (merged != null)
                    {
                        obj.adRewards = merged;
                    }
                    break;
                }
                // Field 21 collects entries of the nested Offerpack type into offerpacks. Each
                // entry is the sub-message layout that the Offerpack Write below produces.
                case 21:
                {
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ClientConnection.ModelResponse.Offerpack[] offerpacks = obj.offerpacks;
                    System.Collections.Generic.List<ClientConnection.ModelResponse.Offerpack> list = new System.Collections.Generic.List<ClientConnection.ModelResponse.Offerpack>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each Offerpack is read fresh from its own bounded sub-item, never merged
                        // into another element.
                        ClientConnection.ModelResponse.Offerpack item = PrecompiledProtos.Read((ClientConnection.ModelResponse.Offerpack)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    int existingCount;
                    if (offerpacks == null)
                    {
                        existingCount = 0;
                    }
                    else
                    {
                        existingCount = offerpacks.Length;
                    }
                    // The merged length is the old offerpacks count plus this run; a second run
                    // appends again.
                    ClientConnection.ModelResponse.Offerpack[] merged = new ClientConnection.ModelResponse.Offerpack[existingCount + list.Count];
                    if (existingCount != 0)
                    {
                        offerpacks.CopyTo(merged, 0);
                    }
                    list.CopyTo(merged, existingCount);
                    if (merged != null)
                    {
                        obj.offerpacks = merged;
                    }
                    break;
                }
                // Field numbers with no case here still create obj, so a message holding only such
                // fields still returns a registered instance.
                default:
                {
                    if (obj == null)
                    {
                        ClientConnection.ModelResponse created = new ClientConnection.ModelResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // SkipField consumes the value according to the wire type of the key just
                    // read. Data under field numbers this method does not map is passed over and
                    // not kept on obj.
                    reader.SkipField();
                    break;
                }
            }
        }
        // This is reached when the message had no fields at all; a zero-length payload, for
        // example, ends the loop at once. Creating the instance here keeps the return value
        // non-null.
        if (obj == null)
        {
            ClientConnection.ModelResponse result = new ClientConnection.ModelResponse();
            ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }
    /// <summary>
    /// Serializes an Offerpack as fields 1 to 14 in ascending order. obj is dereferenced at once,
    /// so it must not be null. Value-type members are written every time, including zeros. Strings,
    /// sub-messages and the item array are written only when non-null, so a reader sees those
    /// fields as absent rather than empty.
    /// </summary>
    private static void Write(ClientConnection.ModelResponse.Offerpack obj, ProtoBuf.ProtoWriter writer)
    {
        int offerpackId = obj.offerpackId;
        // Int32 values go out as varints. A negative value takes the ten-byte form that protobuf
        // uses for int32, while small positive values take one byte.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(offerpackId, writer);
        // A null storeId omits field 2 entirely, while an empty string still writes the header
        // with a zero length.
        string storeId = obj.storeId;
        if (storeId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(storeId, writer);
        }
        float baseStorePrice = obj.baseStorePrice;
        // The Fixed32 wire type stores the float as 4 bytes whatever its value, so the reader must
        // expect a fixed-width field for number 3.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(baseStorePrice, writer);
        int softPrice = obj.softPrice;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(softPrice, writer);
        // softPrice and hardPrice are written under fields 4 and 5 even when they are 0.
        int hardPrice = obj.hardPrice;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(hardPrice, writer);
        int bonusPercent = obj.bonusPercent;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(bonusPercent, writer);
        // order is written unconditionally under field 7, like the other int32 members.
        int order = obj.order;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(order, writer);
        // A String wire type on field 8 marks a length-delimited field, which is how a nested
        // message is framed here.
        ClientConnection.AssetBundle bundle = obj.bundle;
        if (bundle != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem bound the nested output, so the length prefix of field 8
            // matches the bytes that the nested Write produces. Each start must pair with its own
            // token's end.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(bundle, writer);
            PrecompiledProtos.Write(bundle, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // backgroundBundle uses the same AssetBundle writer under field 9. token2 keeps its
        // framing separate from field 8.
        ClientConnection.AssetBundle backgroundBundle = obj.backgroundBundle;
        if (backgroundBundle != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(backgroundBundle, writer);
            PrecompiledProtos.Write(backgroundBundle, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
        }
        // ignoreIf and requirements share the Requirements type, but field numbers 10 and 11 keep
        // them apart on the wire.
        ClientConnection.Requirements ignoreIf = obj.ignoreIf;
        if (ignoreIf != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(ignoreIf, writer);
            PrecompiledProtos.Write(ignoreIf, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
        }
        ClientConnection.Requirements requirements = obj.requirements;
        if (requirements != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoWriter.StartSubItem(requirements, writer);
            PrecompiledProtos.Write(requirements, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
        }
        // items is repeated field 12, written unpacked, with one header and one sub-message per
        // element.
        ClientConnection.ItemRef[] items = obj.items;
        if (items != null)
        {
            ClientConnection.ItemRef[] array = items;
            for (int i = 0; i < array.Length; i++)
            {
                ClientConnection.ItemRef itemRef = array[i];
                // Null elements are skipped. An array of 3 with one null writes 2 entries, so a
                // reader rebuilding the array gets length 2 with later elements shifted down.
                if (itemRef != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
                    // Each element gets its own token, so every ItemRef has its own length prefix.
                    ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoWriter.StartSubItem(itemRef, writer);
                    PrecompiledProtos.Write(itemRef, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
                }
            }
        }
        // window goes out as string field 13 only when set; a null value omits the field.
        string window = obj.window;
        if (window != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(window, writer);
        }
        // xmlId is the last field, number 14, and is likewise omitted when null.
        string xmlId = obj.xmlId;
        if (xmlId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(xmlId, writer);
        }
    }
}
