/*
 * Reads and writes the protobuf wire form of a mailbox message and several of its reward payloads,
 * field by field, as static overloads on the PrecompiledProtos type model. Each Read loops over
 * field headers until the current message or sub-message ends. It creates the target object lazily
 * on the first header and registers it with the reader, then stores a scalar, merges a nested
 * message through the matching Read overload, appends repeated ItemRef entries to the existing
 * array, or skips an unknown field. Each Write emits fields in ascending field-number order,
 * writing ints and booleans unconditionally and strings, nested messages and array elements only
 * when non-null. Nested data on both sides sits between a StartSubItem and EndSubItem pair on the
 * same reader or writer, with the inner Read or Write call between them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PrecompiledProtos : TypeModel
{
    /// <summary>
    /// Decodes one Message from the reader and returns it, merging into the given instance when one
    /// is passed and building a new one otherwise. Fields 1 to 3 are scalars stored directly.
    /// Fields 4 to 19 are nested payloads, each decoded by the Read overload for its type, so a
    /// Message can carry several payload kinds at once if the stream sends them. The result is
    /// never null, even for an empty sub-message.
    /// </summary>
    private static global::ClientConnection.ResponsePeekMessagesFromMailbox.Message Read(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message instance, ProtoBuf.ProtoReader source) {
        // Holds the field number of the header just read; zero or below means the reader has
        // reached the end of the current message or sub-message.
        int num;
        // Each pass consumes exactly one field: a matched case ends with continue, and anything
        // unmatched falls through to the skip below, so the reader always advances.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    // The instance is created only once a header arrives, so a non-null instance
                    // passed in by the caller is filled in place instead of being replaced.
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message();
                        // Registering the new object with the reader right after construction and
                        // before any field is read lets the reader's object tracking refer to it
                        // while its children are still being decoded.
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 1 arrives as a varint; a repeated field 1 in the stream simply
                    // overwrites the earlier value, so the last one wins.
                    int id = source.ReadInt32();
                    instance.id = id;
                    continue;
                }
                case 2: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text = source.ReadString();
                    // A null result leaves the existing sender untouched instead of clearing it,
                    // so merging into an instance never erases a sender already set.
                    if (text != null) {
                        instance.sender = text;
                    }
                    continue;
                }
                case 3: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Any occurrence of field 3 gives the nullable field a concrete value; when
                    // field 3 is absent the field keeps whatever the instance already held.
                    int? seconds = source.ReadInt32();
                    instance.secondsLeftToExpiration = seconds;
                    continue;
                }
                case 4: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // The current payload is handed to the nested Read, so a payload that appears
                    // twice in the stream is merged into one object rather than replaced, and a
                    // payload set on the caller's instance beforehand is extended rather than
                    // discarded.
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChampionshipReward championshipReward = instance.championshipReward;
                    // Opens the length-prefixed sub-message; until the matching EndSubItem, the
                    // nested Read sees only the bytes of this payload and its header loop stops at
                    // the payload's end.
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChampionshipReward read = Read(championshipReward, source);
                    // Must be called with the token from the paired StartSubItem, after the nested
                    // Read has consumed the payload, so the outer loop resumes exactly after this
                    // payload.
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChampionshipReward value = read;
                    // The nested Read always returns an object, so in practice this stores the
                    // merged or newly created payload back onto the message.
                    if (value != null) {
                        instance.championshipReward = value;
                    }
                    continue;
                }
                case 5: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.Offerpack offerpack = instance.offerpack;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.Offerpack read = Read(offerpack, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.Offerpack value = read;
                    if (value != null) {
                        instance.offerpack = value;
                    }
                    continue;
                }
                case 6: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.TournamentReward tournamentReward = instance.tournamentReward;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.TournamentReward read = Read(tournamentReward, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.TournamentReward value = read;
                    if (value != null) {
                        instance.tournamentReward = value;
                    }
                    continue;
                }
                case 7: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.DailyQuestReward dailyQuestReward = instance.dailyQuestReward;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.DailyQuestReward read = Read(dailyQuestReward, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.DailyQuestReward value = read;
                    if (value != null) {
                        instance.dailyQuestReward = value;
                    }
                    continue;
                }
                case 8: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Same merge pattern as the other payload fields: an existing giftGiven is
                    // passed in and filled, a missing one is created by the nested Read.
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftGiven giftGiven = instance.giftGiven;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftGiven read = Read(giftGiven, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftGiven value = read;
                    if (value != null) {
                        instance.giftGiven = value;
                    }
                    continue;
                }
                case 9: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AchievementsReward achievementsReward = instance.achievementsReward;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AchievementsReward read = Read(achievementsReward, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AchievementsReward value = read;
                    if (value != null) {
                        instance.achievementsReward = value;
                    }
                    continue;
                }
                case 10: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftcodeGift giftcodeGift = instance.giftcodeGift;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftcodeGift read = Read(giftcodeGift, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftcodeGift value = read;
                    if (value != null) {
                        instance.giftcodeGift = value;
                    }
                    continue;
                }
                case 11: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 11 follows the same bracket order: start the sub-item, read into the
                    // existing chestOpened, end the sub-item, then assign.
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChestOpened chestOpened = instance.chestOpened;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChestOpened read = Read(chestOpened, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChestOpened value = read;
                    if (value != null) {
                        instance.chestOpened = value;
                    }
                    continue;
                }
                case 12: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward challengeReward = instance.challengeReward;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward read = Read(challengeReward, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward value = read;
                    if (value != null) {
                        instance.challengeReward = value;
                    }
                    continue;
                }
                case 13: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult duelResult = instance.duelResult;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult read = Read(duelResult, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult value = read;
                    if (value != null) {
                        instance.duelResult = value;
                    }
                    continue;
                }
                case 14: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.EloReward eloReward = instance.eloReward;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.EloReward read = Read(eloReward, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.EloReward value = read;
                    if (value != null) {
                        instance.eloReward = value;
                    }
                    continue;
                }
                case 15: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 15 is the only payload here whose type is not nested inside Message;
                    // it is decoded through the ExtEventReward overload of Read.
                    global::ClientConnection.ExtEventReward extEventReward = instance.extEventReward;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::ClientConnection.ExtEventReward read = Read(extEventReward, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    global::ClientConnection.ExtEventReward value = read;
                    if (value != null) {
                        instance.extEventReward = value;
                    }
                    continue;
                }
                case 16: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock licenceUnlock = instance.licenceUnlock;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock read = Read(licenceUnlock, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock value = read;
                    if (value != null) {
                        instance.licenceUnlock = value;
                    }
                    continue;
                }
                case 17: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo purchaseInfo = instance.purchaseInfo;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo read = Read(purchaseInfo, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo value = read;
                    if (value != null) {
                        instance.purchaseInfo = value;
                    }
                    continue;
                }
                case 18: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AdReward adReward = instance.adReward;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AdReward read = Read(adReward, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AdReward value = read;
                    if (value != null) {
                        instance.adReward = value;
                    }
                    continue;
                }
                case 19: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 19 is the highest field number this reader handles; any larger number
                    // falls through to the skip path below.
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseReceived purchaseReceived = instance.purchaseReceived;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseReceived read = Read(purchaseReceived, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseReceived value = read;
                    if (value != null) {
                        instance.purchaseReceived = value;
                    }
                    continue;
                }
            }
            // Reached for any field number without a case; the instance is still created so that a
            // message containing only unknown fields yields a non-null result.
            if (instance == null) {
                global::ClientConnection.ResponsePeekMessagesFromMailbox.Message created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                instance = created;
            }
            // The unknown field's data is discarded according to its wire type and is not kept on
            // the instance, so writing this object back will not reproduce it.
            source.SkipField();
        }
        // Covers an empty message, where the loop never ran: the caller still receives a fresh,
        // registered Message rather than null.
        if (instance == null) {
            global::ClientConnection.ResponsePeekMessagesFromMailbox.Message created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        // Returns either the caller's instance, now merged, or the object created above.
        return instance;
    }


    /// <summary>
    /// Encodes an AdReward: field 1 is the tag string and field 2 is repeated, one length-prefixed
    /// ItemRef sub-message per non-null array element.
    /// </summary>
    private static void Write(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AdReward instance, ProtoBuf.ProtoWriter dest) {
        string tag = instance.tag;
        // A null tag writes nothing for field 1, so a reader merging this data keeps its own tag
        // instead of receiving a null.
        if (tag != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tag, dest);
        }
        global::ClientConnection.ItemRef[] rewards = instance.rewards;
        // Returning here ends the method, so any field written after the array would also be
        // skipped whenever rewards is null; fields appended later must go before this check.
        if (rewards == null) {
            return;
        }
        // Each element gets its own field-2 header, an unpacked repeated encoding; null elements
        // are dropped, so an array of three with one null round-trips as two entries.
        foreach (global::ClientConnection.ItemRef itemRef in rewards) {
            if (itemRef != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // The writer opens a length-prefixed block for the element; the ItemRef Write
                // between Start and End fills it, and EndSubItem closes it with the same token.
                SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(itemRef, dest);
                Write(itemRef, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
    }


    /// <summary>
    /// Decodes an AdReward, merging into the given instance if present. A run of repeated field-2
    /// headers is gathered into a list and then appended to any rewards array already on the
    /// instance.
    /// </summary>
    private static global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AdReward Read(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AdReward instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AdReward created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AdReward();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text = source.ReadString();
                    if (text != null) {
                        instance.tag = text;
                    }
                    continue;
                }
                case 2: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AdReward created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AdReward();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Captures the array before reading, because the new elements are appended
                    // after it rather than replacing it.
                    global::ClientConnection.ItemRef[] existing = instance.rewards;
                    // Decoded elements are buffered in a list because the count is unknown until
                    // the run of field-2 headers ends.
                    List<global::ClientConnection.ItemRef> items = new List<global::ClientConnection.ItemRef>();
                    // Remembers which field number started the run so the loop can keep consuming
                    // only headers with that same number.
                    int fieldNumber = source.FieldNumber;
                    // Reads one ItemRef per iteration; TryReadFieldHeader only consumes the next
                    // header when it is again field 2, so a different field ends the run and is
                    // handled by the outer loop on its next pass.
                    do {
                        List<global::ClientConnection.ItemRef> target = items;
                        SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes the ItemRef reader build a new element for every
                        // entry rather than merging entries into one another.
                        target.Add(Read((global::ClientConnection.ItemRef)null, source));
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::ClientConnection.ItemRef[] previous = existing;
                    // A missing array counts as zero existing elements, so the first field-2 run
                    // produces an array of exactly the new items.
                    int existingLength = ((previous == null) ? 0 : previous.Length);
                    // From here on the variable holds the existing length, which is both the copy
                    // guard and the offset where new items begin.
                    fieldNumber = existingLength;
                    // Worked example: an instance already holding 2 rewards that receives a run of
                    // 3 elements gets a 5-slot array, old items at indices 0 and 1 and new ones at
                    // 2 to 4.
                    global::ClientConnection.ItemRef[] merged = new global::ClientConnection.ItemRef[existingLength + items.Count];
                    // Copying the old array is skipped when it is null or empty, which avoids
                    // calling CopyTo on a null reference.
                    if (fieldNumber != 0) {
                        existing.CopyTo(merged, 0);
                    }
                    // New items are placed right after the old ones, so stream order is kept and a
                    // second, separate field-2 run in the same message appends again rather than
                    // overwriting.
                    items.CopyTo(merged, fieldNumber);
                    // The array was just allocated, so the new combined array is stored on the
                    // instance, replacing the reference to the old array.
                    if (merged != null) {
                        instance.rewards = merged;
                    }
                    continue;
                }
            }
            if (instance == null) {
                global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AdReward created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AdReward();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                instance = created;
            }
            // Unknown AdReward fields are skipped and not kept, mirroring the Message reader.
            source.SkipField();
        }
        if (instance == null) {
            global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AdReward created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AdReward();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }


    /// <summary>
    /// Encodes a ChallengeReward: three scalars on fields 1 to 3, then field 4 repeated with one
    /// ItemRef sub-message per non-null element.
    /// </summary>
    private static void Write(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward instance, ProtoBuf.ProtoWriter dest) {
        int locationId = instance.locationId;
        // Written even when the value is zero, so every encoded ChallengeReward carries fields 1,
        // 2 and 3 regardless of their values.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(locationId, dest);
        int taskId = instance.taskId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(taskId, dest);
        // The boolean is also written unconditionally; false still produces a field-3 header
        // followed by a zero varint.
        bool milestone = instance.milestone;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(milestone, dest);
        global::ClientConnection.ItemRef[] rewards = instance.rewards;
        // Because this returns, a null rewards array only suppresses field 4; the scalars above
        // have already been written.
        if (rewards == null) {
            return;
        }
        foreach (global::ClientConnection.ItemRef itemRef in rewards) {
            if (itemRef != null) {
                // Repeated field 4 uses one header per element, matching the reader's loop that
                // consumes consecutive field-4 headers.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(itemRef, dest);
                Write(itemRef, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
    }


    /// <summary>
    /// Decodes a ChallengeReward into the given or a new instance. Scalars overwrite on each
    /// occurrence, and field-4 elements are appended to any existing rewards array.
    /// </summary>
    private static global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward Read(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    int locationId = source.ReadInt32();
                    instance.locationId = locationId;
                    continue;
                }
                case 2: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    int taskId = source.ReadInt32();
                    instance.taskId = taskId;
                    continue;
                }
                case 3: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 3 is read as a varint boolean; like the other scalars, a repeated
                    // occurrence overwrites the earlier value.
                    bool flag = source.ReadBoolean();
                    instance.milestone = flag;
                    continue;
                }
                case 4: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Snapshot of the current rewards, kept so the newly read elements can be
                    // appended after it.
                    global::ClientConnection.ItemRef[] existing = instance.rewards;
                    List<global::ClientConnection.ItemRef> items = new List<global::ClientConnection.ItemRef>();
                    int fieldNumber = source.FieldNumber;
                    do {
                        List<global::ClientConnection.ItemRef> target = items;
                        SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        target.Add(Read((global::ClientConnection.ItemRef)null, source));
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::ClientConnection.ItemRef[] previous = existing;
                    int existingLength = ((previous == null) ? 0 : previous.Length);
                    // The existing length becomes the offset for the new items; for example 1
                    // existing reward plus 2 read gives a 3-slot array with the new ones at
                    // indices 1 and 2.
                    fieldNumber = existingLength;
                    global::ClientConnection.ItemRef[] merged = new global::ClientConnection.ItemRef[existingLength + items.Count];
                    if (fieldNumber != 0) {
                        existing.CopyTo(merged, 0);
                    }
                    // Appending keeps element order as sent, and multiple separate field-4 runs
                    // accumulate instead of replacing earlier ones.
                    items.CopyTo(merged, fieldNumber);
                    if (merged != null) {
                        instance.rewards = merged;
                    }
                    continue;
                }
            }
            if (instance == null) {
                global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                instance = created;
            }
            // Field numbers other than 1 to 4 are skipped, so data from a newer encoding with
            // extra fields still decodes without error.
            source.SkipField();
        }
        if (instance == null) {
            global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }


    /// <summary>
    /// Encodes a PrechallengeReward with the same layout as ChallengeReward minus the boolean, so
    /// the repeated rewards move down to field 3.
    /// </summary>
    private static void Write(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PrechallengeReward instance, ProtoBuf.ProtoWriter dest) {
        int locationId = instance.locationId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(locationId, dest);
        int taskId = instance.taskId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(taskId, dest);
        global::ClientConnection.ItemRef[] rewards = instance.rewards;
        if (rewards == null) {
            return;
        }
        foreach (global::ClientConnection.ItemRef itemRef in rewards) {
            if (itemRef != null) {
                // Field 3 here is the repeated ItemRef list, unlike ChallengeReward where field 3
                // is the boolean; the two formats cannot be read with each other's reader.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(itemRef, dest);
                Write(itemRef, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
    }


    /// <summary>
    /// Decodes a PrechallengeReward: fields 1 and 2 are integers, and field-3 elements are appended
    /// to any rewards array already on the instance.
    /// </summary>
    private static global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PrechallengeReward Read(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PrechallengeReward instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PrechallengeReward created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PrechallengeReward();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    int locationId = source.ReadInt32();
                    instance.locationId = locationId;
                    continue;
                }
                case 2: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PrechallengeReward created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PrechallengeReward();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    int taskId = source.ReadInt32();
                    instance.taskId = taskId;
                    continue;
                }
                case 3: {
                    if (instance == null) {
                        global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PrechallengeReward created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PrechallengeReward();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    global::ClientConnection.ItemRef[] existing = instance.rewards;
                    List<global::ClientConnection.ItemRef> items = new List<global::ClientConnection.ItemRef>();
                    // Holds 3 while the run is being read, so only consecutive field-3 headers
                    // extend it.
                    int fieldNumber = source.FieldNumber;
                    do {
                        List<global::ClientConnection.ItemRef> target = items;
                        SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        target.Add(Read((global::ClientConnection.ItemRef)null, source));
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::ClientConnection.ItemRef[] previous = existing;
                    int existingLength = ((previous == null) ? 0 : previous.Length);
                    fieldNumber = existingLength;
                    global::ClientConnection.ItemRef[] merged = new global::ClientConnection.ItemRef[existingLength + items.Count];
                    if (fieldNumber != 0) {
                        existing.CopyTo(merged, 0);
                    }
                    // An empty existing array and a null one behave the same way: the new elements
                    // start at index 0.
                    items.CopyTo(merged, fieldNumber);
                    if (merged != null) {
                        instance.rewards = merged;
                    }
                    continue;
                }
            }
            if (instance == null) {
                global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PrechallengeReward created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PrechallengeReward();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                instance = created;
            }
            // The skip path also guarantees a non-null instance before discarding the field's
            // data.
            source.SkipField();
        }
        if (instance == null) {
            global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PrechallengeReward created = new global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PrechallengeReward();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }


    /// <summary>
    /// Encodes a ChampionshipReward: an integer on field 1, a string on field 2, and two nested
    /// sub-messages on fields 3 and 4 written through the Rewards and OwnedCup overloads.
    /// </summary>
    private static void Write(global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChampionshipReward instance, ProtoBuf.ProtoWriter dest)
    {
        // Field 1 is always written, including a zero value.
        int startTimestamp = instance.startTimestamp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(startTimestamp, dest);
        string rank = instance.rank;
        // A null rank emits no field 2 at all, which a merging reader treats as keeping its
        // current rank.
        if (rank != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(rank, dest);
        }
        // Unlike the other reward types, rewards here is a single nested Rewards message rather
        // than an array of ItemRef.
        global::ClientConnection.Rewards rewards = instance.rewards;
        if (rewards != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            // The length-prefixed block is opened before the nested write and closed afterwards
            // with the same token, so the nested fields are counted inside the block's length.
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(rewards, dest);
            Write(rewards, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // The cup is optional; when null, field 4 is omitted entirely and the method ends after
        // field 3.
        global::ClientConnection.OwnedCup cup = instance.cup;
        if (cup != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            // Uses its own token so the cup block's Start and End pair up independently of the
            // rewards block above.
            SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(cup, dest);
            Write(cup, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
        }
    }
}
