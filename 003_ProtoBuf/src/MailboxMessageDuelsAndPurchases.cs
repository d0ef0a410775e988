/*
 * Converts mailbox message payloads (duel results with their per-player entries, Elo rewards,
 * licence unlocks, purchase details and received purchases) between objects and the protobuf wire
 * format using protobuf-net's low-level ProtoReader and ProtoWriter. Each Read overload walks
 * field headers until its message or sub-item ends, creates the target object only when it first
 * needs it, and merges incoming data into any object it was given. Nested messages and repeated
 * entries are handed to the matching Read or Write overload for that element type, with each
 * nested call wrapped in a StartSubItem/EndSubItem pair that must stay balanced. Repeated fields
 * are appended to whatever array the object already holds, not replaced, and unknown fields are
 * skipped.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using ProtoTypeModel = ProtoBuf.Meta.TypeModel;

    public sealed partial class PrecompiledProtos : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Reads a duel result from the current message or sub-item, merging into instance when it
        /// is non-null. Fields 1, 2 and 4 are int32 values, field 3 is a 4-byte float, and field 5
        /// holds repeated player entries. A scalar field that occurs twice in the stream keeps the
        /// last value read. The caller must have positioned the reader at the start of this
        /// message's content, for example by calling StartSubItem for a nested field.
        /// </summary>
        private static ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult Read(ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult instance, ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the stream or of the sub-item the caller
            // opened, which ends the loop; each positive value is the field number of the next
            // entry.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // The object is created lazily on the first field, so an instance
                            // passed in by the caller is filled in place rather than replaced.
                            // NoteObject registers the new object with the reader right away,
                            // before any of its fields are set, so reference tracking in the
                            // reader can see it.
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            int num2 = reader.ReadInt32();
                            instance.startTimestamp = num2;
                            continue;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            int num3 = reader.ReadInt32();
                            instance.idDuel = num3;
                            continue;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            // ReadSingle expects the 4-byte fixed32 encoding that the writer uses
                            // for floats.
                            float num4 = reader.ReadSingle();
                            instance.resultForPlayerZero = num4;
                            continue;
                        }
                    case 4:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            int num5 = reader.ReadInt32();
                            instance.idLocation = num5;
                            continue;
                        }
                    case 5:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            // Any players already on the instance are kept; the entries decoded
                            // here are appended after them.
                            ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer[] array = instance.players;
                            ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer[] array2;
                            // The field number is kept so the loop below can tell whether the next
                            // header repeats this same field; a different field ends the batch and
                            // is handled by the outer loop.
                            List<ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer> list = new List<ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                // Each player is a length-delimited sub-message: StartSubItem
                                // limits the reader to its bytes so the nested Read stops at its
                                // end, and EndSubItem must be called with the same token before
                                // the next header is read. Passing null makes every entry a new
                                // object.
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer item = Read((ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer)null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            // fieldNumber is reused from here on to hold the count of existing
                            // players, which is both the copy offset and the test for whether an
                            // old array has to be copied.
                            ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer[] array3 = array;
                            int num6;
                            if (array == null)
                            {
                                num6 = 0;
                            }
                            else
                            {
                                num6 = array3.Length;
                            }
                            fieldNumber = num6;
                            // Worked example: two existing players plus three decoded ones give an
                            // array of length 5, with the old entries at indices 0 and 1 and the
                            // new ones at 2 through 4. With no existing array the length is just
                            // the number decoded.
                            array2 = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer[num6 + list.Count];
                            if (fieldNumber != 0)
                            {
                                array.CopyTo(array2, 0);
                            }
                            list.CopyTo(array2, fieldNumber);
                            if (array2 != null)
                            {
                                instance.players = array2;
                            }
                            continue;
                        }
                }
                // An unrecognised field still forces the instance into existence, so the caller
                // always gets an object back once any field has been seen.
                if (instance == null)
                {
                    instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult();
                    ProtoReader.NoteObject(instance, reader);
                }
                // SkipField consumes the value according to its wire type so the next header lines
                // up; the skipped data is not stored on the object.
                reader.SkipField();
            }
            // An empty message, with no fields at all, still produces a new object with default
            // values rather than null.
            if (instance == null)
            {
                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult();
                ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }

        /// <summary>
        /// Writes a duel player's fields in ascending field-number order. Floats 2 and 3 are always
        /// written, even when zero; reference fields and nullable ints are written only when
        /// present, and the repeated fields emit one header per element. The caller is responsible
        /// for opening the enclosing sub-item.
        /// </summary>
        private static void Write(ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer instance, ProtoWriter writer)
        {
            ClientConnection.ChampionshipRecord championshipRecord = instance.record;
            if (championshipRecord != null)
            {
                // Nested messages use the length-delimited wire type: StartSubItem reserves room
                // for the length, the nested Write fills in the body, and EndSubItem completes the
                // length, so the token pair must wrap exactly one nested Write.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(championshipRecord, writer);
                Write(championshipRecord, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // Fixed32 stores the float as 4 bytes, matching ReadSingle on the read side.
            float num = instance.previousElo;
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(num, writer);
            float num2 = instance.currentElo;
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(num2, writer);
            ClientConnection.ItemRef[] array = instance.rewards;
            if (array != null)
            {
                foreach (ClientConnection.ItemRef itemRef in array)
                {
                    // Null reward entries are left out of the output entirely, so the reader sees
                    // fewer elements than the array holds; for example, an array of [a, null, b]
                    // is read back as two rewards.
                    if (itemRef != null)
                    {
                        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                        SubItemToken token2 = ProtoWriter.StartSubItem(itemRef, writer);
                        Write(itemRef, writer);
                        ProtoWriter.EndSubItem(token2, writer);
                    }
                }
            }
            // A null player writes nothing, and on reading the absence of field 5 leaves the
            // player unset.
            ClientConnection.Profile player = instance.player;
            if (player != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token3 = ProtoWriter.StartSubItem(player, writer);
                Write(player, writer);
                ProtoWriter.EndSubItem(token3, writer);
            }
            // The nullable fields are written only when they hold a value, so on reading, HasValue
            // tells an explicit 0 apart from a field that was never sent.
            int? num3 = instance.idWeapon;
            if (num3 != null)
            {
                int valueOrDefault = num3.GetValueOrDefault();
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                // In the varint encoding a negative int32 takes ten bytes on the wire, while small
                // non-negative values take one or two.
                ProtoWriter.WriteInt32(valueOrDefault, writer);
            }
            num3 = instance.idAmmo;
            if (num3 != null)
            {
                int valueOrDefault2 = num3.GetValueOrDefault();
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(valueOrDefault2, writer);
            }
            int[] array2 = instance.idPerks;
            if (array2 != null)
            {
                // Perks are written unpacked, one header plus varint per id. The matching Read
                // accepts both this form and the packed form.
                foreach (int fieldValue in array2)
                {
                    ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(fieldValue, writer);
                }
            }
            num3 = instance.idFreeHuntBuff;
            if (num3 != null)
            {
                int valueOrDefault3 = num3.GetValueOrDefault();
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(valueOrDefault3, writer);
            }
        }

        /// <summary>
        /// Reads a duel player, merging into instance when it is non-null, with the same lazy
        /// creation, unknown-field skipping and never-null result as the duel result reader. Nested
        /// record and profile fields merge into the existing objects, while rewards and perk ids
        /// are appended to the arrays already present.
        /// </summary>
        private static ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer Read(ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer instance, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            // The existing record is passed into the nested Read, so its fields
                            // are merged rather than replaced when this field appears more than
                            // once or the instance already has a record.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            ClientConnection.ChampionshipRecord championshipRecord = Read(instance.record, reader);
                            ProtoReader.EndSubItem(token, reader);
                            ClientConnection.ChampionshipRecord championshipRecord2 = championshipRecord;
                            // The nested Read returns a non-null object, so this assignment only
                            // changes the reference when there was no record before.
                            if (championshipRecord2 != null)
                            {
                                instance.record = championshipRecord2;
                            }
                            continue;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            float num2 = reader.ReadSingle();
                            instance.previousElo = num2;
                            continue;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            float num3 = reader.ReadSingle();
                            instance.currentElo = num3;
                            continue;
                        }
                    case 4:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            // Rewards decoded here are appended after any already on the instance,
                            // using the same copy-and-extend steps as the player list in the duel
                            // result reader.
                            ClientConnection.ItemRef[] rewards = instance.rewards;
                            List<ClientConnection.ItemRef> list = new List<ClientConnection.ItemRef>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                SubItemToken token2 = ProtoReader.StartSubItem(reader);
                                // Passing null creates a fresh ItemRef for each entry instead of
                                // merging into an existing element.
                                ClientConnection.ItemRef item = Read((ClientConnection.ItemRef)null, reader);
                                ProtoReader.EndSubItem(token2, reader);
                                list.Add(item);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            ClientConnection.ItemRef[] array = rewards;
                            int num2;
                            if (rewards == null)
                            {
                                num2 = 0;
                            }
                            else
                            {
                                num2 = array.Length;
                            }
                            fieldNumber = num2;
                            // The new length is the old count plus the decoded count; the existing
                            // items go first, then the new ones, starting at the old count.
                            ClientConnection.ItemRef[] array2 = new ClientConnection.ItemRef[num2 + list.Count];
                            if (fieldNumber != 0)
                            {
                                rewards.CopyTo(array2, 0);
                            }
                            list.CopyTo(array2, fieldNumber);
                            if (array2 != null)
                            {
                                instance.rewards = array2;
                            }
                            continue;
                        }
                    case 5:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            SubItemToken token3 = ProtoReader.StartSubItem(reader);
                            // As with the record, the existing profile is merged in place, and the
                            // result is kept only when it is non-null.
                            ClientConnection.Profile profile = Read(instance.player, reader);
                            ProtoReader.EndSubItem(token3, reader);
                            ClientConnection.Profile profile2 = profile;
                            if (profile2 != null)
                            {
                                instance.player = profile2;
                            }
                            continue;
                        }
                    case 6:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            // Wrapping the value in a nullable marks the field as present, even
                            // when the value on the wire is zero.
                            int? num4 = new int?(reader.ReadInt32());
                            instance.idWeapon = num4;
                            continue;
                        }
                    case 7:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            int? num5 = new int?(reader.ReadInt32());
                            instance.idAmmo = num5;
                            continue;
                        }
                    case 8:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            // Perk ids can arrive in either of two layouts, and both add to the
                            // same list before being appended to any existing ids.
                            int[] idPerks = instance.idPerks;
                            int[] array3;
                            List<int> list2 = new List<int>();
                            int fieldNumber2;
                            // A varint wire type means the unpacked form: one header per value,
                            // read for as long as the next header repeats field 8.
                            if (reader.WireType != WireType.String)
                            {
                                fieldNumber2 = reader.FieldNumber;
                                do
                                {
                                    list2.Add(reader.ReadInt32());
                                }
                                while (reader.TryReadFieldHeader(fieldNumber2));
                            }
                            else
                            {
                                // The length-delimited wire type means the packed form: one block
                                // holding consecutive varints, read until HasSubValue reports the
                                // end of the block, and then closed with EndSubItem.
                                SubItemToken token4 = ProtoReader.StartSubItem(reader);
                                while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                {
                                    list2.Add(reader.ReadInt32());
                                }
                                ProtoReader.EndSubItem(token4, reader);
                            }
                            int[] array4 = idPerks;
                            int num4;
                            if (idPerks == null)
                            {
                                num4 = 0;
                            }
                            else
                            {
                                num4 = array4.Length;
                            }
                            fieldNumber2 = num4;
                            // Example: existing ids [4, 7] followed by a packed block holding 9
                            // and 12 produce [4, 7, 9, 12].
                            array3 = new int[num4 + list2.Count];
                            if (fieldNumber2 != 0)
                            {
                                idPerks.CopyTo(array3, 0);
                            }
                            list2.CopyTo(array3, fieldNumber2);
                            if (array3 != null)
                            {
                                instance.idPerks = array3;
                            }
                            continue;
                        }
                    case 9:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            // Setting a nullable value means this field is present even when the
                            // value read is zero.
                            int? num6 = new int?(reader.ReadInt32());
                            instance.idFreeHuntBuff = num6;
                            continue;
                        }
                }
                if (instance == null)
                {
                    instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                    ProtoReader.NoteObject(instance, reader);
                }
                // Unknown fields are read past and thrown away, so writing the object out again
                // will not include them.
                reader.SkipField();
            }
            // As in the other readers, an empty sub-message yields a default object, not null.
            if (instance == null)
            {
                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }

        /// <summary>
        /// Writes an Elo reward as repeated field 1, one length-delimited ItemRef per non-null
        /// entry; a null or empty rewards array writes nothing.
        /// </summary>
        private static void Write(ClientConnection.ResponsePeekMessagesFromMailbox.Message.EloReward instance, ProtoWriter writer)
        {
            ClientConnection.ItemRef[] rewards = instance.rewards;
            if (rewards != null)
            {
                foreach (ClientConnection.ItemRef itemRef in rewards)
                {
                    if (itemRef != null)
                    {
                        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                        SubItemToken token = ProtoWriter.StartSubItem(itemRef, writer);
                        Write(itemRef, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Reads an Elo reward. Only field 1 is known; its item entries are appended after any
        /// rewards already on the instance, and every other field is skipped. The result is never
        /// null.
        /// </summary>
        private static ClientConnection.ResponsePeekMessagesFromMailbox.Message.EloReward Read(ClientConnection.ResponsePeekMessagesFromMailbox.Message.EloReward instance, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // A single field number is recognised here, so an if statement takes the place of
                // a switch; any other number falls through to the skip step.
                if (num == 1)
                {
                    if (instance == null)
                    {
                        instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.EloReward();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    // Existing rewards are kept and new ones appended, so reading two Elo reward
                    // messages into the same object combines their rewards.
                    ClientConnection.ItemRef[] rewards = instance.rewards;
                    List<ClientConnection.ItemRef> list = new List<ClientConnection.ItemRef>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        ClientConnection.ItemRef item = Read((ClientConnection.ItemRef)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    ClientConnection.ItemRef[] array = rewards;
                    int num2;
                    if (rewards == null)
                    {
                        num2 = 0;
                    }
                    else
                    {
                        num2 = array.Length;
                    }
                    fieldNumber = num2;
                    // Example: with no existing rewards and three decoded items, the new array has
                    // length 3, and the copy of the old array is skipped because the stored count
                    // is 0.
                    ClientConnection.ItemRef[] array2 = new ClientConnection.ItemRef[num2 + list.Count];
                    if (fieldNumber != 0)
                    {
                        rewards.CopyTo(array2, 0);
                    }
                    list.CopyTo(array2, fieldNumber);
                    if (array2 != null)
                    {
                        instance.rewards = array2;
                    }
                    continue;
                }
                // Unknown field numbers still create the instance before being skipped, matching
                // the other readers.
                if (instance == null)
                {
                    instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.EloReward();
                    ProtoReader.NoteObject(instance, reader);
                }
                reader.SkipField();
            }
            if (instance == null)
            {
                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.EloReward();
                ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }

        /// <summary>
        /// Writes the three nullable ints of a licence unlock as varint fields 1 to 3, each only
        /// when it has a value; an object with all three null writes no bytes.
        /// </summary>
        private static void Write(ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock instance, ProtoWriter writer)
        {
            int? num = instance.locationId;
            if (num != null)
            {
                int valueOrDefault = num.GetValueOrDefault();
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(valueOrDefault, writer);
            }
            num = instance.licenceId;
            if (num != null)
            {
                int valueOrDefault2 = num.GetValueOrDefault();
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(valueOrDefault2, writer);
            }
            num = instance.level;
            if (num != null)
            {
                int valueOrDefault3 = num.GetValueOrDefault();
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(valueOrDefault3, writer);
            }
        }

        /// <summary>
        /// Reads a licence unlock into a new or existing instance. Each known field sets its
        /// nullable value, with the last occurrence winning, fields that are not present keep their
        /// current value, and unknown fields are skipped.
        /// </summary>
        private static ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock Read(ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock instance, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            // Wrapping the value marks the field as present; because the reader
                            // only ever assigns, it never clears a value that was already set.
                            int? num2 = new int?(reader.ReadInt32());
                            instance.locationId = num2;
                            continue;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            int? num3 = new int?(reader.ReadInt32());
                            instance.licenceId = num3;
                            continue;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            int? num4 = new int?(reader.ReadInt32());
                            instance.level = num4;
                            continue;
                        }
                }
                if (instance == null)
                {
                    instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock();
                    ProtoReader.NoteObject(instance, reader);
                }
                reader.SkipField();
            }
            if (instance == null)
            {
                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock();
                ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }

        /// <summary>
        /// Writes purchase details: strings 1, 2, 5 and 6 only when non-null, and ints 3 and 4
        /// always as varints. An empty string is still written, as a zero-length field, so only
        /// null is left out.
        /// </summary>
        private static void Write(ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo instance, ProtoWriter writer)
        {
            string transactionId = instance.transactionId;
            if (transactionId != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(transactionId, writer);
            }
            string currency = instance.currency;
            if (currency != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(currency, writer);
            }
            // Price and timestamp are plain ints with no presence test, so a zero value is still
            // written and read back as zero.
            int fieldValue = instance.price;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(fieldValue, writer);
            int fieldValue2 = instance.timestamp;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(fieldValue2, writer);
            string packId = instance.packId;
            if (packId != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(packId, writer);
            }
            string countryCode = instance.countryCode;
            if (countryCode != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(countryCode, writer);
            }
        }

        /// <summary>
        /// Reads purchase details into a new or existing instance. String fields 1, 2, 5 and 6 are
        /// assigned only when ReadString returns a non-null value, ints 3 and 4 are assigned
        /// directly, repeated fields keep the last value, and unknown fields are skipped.
        /// </summary>
        private static ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo Read(ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo instance, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            // The null check means a string already on the instance is never
                            // overwritten with null; a zero-length field sets an empty string.
                            string text = reader.ReadString();
                            if (text != null)
                            {
                                instance.transactionId = text;
                            }
                            continue;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            string text2 = reader.ReadString();
                            if (text2 != null)
                            {
                                instance.currency = text2;
                            }
                            continue;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            // ReadInt32 decodes the varint written by WriteInt32, including the
                            // ten-byte form used for negative values.
                            int num2 = reader.ReadInt32();
                            instance.price = num2;
                            continue;
                        }
                    case 4:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            int num3 = reader.ReadInt32();
                            instance.timestamp = num3;
                            continue;
                        }
                    case 5:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            string text3 = reader.ReadString();
                            if (text3 != null)
                            {
                                instance.packId = text3;
                            }
                            continue;
                        }
                    case 6:
                        {
                            if (instance == null)
                            {
                                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo();
                                ProtoReader.NoteObject(instance, reader);
                            }
                            string text4 = reader.ReadString();
                            if (text4 != null)
                            {
                                instance.countryCode = text4;
                            }
                            continue;
                        }
                }
                if (instance == null)
                {
                    instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo();
                    ProtoReader.NoteObject(instance, reader);
                }
                reader.SkipField();
            }
            if (instance == null)
            {
                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo();
                ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }

        /// <summary>
        /// Writes a received purchase as repeated field 1, one length-delimited ItemRef per
        /// non-null element; null elements are left out, so a reader sees only the non-null items.
        /// </summary>
        private static void Write(ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseReceived instance, ProtoWriter writer)
        {
            ClientConnection.ItemRef[] item = instance.item;
            if (item != null)
            {
                foreach (ClientConnection.ItemRef itemRef in item)
                {
                    if (itemRef != null)
                    {
                        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                        SubItemToken token = ProtoWriter.StartSubItem(itemRef, writer);
                        Write(itemRef, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a received purchase. Field 1 items are appended after any existing items on the
        /// instance, other fields are skipped, and an empty message yields a new default object.
        /// </summary>
        private static ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseReceived Read(ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseReceived instance, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (instance == null)
                    {
                        instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseReceived();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    ClientConnection.ItemRef[] item = instance.item;
                    List<ClientConnection.ItemRef> list = new List<ClientConnection.ItemRef>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Each item gets its own ItemRef, read inside its own
                        // StartSubItem/EndSubItem pair so the nested reader stops at the end of
                        // that item's bytes.
                        ClientConnection.ItemRef item2 = Read((ClientConnection.ItemRef)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(item2);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    ClientConnection.ItemRef[] array = item;
                    int num2;
                    if (item == null)
                    {
                        num2 = 0;
                    }
                    else
                    {
                        num2 = array.Length;
                    }
                    fieldNumber = num2;
                    // The old items go first, then the new ones. For example, one existing item
                    // plus two decoded items gives a three-element array, with the decoded items
                    // at indices 1 and 2.
                    ClientConnection.ItemRef[] array2 = new ClientConnection.ItemRef[num2 + list.Count];
                    if (fieldNumber != 0)
                    {
                        item.CopyTo(array2, 0);
                    }
                    list.CopyTo(array2, fieldNumber);
                    if (array2 != null)
                    {
                        instance.item = array2;
                    }
                    continue;
                }
                if (instance == null)
                {
                    instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseReceived();
                    ProtoReader.NoteObject(instance, reader);
                }
                reader.SkipField();
            }
            if (instance == null)
            {
                instance = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseReceived();
                ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }
    }
