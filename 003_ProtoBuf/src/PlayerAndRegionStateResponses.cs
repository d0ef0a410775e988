/*
 * Reads and writes protobuf wire data for the player, ad-limit, last-played, profile-list, map and
 * region state messages through protobuf-net's low-level ProtoReader and ProtoWriter. Each Read
 * loops over field headers, dispatches on the field number and merges values into the target it
 * was given, creating one lazily when none was passed. Each Write emits fields in ascending
 * field-number order, and nested messages go between a StartSubItem and EndSubItem pair so they
 * are length-delimited. The overloads call one another by parameter type, so a region list, for
 * example, recurses into regions and then into their perks and locations.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Xml.Serialization;
using System.Xml.Schema;


public sealed partial class PrecompiledProtos : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Merges one PlayerResponse from the current reader scope into target and always returns a
    /// non-null instance. Repeated fields are appended to any existing arrays and sub-messages are
    /// merged into existing objects, so calling it on an already filled object accumulates rather
    /// than replaces.
    /// </summary>
    private static ClientConnection.PlayerResponse Read(ClientConnection.PlayerResponse target, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item scope, so this
        // loop stops at the boundary set by the caller's StartSubItem and never reads into the
        // parent message.
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The object is created only once a field actually arrives. NoteObject registers the
            // new instance with the reader right after construction and before any field is
            // filled.
            if (target == null) {
                target = new ClientConnection.PlayerResponse();
                ProtoBuf.ProtoReader.NoteObject(target, reader);
            }
            // One token variable serves every sub-message case, and each StartSubItem is closed by
            // its EndSubItem before the next one is opened.
            ProtoBuf.SubItemToken token;
            switch (field) {
                case 1: {
                    // Repeated field: consecutive entries with the same field number are gathered
                    // into this list in one pass, so the array below is grown once per run instead
                    // of once per entry.
                    List<ClientConnection.ItemRef> items = new List<ClientConnection.ItemRef>();
                    int fieldNumber = reader.FieldNumber;
                    do {
                        token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Null is passed so that every element is a new ItemRef rather than a
                        // merge into a shared one.
                        ClientConnection.ItemRef item = Read((ClientConnection.ItemRef)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        items.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    // The array is rebuilt by appending. With 3 existing entries and 2 newly read
                    // ones, merged has length 5, with the old entries at 0..2 and the new ones at
                    // 3..4. Runs split by other fields, such as 1, 2, 1, are concatenated in wire
                    // order.
                    ClientConnection.ItemRef[] existing = target.wallet;
                    int existingLength = existing == null ? 0 : existing.Length;
                    ClientConnection.ItemRef[] merged = new ClientConnection.ItemRef[existingLength + items.Count];
                    if (existingLength != 0) {
                        existing.CopyTo(merged, 0);
                    }
                    items.CopyTo(merged, existingLength);
                    target.wallet = merged;
                    break;
                }
                // Same repeat-and-append handling as field 1, applied to storehouse.
                case 2: {
                    List<ClientConnection.ItemRef> items = new List<ClientConnection.ItemRef>();
                    int fieldNumber = reader.FieldNumber;
                    do {
                        token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ClientConnection.ItemRef item = Read((ClientConnection.ItemRef)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        items.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    ClientConnection.ItemRef[] existing = target.storehouse;
                    int existingLength = existing == null ? 0 : existing.Length;
                    ClientConnection.ItemRef[] merged = new ClientConnection.ItemRef[existingLength + items.Count];
                    if (existingLength != 0) {
                        existing.CopyTo(merged, 0);
                    }
                    items.CopyTo(merged, existingLength);
                    target.storehouse = merged;
                    break;
                }
                case 3: {
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The current level is handed to the nested Read so that a repeated field 3
                    // can be merged into the existing object. The null check below keeps the
                    // previous value if nothing comes back.
                    ClientConnection.Level level = Read(target.level, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (level != null) {
                        target.level = level;
                    }
                    break;
                }
                case 4: {
                    // A null string leaves any earlier customName in place. A later non-null
                    // occurrence overwrites an earlier one.
                    string customName = reader.ReadString();
                    if (customName != null) {
                        target.customName = customName;
                    }
                    break;
                }
                case 5: {
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Field 5 and the sub-message cases after it follow the same pattern as field
                    // 3: merge into the existing object, then assign only when the result is
                    // non-null.
                    ClientConnection.Aiming aiming = Read(target.aiming, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (aiming != null) {
                        target.aiming = aiming;
                    }
                    break;
                }
                case 6: {
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    ClientConnection.Profile profile = Read(target.profile, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (profile != null) {
                        target.profile = profile;
                    }
                    break;
                }
                case 7: {
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    ClientConnection.MissionsStateMessage missions = Read(target.missions, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (missions != null) {
                        target.missions = missions;
                    }
                    break;
                }
                case 8: {
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    ClientConnection.FeaturesOnOff features = Read(target.features, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (features != null) {
                        target.features = features;
                    }
                    break;
                }
                case 9: {
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    ClientConnection.Settings settings = Read(target.settings, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (settings != null) {
                        target.settings = settings;
                    }
                    break;
                }
                case 10:
                    // Scalar fields are simply overwritten, so when a field number appears twice
                    // the last value on the wire wins.
                    target.allowDebugging = reader.ReadBoolean();
                    break;
                case 11: {
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    ClientConnection.LastPlayedInfoMessage lastPlayed = Read(target.lastPlayedInfoMessage, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (lastPlayed != null) {
                        target.lastPlayedInfoMessage = lastPlayed;
                    }
                    break;
                }
                case 12: {
                    // Same null-guarded overwrite as customName.
                    string rank = reader.ReadString();
                    if (rank != null) {
                        target.rank = rank;
                    }
                    break;
                }
                case 13:
                    // Read as a plain Int32 varint. If the field is absent, paymentsSum keeps
                    // whatever value the target already had.
                    target.paymentsSum = reader.ReadInt32();
                    break;
                case 14:
                    // Reading this field always stores a value in the nullable. A message without
                    // field 14 leaves the property as it was, which lets a caller tell "not sent"
                    // apart from a sent zero on a fresh object.
                    target.achievementRewardsNum = new System.Nullable<int>(reader.ReadInt32());
                    break;
                case 15:
                    target.extEventRewardsNum = new System.Nullable<int>(reader.ReadInt32());
                    break;
                case 16: {
                    // Repeated ad limits are accumulated and appended exactly as wallet and
                    // storehouse are.
                    List<ClientConnection.AdTagLimit> items = new List<ClientConnection.AdTagLimit>();
                    int fieldNumber = reader.FieldNumber;
                    do {
                        token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ClientConnection.AdTagLimit item = Read((ClientConnection.AdTagLimit)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        items.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    ClientConnection.AdTagLimit[] existing = target.adLimits;
                    int existingLength = existing == null ? 0 : existing.Length;
                    ClientConnection.AdTagLimit[] merged = new ClientConnection.AdTagLimit[existingLength + items.Count];
                    if (existingLength != 0) {
                        existing.CopyTo(merged, 0);
                    }
                    items.CopyTo(merged, existingLength);
                    target.adLimits = merged;
                    break;
                }
                // Unknown field numbers are skipped by wire type, so a message carrying extra
                // fields still parses and those fields are dropped.
                default:
                    reader.SkipField();
                    break;
            }
        }
        // A message with no fields at all, for example a zero-length sub-item, still produces an
        // empty instance here rather than returning null.
        if (target == null) {
            target = new ClientConnection.PlayerResponse();
            ProtoBuf.ProtoReader.NoteObject(target, reader);
        }
        return target;
    }
    /// <summary>
    /// Writes field 1 only when tag is non-null. Field 2 is always written, even when limit is 0,
    /// which the Read overload below accepts as an ordinary value.
    /// </summary>
    private static void Write(ClientConnection.AdTagLimit source, ProtoBuf.ProtoWriter writer) {
        string tag = source.tag;
        if (tag != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(tag, writer);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        // WriteInt32 uses plain varint encoding, so under the protobuf standard a negative limit
        // takes ten bytes on the wire rather than being zigzag-encoded.
        ProtoBuf.ProtoWriter.WriteInt32(source.limit, writer);
    }
    /// <summary>
    /// Mirrors the AdTagLimit Write: field 1 becomes tag (ignored if null), field 2 becomes limit,
    /// and anything else is skipped. The result is never null.
    /// </summary>
    private static ClientConnection.AdTagLimit Read(ClientConnection.AdTagLimit target, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (target == null) {
                target = new ClientConnection.AdTagLimit();
                ProtoBuf.ProtoReader.NoteObject(target, reader);
            }
            switch (field) {
                case 1: {
                    string tag = reader.ReadString();
                    if (tag != null) {
                        target.tag = tag;
                    }
                    break;
                }
                case 2:
                    target.limit = reader.ReadInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (target == null) {
            target = new ClientConnection.AdTagLimit();
            ProtoBuf.ProtoReader.NoteObject(target, reader);
        }
        return target;
    }
    /// <summary>
    /// All three ids are written unconditionally as varints in field order 1, 2, 3, so a
    /// default-valued message still costs three headers and three values.
    /// </summary>
    private static void Write(ClientConnection.LastPlayedInfoMessage source, ProtoBuf.ProtoWriter writer) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(source.regionId, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(source.locationId, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(source.mode, writer);
    }
    /// <summary>
    /// Any of the three fields missing on the wire leaves the matching member as the target already
    /// had it. Repeats overwrite.
    /// </summary>
    private static ClientConnection.LastPlayedInfoMessage Read(ClientConnection.LastPlayedInfoMessage target, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (target == null) {
                target = new ClientConnection.LastPlayedInfoMessage();
                ProtoBuf.ProtoReader.NoteObject(target, reader);
            }
            switch (field) {
                case 1:
                    target.regionId = reader.ReadInt32();
                    break;
                case 2:
                    target.locationId = reader.ReadInt32();
                    break;
                case 3:
                    target.mode = reader.ReadInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (target == null) {
            target = new ClientConnection.LastPlayedInfoMessage();
            ProtoBuf.ProtoReader.NoteObject(target, reader);
        }
        return target;
    }
    /// <summary>
    /// Null entries in profiles are skipped, so [a, null, b] is written as two field-1 entries and
    /// reads back as a two-element array. A null array writes nothing.
    /// </summary>
    private static void Write(ClientConnection.ProfilesResponse source, ProtoBuf.ProtoWriter writer) {
        ClientConnection.Profile[] profiles = source.profiles;
        if (profiles != null) {
            foreach (ClientConnection.Profile profile in profiles) {
                if (profile != null) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // StartSubItem opens a length-delimited scope for the nested profile. The
                    // token must be passed to the matching EndSubItem after the nested Write so
                    // the scope is closed before the next entry.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(profile, writer);
                    Write(profile, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
    /// <summary>
    /// Only field 1 is recognized. Its profiles are appended to any existing array, and every other
    /// field is skipped.
    /// </summary>
    private static ClientConnection.ProfilesResponse Read(ClientConnection.ProfilesResponse target, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (target == null) {
                target = new ClientConnection.ProfilesResponse();
                ProtoBuf.ProtoReader.NoteObject(target, reader);
            }
            if (field == 1) {
                List<ClientConnection.Profile> items = new List<ClientConnection.Profile>();
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each profile starts from null, so entries never share an instance with
                    // existing array members.
                    ClientConnection.Profile item = Read((ClientConnection.Profile)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    items.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                ClientConnection.Profile[] existing = target.profiles;
                int existingLength = existing == null ? 0 : existing.Length;
                ClientConnection.Profile[] merged = new ClientConnection.Profile[existingLength + items.Count];
                if (existingLength != 0) {
                    existing.CopyTo(merged, 0);
                }
                items.CopyTo(merged, existingLength);
                target.profiles = merged;
            } else {
                reader.SkipField();
            }
        }
        if (target == null) {
            target = new ClientConnection.ProfilesResponse();
            ProtoBuf.ProtoReader.NoteObject(target, reader);
        }
        return target;
    }
    /// <summary>
    /// Same scheme as the profiles list: one length-delimited field-1 entry per non-null region, in
    /// array order.
    /// </summary>
    private static void Write(ClientConnection.MapStateResponse source, ProtoBuf.ProtoWriter writer) {
        ClientConnection.RegionStateResponse[] regions = source.regions;
        if (regions != null) {
            foreach (ClientConnection.RegionStateResponse region in regions) {
                if (region != null) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(region, writer);
                    Write(region, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
    /// <summary>
    /// Reads a list of regions. Each run of field-1 entries is read through the RegionStateResponse
    /// overload and appended to regions.
    /// </summary>
    private static ClientConnection.MapStateResponse Read(ClientConnection.MapStateResponse target, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (target == null) {
                target = new ClientConnection.MapStateResponse();
                ProtoBuf.ProtoReader.NoteObject(target, reader);
            }
            if (field == 1) {
                List<ClientConnection.RegionStateResponse> items = new List<ClientConnection.RegionStateResponse>();
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    ClientConnection.RegionStateResponse item = Read((ClientConnection.RegionStateResponse)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    items.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                ClientConnection.RegionStateResponse[] existing = target.regions;
                int existingLength = existing == null ? 0 : existing.Length;
                ClientConnection.RegionStateResponse[] merged = new ClientConnection.RegionStateResponse[existingLength + items.Count];
                if (existingLength != 0) {
                    existing.CopyTo(merged, 0);
                }
                items.CopyTo(merged, existingLength);
                target.regions = merged;
            } else {
                reader.SkipField();
            }
        }
        if (target == null) {
            target = new ClientConnection.MapStateResponse();
            ProtoBuf.ProtoReader.NoteObject(target, reader);
        }
        return target;
    }
    /// <summary>
    /// Writes fields 1 through 6 in order. regionId and airportLocked are always emitted. The two
    /// arrays skip null entries, and the backpack and licence sub-messages are omitted entirely
    /// when null.
    /// </summary>
    private static void Write(ClientConnection.RegionStateResponse source, ProtoBuf.ProtoWriter writer) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(source.regionId, writer);
        // A single token variable is reused for each sub-message, and that works only because
        // every StartSubItem is ended before the next begins.
        ProtoBuf.SubItemToken token;
        ClientConnection.RegionStateResponse.LocationStateMessage[] locations = source.locations;
        if (locations != null) {
            foreach (ClientConnection.RegionStateResponse.LocationStateMessage location in locations) {
                if (location != null) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    token = ProtoBuf.ProtoWriter.StartSubItem(location, writer);
                    Write(location, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        // Written even when false, so a reader always receives an explicit airportLocked value
        // from this writer.
        ProtoBuf.ProtoWriter.WriteBoolean(source.airportLocked, writer);
        ClientConnection.Backpack backpack = source.freeHuntBackpack;
        if (backpack != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(backpack, writer);
            Write(backpack, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Each non-null perks entry becomes its own length-delimited field-5 item. The order of
        // the array is preserved on the wire.
        ClientConnection.RegionStateResponse.AttachedPerks[] attachedPerks = source.attachedPerks;
        if (attachedPerks != null) {
            foreach (ClientConnection.RegionStateResponse.AttachedPerks perks in attachedPerks) {
                if (perks != null) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                    token = ProtoBuf.ProtoWriter.StartSubItem(perks, writer);
                    Write(perks, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        ClientConnection.RegionStateResponse.LicenceState licenceState = source.licenceState;
        if (licenceState != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(licenceState, writer);
            Write(licenceState, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }
    /// <summary>
    /// Merges a region from the current scope. Locations and attached perks append to existing
    /// arrays, while the backpack and licence state are merged into existing objects and kept when
    /// the nested read returns null.
    /// </summary>
    private static ClientConnection.RegionStateResponse Read(ClientConnection.RegionStateResponse target, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (target == null) {
                target = new ClientConnection.RegionStateResponse();
                ProtoBuf.ProtoReader.NoteObject(target, reader);
            }
            ProtoBuf.SubItemToken token;
            switch (field) {
                case 1:
                    target.regionId = reader.ReadInt32();
                    break;
                case 2: {
                    // Repeated locations are gathered per run of field-2 headers and then
                    // concatenated after any locations already on the target.
                    List<ClientConnection.RegionStateResponse.LocationStateMessage> items = new List<ClientConnection.RegionStateResponse.LocationStateMessage>();
                    int fieldNumber = reader.FieldNumber;
                    do {
                        token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ClientConnection.RegionStateResponse.LocationStateMessage item = Read((ClientConnection.RegionStateResponse.LocationStateMessage)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        items.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    ClientConnection.RegionStateResponse.LocationStateMessage[] existing = target.locations;
                    int existingLength = existing == null ? 0 : existing.Length;
                    ClientConnection.RegionStateResponse.LocationStateMessage[] merged = new ClientConnection.RegionStateResponse.LocationStateMessage[existingLength + items.Count];
                    if (existingLength != 0) {
                        existing.CopyTo(merged, 0);
                    }
                    items.CopyTo(merged, existingLength);
                    target.locations = merged;
                    break;
                }
                case 3:
                    // An overwrite like regionId, so a later field 3 replaces an earlier one.
                    target.airportLocked = reader.ReadBoolean();
                    break;
                case 4: {
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The existing backpack is passed in so that the nested Read can fill it
                    // rather than start fresh.
                    ClientConnection.Backpack backpack = Read(target.freeHuntBackpack, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (backpack != null) {
                        target.freeHuntBackpack = backpack;
                    }
                    break;
                }
                case 5: {
                    // Same gather-and-append handling as locations, for field 5.
                    List<ClientConnection.RegionStateResponse.AttachedPerks> items = new List<ClientConnection.RegionStateResponse.AttachedPerks>();
                    int fieldNumber = reader.FieldNumber;
                    do {
                        token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ClientConnection.RegionStateResponse.AttachedPerks item = Read((ClientConnection.RegionStateResponse.AttachedPerks)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        items.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    ClientConnection.RegionStateResponse.AttachedPerks[] existing = target.attachedPerks;
                    int existingLength = existing == null ? 0 : existing.Length;
                    ClientConnection.RegionStateResponse.AttachedPerks[] merged = new ClientConnection.RegionStateResponse.AttachedPerks[existingLength + items.Count];
                    if (existingLength != 0) {
                        existing.CopyTo(merged, 0);
                    }
                    items.CopyTo(merged, existingLength);
                    target.attachedPerks = merged;
                    break;
                }
                case 6: {
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Merge-then-assign as for the backpack, and a null result leaves licenceState
                    // unchanged.
                    ClientConnection.RegionStateResponse.LicenceState licenceState = Read(target.licenceState, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (licenceState != null) {
                        target.licenceState = licenceState;
                    }
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (target == null) {
            target = new ClientConnection.RegionStateResponse();
            ProtoBuf.ProtoReader.NoteObject(target, reader);
        }
        return target;
    }
    /// <summary>
    /// weaponId is always written. perkIds is emitted unpacked: each id gets its own field-2
    /// header.
    /// </summary>
    private static void Write(ClientConnection.RegionStateResponse.AttachedPerks source, ProtoBuf.ProtoWriter writer) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(source.weaponId, writer);
        int[] perkIds = source.perkIds;
        if (perkIds != null) {
            // For perkIds [7, 9] this writes header 2, value 7, header 2, value 9. A null array
            // writes no field 2 at all, and an empty one likewise emits nothing.
            foreach (int perkId in perkIds) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(perkId, writer);
            }
        }
    }
}
