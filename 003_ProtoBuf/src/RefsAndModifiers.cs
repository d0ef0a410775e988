/*
 * Converts several client message types to and from the protocol buffer wire format through a pair
 * of static Read and Write methods for each type, all added to the TypeModel-derived class. Each
 * Read loops over field headers from a ProtoReader until the current message ends. It creates the
 * target object only when it first needs one and records each new instance with
 * ProtoReader.NoteObject, and it skips field numbers it does not handle. Nested messages are
 * bracketed by StartSubItem/EndSubItem token pairs and sent to the Read or Write overload that C#
 * picks from the static type of the value. Repeated fields are appended to any array the object
 * already holds rather than replacing it.
 */
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PrecompiledProtos : TypeModel {
    /// <summary>
    /// Reads an UnlockRef whose fields 2 and 3 are both nested messages. A caller may pass an
    /// existing instance to merge into, or null to get a new one. Every path returns a non-null
    /// object, even when the message is empty.
    /// </summary>
    private static global::ClientConnection.UnlockRef Read(global::ClientConnection.UnlockRef obj, ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 when the current message, or the current sub-item, has no more
        // fields, so this loop stops exactly at the end of this message's bytes.
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field) {
                case 2: {
                        // The object is created on the first field seen rather than up front, so a
                        // caller-supplied instance is reused and a null one is built only once,
                        // then registered with the reader through NoteObject.
                        if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.UnlockRef(), reader);
                        var tmp = obj.animal;
                        // StartSubItem confines the reader to the nested message's
                        // length-delimited bytes, so the recursive Read below stops at that
                        // message's end and not at the end of the outer one.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // The current value of animal is passed in, so a second occurrence of
                        // field 2 merges into the same nested object instead of discarding what an
                        // earlier occurrence set.
                        var newVal = Read(tmp, reader);
                        // EndSubItem must receive the token from the matching StartSubItem; it
                        // closes the nested region so that field reading resumes in this message.
                        ProtoReader.EndSubItem(token, reader);
                        // The existing nested value is kept when the recursive read gives back
                        // null.
                        if (newVal != null) obj.animal = newVal;
                    }
                    break;
                case 3: {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.UnlockRef(), reader);
                        // Same merge pattern as field 2: the current species value is handed to
                        // the overload that matches its type, and it is replaced only by a
                        // non-null result.
                        var tmp = obj.species;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        var newVal = Read(tmp, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (newVal != null) obj.species = newVal;
                    }
                    break;
                default:
                    // Unknown field numbers still cause the object to be created, so a message
                    // holding only unrecognised fields still yields an instance, and SkipField
                    // then steps past the value whatever its wire type.
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.UnlockRef(), reader);
                    reader.SkipField();
                    break;
            }
        // Covers an empty message where the loop never ran: the caller still gets a fresh
        // registered instance instead of null.
        if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.UnlockRef(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LocationRef as a single varint field 1. It is written even when id is 0, so the
    /// reader always sees the field.
    /// </summary>
    private static void Write(global::ClientConnection.LocationRef obj, ProtoWriter writer) {
        var tmp = obj.id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp, writer);
    }

    /// <summary>
    /// Reads a LocationRef. If field 1 appears more than once, the last value wins because each
    /// occurrence simply overwrites id.
    /// </summary>
    private static global::ClientConnection.LocationRef Read(global::ClientConnection.LocationRef obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field) {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.LocationRef(), reader);
                    obj.id = reader.ReadInt32();
                    break;
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.LocationRef(), reader);
                    reader.SkipField();
                    break;
            }
        if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.LocationRef(), reader);
        return obj;
    }

    /// <summary>
    /// Writes AnimalRef the same way as LocationRef: id always goes out as varint field 1.
    /// </summary>
    private static void Write(global::ClientConnection.AnimalRef obj, ProtoWriter writer) {
        var tmp = obj.id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp, writer);
    }

    /// <summary>
    /// Reads an AnimalRef. id is overwritten by each field 1, and any other field number is
    /// skipped.
    /// </summary>
    private static global::ClientConnection.AnimalRef Read(global::ClientConnection.AnimalRef obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field) {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.AnimalRef(), reader);
                    obj.id = reader.ReadInt32();
                    break;
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.AnimalRef(), reader);
                    reader.SkipField();
                    break;
            }
        if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.AnimalRef(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a PAnimalRef. idAnimal goes out as a varint, and p goes out as a Fixed32 field
    /// because it is a float, which always takes four bytes on the wire.
    /// </summary>
    private static void Write(global::ClientConnection.PAnimalRef obj, ProtoWriter writer) {
        var tmp = obj.idAnimal;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp, writer);
        var tmp0 = obj.p;
        // The Fixed32 wire type here has to match the ReadSingle call in the Read method below; a
        // varint header would leave the reader unable to decode field 2.
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(tmp0, writer);

    }

    /// <summary>
    /// Reads a PAnimalRef. Fields may arrive in any order, and each case assigns only its own
    /// member.
    /// </summary>
    private static global::ClientConnection.PAnimalRef Read(global::ClientConnection.PAnimalRef obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field) {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.PAnimalRef(), reader);
                    obj.idAnimal = reader.ReadInt32();
                    break;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.PAnimalRef(), reader);
                    obj.p = reader.ReadSingle();
                    break;
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.PAnimalRef(), reader);
                    reader.SkipField();
                    break;
            }
        if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.PAnimalRef(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a PStarsRef: stars is an int varint in field 1 and p is a four-byte float in field 2,
    /// the same layout as PAnimalRef.
    /// </summary>
    private static void Write(global::ClientConnection.PStarsRef obj, ProtoWriter writer) {
        var tmp = obj.stars;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp, writer);
        var tmp0 = obj.p;
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(tmp0, writer);

    }

    /// <summary>
    /// Reads a PStarsRef. Missing fields leave the member at whatever value the instance already
    /// had, or at its default for a new instance.
    /// </summary>
    private static global::ClientConnection.PStarsRef Read(global::ClientConnection.PStarsRef obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field) {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.PStarsRef(), reader);
                    obj.stars = reader.ReadInt32();
                    break;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.PStarsRef(), reader);
                    obj.p = reader.ReadSingle();
                    break;
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.PStarsRef(), reader);
                    reader.SkipField();
                    break;
            }
        if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.PStarsRef(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a SpawnAnimalRef. The nested animal is optional and unlocked is always present.
    /// </summary>
    private static void Write(global::ClientConnection.SpawnAnimalRef obj, ProtoWriter writer) {
        var tmp = obj.animal;
        // A null animal produces no bytes at all for field 1, so the reader keeps its own value or
        // default for that member.
        if (tmp != null) {
            // WireType.String is the length-delimited wire type; the token from StartSubItem lets
            // the writer emit the nested message's length prefix once EndSubItem is called.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken tok = ProtoWriter.StartSubItem(tmp, writer);
            Write(tmp, writer);
            ProtoWriter.EndSubItem(tok, writer);
        }
        // The boolean is written as a varint even when it is false, so field 2 is never absent
        // from the output.
        var tmp0 = obj.unlocked;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(tmp0, writer);
    }

    /// <summary>
    /// Reads a SpawnAnimalRef. The nested animal uses the merge-into-existing pattern, and unlocked
    /// is a plain overwrite.
    /// </summary>
    private static global::ClientConnection.SpawnAnimalRef Read(global::ClientConnection.SpawnAnimalRef obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field) {
                case 1: {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.SpawnAnimalRef(), reader);
                        var tmp = obj.animal;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing the existing animal means a repeated field 1 updates one object
                        // rather than building a second one.
                        var newVal = Read(tmp, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (newVal != null) obj.animal = newVal;
                    }
                    break;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.SpawnAnimalRef(), reader);
                    obj.unlocked = reader.ReadBoolean();
                    break;
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.SpawnAnimalRef(), reader);
                    reader.SkipField();
                    break;
            }
        if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.SpawnAnimalRef(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a SpeciesRef. id is always written, and stars, color and gender are each written only
    /// when the nullable has a value.
    /// </summary>
    private static void Write(global::ClientConnection.SpeciesRef obj, ProtoWriter writer) {
        var tmp = obj.id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp, writer);
        uint? tmp0 = obj.stars;
        // A null nullable leaves its field out entirely, so after a round trip the reader sees
        // null again for a new instance instead of 0.
        if (tmp0 != null) {
            // GetValueOrDefault is only reached after the null check, so it always yields the
            // stored value here.
            uint tmp1 = tmp0.GetValueOrDefault();
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(tmp1, writer);
        }
        uint? tmp2 = obj.color;
        if (tmp2 != null) {
            uint tmp3 = tmp2.GetValueOrDefault();
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(tmp3, writer);
        }
        uint? tmp4 = obj.gender;
        if (tmp4 != null) {
            uint tmp5 = tmp4.GetValueOrDefault();
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(tmp5, writer);
        }
    }

    /// <summary>
    /// Reads a SpeciesRef. A field that is present sets its nullable to a value, and an absent
    /// field leaves the member untouched.
    /// </summary>
    private static global::ClientConnection.SpeciesRef Read(global::ClientConnection.SpeciesRef obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field) {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.SpeciesRef(), reader);
                    obj.id = reader.ReadInt32();
                    break;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.SpeciesRef(), reader);
                    // ReadUInt32 returns a plain uint, which converts implicitly to the uint?
                    // member, so reading any value, including 0, makes the member non-null.
                    obj.stars = reader.ReadUInt32();
                    break;
                case 3:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.SpeciesRef(), reader);
                    obj.color = reader.ReadUInt32();
                    break;
                case 4:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.SpeciesRef(), reader);
                    obj.gender = reader.ReadUInt32();
                    break;
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.SpeciesRef(), reader);
                    reader.SkipField();
                    break;
            }
        if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.SpeciesRef(), reader);
        return obj;
    }

    /// <summary>
    /// Writes the seven modifier arrays of a Modifiers object, each under its own field number from
    /// 1 to 7. A null array writes nothing, and so does an empty one.
    /// </summary>
    private static void Write(global::ClientConnection.Modifiers obj, ProtoWriter writer) {
        var tmp61 = obj.damageMods;
        if (tmp61 != null) {
            foreach (var tmp62 in tmp61) {
                // Null entries inside an array are skipped, so the reader gets back an array
                // shorter by the number of nulls.
                if (tmp62 == null) continue;
                // Each element gets its own field header and length-delimited sub-message. The
                // repeated field is therefore written unpacked, which is the form the reader's
                // loop below expects.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken tok = ProtoWriter.StartSubItem(tmp62, writer);
                // Overload resolution on the element's static type picks the matching Write for
                // each array.
                Write(tmp62, writer);
                ProtoWriter.EndSubItem(tok, writer);
            }
        }
        var tmp63 = obj.rangeMods;
        if (tmp63 != null) {
            foreach (var tmp64 in tmp63) {
                if (tmp64 == null) continue;
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken tok = ProtoWriter.StartSubItem(tmp64, writer);
                Write(tmp64, writer);
                ProtoWriter.EndSubItem(tok, writer);
            }
        }
        var tmp65 = obj.accuracyMods;
        if (tmp65 != null) {
            foreach (var tmp66 in tmp65) {
                if (tmp66 == null) continue;
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken tok = ProtoWriter.StartSubItem(tmp66, writer);
                Write(tmp66, writer);
                ProtoWriter.EndSubItem(tok, writer);
            }
        }
        var tmp67 = obj.ammoCapacityMods;
        if (tmp67 != null) {
            foreach (var tmp68 in tmp67) {
                if (tmp68 == null) continue;
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken tok = ProtoWriter.StartSubItem(tmp68, writer);
                Write(tmp68, writer);
                ProtoWriter.EndSubItem(tok, writer);
            }
        }
        var tmp69 = obj.fovMods;
        if (tmp69 != null) {
            foreach (var tmp70 in tmp69) {
                if (tmp70 == null) continue;
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken tok = ProtoWriter.StartSubItem(tmp70, writer);
                Write(tmp70, writer);
                ProtoWriter.EndSubItem(tok, writer);
            }
        }
        var tmp71 = obj.loudnessMods;
        if (tmp71 != null) {
            foreach (var tmp72 in tmp71) {
                if (tmp72 == null) continue;
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken tok = ProtoWriter.StartSubItem(tmp72, writer);
                Write(tmp72, writer);
                ProtoWriter.EndSubItem(tok, writer);
            }
        }
        var tmp73 = obj.spreadMods;
        if (tmp73 != null) {
            foreach (var tmp74 in tmp73) {
                if (tmp74 == null) continue;
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                SubItemToken tok = ProtoWriter.StartSubItem(tmp74, writer);
                Write(tmp74, writer);
                ProtoWriter.EndSubItem(tok, writer);
            }
        }
    }

    /// <summary>
    /// Reads a Modifiers object. Each case collects a run of elements that share one field number,
    /// then appends them to whatever array the member already holds.
    /// </summary>
    private static global::ClientConnection.Modifiers Read(global::ClientConnection.Modifiers obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field) {
                case 1: {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.Modifiers(), reader);
                        var tmp = obj.damageMods;
                        // tmpA holds the array already on the object, which is either null or the
                        // result of an earlier run of this same field number.
                        global::ClientConnection.Modifiers.AdditiveFieldMod[] tmpA = tmp;
                        var tmpB = new System.Collections.Generic.List<global::ClientConnection.Modifiers.AdditiveFieldMod>();
                        // The field number is saved so that the loop below keeps consuming
                        // elements only while the next header repeats it.
                        var field0 = reader.FieldNumber;
                        // At least one element is read because the current header already names
                        // this field. TryReadFieldHeader then consumes the next header only if it
                        // matches field0, and otherwise leaves it for the outer loop.
                        do {
                            var tmpC = tmpB;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Null is passed so each element becomes a new instance instead of
                            // merging into a previous one.
                            var tmpD = Read((global::ClientConnection.Modifiers.AdditiveFieldMod)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            tmpC.Add(tmpD);
                        } while (reader.TryReadFieldHeader(field0));
                        // The old and new elements are joined into a new array. For example, two
                        // existing entries plus three just read give newLen 5, with the old ones
                        // at indexes 0 and 1 and the new ones at 2 to 4.
                        int oldLen = tmpA == null ? 0 : tmpA.Length;
                        int newLen = oldLen + tmpB.Count;
                        var arr = new global::ClientConnection.Modifiers.AdditiveFieldMod[newLen];
                        // When no earlier array exists, or it is empty, the copy is skipped and
                        // the new elements start at index 0.
                        if (oldLen != 0) tmpA.CopyTo(arr, 0);
                        tmpB.CopyTo(arr, oldLen);
                        tmp = arr;
                        if (tmp != null) obj.damageMods = tmp;
                    }
                    break;
                case 2: {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.Modifiers(), reader);
                        // The same append logic as field 1, applied to rangeMods with
                        // AdditiveFieldMod elements.
                        var tmp = obj.rangeMods;
                        global::ClientConnection.Modifiers.AdditiveFieldMod[] tmpA = tmp;
                        var tmpB = new System.Collections.Generic.List<global::ClientConnection.Modifiers.AdditiveFieldMod>();
                        var field0 = reader.FieldNumber;
                        do {
                            var tmpC = tmpB;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            var tmpD = Read((global::ClientConnection.Modifiers.AdditiveFieldMod)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            tmpC.Add(tmpD);
                        } while (reader.TryReadFieldHeader(field0));
                        int oldLen = tmpA == null ? 0 : tmpA.Length;
                        int newLen = oldLen + tmpB.Count;
                        var arr = new global::ClientConnection.Modifiers.AdditiveFieldMod[newLen];
                        if (oldLen != 0) tmpA.CopyTo(arr, 0);
                        tmpB.CopyTo(arr, oldLen);
                        tmp = arr;
                        if (tmp != null) obj.rangeMods = tmp;
                    }
                    break;
                case 3: {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.Modifiers(), reader);
                        // The same append logic, applied to accuracyMods.
                        var tmp = obj.accuracyMods;
                        global::ClientConnection.Modifiers.AdditiveFieldMod[] tmpA = tmp;
                        var tmpB = new System.Collections.Generic.List<global::ClientConnection.Modifiers.AdditiveFieldMod>();
                        var field0 = reader.FieldNumber;
                        do {
                            var tmpC = tmpB;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            var tmpD = Read((global::ClientConnection.Modifiers.AdditiveFieldMod)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            tmpC.Add(tmpD);
                        } while (reader.TryReadFieldHeader(field0));
                        int oldLen = tmpA == null ? 0 : tmpA.Length;
                        int newLen = oldLen + tmpB.Count;
                        var arr = new global::ClientConnection.Modifiers.AdditiveFieldMod[newLen];
                        if (oldLen != 0) tmpA.CopyTo(arr, 0);
                        tmpB.CopyTo(arr, oldLen);
                        tmp = arr;
                        if (tmp != null) obj.accuracyMods = tmp;
                    }
                    break;
                // Fields 4 to 7 follow the same pattern but hold AdditiveMod elements, so the
                // element Read used is the AdditiveMod overload further down.
                case 4: {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.Modifiers(), reader);
                        var tmp = obj.ammoCapacityMods;
                        global::ClientConnection.Modifiers.AdditiveMod[] tmpA = tmp;
                        var tmpB = new System.Collections.Generic.List<global::ClientConnection.Modifiers.AdditiveMod>();
                        var field0 = reader.FieldNumber;
                        do {
                            var tmpC = tmpB;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            var tmpD = Read((global::ClientConnection.Modifiers.AdditiveMod)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            tmpC.Add(tmpD);
                        } while (reader.TryReadFieldHeader(field0));
                        int oldLen = tmpA == null ? 0 : tmpA.Length;
                        int newLen = oldLen + tmpB.Count;
                        var arr = new global::ClientConnection.Modifiers.AdditiveMod[newLen];
                        if (oldLen != 0) tmpA.CopyTo(arr, 0);
                        tmpB.CopyTo(arr, oldLen);
                        tmp = arr;
                        if (tmp != null) obj.ammoCapacityMods = tmp;
                    }
                    break;
                case 5: {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.Modifiers(), reader);
                        // fovMods: the same AdditiveMod run-and-append logic as field 4.
                        var tmp = obj.fovMods;
                        global::ClientConnection.Modifiers.AdditiveMod[] tmpA = tmp;
                        var tmpB = new System.Collections.Generic.List<global::ClientConnection.Modifiers.AdditiveMod>();
                        var field0 = reader.FieldNumber;
                        do {
                            var tmpC = tmpB;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            var tmpD = Read((global::ClientConnection.Modifiers.AdditiveMod)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            tmpC.Add(tmpD);
                        } while (reader.TryReadFieldHeader(field0));
                        int oldLen = tmpA == null ? 0 : tmpA.Length;
                        int newLen = oldLen + tmpB.Count;
                        var arr = new global::ClientConnection.Modifiers.AdditiveMod[newLen];
                        if (oldLen != 0) tmpA.CopyTo(arr, 0);
                        tmpB.CopyTo(arr, oldLen);
                        tmp = arr;
                        if (tmp != null) obj.fovMods = tmp;
                    }
                    break;
                case 6: {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.Modifiers(), reader);
                        // loudnessMods: the same AdditiveMod run-and-append logic as field 4.
                        var tmp = obj.loudnessMods;
                        global::ClientConnection.Modifiers.AdditiveMod[] tmpA = tmp;
                        var tmpB = new System.Collections.Generic.List<global::ClientConnection.Modifiers.AdditiveMod>();
                        var field0 = reader.FieldNumber;
                        do {
                            var tmpC = tmpB;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            var tmpD = Read((global::ClientConnection.Modifiers.AdditiveMod)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            tmpC.Add(tmpD);
                        } while (reader.TryReadFieldHeader(field0));
                        int oldLen = tmpA == null ? 0 : tmpA.Length;
                        int newLen = oldLen + tmpB.Count;
                        var arr = new global::ClientConnection.Modifiers.AdditiveMod[newLen];
                        if (oldLen != 0) tmpA.CopyTo(arr, 0);
                        tmpB.CopyTo(arr, oldLen);
                        tmp = arr;
                        if (tmp != null) obj.loudnessMods = tmp;
                    }
                    break;
                case 7: {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.Modifiers(), reader);
                        // spreadMods: the same AdditiveMod run-and-append logic as field 4.
                        var tmp = obj.spreadMods;
                        global::ClientConnection.Modifiers.AdditiveMod[] tmpA = tmp;
                        var tmpB = new System.Collections.Generic.List<global::ClientConnection.Modifiers.AdditiveMod>();
                        var field0 = reader.FieldNumber;
                        do {
                            var tmpC = tmpB;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            var tmpD = Read((global::ClientConnection.Modifiers.AdditiveMod)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            tmpC.Add(tmpD);
                        } while (reader.TryReadFieldHeader(field0));
                        int oldLen = tmpA == null ? 0 : tmpA.Length;
                        int newLen = oldLen + tmpB.Count;
                        var arr = new global::ClientConnection.Modifiers.AdditiveMod[newLen];
                        if (oldLen != 0) tmpA.CopyTo(arr, 0);
                        tmpB.CopyTo(arr, oldLen);
                        tmp = arr;
                        if (tmp != null) obj.spreadMods = tmp;
                    }
                    break;
                default:
                    // Unrecognised fields are skipped after the object is created, as in the other
                    // Read methods.
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.Modifiers(), reader);
                    reader.SkipField();
                    break;
            }
        // An empty Modifiers message still yields a new instance, with all arrays left at their
        // default values.
        if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.Modifiers(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a MltpMod as a single four-byte float in field 1. It is always written, including 0.
    /// </summary>
    private static void Write(global::ClientConnection.Modifiers.MltpMod obj, ProtoWriter writer) {
        var tmp0 = obj.multiplier;
        ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(tmp0, writer);
    }

    /// <summary>
    /// Reads a MltpMod. The last field 1 sets multiplier.
    /// </summary>
    private static global::ClientConnection.Modifiers.MltpMod Read(global::ClientConnection.Modifiers.MltpMod obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field) {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.Modifiers.MltpMod(), reader);
                    obj.multiplier = reader.ReadSingle();
                    break;
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.Modifiers.MltpMod(), reader);
                    reader.SkipField();
                    break;
            }
        if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.Modifiers.MltpMod(), reader);
        return obj;
    }

    /// <summary>
    /// Writes an AdditiveMod as one Fixed32 float. The @ prefix lets the member named add be used
    /// as an ordinary identifier.
    /// </summary>
    private static void Write(global::ClientConnection.Modifiers.AdditiveMod obj, ProtoWriter writer) {
        var tmp0 = obj.@add;
        ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(tmp0, writer);
    }

    /// <summary>
    /// Reads an AdditiveMod. Field 1 is decoded with ReadSingle, which matches the Fixed32 wire
    /// type used by Write.
    /// </summary>
    private static global::ClientConnection.Modifiers.AdditiveMod Read(global::ClientConnection.Modifiers.AdditiveMod obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field) {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.Modifiers.AdditiveMod(), reader);
                    obj.@add = reader.ReadSingle();
                    break;
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.Modifiers.AdditiveMod(), reader);
                    reader.SkipField();
                    break;
            }
        if (obj == null) ProtoReader.NoteObject(obj = new global::ClientConnection.Modifiers.AdditiveMod(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a MltpFieldMod as an optional nested baseMod in field 1 followed by field, which is
    /// always written as a varint in field 2.
    /// </summary>
    private static void Write(global::ClientConnection.Modifiers.MltpFieldMod obj, ProtoWriter writer) {
        var tmp = obj.baseMod;
        if (tmp != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken tok = ProtoWriter.StartSubItem(tmp, writer);
            // The overload is chosen from baseMod's static type, and the token pair wraps its
            // bytes in a length-delimited sub-message.
            Write(tmp, writer);
            ProtoWriter.EndSubItem(tok, writer);
        }
        // field is written through WriteUInt32, so a value of 0 still costs a header and a
        // one-byte varint.
        var tmp0 = obj.field;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(tmp0, writer);
    }
}
