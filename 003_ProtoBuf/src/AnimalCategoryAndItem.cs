/*
 * Converts Animal, Category and Item messages and their nested parts to and from the protobuf wire
 * format, using protobuf-net's ProtoReader and ProtoWriter, with Read and Write overloads that C#
 * picks by the type of the instance parameter. Each Read loops over field headers until the reader
 * returns 0 at the end of the current message, switches on the field number, creates its object
 * only when needed, and fills any object passed in rather than replacing it. Nested messages
 * follow one fixed order: StartSubItem, a recursive Read or Write, then EndSubItem with the same
 * token. Each Write emits fields in ascending field-number order, and unknown numbers are skipped
 * on read, so a field number must be the same in a type's Read and Write for it to round trip.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using ProtoBuf;
using ProtoBuf.Meta;
    public sealed partial class PrecompiledProtos : TypeModel
    {
        /// <summary>
        /// Reads one Animal message from the reader's current position and merges it into instance,
        /// or into a new Animal when instance is null. Fields 1 to 4 are each a nested
        /// length-delimited message read through the overload for that field's type; any other
        /// field number is skipped. The result is never null, even for a zero-length message,
        /// because of the check after the loop.
        /// </summary>
        private static global::ClientConnection.Animal Read(global::ClientConnection.Animal instance, ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns the next field number, or 0 once the current message or
            // sub-item ends, which is the only way out of this loop.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // One token variable is shared by every case because only one sub-item is open at
                // a time; each case assigns it before use.
                SubItemToken token;
                switch (num)
                {
                    case 1:
                        // The object is created lazily on the first field that needs it, so a
                        // caller-supplied instance is never replaced and fields already set on it
                        // survive when the stream does not contain them.
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Animal();
                            // NoteObject registers the new object with the reader straight after
                            // construction, before any of its fields are read, for protobuf-net's
                            // object-reference tracking.
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        // The current value is passed to the nested Read so a repeated field 1
                        // merges into it: with Read overloads like those shown, if field 1 arrives
                        // twice, the second sub-message fills the object built from the first, and
                        // fields set only in the first are kept.
                        var __old1 = instance.common;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so the nested Read's loop stops at the sub-message end instead of
                        // running into the rest of this Animal.
                        token = ProtoReader.StartSubItem(source);
                        var __new1 = Read(__old1, source);
                        // EndSubItem must get the token from the matching StartSubItem; it ends
                        // the length limit so the next header read resumes in this message.
                        // Skipping it or mixing up tokens would leave the reader in the nested
                        // message's bounds.
                        ProtoReader.EndSubItem(token, source);
                        var __new10 = __new1;
                        // The field is overwritten only when the nested Read produced an object,
                        // so a null result never clears an existing value.
                        if (__new10 != null) instance.common = __new10;
                        continue;
                    // Field 2 follows the same read-and-merge pattern as field 1, targeting the
                    // animal member.
                    case 2:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Animal();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        var __old2 = instance.animal;
                        token = ProtoReader.StartSubItem(source);
                        var __new2 = Read(__old2, source);
                        ProtoReader.EndSubItem(token, source);
                        var __new20 = __new2;
                        if (__new20 != null) instance.animal = __new20;
                        continue;
                    // Field 3 merges into bundle the same way.
                    case 3:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Animal();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        var __old3 = instance.bundle;
                        token = ProtoReader.StartSubItem(source);
                        var __new3 = Read(__old3, source);
                        ProtoReader.EndSubItem(token, source);
                        var __new30 = __new3;
                        if (__new30 != null) instance.bundle = __new30;
                        continue;
                    // Field 4 merges into cervidae the same way.
                    case 4:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Animal();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        var __old4 = instance.cervidae;
                        token = ProtoReader.StartSubItem(source);
                        var __new4 = Read(__old4, source);
                        ProtoReader.EndSubItem(token, source);
                        var __new40 = __new4;
                        if (__new40 != null) instance.cervidae = __new40;
                        continue;
                }
                // Reached only for field numbers with no case. The object is still created here so
                // that a message made only of unknown fields yields an Animal, not null.
                if (instance == null)
                {
                    var __obj = new global::ClientConnection.Animal();
                    ProtoReader.NoteObject(__obj, source);
                    ;
                    instance = __obj;
                }

                // SkipField consumes the unknown field's payload according to its wire type;
                // without it, the next ReadFieldHeader would decode payload bytes as a header and
                // lose alignment.
                source.SkipField();
            }

            // Covers an empty message, where the loop body never ran: the caller always gets an
            // object back, already registered with NoteObject.
            if (instance == null)
            {
                var __obj = new global::ClientConnection.Animal();
                ProtoReader.NoteObject(__obj, source);
                ;
                instance = __obj;
            }

            return instance;
        }

        /// <summary>
        /// Writes a CommonAnimal's fields in order 1 to 5. The four scalar fields are written every
        /// time, even when zero, while boss is written only when it holds a value. Example: stars =
        /// 0 still costs two bytes, tag 0x10 ((2 &lt;&lt; 3) | 0 for varint) and value 0x00.
        /// </summary>
        private static void Write(global::ClientConnection.Animal.CommonAnimal instance, ProtoWriter dest)
        {
            var val1 = instance.idSpecies;
            // The field header packs the field number and wire type into one varint: field 1 with
            // Variant gives (1 << 3) | 0 = 0x08.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // WriteInt32 encodes negative numbers as sign-extended 64-bit varints, so idSpecies =
            // -1 takes ten bytes while idSpecies = 5 takes one.
            ProtoWriter.WriteInt32(val1, dest);
            var val2 = instance.stars;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            // stars, gender and color use WriteUInt32, so values up to 127 fit in a single varint
            // byte and larger ones grow by one byte per seven bits.
            ProtoWriter.WriteUInt32(val2, dest);
            var val3 = instance.gender;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(val3, dest);
            var val4 = instance.color;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(val4, dest);
            // For a nullable bool, comparing with null tests HasValue; an empty boss writes
            // nothing, so a reader leaves its own boss untouched.
            var optional = instance.boss;
            if (optional != null)
            {
                // GetValueOrDefault returns the stored value here, since the null check has
                // already ruled out the empty case; true is written as varint 1 and false as 0.
                var val5 = optional.GetValueOrDefault();
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val5, dest);
            }
        }

        /// <summary>
        /// Reads a CommonAnimal, setting each scalar field as it appears and skipping unknown
        /// numbers. Fields absent from the stream keep the values instance already had; a null
        /// instance is created on demand or at the end, so the result is never null.
        /// </summary>
        private static global::ClientConnection.Animal.CommonAnimal Read(global::ClientConnection.Animal.CommonAnimal instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Animal.CommonAnimal();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        // A scalar read overwrites any earlier value, so if field 1 appears twice,
                        // for example 5 then 7, idSpecies ends up 7.
                        instance.idSpecies = source.ReadInt32();
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Animal.CommonAnimal();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        // ReadUInt32 pairs with the WriteUInt32 used for stars in Write, so the
                        // value round-trips unchanged.
                        instance.stars = source.ReadUInt32();
                        continue;
                    case 3:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Animal.CommonAnimal();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        instance.gender = source.ReadUInt32();
                        continue;
                    case 4:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Animal.CommonAnimal();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        instance.color = source.ReadUInt32();
                        continue;
                    case 5:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Animal.CommonAnimal();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        // Reading field 5 sets boss to a definite true or false; a message without
                        // field 5 never touches boss, matching Write, which omits it when empty.
                        var __val = source.ReadBoolean();
                        instance.boss = __val;
                        continue;
                }

                // Unknown numbers, for example a field 6 from a newer writer, are skipped after
                // the object exists, so the known fields already read are kept.
                if (instance == null)
                {
                    var __obj = new global::ClientConnection.Animal.CommonAnimal();
                    ProtoReader.NoteObject(__obj, source);
                    ;
                    instance = __obj;
                }

                source.SkipField();
            }

            // A zero-length CommonAnimal sub-message reaches this point with instance still null
            // and returns a fresh object, so the caller's non-null check assigns it.
            if (instance == null)
            {
                var __obj = new global::ClientConnection.Animal.CommonAnimal();
                ProtoReader.NoteObject(__obj, source);
                ;
                instance = __obj;
            }

            return instance;
        }

        /// <summary>
        /// Writes a Cervidae: antlers as varint field 1 every time, then antlersBundle as
        /// length-delimited field 2 only when it is non-null.
        /// </summary>
        private static void Write(global::ClientConnection.Animal.Cervidae instance, ProtoWriter dest)
        {
            var val1 = instance.antlers;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // antlers is written even when it is 0, costing two bytes: 0x08 then 0x00.
            ProtoWriter.WriteUInt32(val1, dest);
            var obj = instance.antlersBundle;
            // A null antlersBundle produces no bytes at all, so on read the Cervidae keeps
            // whatever antlersBundle it already held.
            if (obj != null)
            {
                // WireType.String marks a length-delimited payload, which protobuf uses for nested
                // messages as well as strings; the tag is (2 << 3) | 2 = 0x12.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // StartSubItem gets the object being nested and returns a token; everything
                // written until EndSubItem with that token becomes the length-prefixed body of
                // field 2.
                var __token = ProtoWriter.StartSubItem(obj, dest);
                // The overload for antlersBundle's type writes its fields inside the open
                // sub-item; calling it outside the StartSubItem and EndSubItem pair would put its
                // fields in the Cervidae itself.
                Write(obj, dest);
                ProtoWriter.EndSubItem(__token, dest);
            }
        }

        /// <summary>
        /// Reads a Cervidae, merging field 1 as a scalar and field 2 as a nested message into the
        /// existing antlersBundle. Like the other Read overloads it returns a non-null object even
        /// for an empty message.
        /// </summary>
        private static global::ClientConnection.Animal.Cervidae Read(global::ClientConnection.Animal.Cervidae instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Animal.Cervidae();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        // Later occurrences of field 1 overwrite earlier ones; the last antlers
                        // value in the stream wins.
                        instance.antlers = source.ReadUInt32();
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Animal.Cervidae();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        // Passing the existing antlersBundle lets a second field 2 update the same
                        // object instead of discarding the fields set by the first.
                        var __old1 = instance.antlersBundle;
                        var __token = ProtoReader.StartSubItem(source);
                        var __new1 = Read(__old1, source);
                        ProtoReader.EndSubItem(__token, source);
                        var __new10 = __new1;
                        // Assigned only when the nested Read returned an object, which keeps an
                        // existing antlersBundle from being cleared.
                        if (__new10 != null) instance.antlersBundle = __new10;
                        continue;
                }

                if (instance == null)
                {
                    var __obj = new global::ClientConnection.Animal.Cervidae();
                    ProtoReader.NoteObject(__obj, source);
                    ;
                    instance = __obj;
                }

                // Skipping keeps unknown fields from breaking the read, but their data is not
                // kept; writing this Cervidae again drops them.
                source.SkipField();
            }

            if (instance == null)
            {
                var __obj = new global::ClientConnection.Animal.Cervidae();
                ProtoReader.NoteObject(__obj, source);
                ;
                instance = __obj;
            }

            return instance;
        }

        /// <summary>
        /// Writes a Category: the nested common message as field 1 and openGraphId as
        /// length-delimited field 2, each only when it is non-null. A Category with both members
        /// null writes no bytes, which reads back as a fresh Category.
        /// </summary>
        private static void Write(global::ClientConnection.Category instance, ProtoWriter dest)
        {
            var obj = instance.common;
            if (obj != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                var __token = ProtoWriter.StartSubItem(obj, dest);
                // Overload resolution on common's declared type selects which Write body
                // serializes the nested message.
                Write(obj, dest);
                ProtoWriter.EndSubItem(__token, dest);
            }

            var str = instance.openGraphId;
            // A null openGraphId is omitted instead of written, and since Read ignores a missing
            // field 2, the reader's openGraphId stays as it was.
            if (str != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // WriteString emits the string as UTF-8 bytes behind a varint byte-length prefix,
                // so non-ASCII characters take more than one byte each.
                ProtoWriter.WriteString(str, dest);
            }
        }

        /// <summary>
        /// Reads a Category: field 1 merges into common through the nested Read, field 2 replaces
        /// openGraphId, and unknown numbers are skipped.
        /// </summary>
        private static global::ClientConnection.Category Read(global::ClientConnection.Category instance,
            ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Category();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        // The existing common is passed to the nested Read so repeated field 1
                        // occurrences accumulate into one object.
                        var __old1 = instance.common;
                        // The sub-item limit lets the nested Read's loop stop at the end of
                        // common's bytes; EndSubItem below must receive this same token.
                        var __token = ProtoReader.StartSubItem(source);
                        var __new1 = Read(__old1, source);
                        ProtoReader.EndSubItem(__token, source);
                        var __new10 = __new1;
                        if (__new10 != null) instance.common = __new10;
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Category();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        // The string is assigned only when ReadString returns a value, so the last
                        // field 2 in the stream wins and nothing here sets openGraphId to null.
                        var __val = source.ReadString();
                        if (__val != null) instance.openGraphId = __val;
                        continue;
                }

                if (instance == null)
                {
                    var __obj = new global::ClientConnection.Category();
                    ProtoReader.NoteObject(__obj, source);
                    ;
                    instance = __obj;
                }

                // Any field other than 1 or 2 is passed over by wire type and not kept.
                source.SkipField();
            }

            if (instance == null)
            {
                var __obj = new global::ClientConnection.Category();
                ProtoReader.NoteObject(__obj, source);
                ;
                instance = __obj;
            }

            return instance;
        }

        /// <summary>
        /// Writes an Item as up to sixteen optional nested messages, fields 1 to 7 and 11 to 19,
        /// each emitted only when its member is non-null and each wrapped in its own sub-item.
        /// Numbers 8 to 10 are never written; Read has no cases for them and would skip them. An
        /// Item with every member null produces no bytes.
        /// </summary>
        private static void Write(global::ClientConnection.Item instance, ProtoWriter dest)
        {
            var obj1 = instance.common;
            if (obj1 != null)
            {
                // Field 1 with length-delimited wire type gives tag (1 << 3) | 2 = 0x0A.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                var __token = ProtoWriter.StartSubItem(obj1, dest);
                // Each block calls the Write overload for the member's own type; the recursion
                // only ever goes inside a StartSubItem and EndSubItem pair, so every nested
                // message gets its own length prefix.
                Write(obj1, dest);
                ProtoWriter.EndSubItem(__token, dest);
            }

            var obj2 = instance.item;
            if (obj2 != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                var __token = ProtoWriter.StartSubItem(obj2, dest);
                Write(obj2, dest);
                ProtoWriter.EndSubItem(__token, dest);
            }

            var obj3 = instance.bundle;
            if (obj3 != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                var __token = ProtoWriter.StartSubItem(obj3, dest);
                Write(obj3, dest);
                ProtoWriter.EndSubItem(__token, dest);
            }

            var obj4 = instance.package;
            if (obj4 != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                var __token = ProtoWriter.StartSubItem(obj4, dest);
                Write(obj4, dest);
                ProtoWriter.EndSubItem(__token, dest);
            }

            var obj5 = instance.weapon;
            if (obj5 != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                var __token = ProtoWriter.StartSubItem(obj5, dest);
                Write(obj5, dest);
                ProtoWriter.EndSubItem(__token, dest);
            }

            var obj6 = instance.ammo;
            if (obj6 != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                var __token = ProtoWriter.StartSubItem(obj6, dest);
                Write(obj6, dest);
                ProtoWriter.EndSubItem(__token, dest);
            }

            var obj7 = instance.scope;
            if (obj7 != null)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                var __token = ProtoWriter.StartSubItem(obj7, dest);
                Write(obj7, dest);
                ProtoWriter.EndSubItem(__token, dest);
            }

            var obj8 = instance.upgrade;
            if (obj8 != null)
            {
                // upgrade is numbered 11, not 8: tag (11 << 3) | 2 = 90, or 0x5A. Read matches it
                // under case 11, so the gap after 7 must stay the same on both sides.
                ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
                var __token = ProtoWriter.StartSubItem(obj8, dest);
                Write(obj8, dest);
                ProtoWriter.EndSubItem(__token, dest);
            }

            var obj9 = instance.upgradable;
            if (obj9 != null)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
                var __token = ProtoWriter.StartSubItem(obj9, dest);
                Write(obj9, dest);
                ProtoWriter.EndSubItem(__token, dest);
            }

            var obj10 = instance.equipmentBuff;
            if (obj10 != null)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
                var __token = ProtoWriter.StartSubItem(obj10, dest);
                Write(obj10, dest);
                ProtoWriter.EndSubItem(__token, dest);
            }

            var obj11 = instance.freeHuntBuff;
            if (obj11 != null)
            {
                ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
                var __token = ProtoWriter.StartSubItem(obj11, dest);
                Write(obj11, dest);
                ProtoWriter.EndSubItem(__token, dest);
            }

            var obj12 = instance.perk;
            if (obj12 != null)
            {
                ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
                var __token = ProtoWriter.StartSubItem(obj12, dest);
                Write(obj12, dest);
                ProtoWriter.EndSubItem(__token, dest);
            }

            var obj13 = instance.weaponPart;
            if (obj13 != null)
            {
                ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
                var __token = ProtoWriter.StartSubItem(obj13, dest);
                Write(obj13, dest);
                ProtoWriter.EndSubItem(__token, dest);
            }

            var obj14 = instance.chest;
            if (obj14 != null)
            {
                // From field 16 up the tag needs two varint bytes: (17 << 3) | 2 = 138, encoded as
                // 0x8A 0x01.
                ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
                var __token = ProtoWriter.StartSubItem(obj14, dest);
                Write(obj14, dest);
                ProtoWriter.EndSubItem(__token, dest);
            }

            var obj15 = instance.silverPack;
            if (obj15 != null)
            {
                ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
                var __token = ProtoWriter.StartSubItem(obj15, dest);
                Write(obj15, dest);
                ProtoWriter.EndSubItem(__token, dest);
            }

            var obj16 = instance.licence;
            if (obj16 != null)
            {
                // licence, field 19, is the last field written; its tag 154 encodes as 0x9A 0x01.
                ProtoWriter.WriteFieldHeader(19, WireType.String, dest);
                var __token = ProtoWriter.StartSubItem(obj16, dest);
                Write(obj16, dest);
                ProtoWriter.EndSubItem(__token, dest);
            }
        }

        /// <summary>
        /// Reads an Item, merging each of fields 1 to 7 and 11 to 19 into the matching member
        /// through the nested Read overload for that member's type. Field numbers outside that set,
        /// including 8 to 10, are skipped; the result is never null.
        /// </summary>
        private static global::ClientConnection.Item Read(global::ClientConnection.Item instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // One token serves all cases because each case opens and closes its sub-item
                // before the loop reads the next header.
                SubItemToken token;
                switch (num)
                {
                    case 1:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Item();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        // Merging into the existing common means an Item built in memory and then
                        // read from a stream keeps common fields that the stream leaves out.
                        var __old1 = instance.common;
                        token = ProtoReader.StartSubItem(source);
                        var __new1 = Read(__old1, source);
                        ProtoReader.EndSubItem(token, source);
                        var __new01 = __new1;
                        // Members are replaced only by a non-null nested result, so no field
                        // number in the stream can clear a member.
                        if (__new01 != null) instance.common = __new01;
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Item();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        var __old2 = instance.item;
                        token = ProtoReader.StartSubItem(source);
                        var __new2 = Read(__old2, source);
                        ProtoReader.EndSubItem(token, source);
                        var __new20 = __new2;
                        if (__new20 != null) instance.item = __new20;
                        continue;
                    case 3:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Item();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        var __old3 = instance.bundle;
                        token = ProtoReader.StartSubItem(source);
                        var __new3 = Read(__old3, source);
                        ProtoReader.EndSubItem(token, source);
                        var __new30 = __new3;
                        if (__new30 != null) instance.bundle = __new30;
                        continue;
                    case 4:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Item();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        var __old4 = instance.package;
                        token = ProtoReader.StartSubItem(source);
                        var __new4 = Read(__old4, source);
                        ProtoReader.EndSubItem(token, source);
                        var __new40 = __new4;
                        if (__new40 != null) instance.package = __new40;
                        continue;
                    case 5:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Item();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        var __old5 = instance.weapon;
                        token = ProtoReader.StartSubItem(source);
                        var __new5 = Read(__old5, source);
                        ProtoReader.EndSubItem(token, source);
                        var __new50 = __new5;
                        if (__new50 != null) instance.weapon = __new50;
                        continue;
                    case 6:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Item();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        var __old6 = instance.ammo;
                        token = ProtoReader.StartSubItem(source);
                        var __new6 = Read(__old6, source);
                        ProtoReader.EndSubItem(token, source);
                        var __new60 = __new6;
                        if (__new60 != null) instance.ammo = __new60;
                        continue;
                    case 7:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Item();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        var __old7 = instance.scope;
                        token = ProtoReader.StartSubItem(source);
                        var __new7 = Read(__old7, source);
                        ProtoReader.EndSubItem(token, source);
                        var __new70 = __new7;
                        if (__new70 != null) instance.scope = __new70;
                        continue;
                    // Case 11 maps to upgrade, matching the number Write uses; the cases jump from
                    // 7 to 11 to follow the same numbering.
                    case 11:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Item();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        var __old8 = instance.upgrade;
                        token = ProtoReader.StartSubItem(source);
                        var __new8 = Read(__old8, source);
                        ProtoReader.EndSubItem(token, source);
                        var __new80 = __new8;
                        if (__new80 != null) instance.upgrade = __new80;
                        continue;
                    case 12:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Item();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        var __old9 = instance.upgradable;
                        token = ProtoReader.StartSubItem(source);
                        var __new9 = Read(__old9, source);
                        ProtoReader.EndSubItem(token, source);
                        var __new90 = __new9;
                        if (__new90 != null) instance.upgradable = __new90;
                        continue;
                    case 13:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Item();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        var __old10 = instance.equipmentBuff;
                        token = ProtoReader.StartSubItem(source);
                        var __new10 = Read(__old10, source);
                        ProtoReader.EndSubItem(token, source);
                        var __new100 = __new10;
                        if (__new100 != null) instance.equipmentBuff = __new100;
                        continue;
                    case 14:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Item();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        var __old11 = instance.freeHuntBuff;
                        token = ProtoReader.StartSubItem(source);
                        var __new11 = Read(__old11, source);
                        ProtoReader.EndSubItem(token, source);
                        var __new110 = __new11;
                        if (__new110 != null) instance.freeHuntBuff = __new110;
                        continue;
                    case 15:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Item();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        var __old12 = instance.perk;
                        token = ProtoReader.StartSubItem(source);
                        var __new12 = Read(__old12, source);
                        ProtoReader.EndSubItem(token, source);
                        var __new120 = __new12;
                        if (__new120 != null) instance.perk = __new120;
                        continue;
                    case 16:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Item();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        var __old13 = instance.weaponPart;
                        token = ProtoReader.StartSubItem(source);
                        var __new13 = Read(__old13, source);
                        ProtoReader.EndSubItem(token, source);
                        var __new130 = __new13;
                        if (__new130 != null) instance.weaponPart = __new130;
                        continue;
                    case 17:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Item();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        var __old14 = instance.chest;
                        token = ProtoReader.StartSubItem(source);
                        var __new14 = Read(__old14, source);
                        ProtoReader.EndSubItem(token, source);
                        var __new140 = __new14;
                        if (__new140 != null) instance.chest = __new140;
                        continue;
                    case 18:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Item();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        var __old15 = instance.silverPack;
                        token = ProtoReader.StartSubItem(source);
                        var __new15 = Read(__old15, source);
                        ProtoReader.EndSubItem(token, source);
                        var __new150 = __new15;
                        if (__new150 != null) instance.silverPack = __new150;
                        continue;
                    // Field 19, licence, is the highest number handled; any higher number from
                    // another writer falls through to SkipField.
                    case 19:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Item();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        var __old16 = instance.licence;
                        token = ProtoReader.StartSubItem(source);
                        var __new16 = Read(__old16, source);
                        ProtoReader.EndSubItem(token, source);
                        var __new160 = __new16;
                        if (__new160 != null) instance.licence = __new160;
                        continue;
                }

                // Creating the Item before skipping means a message containing only unknown fields
                // still returns an Item.
                if (instance == null)
                {
                    var __obj = new global::ClientConnection.Item();
                    ProtoReader.NoteObject(__obj, source);
                    ;
                    instance = __obj;
                }

                // Fields 8, 9 and 10, and any unknown number, are consumed here by wire type so
                // the next header lines up.
                source.SkipField();
            }

            // A zero-length Item sub-message returns a new Item whose members are all at their
            // defaults.
            if (instance == null)
            {
                var __obj = new global::ClientConnection.Item();
                ProtoReader.NoteObject(__obj, source);
                ;
                instance = __obj;
            }

            return instance;
        }

        /// <summary>
        /// Writes a CommonItem as three varint fields, numbered 1, 4 and 6, every time; zero and
        /// false are still emitted. Numbers 2, 3 and 5 are not written here and Read skips them.
        /// </summary>
        private static void Write(global::ClientConnection.Item.CommonItem instance, ProtoWriter dest)
        {
            var val1 = instance.idCategory;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // idCategory goes through WriteInt32, so a negative value such as -1 takes ten bytes,
            // the same as idSpecies.
            ProtoWriter.WriteInt32(val1, dest);
            var val2 = instance.showSingle;
            // Field 4 with varint wire type gives tag (4 << 3) | 0 = 0x20.
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            // showSingle is written as varint 1 for true or 0 for false, so this field always
            // costs two bytes.
            ProtoWriter.WriteBoolean(val2, dest);
            var val3 = instance.order;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            // order uses WriteUInt32; a value of 300 encodes as the two bytes 0xAC 0x02.
            ProtoWriter.WriteUInt32(val3, dest);
        }

        /// <summary>
        /// Reads a CommonItem, matching the numbers 1, 4 and 6 used by Write and skipping every
        /// other number. Fields missing from the stream keep the instance's existing values.
        /// </summary>
        private static global::ClientConnection.Item.CommonItem Read(global::ClientConnection.Item.CommonItem instance,
            ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Item.CommonItem();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        // The last field 1 in the stream wins, since each occurrence overwrites
                        // idCategory.
                        instance.idCategory = source.ReadInt32();
                        continue;
                    case 4:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Item.CommonItem();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        // ReadBoolean pairs with WriteBoolean in Write; the value read overwrites
                        // showSingle each time field 4 appears.
                        instance.showSingle = source.ReadBoolean();
                        continue;
                    case 6:
                        if (instance == null)
                        {
                            var __obj = new global::ClientConnection.Item.CommonItem();
                            ProtoReader.NoteObject(__obj, source);
                            ;
                            instance = __obj;
                        }

                        // order is replaced on each occurrence of field 6, matching the
                        // WriteUInt32 in Write.
                        instance.order = source.ReadUInt32();
                        continue;
                }

                if (instance == null)
                {
                    var __obj = new global::ClientConnection.Item.CommonItem();
                    ProtoReader.NoteObject(__obj, source);
                    ;
                    instance = __obj;
                }

                // Numbers 2, 3 and 5 fall in the gaps of this layout and are skipped here like any
                // unknown number.
                source.SkipField();
            }

            if (instance == null)
            {
                var __obj = new global::ClientConnection.Item.CommonItem();
                ProtoReader.NoteObject(__obj, source);
                ;
                instance = __obj;
            }

            return instance;
        }

        /// <summary>
        /// Writes a PackageItem's items as repeated field 1, one length-delimited sub-message per
        /// element, in enumeration order. A null collection writes nothing, and null elements are
        /// dropped, so three elements with a null in the middle produce two occurrences of field 1.
        /// </summary>
        private static void Write(global::ClientConnection.Item.PackageItem instance, ProtoWriter dest)
        {
            var obj1 = instance.items;
            // Only the collection's null check guards the foreach; an empty collection also writes
            // nothing, so on the wire it looks the same as a null one.
            if (obj1 != null)
                foreach (var obj2 in obj1)
                    if (obj2 != null)
                    {
                        // Each element gets its own field header; repeating field 1 is how
                        // protobuf encodes a list of messages, not as one packed block.
                        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                        // Every element opens its own sub-item so each gets a separate length
                        // prefix; the token must be closed before the next element starts.
                        var __token = ProtoWriter.StartSubItem(obj2, dest);
                        // The element is written by the Write overload chosen from its static
                        // type, nested inside the sub-item opened just above.
                        Write(obj2, dest);
                        ProtoWriter.EndSubItem(__token, dest);
                    }
        }
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
