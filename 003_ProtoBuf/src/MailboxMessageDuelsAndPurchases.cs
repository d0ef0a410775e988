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
        /// Reads a DuelResult from the stream, or merges into the instance passed in. The instance
        /// is created lazily on the first field and noted with the reader so references can be
        /// tracked. Even an empty message returns a new object, never null.
        /// </summary>
        private static ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult Read(ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult();
                                // The new object must be registered before any of its fields are
                                // read, so that reference tracking sees it as the owner of what
                                // follows.
                                ProtoReader.NoteObject(a, b);
                            }
                            int num2 = b.ReadInt32();
                            a.startTimestamp = num2;
                            continue;
                        }
                    case 2:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult();
                                ProtoReader.NoteObject(a, b);
                            }
                            int num3 = b.ReadInt32();
                            a.idDuel = num3;
                            continue;
                        }
                    case 3:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult();
                                ProtoReader.NoteObject(a, b);
                            }
                            float num4 = b.ReadSingle();
                            a.resultForPlayerZero = num4;
                            continue;
                        }
                    case 4:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult();
                                ProtoReader.NoteObject(a, b);
                            }
                            int num5 = b.ReadInt32();
                            a.idLocation = num5;
                            continue;
                        }
                    case 5:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult();
                                ProtoReader.NoteObject(a, b);
                            }
                            ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer[] array = a.players;
                            ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer[] array2;
                            List<ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer> list = new List<ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer>();
                            int fieldNumber = b.FieldNumber;
                            do
                            {
                                // Each element is a length-prefixed sub-message, so StartSubItem
                                // and EndSubItem must bracket the nested Read; if EndSubItem is
                                // dropped, the reader is left inside the element and the next
                                // field header comes out of the wrong bytes.
                                SubItemToken token = ProtoReader.StartSubItem(b);
                                // A null target is passed so every element becomes a new
                                // DuelPlayer rather than being merged into an existing one.
                                ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer item = Read((ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer)null, b);
                                ProtoReader.EndSubItem(token, b);
                                list.Add(item);
                            }
                            while (b.TryReadFieldHeader(fieldNumber));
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
                            // The new array holds the existing players first and then the ones
                            // just read, so a repeated field appends and never replaces. For
                            // example, 2 existing players and 3 decoded ones give an array of
                            // length 5, and the decoded ones start at index 2.
                            array2 = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer[num6 + list.Count];
                            // When there is no existing array, the length is 0, so this check also
                            // guards the CopyTo call on a null array.
                            if (fieldNumber != 0)
                            {
                                array.CopyTo(array2, 0);
                            }
                            list.CopyTo(array2, fieldNumber);
                            object obj2 = array2;
                            if (obj2 != null)
                            {
                                a.players = array2;
                            }
                            continue;
                        }
                }
                // Unknown field numbers are skipped rather than rejected, so older readers accept
                // messages that carry newer fields. The object is still created first, so that a
                // message holding only unknown fields does not yield null.
                object obj3 = a;
                if (obj3 == null)
                {
                    a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult();
                    ProtoReader.NoteObject(a, b);
                }
                b.SkipField();
            }
            // A message with no fields at all, or whose first header is 0, still produces an
            // instance here.
            object obj4 = a;
            if (obj4 == null)
            {
                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult();
                ProtoReader.NoteObject(a, b);
            }
            return a;
        }

        /// <summary>
        /// Writes a DuelPlayer in field-number order. Reference-type and nullable members are left
        /// out when null. The two Elo floats are always written, even when they are 0.
        /// </summary>
        private static void Write(ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer a, ProtoWriter b)
        {
            ClientConnection.ChampionshipRecord championshipRecord = a.record;
            // A null record writes nothing, so after a round trip the record stays null instead of
            // becoming an empty object.
            if (championshipRecord != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                SubItemToken token = ProtoWriter.StartSubItem(championshipRecord, b);
                Write(championshipRecord, b);
                ProtoWriter.EndSubItem(token, b);
            }
            float num = a.previousElo;
            // The Elo values go out as Fixed32 on the wire. The reader's ReadSingle expects this
            // wire type, so the two sides must change together.
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, b);
            ProtoWriter.WriteSingle(num, b);
            float num2 = a.currentElo;
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, b);
            ProtoWriter.WriteSingle(num2, b);
            ClientConnection.ItemRef[] array = a.rewards;
            if (array != null)
            {
                // The rewards are written as repeated fields with one header per element. Null
                // entries are skipped silently, so the array that is read back can be shorter than
                // the one written. For example, [x, null, y] reads back as [x, y].
                foreach (ClientConnection.ItemRef itemRef in array)
                {
                    if (itemRef != null)
                    {
                        ProtoWriter.WriteFieldHeader(4, WireType.String, b);
                        SubItemToken token2 = ProtoWriter.StartSubItem(itemRef, b);
                        Write(itemRef, b);
                        ProtoWriter.EndSubItem(token2, b);
                    }
                }
            }
            ClientConnection.Profile player = a.player;
            if (player != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, b);
                SubItemToken token3 = ProtoWriter.StartSubItem(player, b);
                Write(player, b);
                ProtoWriter.EndSubItem(token3, b);
            }
            // The nullable ids are written only when they hold a value. When absent they stay null
            // on read, which is how "unset" is told apart from 0.
            int? num3 = a.idWeapon;
            if (num3 != null)
            {
                int valueOrDefault = num3.GetValueOrDefault();
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
                ProtoWriter.WriteInt32(valueOrDefault, b);
            }
            num3 = a.idAmmo;
            if (num3 != null)
            {
                int valueOrDefault2 = num3.GetValueOrDefault();
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
                ProtoWriter.WriteInt32(valueOrDefault2, b);
            }
            int[] array2 = a.idPerks;
            if (array2 != null)
            {
                // The perks are written unpacked, with one Variant header per value. The reader
                // accepts both this form and the packed form.
                foreach (int fieldValue in array2)
                {
                    ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
                    ProtoWriter.WriteInt32(fieldValue, b);
                }
            }
            num3 = a.idFreeHuntBuff;
            if (num3 != null)
            {
                int valueOrDefault3 = num3.GetValueOrDefault();
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
                ProtoWriter.WriteInt32(valueOrDefault3, b);
            }
        }

        /// <summary>
        /// Reads a DuelPlayer, or merges into the instance passed in. Its shape matches the
        /// DuelResult reader: lazy creation, unknown fields skipped, and never returning null.
        /// </summary>
        private static ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer Read(ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                                ProtoReader.NoteObject(a, b);
                            }
                            SubItemToken token = ProtoReader.StartSubItem(b);
                            // The existing record is passed as the target, so a repeated field 1
                            // merges into the same record rather than replacing it.
                            ClientConnection.ChampionshipRecord championshipRecord = Read(a.record, b);
                            ProtoReader.EndSubItem(token, b);
                            ClientConnection.ChampionshipRecord championshipRecord2 = championshipRecord;
                            object obj2 = championshipRecord2;
                            // The record is assigned only when the nested read yields an object.
                            // The nested reader always returns an instance, so this branch is
                            // always taken.
                            if (obj2 != null)
                            {
                                a.record = championshipRecord2;
                            }
                            continue;
                        }
                    case 2:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                                ProtoReader.NoteObject(a, b);
                            }
                            float num2 = b.ReadSingle();
                            a.previousElo = num2;
                            continue;
                        }
                    case 3:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                                ProtoReader.NoteObject(a, b);
                            }
                            float num3 = b.ReadSingle();
                            a.currentElo = num3;
                            continue;
                        }
                    case 4:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                                ProtoReader.NoteObject(a, b);
                            }
                            ClientConnection.ItemRef[] rewards = a.rewards;
                            List<ClientConnection.ItemRef> list = new List<ClientConnection.ItemRef>();
                            int fieldNumber = b.FieldNumber;
                            do
                            {
                                SubItemToken token2 = ProtoReader.StartSubItem(b);
                                // Each reward element is read into a fresh ItemRef and then
                                // appended after any rewards that are already present, in the same
                                // way as players in DuelResult.
                                ClientConnection.ItemRef item = Read((ClientConnection.ItemRef)null, b);
                                ProtoReader.EndSubItem(token2, b);
                                list.Add(item);
                            }
                            while (b.TryReadFieldHeader(fieldNumber));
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
                            ClientConnection.ItemRef[] array2 = new ClientConnection.ItemRef[num2 + list.Count];
                            if (fieldNumber != 0)
                            {
                                rewards.CopyTo(array2, 0);
                            }
                            list.CopyTo(array2, fieldNumber);
                            object obj2 = array2;
                            if (obj2 != null)
                            {
                                a.rewards = array2;
                            }
                            continue;
                        }
                    case 5:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                                ProtoReader.NoteObject(a, b);
                            }
                            SubItemToken token3 = ProtoReader.StartSubItem(b);
                            // The existing profile is passed in, so repeated occurrences of field
                            // 5 merge into one Profile.
                            ClientConnection.Profile profile = Read(a.player, b);
                            ProtoReader.EndSubItem(token3, b);
                            ClientConnection.Profile profile2 = profile;
                            object obj2 = profile2;
                            if (obj2 != null)
                            {
                                a.player = profile2;
                            }
                            continue;
                        }
                    case 6:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                                ProtoReader.NoteObject(a, b);
                            }
                            // Any value that is present, including 0, sets the nullable, so an
                            // explicit 0 on the wire differs from an absent field.
                            int? num4 = new int?(b.ReadInt32());
                            a.idWeapon = num4;
                            continue;
                        }
                    case 7:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                                ProtoReader.NoteObject(a, b);
                            }
                            int? num5 = new int?(b.ReadInt32());
                            a.idAmmo = num5;
                            continue;
                        }
                    case 8:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                                ProtoReader.NoteObject(a, b);
                            }
                            int[] idPerks = a.idPerks;
                            int[] array3;
                            List<int> list2 = new List<int>();
                            int fieldNumber2;
                            // Perks can arrive either unpacked, as one Variant per header, or
                            // packed, as a single length-delimited block of varints. The wire type
                            // decides which form this is. The writer emits the unpacked form, but
                            // packed input from other senders is still accepted.
                            if (b.WireType != WireType.String)
                            {
                                fieldNumber2 = b.FieldNumber;
                                do
                                {
                                    list2.Add(b.ReadInt32());
                                }
                                while (b.TryReadFieldHeader(fieldNumber2));
                            }
                            else
                            {
                                SubItemToken token4 = ProtoReader.StartSubItem(b);
                                // HasSubValue stops at the end of the packed block, so an empty
                                // packed block adds no perks but still leaves a non-null array.
                                while (ProtoReader.HasSubValue(WireType.Variant, b))
                                {
                                    list2.Add(b.ReadInt32());
                                }
                                ProtoReader.EndSubItem(token4, b);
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
                            // Newly read perks are added after the existing ones. For example,
                            // existing [3] plus packed [5, 7] gives [3, 5, 7].
                            array3 = new int[num4 + list2.Count];
                            if (fieldNumber2 != 0)
                            {
                                idPerks.CopyTo(array3, 0);
                            }
                            list2.CopyTo(array3, fieldNumber2);
                            object obj2 = array3;
                            if (obj2 != null)
                            {
                                a.idPerks = array3;
                            }
                            continue;
                        }
                    case 9:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                                ProtoReader.NoteObject(a, b);
                            }
                            int? num6 = new int?(b.ReadInt32());
                            a.idFreeHuntBuff = num6;
                            continue;
                        }
                }
                object obj3 = a;
                if (obj3 == null)
                {
                    a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                    ProtoReader.NoteObject(a, b);
                }
                b.SkipField();
            }
            object obj4 = a;
            if (obj4 == null)
            {
                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer();
                ProtoReader.NoteObject(a, b);
            }
            return a;
        }

        /// <summary>
        /// Writes only the reward list, one field-1 sub-message per non-null ItemRef. A null or
        /// empty list writes nothing at all.
        /// </summary>
        private static void Write(ClientConnection.ResponsePeekMessagesFromMailbox.Message.EloReward a, ProtoWriter b)
        {
            ClientConnection.ItemRef[] rewards = a.rewards;
            if (rewards != null)
            {
                foreach (ClientConnection.ItemRef itemRef in rewards)
                {
                    if (itemRef != null)
                    {
                        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                        SubItemToken token = ProtoWriter.StartSubItem(itemRef, b);
                        Write(itemRef, b);
                        ProtoWriter.EndSubItem(token, b);
                    }
                }
            }
        }

        /// <summary>
        /// Reads an EloReward. Repeated occurrences of field 1 append to the existing rewards, and
        /// any other field number is skipped.
        /// </summary>
        private static ClientConnection.ResponsePeekMessagesFromMailbox.Message.EloReward Read(ClientConnection.ResponsePeekMessagesFromMailbox.Message.EloReward a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    object obj = a;
                    if (obj == null)
                    {
                        a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.EloReward();
                        ProtoReader.NoteObject(a, b);
                    }
                    // The rewards that are already present are kept and placed ahead of the new
                    // elements, so merging into an existing object adds to its list instead of
                    // resetting it.
                    ClientConnection.ItemRef[] rewards = a.rewards;
                    List<ClientConnection.ItemRef> list = new List<ClientConnection.ItemRef>();
                    int fieldNumber = b.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(b);
                        ClientConnection.ItemRef item = Read((ClientConnection.ItemRef)null, b);
                        ProtoReader.EndSubItem(token, b);
                        list.Add(item);
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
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
                    ClientConnection.ItemRef[] array2 = new ClientConnection.ItemRef[num2 + list.Count];
                    if (fieldNumber != 0)
                    {
                        rewards.CopyTo(array2, 0);
                    }
                    list.CopyTo(array2, fieldNumber);
                    object obj2 = array2;
                    if (obj2 != null)
                    {
                        a.rewards = array2;
                    }
                    continue;
                }
                object obj3 = a;
                if (obj3 == null)
                {
                    a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.EloReward();
                    ProtoReader.NoteObject(a, b);
                }
                b.SkipField();
            }
            object obj4 = a;
            if (obj4 == null)
            {
                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.EloReward();
                ProtoReader.NoteObject(a, b);
            }
            return a;
        }

        /// <summary>
        /// All three fields are nullable and are written only when they hold a value. An instance
        /// with nothing set serializes to zero bytes.
        /// </summary>
        private static void Write(ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock a, ProtoWriter b)
        {
            int? num = a.locationId;
            if (num != null)
            {
                int valueOrDefault = num.GetValueOrDefault();
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                ProtoWriter.WriteInt32(valueOrDefault, b);
            }
            num = a.licenceId;
            if (num != null)
            {
                int valueOrDefault2 = num.GetValueOrDefault();
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
                ProtoWriter.WriteInt32(valueOrDefault2, b);
            }
            num = a.level;
            if (num != null)
            {
                int valueOrDefault3 = num.GetValueOrDefault();
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
                ProtoWriter.WriteInt32(valueOrDefault3, b);
            }
        }

        /// <summary>
        /// Reads a LicenceUnlock. Each field that is present sets its nullable, including when the
        /// value is 0. If a field number repeats, the last value wins.
        /// </summary>
        private static ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock Read(ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock();
                                ProtoReader.NoteObject(a, b);
                            }
                            int? num2 = new int?(b.ReadInt32());
                            a.locationId = num2;
                            continue;
                        }
                    case 2:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock();
                                ProtoReader.NoteObject(a, b);
                            }
                            int? num3 = new int?(b.ReadInt32());
                            a.licenceId = num3;
                            continue;
                        }
                    case 3:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock();
                                ProtoReader.NoteObject(a, b);
                            }
                            int? num4 = new int?(b.ReadInt32());
                            a.level = num4;
                            continue;
                        }
                }
                object obj2 = a;
                if (obj2 == null)
                {
                    a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock();
                    ProtoReader.NoteObject(a, b);
                }
                b.SkipField();
            }
            object obj3 = a;
            if (obj3 == null)
            {
                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock();
                ProtoReader.NoteObject(a, b);
            }
            return a;
        }

        /// <summary>
        /// String fields are written only when they are not null, while an empty string is still
        /// written. Price and timestamp are plain ints and are always written, even when 0.
        /// </summary>
        private static void Write(ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo a, ProtoWriter b)
        {
            string transactionId = a.transactionId;
            if (transactionId != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                ProtoWriter.WriteString(transactionId, b);
            }
            string currency = a.currency;
            if (currency != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                ProtoWriter.WriteString(currency, b);
            }
            int fieldValue = a.price;
            // A negative price or timestamp is encoded by WriteInt32 as a ten-byte varint, not
            // zigzag. The reader's ReadInt32 must use the same encoding.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(fieldValue, b);
            int fieldValue2 = a.timestamp;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt32(fieldValue2, b);
            string packId = a.packId;
            if (packId != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, b);
                ProtoWriter.WriteString(packId, b);
            }
            string countryCode = a.countryCode;
            if (countryCode != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, b);
                ProtoWriter.WriteString(countryCode, b);
            }
        }

        /// <summary>
        /// Reads a PurchaseInfo. A null string result leaves the current value in place. For
        /// scalars and strings, a repeated field overwrites the earlier value.
        /// </summary>
        private static ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo Read(ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo();
                                ProtoReader.NoteObject(a, b);
                            }
                            string text = b.ReadString();
                            // The null guard keeps a merge from clearing a transaction id that is
                            // already set.
                            if (text != null)
                            {
                                a.transactionId = text;
                            }
                            continue;
                        }
                    case 2:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo();
                                ProtoReader.NoteObject(a, b);
                            }
                            string text2 = b.ReadString();
                            if (text2 != null)
                            {
                                a.currency = text2;
                            }
                            continue;
                        }
                    case 3:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo();
                                ProtoReader.NoteObject(a, b);
                            }
                            int num2 = b.ReadInt32();
                            a.price = num2;
                            continue;
                        }
                    case 4:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo();
                                ProtoReader.NoteObject(a, b);
                            }
                            int num3 = b.ReadInt32();
                            a.timestamp = num3;
                            continue;
                        }
                    case 5:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo();
                                ProtoReader.NoteObject(a, b);
                            }
                            string text3 = b.ReadString();
                            if (text3 != null)
                            {
                                a.packId = text3;
                            }
                            continue;
                        }
                    case 6:
                        {
                            object obj = a;
                            if (obj == null)
                            {
                                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo();
                                ProtoReader.NoteObject(a, b);
                            }
                            string text4 = b.ReadString();
                            if (text4 != null)
                            {
                                a.countryCode = text4;
                            }
                            continue;
                        }
                }
                object obj2 = a;
                if (obj2 == null)
                {
                    a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo();
                    ProtoReader.NoteObject(a, b);
                }
                b.SkipField();
            }
            object obj3 = a;
            if (obj3 == null)
            {
                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo();
                ProtoReader.NoteObject(a, b);
            }
            return a;
        }

        /// <summary>
        /// Writes the received items as a repeated field 1. Null entries are dropped, so the count
        /// can shrink across a round trip.
        /// </summary>
        private static void Write(ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseReceived a, ProtoWriter b)
        {
            ClientConnection.ItemRef[] item = a.item;
            if (item != null)
            {
                foreach (ClientConnection.ItemRef itemRef in item)
                {
                    if (itemRef != null)
                    {
                        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                        SubItemToken token = ProtoWriter.StartSubItem(itemRef, b);
                        Write(itemRef, b);
                        ProtoWriter.EndSubItem(token, b);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a PurchaseReceived. The items from consecutive and later field-1 occurrences are
        /// all appended, in order, after any items the target already held.
        /// </summary>
        private static ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseReceived Read(ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseReceived a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    object obj = a;
                    if (obj == null)
                    {
                        a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseReceived();
                        ProtoReader.NoteObject(a, b);
                    }
                    ClientConnection.ItemRef[] item = a.item;
                    List<ClientConnection.ItemRef> list = new List<ClientConnection.ItemRef>();
                    int fieldNumber = b.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(b);
                        ClientConnection.ItemRef item2 = Read((ClientConnection.ItemRef)null, b);
                        ProtoReader.EndSubItem(token, b);
                        list.Add(item2);
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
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
                    // The capacity is the existing length plus the number decoded. For example,
                    // null existing items and 4 decoded give an array of 4.
                    ClientConnection.ItemRef[] array2 = new ClientConnection.ItemRef[num2 + list.Count];
                    if (fieldNumber != 0)
                    {
                        item.CopyTo(array2, 0);
                    }
                    list.CopyTo(array2, fieldNumber);
                    object obj2 = array2;
                    if (obj2 != null)
                    {
                        a.item = array2;
                    }
                    continue;
                }
                object obj3 = a;
                if (obj3 == null)
                {
                    a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseReceived();
                    ProtoReader.NoteObject(a, b);
                }
                b.SkipField();
            }
            object obj4 = a;
            if (obj4 == null)
            {
                a = new ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseReceived();
                ProtoReader.NoteObject(a, b);
            }
            return a;
        }
    }
