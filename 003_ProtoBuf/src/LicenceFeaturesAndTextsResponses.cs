/*
 * Static Read and Write overloads on the partial TypeModel turn licence, Sub, feature-flag, text,
 * compressed-text and player messages into protobuf-net wire data and back, using ProtoReader and
 * ProtoWriter. Each Read loops over field headers until the reader returns zero. It creates its
 * target lazily and registers it with NoteObject, picks the field by number and skips unknown
 * numbers. Nested messages are read between StartSubItem and EndSubItem by calling the overload
 * for the nested type, and repeated fields are appended to any array already present. Each Write
 * emits fields in ascending number order and wraps nested messages in sub-item tokens. The Read
 * and Write of each type shown here use the same field numbers, so changing one side means
 * changing the other.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PrecompiledProtos : TypeModel
{
    /// <summary>
    /// Decodes a Licence, merging into value when one is passed. Fields 1, 2 and 6 are nested
    /// messages, 3 is an int, 4 is a repeated LicenceLevel and 5 is a string. When value is null a
    /// new instance is returned, even for a message with no fields.
    /// </summary>
    private static global::ClientConnection.ModelResponse.Licence Read(global::ClientConnection.ModelResponse.Licence value, ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Every case ends in continue, so only unmatched field numbers reach the skip code
        // after the switch.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        // The object is created only when the first field arrives, and NoteObject
                        // registers it with the reader before any nested read starts. The same
                        // lazy step repeats in every case because fields can come in any order.
                        if (value is null)
                        {
                            global::ClientConnection.ModelResponse.Licence obj = new global::ClientConnection.ModelResponse.Licence();
                            ProtoReader.NoteObject(obj, source);
                            value = obj;
                        }
                        // The existing Common is passed into the nested Read, so a second field 1
                        // in the same stream is merged into the current object rather than
                        // replacing it.
                        global::ClientConnection.Common orig = value.common;
                        // StartSubItem reads the length prefix and limits the nested Read to that
                        // span. EndSubItem with the same token must follow, or the outer loop
                        // would resume at the wrong position.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::ClientConnection.Common orig2 = Read(orig, source);
                        ProtoReader.EndSubItem(token, source);
                        global::ClientConnection.Common newVal = orig2;
                        // A null result from the nested Read leaves the current common untouched
                        // instead of clearing it.
                        if (object.ReferenceEquals(newVal, null))
                        {
                            continue;
                        }
                        value.common = newVal;
                        continue;
                    }
                case 2:
                    {
                        if (value is null)
                        {
                            global::ClientConnection.ModelResponse.Licence obj2 = new global::ClientConnection.ModelResponse.Licence();
                            ProtoReader.NoteObject(obj2, source);
                            value = obj2;
                        }
                        global::ClientConnection.AssetBundle orig3 = value.bundle;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::ClientConnection.AssetBundle orig4 = Read(orig3, source);
                        ProtoReader.EndSubItem(token, source);
                        global::ClientConnection.AssetBundle newVal2 = orig4;
                        if (object.ReferenceEquals(newVal2, null))
                        {
                            continue;
                        }
                        value.bundle = newVal2;
                        continue;
                    }
                case 3:
                    {
                        if (value is null)
                        {
                            global::ClientConnection.ModelResponse.Licence obj3 = new global::ClientConnection.ModelResponse.Licence();
                            ProtoReader.NoteObject(obj3, source);
                            value = obj3;
                        }
                        // A scalar field seen twice keeps only the last value; nothing is merged.
                        int num = source.ReadInt32();
                        value.pointItemId = num;
                        continue;
                    }
                case 4:
                    {
                        if (value is null)
                        {
                            global::ClientConnection.ModelResponse.Licence obj4 = new global::ClientConnection.ModelResponse.Licence();
                            ProtoReader.NoteObject(obj4, source);
                            value = obj4;
                        }
                        // Repeated field: the levels already on value are kept and the entries
                        // read here are appended after them.
                        global::ClientConnection.ModelResponse.Licence.LicenceLevel[] orig5 = value.levels;
                        global::System.Collections.Generic.List<global::ClientConnection.ModelResponse.Licence.LicenceLevel> list = new global::System.Collections.Generic.List<global::ClientConnection.ModelResponse.Licence.LicenceLevel>();
                        int num = source.FieldNumber;
                        // Reads consecutive entries with the same field number. TryReadFieldHeader
                        // consumes the next header only when it matches num; any other header is
                        // left for the outer loop to read.
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each element is read from null, so every entry is a fresh
                            // LicenceLevel and is never merged into an existing level.
                            list.Add(Read((global::ClientConnection.ModelResponse.Licence.LicenceLevel)null, source));
                            ProtoReader.EndSubItem(token, source);
                        }
                        while (source.TryReadFieldHeader(num));
                        global::ClientConnection.ModelResponse.Licence.LicenceLevel[] array;
                        global::ClientConnection.ModelResponse.Licence.LicenceLevel[] array2 = orig5;
                        int num2;
                        if (orig5 != null)
                        {
                            global::ClientConnection.ModelResponse.Licence.LicenceLevel[] array3 = array2;
                            num2 = array3.Length;
                        }
                        else
                        {
                            num2 = 0;
                        }
                        num = num2;
                        // The combined array holds the old entries first, then the new ones. With
                        // 2 existing levels and 3 read here, it has length 5: old entries at 0–1
                        // and new ones at 2–4. If field 4 shows up again later in the message,
                        // that block is appended the same way.
                        array = new global::ClientConnection.ModelResponse.Licence.LicenceLevel[num + list.Count];
                        if (num != 0)
                        {
                            orig5.CopyTo(array, 0);
                        }
                        list.CopyTo(array, num);
                        if (array != null)
                        {
                            value.levels = array;
                        }
                        continue;
                    }
                case 5:
                    {
                        if (value is null)
                        {
                            global::ClientConnection.ModelResponse.Licence obj5 = new global::ClientConnection.ModelResponse.Licence();
                            ProtoReader.NoteObject(obj5, source);
                            value = obj5;
                        }
                        // A null string from the reader leaves color as it was.
                        string text = source.ReadString();
                        if (text != null)
                        {
                            value.color = text;
                        }
                        continue;
                    }
                case 6:
                    {
                        if (value is null)
                        {
                            global::ClientConnection.ModelResponse.Licence obj6 = new global::ClientConnection.ModelResponse.Licence();
                            ProtoReader.NoteObject(obj6, source);
                            value = obj6;
                        }
                        // Same merge pattern as bundle, but stored in the separate
                        // backgroundBundle field.
                        global::ClientConnection.AssetBundle orig6 = value.backgroundBundle;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::ClientConnection.AssetBundle orig7 = Read(orig6, source);
                        ProtoReader.EndSubItem(token, source);
                        global::ClientConnection.AssetBundle newVal3 = orig7;
                        if (object.ReferenceEquals(newVal3, null))
                        {
                            continue;
                        }
                        value.backgroundBundle = newVal3;
                        continue;
                    }
            }
            // Unknown field numbers still create the object, so a message holding only unknown
            // fields returns an instance. SkipField then discards the field according to its wire
            // type.
            if (value is null)
            {
                global::ClientConnection.ModelResponse.Licence obj7 = new global::ClientConnection.ModelResponse.Licence();
                ProtoReader.NoteObject(obj7, source);
                value = obj7;
            }
            source.SkipField();
        }
        // Reached with value still null only when the message had no fields at all. Creating an
        // instance here means this Read never returns null.
        if (value is null)
        {
            global::ClientConnection.ModelResponse.Licence obj8 = new global::ClientConnection.ModelResponse.Licence();
            ProtoReader.NoteObject(obj8, source);
            value = obj8;
        }
        return value;
    }

    /// <summary>
    /// Encodes a LicenceLevel: order as field 1 and points as field 2 are always written, then each
    /// non-null reward as its own field 3 entry.
    /// </summary>
    private static void Write(global::ClientConnection.ModelResponse.Licence.LicenceLevel value, ProtoWriter dest)
    {
        // order must have a value because Nullable.Value throws InvalidOperationException when it
        // is empty, and that aborts the whole write. The same holds for points below.
        global::System.Nullable<int> order = value.order;
        global::System.Nullable<int> nullable = order;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(nullable.Value, dest);
        global::System.Nullable<int> points = value.points;
        nullable = points;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(nullable.Value, dest);
        global::ClientConnection.ItemRef[] rewards = value.rewards;
        // A null rewards array writes nothing for field 3. Read then leaves rewards null, since it
        // assigns rewards only when the field appears.
        if (rewards != null)
        {
            global::ClientConnection.ItemRef[] array = rewards;
            foreach (global::ClientConnection.ItemRef val in array)
            {
                // Null elements are skipped, so an array such as [a, null, b] reads back as two
                // rewards and the positions shift.
                if (!object.ReferenceEquals(val, null))
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    // StartSubItem opens a length-delimited field for the nested message. The
                    // paired EndSubItem closes it after the ItemRef overload has written its
                    // fields.
                    SubItemToken token = ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
    }

    /// <summary>
    /// Decodes a LicenceLevel from fields 1 (order), 2 (points) and 3 (repeated rewards), merging
    /// into value when one is passed.
    /// </summary>
    private static global::ClientConnection.ModelResponse.Licence.LicenceLevel Read(global::ClientConnection.ModelResponse.Licence.LicenceLevel value, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (value is null)
                        {
                            global::ClientConnection.ModelResponse.Licence.LicenceLevel obj = new global::ClientConnection.ModelResponse.Licence.LicenceLevel();
                            ProtoReader.NoteObject(obj, source);
                            value = obj;
                        }
                        int num2 = source.ReadInt32();
                        // A level whose stream lacks field 1 or 2 keeps that nullable field empty,
                        // and Write cannot encode it until it is set.
                        value.order = num2;
                        continue;
                    }
                case 2:
                    {
                        if (value is null)
                        {
                            global::ClientConnection.ModelResponse.Licence.LicenceLevel obj2 = new global::ClientConnection.ModelResponse.Licence.LicenceLevel();
                            ProtoReader.NoteObject(obj2, source);
                            value = obj2;
                        }
                        int num = source.ReadInt32();
                        value.points = num;
                        continue;
                    }
                case 3:
                    {
                        if (value is null)
                        {
                            global::ClientConnection.ModelResponse.Licence.LicenceLevel obj3 = new global::ClientConnection.ModelResponse.Licence.LicenceLevel();
                            ProtoReader.NoteObject(obj3, source);
                            value = obj3;
                        }
                        // Rewards already on value stay in front, and the entries read in this
                        // block are added behind them.
                        global::ClientConnection.ItemRef[] orig = value.rewards;
                        global::System.Collections.Generic.List<global::ClientConnection.ItemRef> list = new global::System.Collections.Generic.List<global::ClientConnection.ItemRef>();
                        int num2 = source.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each reward is decoded from null into a new ItemRef and then
                            // bracketed by its own sub-item token.
                            list.Add(Read((global::ClientConnection.ItemRef)null, source));
                            ProtoReader.EndSubItem(token, source);
                        }
                        while (source.TryReadFieldHeader(num2));
                        global::ClientConnection.ItemRef[] array;
                        global::ClientConnection.ItemRef[] array2 = orig;
                        int num3;
                        if (orig != null)
                        {
                            global::ClientConnection.ItemRef[] array3 = array2;
                            num3 = array3.Length;
                        }
                        else
                        {
                            num3 = 0;
                        }
                        num2 = num3;
                        // Sizes the array as old length plus new count. For example, a null orig
                        // and 4 read entries give a 4-element array; 1 existing and 2 read give 3,
                        // with the existing reward at index 0.
                        array = new global::ClientConnection.ItemRef[num2 + list.Count];
                        if (num2 != 0)
                        {
                            orig.CopyTo(array, 0);
                        }
                        list.CopyTo(array, num2);
                        if (array != null)
                        {
                            value.rewards = array;
                        }
                        continue;
                    }
            }
            if (value is null)
            {
                global::ClientConnection.ModelResponse.Licence.LicenceLevel obj4 = new global::ClientConnection.ModelResponse.Licence.LicenceLevel();
                ProtoReader.NoteObject(obj4, source);
                value = obj4;
            }
            source.SkipField();
        }
        if (value is null)
        {
            global::ClientConnection.ModelResponse.Licence.LicenceLevel obj5 = new global::ClientConnection.ModelResponse.Licence.LicenceLevel();
            ProtoReader.NoteObject(obj5, source);
            value = obj5;
        }
        return value;
    }

    /// <summary>
    /// Encodes a Sub: the optional nested common as field 1, then gold, payouts, interval and
    /// oldGold as fields 2 to 5, all written unconditionally.
    /// </summary>
    private static void Write(global::ClientConnection.Sub value, ProtoWriter dest)
    {
        global::ClientConnection.Common common = value.common;
        // A null common is simply omitted, and Read then leaves common unchanged.
        if (!object.ReferenceEquals(common, null))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(common, dest);
            Write(common, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // All four ints must be set before writing: calling .Value on an empty Nullable throws
        // InvalidOperationException, and no HasValue check guards these fields.
        global::System.Nullable<int> gold = value.gold;
        global::System.Nullable<int> nullable = gold;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(nullable.Value, dest);
        global::System.Nullable<int> payouts = value.payouts;
        nullable = payouts;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(nullable.Value, dest);
        global::System.Nullable<int> interval = value.interval;
        nullable = interval;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(nullable.Value, dest);
        global::System.Nullable<int> oldGold = value.oldGold;
        nullable = oldGold;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(nullable.Value, dest);
    }

    /// <summary>
    /// Decodes a Sub from fields 1 to 5, merging the nested common and overwriting each int with
    /// the last value seen.
    /// </summary>
    private static global::ClientConnection.Sub Read(global::ClientConnection.Sub value, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (value is null)
                        {
                            global::ClientConnection.Sub obj = new global::ClientConnection.Sub();
                            ProtoReader.NoteObject(obj, source);
                            value = obj;
                        }
                        // Passing the existing common lets repeated field 1 data merge into one
                        // object.
                        global::ClientConnection.Common orig = value.common;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::ClientConnection.Common orig2 = Read(orig, source);
                        ProtoReader.EndSubItem(token, source);
                        global::ClientConnection.Common newVal = orig2;
                        if (object.ReferenceEquals(newVal, null))
                        {
                            continue;
                        }
                        value.common = newVal;
                        continue;
                    }
                case 2:
                    {
                        if (value is null)
                        {
                            global::ClientConnection.Sub obj2 = new global::ClientConnection.Sub();
                            ProtoReader.NoteObject(obj2, source);
                            value = obj2;
                        }
                        // The varint is read as Int32; a value outside the int range sent as a
                        // 64-bit varint is handled by the reader, not here.
                        int num4 = source.ReadInt32();
                        value.gold = num4;
                        continue;
                    }
                case 3:
                    {
                        if (value is null)
                        {
                            global::ClientConnection.Sub obj3 = new global::ClientConnection.Sub();
                            ProtoReader.NoteObject(obj3, source);
                            value = obj3;
                        }
                        int num3 = source.ReadInt32();
                        value.payouts = num3;
                        continue;
                    }
                case 4:
                    {
                        if (value is null)
                        {
                            global::ClientConnection.Sub obj4 = new global::ClientConnection.Sub();
                            ProtoReader.NoteObject(obj4, source);
                            value = obj4;
                        }
                        int num2 = source.ReadInt32();
                        value.interval = num2;
                        continue;
                    }
                case 5:
                    {
                        if (value is null)
                        {
                            global::ClientConnection.Sub obj5 = new global::ClientConnection.Sub();
                            ProtoReader.NoteObject(obj5, source);
                            value = obj5;
                        }
                        int num = source.ReadInt32();
                        value.oldGold = num;
                        continue;
                    }
            }
            // Any field number above 5 or otherwise unknown is skipped after the object exists.
            if (value is null)
            {
                global::ClientConnection.Sub obj6 = new global::ClientConnection.Sub();
                ProtoReader.NoteObject(obj6, source);
                value = obj6;
            }
            source.SkipField();
        }
        if (value is null)
        {
            global::ClientConnection.Sub obj7 = new global::ClientConnection.Sub();
            ProtoReader.NoteObject(obj7, source);
            value = obj7;
        }
        return value;
    }

    /// <summary>
    /// Encodes FeaturesOnOff as two varint booleans, rankings as field 1 and missions as field 2.
    /// Both must have values, or .Value throws.
    /// </summary>
    private static void Write(global::ClientConnection.FeaturesOnOff value, ProtoWriter dest)
    {
        global::System.Nullable<bool> rankings = value.rankings;
        global::System.Nullable<bool> nullable = rankings;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // WriteBoolean writes the flag as a varint of 0 or 1.
        ProtoWriter.WriteBoolean(nullable.Value, dest);
        global::System.Nullable<bool> missions = value.missions;
        nullable = missions;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(nullable.Value, dest);
    }

    /// <summary>
    /// Decodes FeaturesOnOff from fields 1 and 2. A flag absent from the stream stays null, and
    /// Write would then throw on it.
    /// </summary>
    private static global::ClientConnection.FeaturesOnOff Read(global::ClientConnection.FeaturesOnOff value, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (value is null)
                        {
                            global::ClientConnection.FeaturesOnOff obj = new global::ClientConnection.FeaturesOnOff();
                            ProtoReader.NoteObject(obj, source);
                            value = obj;
                        }
                        // ReadBoolean treats any non-zero varint as true.
                        bool flag2 = source.ReadBoolean();
                        value.rankings = flag2;
                        continue;
                    }
                case 2:
                    {
                        if (value is null)
                        {
                            global::ClientConnection.FeaturesOnOff obj2 = new global::ClientConnection.FeaturesOnOff();
                            ProtoReader.NoteObject(obj2, source);
                            value = obj2;
                        }
                        bool flag = source.ReadBoolean();
                        value.missions = flag;
                        continue;
                    }
            }
            if (value is null)
            {
                global::ClientConnection.FeaturesOnOff obj3 = new global::ClientConnection.FeaturesOnOff();
                ProtoReader.NoteObject(obj3, source);
                value = obj3;
            }
            source.SkipField();
        }
        if (value is null)
        {
            global::ClientConnection.FeaturesOnOff obj4 = new global::ClientConnection.FeaturesOnOff();
            ProtoReader.NoteObject(obj4, source);
            value = obj4;
        }
        return value;
    }

    /// <summary>
    /// Encodes TextsResponse by writing each non-null Text as a separate length-delimited field 1.
    /// A null array writes an empty message.
    /// </summary>
    private static void Write(global::ClientConnection.TextsResponse value, ProtoWriter dest)
    {
        global::ClientConnection.TextsResponse.Text[] texts = value.texts;
        if (texts != null)
        {
            global::ClientConnection.TextsResponse.Text[] array = texts;
            foreach (global::ClientConnection.TextsResponse.Text val in array)
            {
                if (!object.ReferenceEquals(val, null))
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
    }

    /// <summary>
    /// Decodes TextsResponse. There is only one known field, so an if replaces the switch, and
    /// every other field number is skipped.
    /// </summary>
    private static global::ClientConnection.TextsResponse Read(global::ClientConnection.TextsResponse value, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // Non-1 fields still create the object before being skipped, so the result is never
            // null.
            if (fieldNumber != 1)
            {
                if (value is null)
                {
                    global::ClientConnection.TextsResponse obj = new global::ClientConnection.TextsResponse();
                    ProtoReader.NoteObject(obj, source);
                    value = obj;
                }
                source.SkipField();
                continue;
            }
            if (value is null)
            {
                global::ClientConnection.TextsResponse obj2 = new global::ClientConnection.TextsResponse();
                ProtoReader.NoteObject(obj2, source);
                value = obj2;
            }
            // Existing texts stay at the front of the array, and this block's texts are appended.
            global::ClientConnection.TextsResponse.Text[] orig = value.texts;
            global::System.Collections.Generic.List<global::ClientConnection.TextsResponse.Text> list = new global::System.Collections.Generic.List<global::ClientConnection.TextsResponse.Text>();
            // Captures the current field number so the do-while keeps reading only further field 1
            // entries that come directly after.
            int num = source.FieldNumber;
            do
            {
                SubItemToken token = ProtoReader.StartSubItem(source);
                // Each Text is decoded from null into a new instance inside its own sub-item
                // bounds.
                list.Add(Read((global::ClientConnection.TextsResponse.Text)null, source));
                ProtoReader.EndSubItem(token, source);
            }
            while (source.TryReadFieldHeader(num));
            global::ClientConnection.TextsResponse.Text[] array;
            global::ClientConnection.TextsResponse.Text[] array2 = orig;
            int num2;
            if (orig != null)
            {
                global::ClientConnection.TextsResponse.Text[] array3 = array2;
                num2 = array3.Length;
            }
            else
            {
                num2 = 0;
            }
            num = num2;
            // With no existing texts and 10 read here, num is 0 and the array holds just the 10
            // new entries starting at index 0.
            array = new global::ClientConnection.TextsResponse.Text[num + list.Count];
            if (num != 0)
            {
                orig.CopyTo(array, 0);
            }
            list.CopyTo(array, num);
            if (array != null)
            {
                value.texts = array;
            }
        }
        if (value is null)
        {
            global::ClientConnection.TextsResponse obj3 = new global::ClientConnection.TextsResponse();
            ProtoReader.NoteObject(obj3, source);
            value = obj3;
        }
        return value;
    }

    /// <summary>
    /// Encodes a Text as two optional strings: id as field 1 and value as field 2. A null string is
    /// left out rather than written as empty.
    /// </summary>
    private static void Write(global::ClientConnection.TextsResponse.Text value, ProtoWriter dest)
    {
        string id = value.id;
        if (id != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(id, dest);
        }
        // Reads the field named value from the parameter also named value; the local str keeps the
        // two apart.
        string str = value.value;
        if (str != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(str, dest);
        }
    }

    /// <summary>
    /// Decodes a Text from fields 1 and 2, keeping the last non-null string for each and skipping
    /// all other fields.
    /// </summary>
    private static global::ClientConnection.TextsResponse.Text Read(global::ClientConnection.TextsResponse.Text value, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (value is null)
                        {
                            global::ClientConnection.TextsResponse.Text obj = new global::ClientConnection.TextsResponse.Text();
                            ProtoReader.NoteObject(obj, source);
                            value = obj;
                        }
                        // A null from ReadString does not clear an id that is already set.
                        string text = source.ReadString();
                        if (text != null)
                        {
                            value.id = text;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (value is null)
                        {
                            global::ClientConnection.TextsResponse.Text obj2 = new global::ClientConnection.TextsResponse.Text();
                            ProtoReader.NoteObject(obj2, source);
                            value = obj2;
                        }
                        string text = source.ReadString();
                        if (text != null)
                        {
                            value.value = text;
                        }
                        continue;
                    }
            }
            if (value is null)
            {
                global::ClientConnection.TextsResponse.Text obj3 = new global::ClientConnection.TextsResponse.Text();
                ProtoReader.NoteObject(obj3, source);
                value = obj3;
            }
            source.SkipField();
        }
        if (value is null)
        {
            global::ClientConnection.TextsResponse.Text obj4 = new global::ClientConnection.TextsResponse.Text();
            ProtoReader.NoteObject(obj4, source);
            value = obj4;
        }
        return value;
    }

    /// <summary>
    /// Encodes CompressedTextsResponse as one bytes field. A null array is omitted, while an empty
    /// array still writes field 1 with length 0.
    /// </summary>
    private static void Write(global::ClientConnection.CompressedTextsResponse value, ProtoWriter dest)
    {
        byte[] data = value.data;
        if (data != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteBytes(data, dest);
        }
    }

    /// <summary>
    /// Decodes CompressedTextsResponse. Field 1 carries the raw byte payload, and every other field
    /// is skipped.
    /// </summary>
    private static global::ClientConnection.CompressedTextsResponse Read(global::ClientConnection.CompressedTextsResponse value, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (value is null)
                        {
                            global::ClientConnection.CompressedTextsResponse obj = new global::ClientConnection.CompressedTextsResponse();
                            ProtoReader.NoteObject(obj, source);
                            value = obj;
                        }
                        byte[] data = value.data;
                        // AppendBytes receives the current buffer, so several field 1 occurrences
                        // are joined into one array instead of the last one winning.
                        byte[] orig = ProtoReader.AppendBytes(data, source);
                        byte[] newVal = orig;
                        // The buffer is replaced only when the read produced a non-null array.
                        if (newVal != null)
                        {
                            value.data = newVal;
                        }
                        continue;
                    }
            }
            if (value is null)
            {
                global::ClientConnection.CompressedTextsResponse obj2 = new global::ClientConnection.CompressedTextsResponse();
                ProtoReader.NoteObject(obj2, source);
                value = obj2;
            }
            source.SkipField();
        }
        if (value is null)
        {
            global::ClientConnection.CompressedTextsResponse obj3 = new global::ClientConnection.CompressedTextsResponse();
            ProtoReader.NoteObject(obj3, source);
            value = obj3;
        }
        return value;
    }

    /// <summary>
    /// Encodes PlayerResponse as fields 1 to 16 in order. Nested messages and strings are omitted
    /// when null, allowDebugging and paymentsSum are always written, and fields 14 and 15 are
    /// written only when they have values.
    /// </summary>
    private static void Write(global::ClientConnection.PlayerResponse value, ProtoWriter dest)
    {
        // Each non-null wallet entry becomes its own field 1 sub-message. Null entries and a null
        // array produce no output.
        global::ClientConnection.ItemRef[] wallet = value.wallet;
        if (wallet != null)
        {
            global::ClientConnection.ItemRef[] array = wallet;
            foreach (global::ClientConnection.ItemRef val in array)
            {
                if (!object.ReferenceEquals(val, null))
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        // storehouse uses the same per-element pattern as wallet, under field number 2.
        global::ClientConnection.ItemRef[] storehouse = value.storehouse;
        if (storehouse != null)
        {
            global::ClientConnection.ItemRef[] array2 = storehouse;
            foreach (global::ClientConnection.ItemRef val2 in array2)
            {
                if (!object.ReferenceEquals(val2, null))
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    SubItemToken token2 = ProtoWriter.StartSubItem(val2, dest);
                    Write(val2, dest);
                    ProtoWriter.EndSubItem(token2, dest);
                }
            }
        }
        // Fields 3 and 5 to 9 are single nested messages. Each is bracketed by its own token and
        // encoded by the overload for its type.
        global::ClientConnection.Level level = value.level;
        if (!object.ReferenceEquals(level, null))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken token3 = ProtoWriter.StartSubItem(level, dest);
            Write(level, dest);
            ProtoWriter.EndSubItem(token3, dest);
        }
        string customName = value.customName;
        if (customName != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(customName, dest);
        }
        global::ClientConnection.Aiming aiming = value.aiming;
        if (!object.ReferenceEquals(aiming, null))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            SubItemToken token4 = ProtoWriter.StartSubItem(aiming, dest);
            Write(aiming, dest);
            ProtoWriter.EndSubItem(token4, dest);
        }
        global::ClientConnection.Profile profile = value.profile;
        if (!object.ReferenceEquals(profile, null))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            SubItemToken token5 = ProtoWriter.StartSubItem(profile, dest);
            Write(profile, dest);
            ProtoWriter.EndSubItem(token5, dest);
        }
        global::ClientConnection.MissionsStateMessage missions = value.missions;
        if (!object.ReferenceEquals(missions, null))
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            SubItemToken token6 = ProtoWriter.StartSubItem(missions, dest);
            Write(missions, dest);
            ProtoWriter.EndSubItem(token6, dest);
        }
        global::ClientConnection.FeaturesOnOff features = value.features;
        if (!object.ReferenceEquals(features, null))
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
            SubItemToken token7 = ProtoWriter.StartSubItem(features, dest);
            Write(features, dest);
            ProtoWriter.EndSubItem(token7, dest);
        }
        global::ClientConnection.Settings settings = value.settings;
        if (!object.ReferenceEquals(settings, null))
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
            SubItemToken token8 = ProtoWriter.StartSubItem(settings, dest);
            Write(settings, dest);
            ProtoWriter.EndSubItem(token8, dest);
        }
        // allowDebugging must have a value, because .Value is called without a HasValue check and
        // throws InvalidOperationException when empty.
        global::System.Nullable<bool> allowDebugging = value.allowDebugging;
        global::System.Nullable<bool> nullable = allowDebugging;
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(nullable.Value, dest);
        global::ClientConnection.LastPlayedInfoMessage lastPlayedInfoMessage = value.lastPlayedInfoMessage;
        if (!object.ReferenceEquals(lastPlayedInfoMessage, null))
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
            SubItemToken token9 = ProtoWriter.StartSubItem(lastPlayedInfoMessage, dest);
            Write(lastPlayedInfoMessage, dest);
            ProtoWriter.EndSubItem(token9, dest);
        }
        string rank = value.rank;
        if (rank != null)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
            ProtoWriter.WriteString(rank, dest);
        }
        // paymentsSum is likewise required; a null here stops the write before fields 14 to 16.
        global::System.Nullable<int> paymentsSum = value.paymentsSum;
        global::System.Nullable<int> nullable2 = paymentsSum;
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
        ProtoWriter.WriteInt32(nullable2.Value, dest);
        global::System.Nullable<int> achievementRewardsNum = value.achievementRewardsNum;
        // Unlike paymentsSum, this count is optional: when empty, field 14 is left out instead of
        // throwing.
        if (achievementRewardsNum.HasValue)
        {
            global::System.Nullable<int> val3 = achievementRewardsNum;
            global::System.Nullable<int> nullable3 = val3;
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
            ProtoWriter.WriteInt32(nullable3.Value, dest);
        }
        global::System.Nullable<int> extEventRewardsNum = value.extEventRewardsNum;
        // Field 15 follows the same optional rule, so a null count writes nothing.
        if (extEventRewardsNum.HasValue)
        {
            global::System.Nullable<int> val4 = extEventRewardsNum;
            global::System.Nullable<int> nullable4 = val4;
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
            ProtoWriter.WriteInt32(nullable4.Value, dest);
        }
        // Each non-null ad limit is written as a separate field 16 sub-message, after all the
        // other fields.
        global::ClientConnection.AdTagLimit[] adLimits = value.adLimits;
        if (adLimits != null)
        {
            global::ClientConnection.AdTagLimit[] array3 = adLimits;
            foreach (global::ClientConnection.AdTagLimit val5 in array3)
            {
                if (!object.ReferenceEquals(val5, null))
                {
                    ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
                    SubItemToken token10 = ProtoWriter.StartSubItem(val5, dest);
                    Write(val5, dest);
                    ProtoWriter.EndSubItem(token10, dest);
                }
            }
        }
    }
}
