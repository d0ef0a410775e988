/*
 * Serializes and deserializes several client-connection response messages in protobuf wire format,
 * as members of the partial PrecompiledProtos type model. Each message type has a Write overload
 * and a Read overload. Write emits the fields in ascending field-number order. Read loops over
 * field headers, creates the target object on the first field and registers it with the reader
 * before any field is assigned. Nested messages are wrapped between StartSubItem and EndSubItem
 * and passed to the overload for their own type, so a response and its children go through one
 * recursive chain of these methods. Repeated fields are written with one header per element. They
 * are read back by collecting a run of same-numbered fields and appending it to whatever array the
 * object already holds.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006

public sealed partial class PrecompiledProtos : TypeModel {
    /// <summary>
    /// Writes a player profile as fields 1 to 22. The string fields, the nested best animal and the
    /// nullable elo are skipped when absent. Every int field is written even when it is zero, so a
    /// reader always receives it. The wire order follows the field numbers, with the nested field
    /// 10 between 9 and 11.
    /// </summary>
    private static void Write(global::ClientConnection.PlayerProfileResponse obj, ProtoWriter writer) {
        string s0 = obj.portalId;
        if (s0 != null) {
            // WireType.String means length-delimited here. Strings, nested messages and each
            // repeated element all use it.
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(s0, writer);
        }
        int i0 = obj.shots;
        // The single i0 local is reused for every int field. Each value is taken from obj just
        // before its header and varint are written.
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(i0, writer);
        i0 = obj.hits;
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(i0, writer);
        i0 = obj.kills;
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(i0, writer);
        i0 = obj.heartShots;
        ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(i0, writer);
        i0 = obj.quests;
        ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(i0, writer);
        i0 = obj.freeHunts;
        ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(i0, writer);
        i0 = obj.runHunts;
        ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(i0, writer);
        i0 = obj.favWeaponId;
        ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(i0, writer);
        global::ClientConnection.HuntedAnimalMessage obj0 = obj.bestAnimal;
        if (obj0 != null) {
            ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
            // The token pairs the two calls. Every StartSubItem must be matched by EndSubItem on
            // the same writer before another field of this message is written, or the length
            // prefix of the nested message is not completed.
            SubItemToken token = ProtoWriter.StartSubItem(obj0, writer);
            Write(obj0, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        i0 = obj.firstInTournaments;
        ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(i0, writer);
        i0 = obj.secondInTournaments;
        ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(i0, writer);
        i0 = obj.thirdInTournaments;
        ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(i0, writer);
        i0 = obj.playerLevel;
        ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(i0, writer);
        i0 = obj.playerExp;
        ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(i0, writer);
        i0 = obj.levelMaxExp;
        ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(i0, writer);
        string s1 = obj.playerRank;
        if (s1 != null) {
            ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(s1, writer);
        }
        i0 = obj.currentRegionId;
        ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(i0, writer);
        global::ClientConnection.OwnedCup[] arr1 = obj.cups;
        // A null cups array writes nothing, and so does an empty one. The reader sees both cases
        // the same way and leaves cups as it was.
        if (arr1 != null) {
            foreach (global::ClientConnection.OwnedCup tmp2 in arr1) {
                // Null elements are dropped rather than written. An array such as [a, null, b]
                // goes out as two field-19 entries and reads back as a two-element array.
                if (tmp2 != null) {
                    ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(tmp2, writer);
                    Write(tmp2, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        string s2 = obj.playerCountry;
        if (s2 != null) {
            ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(s2, writer);
        }
        // elo is written only when it has a value, as a four-byte Fixed32 float. A null elo
        // produces no field and stays null on a freshly read object.
        float? f0 = obj.elo;
        if(f0 != null) {
            float tmp0 = f0.GetValueOrDefault();
            ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(tmp0, writer);
        }
        i0 = obj.wonDuelsNum;
        ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(i0, writer);
    }
    /// <summary>
    /// Reads a player profile, merging into obj when one is passed, or creating one on the first
    /// field when obj is null. Scalar fields overwrite their current value, so if a field number
    /// repeats, the last value wins. Strings and bestAnimal keep their current value when a null is
    /// read. Cups are appended to.
    /// </summary>
    private static global::ClientConnection.PlayerProfileResponse Read(global::ClientConnection.PlayerProfileResponse obj, ProtoReader reader) {
        int num;
        // ReadFieldHeader returns zero or less at the end of the current message or stream, which
        // ends the loop. Inside a sub-item, that end is the boundary set by the enclosing
        // StartSubItem.
        while ((num = reader.ReadFieldHeader()) > 0) {
            string text;
            switch (num) {
                case 1:
                    // Each case creates the object only while it is still null, and calls
                    // NoteObject right after, so the reader knows the instance before any of its
                    // fields, nested ones included, are read.
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    text = reader.ReadString();
                    // A null string leaves portalId as it was instead of clearing it.
                    if (text != null) {
                        obj.portalId = text;
                    }
                    continue;
                case 2:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    obj.shots = reader.ReadInt32();
                    continue;
                case 3:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    obj.hits = reader.ReadInt32();
                    continue;
                case 4:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    obj.kills = reader.ReadInt32();
                    continue;
                case 5:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    obj.heartShots = reader.ReadInt32();
                    continue;
                case 6:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    obj.quests = reader.ReadInt32();
                    continue;
                case 7:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    obj.freeHunts = reader.ReadInt32();
                    continue;
                case 8:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    obj.runHunts = reader.ReadInt32();
                    continue;
                case 9:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    obj.favWeaponId = reader.ReadInt32();
                    continue;
                case 10:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    // The current bestAnimal, possibly null, is handed to the nested Read. The
                    // instance that Read returns replaces it only when non-null.
                    global::ClientConnection.HuntedAnimalMessage tmp3 = obj.bestAnimal;
                    // StartSubItem limits the reader to the length-prefixed body of field 10, and
                    // EndSubItem moves past it. This is why the nested Read's header loop stops at
                    // the end of that body.
                    SubItemToken token0 = ProtoReader.StartSubItem(reader);
                    global::ClientConnection.HuntedAnimalMessage tmp2 = Read(tmp3, reader);
                    ProtoReader.EndSubItem(token0, reader);
                    global::ClientConnection.HuntedAnimalMessage value = tmp2;
                    if (value != null) {
                        obj.bestAnimal = value; 
                    }
                    continue;
                case 11:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    obj.firstInTournaments = reader.ReadInt32();
                    continue;
                case 12:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    obj.secondInTournaments = reader.ReadInt32();
                    continue;
                case 13:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    obj.thirdInTournaments = reader.ReadInt32();
                    continue;
                case 14:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    obj.playerLevel = reader.ReadInt32();
                    continue;
                case 15:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    obj.playerExp = reader.ReadInt32();
                    continue;
                case 16:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    obj.levelMaxExp = reader.ReadInt32();
                    continue;
                case 17:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    text = reader.ReadString();
                    if (text != null) {
                        obj.playerRank = text;
                    }
                    continue;
                case 18:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    obj.currentRegionId = reader.ReadInt32();
                    continue;
                case 19:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    // Repeated cups arrive as one field-19 entry per element. This block gathers
                    // them into a list, then appends that list to any cups already on obj.
                    global::ClientConnection.OwnedCup[] arr4 = obj.cups;
                    global::ClientConnection.OwnedCup[] arr3; 
                    List<global::ClientConnection.OwnedCup> lst2 = new List<global::ClientConnection.OwnedCup>();
                    // num is reset to the field number just read, so that TryReadFieldHeader below
                    // consumes only further field-19 entries. The first header with a different
                    // number is left for the outer loop.
                    num = reader.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing null as the target makes each element a new OwnedCup, never a
                        // reused one.
                        lst2.Add(Read((global::ClientConnection.OwnedCup)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(num));
                    var arr2 = arr4;
                    // This is the count of existing cups, zero when obj.cups is null. Example: two
                    // cups already present and three read now give a new array of five. The old
                    // cups sit at 0 and 1 and the new ones at 2, 3 and 4.
                    int i2 = arr2 == null ? 0 : arr2.Length;
                    int i1 = i2;
                    arr3 = new global::ClientConnection.OwnedCup[i2 + lst2.Count];
                    // Copying is skipped when there were no earlier cups, which also avoids
                    // calling CopyTo on a null array.
                    if(i1 != 0) {
                        arr4.CopyTo(arr3, 0);
                    }
                    // New cups start at the index equal to the old count, so arrival order is kept
                    // after the existing ones.
                    lst2.CopyTo(arr3, i1);
                    if (arr3 != null) {
                        obj.cups = arr3;
                    }
                    continue;
                case 20:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    text = reader.ReadString();
                    if (text != null) {
                        obj.playerCountry = text;
                    }
                    continue;
                case 21:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    // Field 21 is read as a four-byte float and wrapped in the nullable, so any
                    // elo on the wire, 0 included, makes elo non-null.
                    float? f1 = reader.ReadSingle();
                    obj.elo = f1;
                    continue;
                case 22:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    obj.wonDuelsNum = reader.ReadInt32();
                    continue;
                // Unknown field numbers are skipped whole, using the wire type from their header,
                // so a message with extra fields still reads. The object is still created, so such
                // a message does not come back null.
                default:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    reader.SkipField();
                    continue;
            }
        }
        // An empty message body never enters the switch. This creates the object in that case, so
        // Read returns an instance even for zero bytes of input.
        if (obj == null) {
            object tmp = obj = new global::ClientConnection.PlayerProfileResponse();
            ProtoReader.NoteObject(tmp, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes the chat token response: the url string as field 1 when it is present, then each
    /// non-null ChatToken as its own length-delimited field 2.
    /// </summary>
    private static void Write(global::ClientConnection.ChatTokenResponse obj, ProtoWriter writer) {
        string s0 = obj.url;
        if (s0 != null) {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(s0, writer);
        }
        global::ClientConnection.ChatTokenResponse.ChatToken[] arr0 = obj.tokens;
        if (arr0 != null) {
            foreach (global::ClientConnection.ChatTokenResponse.ChatToken tmp1 in arr0) {
                if (tmp1 != null) {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(tmp1, writer);
                    Write(tmp1, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
    /// <summary>
    /// Reads a chat token response into obj or a new instance, appending every run of field-2
    /// tokens to the existing tokens array in arrival order.
    /// </summary>
    private static global::ClientConnection.ChatTokenResponse Read(global::ClientConnection.ChatTokenResponse obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            string text;
            switch (num) {
                case 1:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.ChatTokenResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    text = reader.ReadString();
                    if (text != null) {
                        obj.url = text;
                    }
                    continue;
                case 2:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.ChatTokenResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    // Uses the same gather-then-append steps as cups: existing tokens come first
                    // and the newly read ones follow, each read into a new instance.
                    global::ClientConnection.ChatTokenResponse.ChatToken[] arr1 = obj.tokens;
                    global::ClientConnection.ChatTokenResponse.ChatToken[] arr0; 
                    List<global::ClientConnection.ChatTokenResponse.ChatToken> lst1 = new List<global::ClientConnection.ChatTokenResponse.ChatToken>();
                    // Resets num to 2, so only consecutive field-2 entries are gathered in this
                    // pass.
                    num = reader.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        lst1.Add(Read((global::ClientConnection.ChatTokenResponse.ChatToken)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(num));
                    var arr2 = arr1;
                    // Example: with no tokens yet, a run of three field-2 entries gives an array
                    // of three. A later run of two, after a field 1, grows it to five.
                    int i2 = arr2 == null ? 0 : arr2.Length;
                    int i1 = i2;
                    arr0 = new global::ClientConnection.ChatTokenResponse.ChatToken[i2 + lst1.Count];
                    if(i1 != 0) {
                        arr1.CopyTo(arr0, 0);
                    }
                    lst1.CopyTo(arr0, i1);
                    if (arr0 != null) {
                        obj.tokens = arr0;
                    }
                    continue;
                default:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.ChatTokenResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    reader.SkipField();
                    continue;
            }
        }
        if (obj == null) {
            object tmp = obj = new global::ClientConnection.ChatTokenResponse();
            ProtoReader.NoteObject(tmp, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes one chat token: channel as field 1 and token as field 2, each only when non-null,
    /// then ttl as unsigned varint field 3 only when it has a value. The wire order follows the
    /// field numbers, not the names of the locals.
    /// </summary>
    private static void Write(global::ClientConnection.ChatTokenResponse.ChatToken obj, ProtoWriter writer) {
        string s1 = obj.channel;
        if (s1 != null) {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(s1, writer);
        }
        string s0 = obj.token;
        if (s0 != null) {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(s0, writer);
        }
        // A null ttl is left off the wire entirely, so a reader can tell a missing ttl from a zero
        // one.
        uint? u0 = obj.ttl;
        if(u0 != null) {
            uint tmp0 = u0.GetValueOrDefault();
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(tmp0, writer);
        }
    }
    /// <summary>
    /// Reads one chat token. Field 3 is read as an unsigned 32-bit varint and stored as a non-null
    /// ttl. Absent fields keep their current values, which are null on a new instance.
    /// </summary>
    private static global::ClientConnection.ChatTokenResponse.ChatToken Read(global::ClientConnection.ChatTokenResponse.ChatToken obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            string text;
            switch (num) {
                case 1:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.ChatTokenResponse.ChatToken();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    text = reader.ReadString();
                    if (text != null) {
                        obj.channel = text;
                    }
                    continue;
                case 2:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.ChatTokenResponse.ChatToken();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    text = reader.ReadString();
                    if (text != null) {
                        obj.token = text;
                    }
                    continue;
                case 3:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.ChatTokenResponse.ChatToken();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    uint? u0 = reader.ReadUInt32();
                    obj.ttl = u0;
                    continue;
                default:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.ChatTokenResponse.ChatToken();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    reader.SkipField();
                    continue;
            }
        }
        if (obj == null) {
            object tmp = obj = new global::ClientConnection.ChatTokenResponse.ChatToken();
            ProtoReader.NoteObject(tmp, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes portalId as field 1 when present, and each non-null achievement category as its own
    /// nested field 2, through the category's own Write overload.
    /// </summary>
    private static void Write(global::ClientConnection.RefreshAchievementsResponse obj, ProtoWriter writer) {
        string s0 = obj.portalId;
        if (s0 != null) {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(s0, writer);
        }
        global::ClientConnection.AchievementCategoryStateMessage[] arr0 = obj.categories;
        if (arr0 != null) {
            foreach (global::ClientConnection.AchievementCategoryStateMessage tmp1 in arr0) {
                if (tmp1 != null) {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(tmp1, writer);
                    Write(tmp1, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
    /// <summary>
    /// Reads an achievement refresh response. Categories from every run of field 2 are appended to
    /// obj.categories, so merging into an object that already has categories keeps those at the
    /// front.
    /// </summary>
    private static global::ClientConnection.RefreshAchievementsResponse Read(global::ClientConnection.RefreshAchievementsResponse obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            string text;
            switch (num) {
                case 1:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.RefreshAchievementsResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    text = reader.ReadString();
                    if (text != null) {
                        obj.portalId = text;
                    }
                    continue;
                case 2:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.RefreshAchievementsResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    global::ClientConnection.AchievementCategoryStateMessage[] arr1 = obj.categories;
                    global::ClientConnection.AchievementCategoryStateMessage[] arr0; 
                    List<global::ClientConnection.AchievementCategoryStateMessage> lst1 = new List<global::ClientConnection.AchievementCategoryStateMessage>();
                    // Resets num to 2, so only consecutive field-2 entries are gathered before
                    // control returns to the outer loop.
                    num = reader.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        lst1.Add(Read((global::ClientConnection.AchievementCategoryStateMessage)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(num));
                    var arr2 = arr1;
                    // Example: one existing category plus two read now gives an array of three,
                    // with the existing one at index 0.
                    int i2 = arr2 == null ? 0 : arr2.Length;
                    int i1 = i2;
                    arr0 = new global::ClientConnection.AchievementCategoryStateMessage[i2 + lst1.Count];
                    if(i1 != 0) {
                        arr1.CopyTo(arr0, 0);
                    }
                    lst1.CopyTo(arr0, i1);
                    if (arr0 != null) {
                        obj.categories = arr0;
                    }
                    continue;
                default:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.RefreshAchievementsResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    reader.SkipField();
                    continue;
            }
        }
        if (obj == null) {
            object tmp = obj = new global::ClientConnection.RefreshAchievementsResponse();
            ProtoReader.NoteObject(tmp, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes only the repeated socialProfiles, each non-null profile as a nested field 1. A null
    /// or empty array gives an empty message body.
    /// </summary>
    private static void Write(global::ClientConnection.SocialProfileResponse obj, ProtoWriter writer) {
        global::ClientConnection.SocialProfileResponse.SocialProfile[] arr0 = obj.socialProfiles;
        if (arr0 != null) {
            foreach (global::ClientConnection.SocialProfileResponse.SocialProfile tmp1 in arr0) {
                if (tmp1 != null) {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(tmp1, writer);
                    Write(tmp1, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
    /// <summary>
    /// Reads a social profile response. Each run of field-1 entries is read into new SocialProfile
    /// instances and appended after any profiles obj already holds.
    /// </summary>
    private static global::ClientConnection.SocialProfileResponse Read(global::ClientConnection.SocialProfileResponse obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.SocialProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    global::ClientConnection.SocialProfileResponse.SocialProfile[] arr1 = obj.socialProfiles;
                    global::ClientConnection.SocialProfileResponse.SocialProfile[] arr0; 
                    List<global::ClientConnection.SocialProfileResponse.SocialProfile> lst1 = new List<global::ClientConnection.SocialProfileResponse.SocialProfile>();
                    // Resets num to 1, so the do-while keeps reading only while the next header is
                    // another field-1 profile.
                    num = reader.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        lst1.Add(Read((global::ClientConnection.SocialProfileResponse.SocialProfile)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(num));
                    var arr2 = arr1;
                    int i2 = arr2 == null ? 0 : arr2.Length;
                    int i1 = i2;
                    // The new array is sized to the old count plus the list count. Example: zero
                    // existing profiles and four read gives four, filled only from the list.
                    arr0 = new global::ClientConnection.SocialProfileResponse.SocialProfile[i2 + lst1.Count];
                    if(i1 != 0) {
                        arr1.CopyTo(arr0, 0);
                    }
                    lst1.CopyTo(arr0, i1);
                    if (arr0 != null) {
                        obj.socialProfiles = arr0;
                    }
                    continue;
                default:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.SocialProfileResponse();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    reader.SkipField();
                    continue;
            }
        }
        if (obj == null) {
            object tmp = obj = new global::ClientConnection.SocialProfileResponse();
            ProtoReader.NoteObject(tmp, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes one social profile: portalId and name as fields 1 and 2 when non-null, and level as
    /// varint field 3 only when the nullable has a value.
    /// </summary>
    private static void Write(global::ClientConnection.SocialProfileResponse.SocialProfile obj, ProtoWriter writer) {
        string s1 = obj.portalId;
        if (s1 != null) {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(s1, writer);
        }
        string s0 = obj.name;
        if (s0 != null) {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(s0, writer);
        }
        // A null level writes no field, so level reads back as null on a new instance rather than
        // as 0.
        int? i0 = obj.level;
        if(i0 != null) {
            int tmp0 = i0.GetValueOrDefault();
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(tmp0, writer);
        }
    }
    /// <summary>
    /// Reads one social profile. Strings replace the current values when non-null, and field 3 sets
    /// level to a non-null int, so level stays null only when the field is absent.
    /// </summary>
    private static global::ClientConnection.SocialProfileResponse.SocialProfile Read(global::ClientConnection.SocialProfileResponse.SocialProfile obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            string text;
            switch (num) {
                case 1:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.SocialProfileResponse.SocialProfile();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    text = reader.ReadString();
                    if (text != null) {
                        obj.portalId = text;
                    }
                    continue;
                case 2:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.SocialProfileResponse.SocialProfile();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    text = reader.ReadString();
                    if (text != null) {
                        obj.name = text;
                    }
                    continue;
                case 3:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.SocialProfileResponse.SocialProfile();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    int? i0 = reader.ReadInt32();
                    obj.level = i0;
                    continue;
                default:
                    if (obj == null) {
                        object tmp = obj = new global::ClientConnection.SocialProfileResponse.SocialProfile();
                        ProtoReader.NoteObject(tmp, reader);
                    }
                    reader.SkipField();
                    continue;
            }
        }
        if (obj == null) {
            object tmp = obj = new global::ClientConnection.SocialProfileResponse.SocialProfile();
            ProtoReader.NoteObject(tmp, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes only the adventure state, as nested field 1 through the matching Write overload.
    /// Nothing is written when it is null, which gives an empty message body.
    /// </summary>
    private static void Write(global::ClientConnection.StartAdventureTaskResponse obj, ProtoWriter writer) {
        global::ClientConnection.AdventureStateMessage obj1 = obj.adventureState;
        if (obj1 != null) {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj1, writer);
            Write(obj1, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
}
