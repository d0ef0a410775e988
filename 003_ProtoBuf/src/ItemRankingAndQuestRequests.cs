/*
 * Serializes and deserializes a set of client request and response messages in the protobuf wire
 * format, using static Write and Read overloads for each message type on the partial model class.
 * Write methods emit each field as a header carrying the field number and wire type, followed by
 * the value. Nested messages are framed between StartSubItem and EndSubItem so the writer can
 * length-prefix them. Read methods loop over field headers until ReadFieldHeader returns zero,
 * dispatch on the field number, and skip any field they do not handle. Every Read merges into the
 * message it is given, creating and registering a new one with NoteObject only when handed null,
 * and nested or repeated fields call the matching Read overloads inside their own sub-item frames.
 */
using System;
using System.Collections.Generic;

public sealed partial class PrecompiledProtos : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Merges a DisposeAnimalRequest from the reader into message, or into a new instance when
    /// message is null, and returns it; the result is never null, even for an empty payload. Field
    /// 1 is the only field read; if it occurs twice the last value wins, because each occurrence
    /// overwrites idSpawnedAnimal.
    /// </summary>
    private static ClientConnection.DisposeAnimalRequest Read(ClientConnection.DisposeAnimalRequest message, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
        // the loop; a positive result is the field number just read, with the wire type kept on
        // the reader for the value read that follows.
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                // The instance is created lazily on the first field and registered with NoteObject
                // before any value is stored, so the reader tracks the object that the later
                // assignments fill in.
                if (message == null) {
                    ClientConnection.DisposeAnimalRequest created = new ClientConnection.DisposeAnimalRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int idSpawnedAnimal = reader.ReadInt32();
                message.idSpawnedAnimal = idSpawnedAnimal;
                continue;
            }
            // An unhandled field number still forces creation of the instance; SkipField then
            // discards the value according to its wire type, so unknown data is dropped rather
            // than kept on the message.
            if (message == null) {
                ClientConnection.DisposeAnimalRequest created = new ClientConnection.DisposeAnimalRequest();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.SkipField();
        }
        // Reached when the payload has no fields at all, so an empty message still yields a
        // default instance instead of null.
        if (message == null) {
            ClientConnection.DisposeAnimalRequest created = new ClientConnection.DisposeAnimalRequest();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes action unconditionally as field 1, so a zero action is still emitted, then each of
    /// the three nested messages only when it is non-null. Field number 2 is never written, and the
    /// matching Read skips it if it ever arrives.
    /// </summary>
    private static void Write(ClientConnection.EventRequest message, ProtoBuf.ProtoWriter writer) {
        uint action = message.action;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(action, writer);
        ClientConnection.Notice notice = message.notice;
        // One token variable serves all three sub-messages; this works only because each
        // StartSubItem is closed by its EndSubItem before the next one opens.
        ProtoBuf.SubItemToken token;
        if (notice != null) {
            // Nested messages use the length-delimited wire type: StartSubItem opens the frame,
            // the Notice overload writes its fields inside it, and EndSubItem closes it so the
            // length prefix covers exactly those bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(notice, writer);
            Write(notice, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ClientConnection.StatsAction stats = message.stats;
        if (stats != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(stats, writer);
            Write(stats, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ClientConnection.Use use = message.use;
        if (use != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(use, writer);
            Write(use, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }
    /// <summary>
    /// Reads action from field 1 and merges nested messages from fields 3, 4 and 5 into any
    /// instances already present on message; any other field, including 2, is skipped.
    /// </summary>
    private static ClientConnection.EventRequest Read(ClientConnection.EventRequest message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (message == null) {
                    ClientConnection.EventRequest created = new ClientConnection.EventRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                uint action = reader.ReadUInt32();
                message.action = action;
                continue;
            }
            if (field == 3) {
                if (message == null) {
                    ClientConnection.EventRequest created = new ClientConnection.EventRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // The current notice is handed to the Notice Read, so a repeated field 3 or a
                // value already on a reused message is merged into rather than replaced; when it
                // is null the nested Read creates a fresh object.
                ClientConnection.Notice existing = message.notice;
                // StartSubItem limits reading to the length-prefixed bytes of this nested message.
                // EndSubItem must follow the nested Read to return to the outer message, or the
                // outer loop would treat the nested bytes as its own fields.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                ClientConnection.Notice notice = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // Stores the merged or newly created Notice back on the message; the null check
                // leaves the previous value in place if the nested Read produced nothing.
                if (notice != null) {
                    message.notice = notice;
                }
                continue;
            }
            if (field == 4) {
                if (message == null) {
                    ClientConnection.EventRequest created = new ClientConnection.EventRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Same merge pattern as field 3: the existing stats object becomes the target of
                // the nested StatsAction Read.
                ClientConnection.StatsAction existing = message.stats;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                ClientConnection.StatsAction stats = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if (stats != null) {
                    message.stats = stats;
                }
                continue;
            }
            if (field == 5) {
                if (message == null) {
                    ClientConnection.EventRequest created = new ClientConnection.EventRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Same merge pattern for the Use sub-message on field 5.
                ClientConnection.Use existing = message.use;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                ClientConnection.Use use = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if (use != null) {
                    message.use = use;
                }
                continue;
            }
            if (message == null) {
                ClientConnection.EventRequest created = new ClientConnection.EventRequest();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.SkipField();
        }
        if (message == null) {
            ClientConnection.EventRequest created = new ClientConnection.EventRequest();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes id and idCurrency as varint fields 1 and 2 without a default check. A zero value
    /// still costs two bytes, one for the header and one for the value; under standard varint
    /// encoding a negative int32 is sign-extended and takes ten value bytes.
    /// </summary>
    private static void Write(ClientConnection.BuyItemRequest message, ProtoBuf.ProtoWriter writer) {
        int id = message.id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        int idCurrency = message.idCurrency;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(idCurrency, writer);
    }
    /// <summary>
    /// Reads fields 1 and 2 into id and idCurrency. A field missing from the stream keeps whatever
    /// value message already had, so merging into a populated instance changes only the fields that
    /// were sent.
    /// </summary>
    private static ClientConnection.BuyItemRequest Read(ClientConnection.BuyItemRequest message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (message == null) {
                    ClientConnection.BuyItemRequest created = new ClientConnection.BuyItemRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int id = reader.ReadInt32();
                message.id = id;
                continue;
            }
            if (field == 2) {
                if (message == null) {
                    ClientConnection.BuyItemRequest created = new ClientConnection.BuyItemRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int idCurrency = reader.ReadInt32();
                message.idCurrency = idCurrency;
                continue;
            }
            if (message == null) {
                ClientConnection.BuyItemRequest created = new ClientConnection.BuyItemRequest();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.SkipField();
        }
        if (message == null) {
            ClientConnection.BuyItemRequest created = new ClientConnection.BuyItemRequest();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Emits idUpgrade, idUpgradable and idCurrency as varint fields 1 to 3 in that order. The
    /// order on the wire does not matter to the Read below, which dispatches on field number alone.
    /// </summary>
    private static void Write(ClientConnection.UpgradeItemRequest message, ProtoBuf.ProtoWriter writer) {
        int idUpgrade = message.idUpgrade;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(idUpgrade, writer);
        int idUpgradable = message.idUpgradable;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(idUpgradable, writer);
        int idCurrency = message.idCurrency;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(idCurrency, writer);
    }
    /// <summary>
    /// Mirror of the Write above: each of fields 1 to 3 overwrites its member, repeats keep the
    /// last value, and any other field number is skipped.
    /// </summary>
    private static ClientConnection.UpgradeItemRequest Read(ClientConnection.UpgradeItemRequest message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (message == null) {
                    ClientConnection.UpgradeItemRequest created = new ClientConnection.UpgradeItemRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int idUpgrade = reader.ReadInt32();
                message.idUpgrade = idUpgrade;
                continue;
            }
            if (field == 2) {
                if (message == null) {
                    ClientConnection.UpgradeItemRequest created = new ClientConnection.UpgradeItemRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int idUpgradable = reader.ReadInt32();
                message.idUpgradable = idUpgradable;
                continue;
            }
            if (field == 3) {
                if (message == null) {
                    ClientConnection.UpgradeItemRequest created = new ClientConnection.UpgradeItemRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int idCurrency = reader.ReadInt32();
                message.idCurrency = idCurrency;
                continue;
            }
            if (message == null) {
                ClientConnection.UpgradeItemRequest created = new ClientConnection.UpgradeItemRequest();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.SkipField();
        }
        if (message == null) {
            ClientConnection.UpgradeItemRequest created = new ClientConnection.UpgradeItemRequest();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// GoldRequest has no serialized fields, so writing it produces an empty payload.
    /// </summary>
    private static void Write(ClientConnection.GoldRequest message, ProtoBuf.ProtoWriter writer) { }
    /// <summary>
    /// With no handled fields, every header is skipped. The loop still runs so that any bytes
    /// present are consumed, and the result is a non-null instance.
    /// </summary>
    private static ClientConnection.GoldRequest Read(ClientConnection.GoldRequest message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                ClientConnection.GoldRequest created = new ClientConnection.GoldRequest();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.SkipField();
        }
        if (message == null) {
            ClientConnection.GoldRequest created = new ClientConnection.GoldRequest();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// No serialized fields, so nothing is written.
    /// </summary>
    private static void Write(ClientConnection.RankingsRequest message, ProtoBuf.ProtoWriter writer) { }
    /// <summary>
    /// Consumes and discards any fields that arrive and returns the given instance or a newly
    /// created one.
    /// </summary>
    private static ClientConnection.RankingsRequest Read(ClientConnection.RankingsRequest message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                ClientConnection.RankingsRequest created = new ClientConnection.RankingsRequest();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.SkipField();
        }
        if (message == null) {
            ClientConnection.RankingsRequest created = new ClientConnection.RankingsRequest();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// No serialized fields, so nothing is written.
    /// </summary>
    private static void Write(ClientConnection.MapStateRequest message, ProtoBuf.ProtoWriter writer) { }
    /// <summary>
    /// Skips every field and returns the given instance or a newly created one, never null.
    /// </summary>
    private static ClientConnection.MapStateRequest Read(ClientConnection.MapStateRequest message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                ClientConnection.MapStateRequest created = new ClientConnection.MapStateRequest();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.SkipField();
        }
        if (message == null) {
            ClientConnection.MapStateRequest created = new ClientConnection.MapStateRequest();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Always writes type, idSpecies, start and length, so a reader sees them even at zero. Rank
    /// and howOld are the only optional members, and leaving them out of the stream is how they
    /// signal that they are unset.
    /// </summary>
    private static void Write(ClientConnection.RankingScoresRequest message, ProtoBuf.ProtoWriter writer) {
        uint type = message.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(type, writer);
        string rank = message.rank;
        // Only a null rank is omitted; any non-null string is written as a length-delimited field
        // 2.
        if (rank != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(rank, writer);
        }
        int idSpecies = message.idSpecies;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(idSpecies, writer);
        int? howOld = message.howOld;
        // Only a set howOld is written. For example, howOld = 0 emits field 4 with value 0, while
        // null emits nothing, so the reader can tell the two apart.
        if (howOld.HasValue) {
            int howOldValue = howOld.GetValueOrDefault();
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(howOldValue, writer);
        }
        uint start = message.start;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(start, writer);
        uint length = message.length;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(length, writer);
    }
    /// <summary>
    /// Merges up to six fields into message. After a round trip, a set howOld, including zero,
    /// comes back set, and a null one leaves the target's current howOld untouched.
    /// </summary>
    private static ClientConnection.RankingScoresRequest Read(ClientConnection.RankingScoresRequest message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (message == null) {
                    ClientConnection.RankingScoresRequest created = new ClientConnection.RankingScoresRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Type, start and length are unsigned varints, matching the WriteUInt32 calls in
                // the Write above, so their range is 0 to 4294967295.
                uint type = reader.ReadUInt32();
                message.type = type;
                continue;
            }
            if (field == 2) {
                if (message == null) {
                    ClientConnection.RankingScoresRequest created = new ClientConnection.RankingScoresRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Only a non-null result replaces the current rank; a repeated field 2 keeps the
                // last string read.
                string rank = reader.ReadString();
                if (rank != null) {
                    message.rank = rank;
                }
                continue;
            }
            if (field == 3) {
                if (message == null) {
                    ClientConnection.RankingScoresRequest created = new ClientConnection.RankingScoresRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int idSpecies = reader.ReadInt32();
                message.idSpecies = idSpecies;
                continue;
            }
            if (field == 4) {
                if (message == null) {
                    ClientConnection.RankingScoresRequest created = new ClientConnection.RankingScoresRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // The int read is lifted to int?, so any field 4 that is present marks howOld as
                // having a value.
                int? howOld = reader.ReadInt32();
                message.howOld = howOld;
                continue;
            }
            if (field == 5) {
                if (message == null) {
                    ClientConnection.RankingScoresRequest created = new ClientConnection.RankingScoresRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                uint start = reader.ReadUInt32();
                message.start = start;
                continue;
            }
            if (field == 6) {
                if (message == null) {
                    ClientConnection.RankingScoresRequest created = new ClientConnection.RankingScoresRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                uint length = reader.ReadUInt32();
                message.length = length;
                continue;
            }
            if (message == null) {
                ClientConnection.RankingScoresRequest created = new ClientConnection.RankingScoresRequest();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.SkipField();
        }
        if (message == null) {
            ClientConnection.RankingScoresRequest created = new ClientConnection.RankingScoresRequest();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes each non-null element of rankings as its own length-delimited field 1 entry, in array
    /// order. Null elements are dropped, so an array of three with one null reads back as two
    /// entries.
    /// </summary>
    private static void Write(ClientConnection.MultiRankingRequest message, ProtoBuf.ProtoWriter writer) {
        ClientConnection.RankingScoresRequest[] rankings = message.rankings;
        if (rankings != null) {
            foreach (ClientConnection.RankingScoresRequest ranking in rankings) {
                if (ranking != null) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(ranking, writer);
                    Write(ranking, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
    /// <summary>
    /// Collects each run of consecutive field 1 entries into a list, then appends the run after any
    /// rankings already on the message.
    /// </summary>
    private static ClientConnection.MultiRankingRequest Read(ClientConnection.MultiRankingRequest message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (message == null) {
                    ClientConnection.MultiRankingRequest created = new ClientConnection.MultiRankingRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                ClientConnection.RankingScoresRequest[] existing = message.rankings;
                List<ClientConnection.RankingScoresRequest> items = new List<ClientConnection.RankingScoresRequest>();
                // The field number is captured so that TryReadFieldHeader keeps consuming entries
                // while the next header repeats field 1. It stops at the first different field or
                // at the end without consuming that header, which leaves it for the outer loop.
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Null is passed so each element is read into a new instance; passing an
                    // existing element would merge entries into one another.
                    ClientConnection.RankingScoresRequest item = Read((ClientConnection.RankingScoresRequest)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    items.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                // For example, with two rankings already present and a run of three entries,
                // combined has length 5, holding the old two at indexes 0 and 1 and the new three
                // at indexes 2 to 4. Runs split by other fields are appended in turn, so every
                // entry is kept in stream order.
                int existingCount = existing == null ? 0 : existing.Length;
                ClientConnection.RankingScoresRequest[] combined = new ClientConnection.RankingScoresRequest[existingCount + items.Count];
                if (existingCount != 0) {
                    existing.CopyTo(combined, 0);
                }
                items.CopyTo(combined, existingCount);
                if (combined != null) {
                    message.rankings = combined;
                }
                continue;
            }
            if (message == null) {
                ClientConnection.MultiRankingRequest created = new ClientConnection.MultiRankingRequest();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.SkipField();
        }
        if (message == null) {
            ClientConnection.MultiRankingRequest created = new ClientConnection.MultiRankingRequest();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes portalId when it is non-null, then each species id as a separate field 2 varint
    /// rather than as one packed block; the Read below accepts both layouts.
    /// </summary>
    private static void Write(ClientConnection.PlayerAlbumRequest message, ProtoBuf.ProtoWriter writer) {
        string portalId = message.portalId;
        if (portalId != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(portalId, writer);
        }
        int[] species = message.species;
        if (species != null) {
            foreach (int idSpecies in species) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(idSpecies, writer);
            }
        }
    }
    /// <summary>
    /// Reads portalId from field 1 and appends field 2 species ids to any already present,
    /// accepting both unpacked and packed encodings.
    /// </summary>
    private static ClientConnection.PlayerAlbumRequest Read(ClientConnection.PlayerAlbumRequest message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (message == null) {
                    ClientConnection.PlayerAlbumRequest created = new ClientConnection.PlayerAlbumRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                string portalId = reader.ReadString();
                if (portalId != null) {
                    message.portalId = portalId;
                }
                continue;
            }
            if (field == 2) {
                if (message == null) {
                    ClientConnection.PlayerAlbumRequest created = new ClientConnection.PlayerAlbumRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int[] existing = message.species;
                List<int> items = new List<int>();
                // Any wire type other than length-delimited means unpacked values: one varint
                // after each field 2 header, collected while the next header keeps repeating the
                // same field.
                if (reader.WireType != ProtoBuf.WireType.String) {
                    int fieldNumber = reader.FieldNumber;
                    do {
                        items.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                else {
                    // Length-delimited means a packed block: all the varints sit under a single
                    // length prefix, and HasSubValue returns true until the bytes of that block
                    // are used up.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                        items.Add(reader.ReadInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                // For example, if species already holds [3] and a packed block carries 7 and 9,
                // combined is [3, 7, 9]. A packed block holding no values still replaces species
                // with a new array, so a null species becomes an empty array.
                int existingCount = existing == null ? 0 : existing.Length;
                int[] combined = new int[existingCount + items.Count];
                if (existingCount != 0) {
                    existing.CopyTo(combined, 0);
                }
                items.CopyTo(combined, existingCount);
                if (combined != null) {
                    message.species = combined;
                }
                continue;
            }
            if (message == null) {
                ClientConnection.PlayerAlbumRequest created = new ClientConnection.PlayerAlbumRequest();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.SkipField();
        }
        if (message == null) {
            ClientConnection.PlayerAlbumRequest created = new ClientConnection.PlayerAlbumRequest();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Same repeated-message layout as MultiRankingRequest: each non-null score is framed as a
    /// field 1 sub-item in array order, and null entries are not written.
    /// </summary>
    private static void Write(ClientConnection.PlayerAlbumResponse message, ProtoBuf.ProtoWriter writer) {
        ClientConnection.PositionScore[] scores = message.scores;
        if (scores != null) {
            foreach (ClientConnection.PositionScore score in scores) {
                if (score != null) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(score, writer);
                    Write(score, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
    /// <summary>
    /// Appends each run of field 1 PositionScore entries to the existing scores, reading every
    /// element into a fresh instance.
    /// </summary>
    private static ClientConnection.PlayerAlbumResponse Read(ClientConnection.PlayerAlbumResponse message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (message == null) {
                    ClientConnection.PlayerAlbumResponse created = new ClientConnection.PlayerAlbumResponse();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                ClientConnection.PositionScore[] existing = message.scores;
                List<ClientConnection.PositionScore> items = new List<ClientConnection.PositionScore>();
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    ClientConnection.PositionScore item = Read((ClientConnection.PositionScore)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    items.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                // Existing entries are copied first and the new run after them, so scores keeps
                // the order in which entries appeared across all runs.
                int existingCount = existing == null ? 0 : existing.Length;
                ClientConnection.PositionScore[] combined = new ClientConnection.PositionScore[existingCount + items.Count];
                if (existingCount != 0) {
                    existing.CopyTo(combined, 0);
                }
                items.CopyTo(combined, existingCount);
                if (combined != null) {
                    message.scores = combined;
                }
                continue;
            }
            if (message == null) {
                ClientConnection.PlayerAlbumResponse created = new ClientConnection.PlayerAlbumResponse();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.SkipField();
        }
        if (message == null) {
            ClientConnection.PlayerAlbumResponse created = new ClientConnection.PlayerAlbumResponse();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// averageFps uses the Fixed32 wire type, so it always takes four bytes after its header, while
    /// idMission and taskSource are varints; all three are written even when zero.
    /// </summary>
    private static void Write(ClientConnection.QuestTimeLimitExceededRequest message, ProtoBuf.ProtoWriter writer) {
        int idMission = message.idMission;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(idMission, writer);
        float averageFps = message.averageFps;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(averageFps, writer);
        int taskSource = message.taskSource;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(taskSource, writer);
    }
    /// <summary>
    /// Reads field 2 with ReadSingle to match the Fixed32 encoding used by the Write; fields 1 and
    /// 3 are plain signed varints, and any other field is skipped.
    /// </summary>
    private static ClientConnection.QuestTimeLimitExceededRequest Read(ClientConnection.QuestTimeLimitExceededRequest message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (message == null) {
                    ClientConnection.QuestTimeLimitExceededRequest created = new ClientConnection.QuestTimeLimitExceededRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int idMission = reader.ReadInt32();
                message.idMission = idMission;
                continue;
            }
            if (field == 2) {
                if (message == null) {
                    ClientConnection.QuestTimeLimitExceededRequest created = new ClientConnection.QuestTimeLimitExceededRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                float averageFps = reader.ReadSingle();
                message.averageFps = averageFps;
                continue;
            }
            if (field == 3) {
                if (message == null) {
                    ClientConnection.QuestTimeLimitExceededRequest created = new ClientConnection.QuestTimeLimitExceededRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int taskSource = reader.ReadInt32();
                message.taskSource = taskSource;
                continue;
            }
            if (message == null) {
                ClientConnection.QuestTimeLimitExceededRequest created = new ClientConnection.QuestTimeLimitExceededRequest();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.SkipField();
        }
        if (message == null) {
            ClientConnection.QuestTimeLimitExceededRequest created = new ClientConnection.QuestTimeLimitExceededRequest();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// No serialized fields, so nothing is written.
    /// </summary>
    private static void Write(ClientConnection.CancelQuestRequest message, ProtoBuf.ProtoWriter writer) { }
    /// <summary>
    /// Skips every field and returns the given instance or a newly created one, never null.
    /// </summary>
    private static ClientConnection.CancelQuestRequest Read(ClientConnection.CancelQuestRequest message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                ClientConnection.CancelQuestRequest created = new ClientConnection.CancelQuestRequest();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.SkipField();
        }
        if (message == null) {
            ClientConnection.CancelQuestRequest created = new ClientConnection.CancelQuestRequest();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Both members are optional, and each is written only when it has a value. A request with
    /// neither set serializes to zero bytes, and reading it back assigns neither member.
    /// </summary>
    private static void Write(ClientConnection.MoveToQuestRequest message, ProtoBuf.ProtoWriter writer) {
        int? idLocation = message.idLocation;
        if (idLocation.HasValue) {
            int idLocationValue = idLocation.GetValueOrDefault();
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(idLocationValue, writer);
        }
        int? idTask = message.idTask;
        if (idTask.HasValue) {
            int idTaskValue = idTask.GetValueOrDefault();
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(idTaskValue, writer);
        }
    }
    /// <summary>
    /// Each field present sets its member to a value, even zero, while a field absent from the
    /// stream leaves the member untouched. This lets the receiver tell which of idLocation and
    /// idTask were sent.
    /// </summary>
    private static ClientConnection.MoveToQuestRequest Read(ClientConnection.MoveToQuestRequest message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (message == null) {
                    ClientConnection.MoveToQuestRequest created = new ClientConnection.MoveToQuestRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int? idLocation = reader.ReadInt32();
                message.idLocation = idLocation;
                continue;
            }
            if (field == 2) {
                if (message == null) {
                    ClientConnection.MoveToQuestRequest created = new ClientConnection.MoveToQuestRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int? idTask = reader.ReadInt32();
                message.idTask = idTask;
                continue;
            }
            if (message == null) {
                ClientConnection.MoveToQuestRequest created = new ClientConnection.MoveToQuestRequest();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.SkipField();
        }
        if (message == null) {
            ClientConnection.MoveToQuestRequest created = new ClientConnection.MoveToQuestRequest();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes idMission and idCurrency unconditionally as varint fields 1 and 2, so zero values are
    /// still emitted with their headers.
    /// </summary>
    private static void Write(ClientConnection.SkipQuestRequest message, ProtoBuf.ProtoWriter writer) {
        int idMission = message.idMission;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(idMission, writer);
        int idCurrency = message.idCurrency;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(idCurrency, writer);
    }
}
