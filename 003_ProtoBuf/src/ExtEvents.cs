/*
 * Encodes and decodes the ClientConnection ExtEvent message classes with protobuf-net's
 * ProtoWriter and ProtoReader. It does this through static Write and Read overloads of the partial
 * PrecompiledProtos type model, and the overload is chosen by the parameter's static type. Each
 * Write emits its fields as header plus value in ascending field-number order, and hands every
 * nested message to a sibling Write inside a length-prefixed sub-item. Each Read walks field
 * headers until the reader yields 0, dispatches on the field number, creates its target only when
 * first needed and skips unknown numbers. Repeated fields are appended to whatever array the
 * object already holds, so decoding into a filled instance merges lists instead of replacing them.
 */
#pragma warning disable 1591, 0612, 3021
public sealed partial class PrecompiledProtos : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Decodes a reward entry. Fields 1, 2, 4 and 5 are unsigned varints stored directly, while
    /// fields 3 and 6 are repeated nested messages decoded by the ItemRef and RandomReward Read
    /// overloads. A later occurrence of a scalar field overwrites an earlier one, whereas list
    /// fields only ever grow.
    /// </summary>
    private static ClientConnection.ExtEventReward Read(ClientConnection.ExtEventReward obj, ProtoBuf.ProtoReader reader)
          {while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
              {case 1: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventReward(), reader); obj.position = reader.ReadUInt32(); break;
              case 2: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventReward(), reader); obj.points = reader.ReadUInt32(); break;
              // Consumes the current element plus every immediately following field-3 element via
              // TryReadFieldHeader. Each element is bracketed by StartSubItem/EndSubItem so the
              // nested Read sees only its own bytes, and each is read with a null target so a
              // fresh ItemRef is built. The batch is then appended: with 2 existing items and 3
              // new ones, a 5-slot array holds the old items at 0–1 and the new at 2–4. A field-3
              // run interrupted by another field re-enters this case and appends again.
              case 3: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventReward(), reader); ClientConnection.ItemRef[] oldlist = obj.list; int newlistfieldNum = reader.FieldNumber; var newlist = new System.Collections.Generic.List<ClientConnection.ItemRef>(); do { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); newlist.Add(PrecompiledProtos.Read((ClientConnection.ItemRef) null, reader)); ProtoBuf.ProtoReader.EndSubItem(token, reader); } while (reader.TryReadFieldHeader(newlistfieldNum)); ClientConnection.ItemRef[] arroldlist = oldlist; int oldlistlength; if (oldlist == null) oldlistlength = 0; else oldlistlength = arroldlist.Length; ClientConnection.ItemRef[] oldlist2 = obj.list = new ClientConnection.ItemRef[oldlistlength + newlist.Count]; if (oldlistlength > 0) System.Array.Copy(oldlist, 0, oldlist2, 0, oldlistlength); newlist.CopyTo(oldlist2, oldlistlength); break;
              case 4: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventReward(), reader); obj.positionFrom = reader.ReadUInt32(); break;
              case 5: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventReward(), reader); obj.positionTo = reader.ReadUInt32(); break;
              // Same append-run pattern as field 3, for RandomReward elements. An absent old array
              // counts as length 0, so the first run simply becomes the whole array.
              case 6: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventReward(), reader); ClientConnection.RandomReward[] oldrandomRewards = obj.randomRewards; int newrandomRewardsfieldNum = reader.FieldNumber; var newrandomRewards = new System.Collections.Generic.List<ClientConnection.RandomReward>(); do { ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader); newrandomRewards.Add(PrecompiledProtos.Read((ClientConnection.RandomReward) null, reader)); ProtoBuf.ProtoReader.EndSubItem(token2, reader); } while (reader.TryReadFieldHeader(newrandomRewardsfieldNum)); ClientConnection.RandomReward[] arroldRandomRewards = oldrandomRewards; int oldrandomRewardslength; if (oldrandomRewards == null) oldrandomRewardslength = 0; else oldrandomRewardslength = arroldRandomRewards.Length; ClientConnection.RandomReward[] oldrandomRewards2 = obj.randomRewards = new ClientConnection.RandomReward[oldrandomRewardslength + newrandomRewards.Count]; if (oldrandomRewardslength > 0) System.Array.Copy(oldrandomRewards, 0, oldrandomRewards2, 0, oldrandomRewardslength); newrandomRewards.CopyTo(oldrandomRewards2, oldrandomRewardslength); break;
              // Unknown field numbers are skipped according to their wire type rather than
              // rejected, so extra fields in the input do not stop decoding.
              default: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventReward(), reader); reader.SkipField(); break;}
              // Guarantees a non-null result: a message with no fields at all, or an empty
              // sub-item, still yields a new default instance registered with the reader.
              if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventReward(), reader); return obj;}
    /// <summary>
    /// The request carries no fields, so its encoding is empty; an empty stream or zero-length
    /// sub-item represents it.
    /// </summary>
    private static void Write(ClientConnection.ExtEventsStateRequest obj, ProtoBuf.ProtoWriter writer)
          {
            }
    /// <summary>
    /// Accepts any payload by skipping every field, and through the trailing check always returns
    /// an instance, even for empty input.
    /// </summary>
    private static ClientConnection.ExtEventsStateRequest Read(ClientConnection.ExtEventsStateRequest obj, ProtoBuf.ProtoReader reader)
          {while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
              {
              // No field number is known here, so every field, whatever its number, goes through
              // SkipField.
              default: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventsStateRequest(), reader); reader.SkipField(); break;}
              if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventsStateRequest(), reader); return obj;}
    /// <summary>
    /// Encodes the id list as repeated int32 in unpacked form, one field-1 header and varint per
    /// element, so three ids cost three headers. Negative ids follow the standard protobuf int32
    /// rule and take ten bytes each.
    /// </summary>
    private static void Write(ClientConnection.ExtEventSeen obj, ProtoBuf.ProtoWriter writer)
          {
            // A null array and an empty one both emit nothing, so the wire cannot tell them apart.
            if (obj.eventId != null)
              foreach (int oldevent in obj.eventId)
                {ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(oldevent, writer);}}
    /// <summary>
    /// Decodes the id list, merging each run of field-1 values onto any ids already present on the
    /// object.
    /// </summary>
    private static ClientConnection.ExtEventSeen Read(ClientConnection.ExtEventSeen obj, ProtoBuf.ProtoReader reader)
          {while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
              {
              case 1: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventSeen(), reader); int[] oldeventId = obj.eventId; int neweventIdfieldNum; 
              // Handles both encodings of a repeated int. A length-delimited wire type means a
              // packed block, read value by value while HasSubValue reports more bytes inside the
              // sub-item. Any other wire type means unpacked: one value is read, and reading
              // continues while the next header is again field 1. This lets the method accept
              // packed data even though Write only produces the unpacked form.
              var neweventId = new System.Collections.Generic.List<int>();if (reader.WireType != ProtoBuf.WireType.String) do { neweventId.Add(reader.ReadInt32()); } while (reader.TryReadFieldHeader(neweventIdfieldNum = reader.FieldNumber));else { ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(reader); while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) neweventId.Add(reader.ReadInt32()); ProtoBuf.ProtoReader.EndSubItem(token3, reader); }
 // Appends the decoded ids after the existing ones in a newly allocated array. The old array is
 // copied rather than reused, so any outside reference to it keeps the previous contents.
 int[] arroldeventId = oldeventId; int oldeventIdlength; if (oldeventId == null) oldeventIdlength = 0; else oldeventIdlength = arroldeventId.Length; int[] oldeventId2 = obj.eventId = new int[oldeventIdlength + neweventId.Count]; if (oldeventIdlength > 0) System.Array.Copy(oldeventId, 0, oldeventId2, 0, oldeventIdlength); neweventId.CopyTo(oldeventId2, oldeventIdlength); break;
              default: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventSeen(), reader); reader.SkipField(); break;}
              if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventSeen(), reader); return obj;}
    /// <summary>
    /// Writes the states and unlocked lists as repeated length-prefixed sub-messages under fields 1
    /// and 2. Null elements are skipped silently, so a list of 4 with one null encodes 3 entries
    /// and reads back with 3.
    /// </summary>
    private static void Write(ClientConnection.ExtEventsStateResponse obj, ProtoBuf.ProtoWriter writer)
          {
            if (obj.states != null)
              foreach (ClientConnection.ExtEventState oldstate in obj.states)
                {if (oldstate != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoWriter.StartSubItem(oldstate, writer); PrecompiledProtos.Write(oldstate, writer); ProtoBuf.ProtoWriter.EndSubItem(token4, writer); }}
            // All states are written before any unlocked entry, but Read does not depend on that
            // order because each list is appended independently.
            if (obj.unlocked != null)
              foreach (ClientConnection.ExtEventUnlocked oldunlocked in obj.unlocked)
                {if (oldunlocked != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoWriter.StartSubItem(oldunlocked, writer); PrecompiledProtos.Write(oldunlocked, writer); ProtoBuf.ProtoWriter.EndSubItem(token5, writer); }}}
    /// <summary>
    /// Decodes the response by routing fields 1 and 2 into the ExtEventState and ExtEventUnlocked
    /// Read overloads, appending each run to its array.
    /// </summary>
    private static ClientConnection.ExtEventsStateResponse Read(ClientConnection.ExtEventsStateResponse obj, ProtoBuf.ProtoReader reader)
          {while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
              {case 1: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventsStateResponse(), reader); ClientConnection.ExtEventState[] oldstates = obj.states; int newstatesfieldNum = reader.FieldNumber; var newstates = new System.Collections.Generic.List<ClientConnection.ExtEventState>(); do { ProtoBuf.SubItemToken token6 = ProtoBuf.ProtoReader.StartSubItem(reader); newstates.Add(PrecompiledProtos.Read((ClientConnection.ExtEventState) null, reader)); ProtoBuf.ProtoReader.EndSubItem(token6, reader); } while (reader.TryReadFieldHeader(newstatesfieldNum)); ClientConnection.ExtEventState[] arroldstates = oldstates; int oldstateslength; if (oldstates == null) oldstateslength = 0; else oldstateslength = arroldstates.Length; ClientConnection.ExtEventState[] oldstates2 = obj.states = new ClientConnection.ExtEventState[oldstateslength + newstates.Count]; if (oldstateslength > 0) System.Array.Copy(oldstates, 0, oldstates2, 0, oldstateslength); newstates.CopyTo(oldstates2, oldstateslength); break;
              // Mirrors field 1 for unlocked entries. Interleaved field-1 and field-2 runs still
              // land in their own arrays, in arrival order.
              case 2: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventsStateResponse(), reader); ClientConnection.ExtEventUnlocked[] oldunlocked = obj.unlocked; int newunlockedfieldNum = reader.FieldNumber; var newunlocked = new System.Collections.Generic.List<ClientConnection.ExtEventUnlocked>(); do { ProtoBuf.SubItemToken token7 = ProtoBuf.ProtoReader.StartSubItem(reader); newunlocked.Add(PrecompiledProtos.Read((ClientConnection.ExtEventUnlocked) null, reader)); ProtoBuf.ProtoReader.EndSubItem(token7, reader); } while (reader.TryReadFieldHeader(newunlockedfieldNum)); ClientConnection.ExtEventUnlocked[] arroldunlocked = oldunlocked; int oldunlockedlength; if (oldunlocked == null) oldunlockedlength = 0; else oldunlockedlength = arroldunlocked.Length; ClientConnection.ExtEventUnlocked[] oldunlocked2 = obj.unlocked = new ClientConnection.ExtEventUnlocked[oldunlockedlength + newunlocked.Count]; if (oldunlockedlength > 0) System.Array.Copy(oldunlocked, 0, oldunlocked2, 0, oldunlockedlength); newunlocked.CopyTo(oldunlocked2, oldunlockedlength); break;
              default: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventsStateResponse(), reader); reader.SkipField(); break;}
              if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventsStateResponse(), reader); return obj;}
    /// <summary>
    /// Encodes one state. Fields 1, 4 and 5 are written unconditionally, even when zero or false,
    /// so every encoded state carries them; the optional and repeated fields appear only when set.
    /// </summary>
    private static void Write(ClientConnection.ExtEventState obj, ProtoBuf.ProtoWriter writer)
          {
            // eventId comes first as field 1, though Read accepts fields in any order.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.eventId, writer);
            // Reward ids are emitted unpacked under field 2, one header per element; a null array
            // produces no output.
            if (obj.receivedRewards != null)
              foreach (int oldreceivedReward in obj.receivedRewards)
                {ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(oldreceivedReward, writer);}
              // startTime is nullable and written only when it has a value, so absence of field 3
              // on the wire is how an unset time is represented.
              if (obj.startTime != null)
                { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32((int) obj.startTime, writer); }
            // score is encoded with WriteUInt32, so its varint is never sign-extended.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(obj.score, writer);
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(obj.highlighted, writer);
            // The two task maps are sent as repeated Pair sub-messages under fields 6 and 7, and
            // null pairs are dropped. Nothing checks for duplicate task ids, so duplicates are
            // written and later decoded as separate entries.
            if (obj.taskIdToSuccessCounter != null)
              foreach (ClientConnection.ExtEventState.Pair oldtaskIdToSuccessCounter in obj.taskIdToSuccessCounter)
                {if (oldtaskIdToSuccessCounter != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token8 = ProtoBuf.ProtoWriter.StartSubItem(oldtaskIdToSuccessCounter, writer); PrecompiledProtos.Write(oldtaskIdToSuccessCounter, writer); ProtoBuf.ProtoWriter.EndSubItem(token8, writer); }}
            // Same shape as field 6, distinguished only by field number 7, so swapping the two
            // numbers would swap the maps on decode.
            if (obj.taskIdToScore != null)
              foreach (ClientConnection.ExtEventState.Pair oldtaskIdToScore in obj.taskIdToScore)
                {if (oldtaskIdToScore != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token9 = ProtoBuf.ProtoWriter.StartSubItem(oldtaskIdToScore, writer); PrecompiledProtos.Write(oldtaskIdToScore, writer); ProtoBuf.ProtoWriter.EndSubItem(token9, writer); }}}
    /// <summary>
    /// Decodes one state: scalar fields overwrite, list fields append, and unknown fields are
    /// skipped.
    /// </summary>
    private static ClientConnection.ExtEventState Read(ClientConnection.ExtEventState obj, ProtoBuf.ProtoReader reader)
          {while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
              {case 1: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventState(), reader); int neweventId = reader.ReadInt32(); obj.eventId = neweventId; break;
              // Accepts reward ids in packed or unpacked form, as for the seen-id list, and
              // appends them to any existing array.
              case 2: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventState(), reader); int[] oldreceivedRewards = obj.receivedRewards; int newreceivedRewardsfieldNum; var newreceivedRewards = new System.Collections.Generic.List<int>();if (reader.WireType != ProtoBuf.WireType.String) do { newreceivedRewards.Add(reader.ReadInt32()); } while (reader.TryReadFieldHeader(newreceivedRewardsfieldNum = reader.FieldNumber));else { ProtoBuf.SubItemToken token10 = ProtoBuf.ProtoReader.StartSubItem(reader); while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) newreceivedRewards.Add(reader.ReadInt32()); ProtoBuf.ProtoReader.EndSubItem(token10, reader); }
 int[] arroldreceivedRewards = oldreceivedRewards; int oldreceivedRewardslength; if (oldreceivedRewards == null) oldreceivedRewardslength = 0; else oldreceivedRewardslength = arroldreceivedRewards.Length; int[] oldreceivedRewards2 = obj.receivedRewards = new int[oldreceivedRewardslength + newreceivedRewards.Count]; if (oldreceivedRewardslength > 0) System.Array.Copy(oldreceivedRewards, 0, oldreceivedRewards2, 0, oldreceivedRewardslength); newreceivedRewards.CopyTo(oldreceivedRewards2, oldreceivedRewardslength); break;
              // A present field 3 always produces a non-null startTime. Decoding never resets it
              // to null, so an object that already has a time and receives no field 3 keeps the
              // old time.
              case 3: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventState(), reader); int? newstartTime = reader.ReadInt32(); obj.startTime = newstartTime; break;
              case 4: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventState(), reader); uint newscore = reader.ReadUInt32(); obj.score = newscore; break;
              case 5: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventState(), reader); bool newhighlighted = reader.ReadBoolean(); obj.highlighted = newhighlighted; break;
              // Pairs for field 6 are collected per run and appended: with 1 existing pair and a
              // run of 2, taskIdToSuccessCounter ends up with 3 pairs in wire order.
              case 6: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventState(), reader); ClientConnection.ExtEventState.Pair[] oldtaskIdToSuccessCounter = obj.taskIdToSuccessCounter; int newtaskIdToSuccessCounterfieldNum = reader.FieldNumber; var newtaskIdToSuccessCounter = new System.Collections.Generic.List<ClientConnection.ExtEventState.Pair>(); do { ProtoBuf.SubItemToken token11 = ProtoBuf.ProtoReader.StartSubItem(reader); newtaskIdToSuccessCounter.Add(PrecompiledProtos.Read((ClientConnection.ExtEventState.Pair) null, reader)); ProtoBuf.ProtoReader.EndSubItem(token11, reader); } while (reader.TryReadFieldHeader(newtaskIdToSuccessCounterfieldNum)); ClientConnection.ExtEventState.Pair[] arroldtaskIdToSuccessCounter = oldtaskIdToSuccessCounter; int oldtaskIdToSuccessCounterlength; if (oldtaskIdToSuccessCounter == null) oldtaskIdToSuccessCounterlength = 0; else oldtaskIdToSuccessCounterlength = arroldtaskIdToSuccessCounter.Length; ClientConnection.ExtEventState.Pair[] oldtaskIdToSuccessCounter2 = obj.taskIdToSuccessCounter = new ClientConnection.ExtEventState.Pair[oldtaskIdToSuccessCounterlength + newtaskIdToSuccessCounter.Count]; if (oldtaskIdToSuccessCounterlength > 0) System.Array.Copy(oldtaskIdToSuccessCounter, 0, oldtaskIdToSuccessCounter2, 0, oldtaskIdToSuccessCounterlength); newtaskIdToSuccessCounter.CopyTo(oldtaskIdToSuccessCounter2, oldtaskIdToSuccessCounterlength); break;
              case 7: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventState(), reader); ClientConnection.ExtEventState.Pair[] oldtaskIdToScore = obj.taskIdToScore; int newtaskIdToScorefieldNum = reader.FieldNumber; var newtaskIdToScore = new System.Collections.Generic.List<ClientConnection.ExtEventState.Pair>(); do { ProtoBuf.SubItemToken token12 = ProtoBuf.ProtoReader.StartSubItem(reader); newtaskIdToScore.Add(PrecompiledProtos.Read((ClientConnection.ExtEventState.Pair) null, reader)); ProtoBuf.ProtoReader.EndSubItem(token12, reader); } while (reader.TryReadFieldHeader(newtaskIdToScorefieldNum)); ClientConnection.ExtEventState.Pair[] arroldtaskIdToScore = oldtaskIdToScore; int oldtaskIdToScorelength; if (oldtaskIdToScore == null) oldtaskIdToScorelength = 0; else oldtaskIdToScorelength = arroldtaskIdToScore.Length; ClientConnection.ExtEventState.Pair[] oldtaskIdToScore2 = obj.taskIdToScore = new ClientConnection.ExtEventState.Pair[oldtaskIdToScorelength + newtaskIdToScore.Count]; if (oldtaskIdToScorelength > 0) System.Array.Copy(oldtaskIdToScore, 0, oldtaskIdToScore2, 0, oldtaskIdToScorelength); newtaskIdToScore.CopyTo(oldtaskIdToScore2, oldtaskIdToScorelength); break;
              default: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventState(), reader); reader.SkipField(); break;}
              if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventState(), reader); return obj;}
    /// <summary>
    /// Encodes a pair as taskId (signed, field 1) then value (unsigned, field 2), both always
    /// written.
    /// </summary>
    private static void Write(ClientConnection.ExtEventState.Pair obj, ProtoBuf.ProtoWriter writer)
          {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.taskId, writer);
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(obj.value, writer);
            }
    /// <summary>
    /// Decodes a pair. A pair sub-item missing one of its fields leaves that member at whatever the
    /// new instance starts with.
    /// </summary>
    private static ClientConnection.ExtEventState.Pair Read(ClientConnection.ExtEventState.Pair obj, ProtoBuf.ProtoReader reader)
          {while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
              {case 1: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventState.Pair(), reader); int newtaskId = reader.ReadInt32(); obj.taskId = newtaskId; break;
              case 2: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventState.Pair(), reader); uint newvalue = reader.ReadUInt32(); obj.value = newvalue; break;
              default: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventState.Pair(), reader); reader.SkipField(); break;}
              if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventState.Pair(), reader); return obj;}
    /// <summary>
    /// Encodes all three unlocked-entry fields unconditionally: eventId, the unlocked flag as a 0/1
    /// varint, and timeToVisible as a signed int32.
    /// </summary>
    private static void Write(ClientConnection.ExtEventUnlocked obj, ProtoBuf.ProtoWriter writer)
          {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.eventId, writer);
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(obj.unlocked, writer);
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.timeToVisible, writer);
            }
    /// <summary>
    /// Decodes the three fields by number regardless of their order; if a field repeats, the last
    /// value wins.
    /// </summary>
    private static ClientConnection.ExtEventUnlocked Read(ClientConnection.ExtEventUnlocked obj, ProtoBuf.ProtoReader reader)
          {while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
              {case 1: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventUnlocked(), reader); int neweventId = reader.ReadInt32(); obj.eventId = neweventId; break;
              case 2: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventUnlocked(), reader); bool newunlocked = reader.ReadBoolean(); obj.unlocked = newunlocked; break;
              // timeToVisible is read as a signed int32, matching Write's WriteInt32, so negative
              // values round-trip.
              case 3: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventUnlocked(), reader); int newtimeToVisible = reader.ReadInt32(); obj.timeToVisible = newtimeToVisible; break;
              default: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventUnlocked(), reader); reader.SkipField(); break;}
              if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventUnlocked(), reader); return obj;}
    /// <summary>
    /// Encodes the ranking request as its eventId alone, under field 1.
    /// </summary>
    private static void Write(ClientConnection.ExtEventsRankingRequest obj, ProtoBuf.ProtoWriter writer)
          {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.eventId, writer);
            }
    /// <summary>
    /// Returns a request whose eventId comes from the last field-1 value seen, or an untouched new
    /// instance if there is none.
    /// </summary>
    private static ClientConnection.ExtEventsRankingRequest Read(ClientConnection.ExtEventsRankingRequest obj, ProtoBuf.ProtoReader reader)
          {while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
              {case 1: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventsRankingRequest(), reader); int neweventId = reader.ReadInt32(); obj.eventId = neweventId; break;
              default: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventsRankingRequest(), reader); reader.SkipField(); break;}
              if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventsRankingRequest(), reader); return obj;}
    /// <summary>
    /// Writes the eventId, then every non-null PositionScore as a field-2 sub-message through the
    /// PositionScore Write overload.
    /// </summary>
    private static void Write(ClientConnection.ExtEventsRankingResponse obj, ProtoBuf.ProtoWriter writer)
          {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.eventId, writer);
            if (obj.scores != null)
              foreach (ClientConnection.PositionScore oldscore in obj.scores)
                {if (oldscore != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token13 = ProtoBuf.ProtoWriter.StartSubItem(oldscore, writer); PrecompiledProtos.Write(oldscore, writer); ProtoBuf.ProtoWriter.EndSubItem(token13, writer); }}}
    /// <summary>
    /// Decodes eventId and appends each run of field-2 PositionScore elements to scores.
    /// </summary>
    private static ClientConnection.ExtEventsRankingResponse Read(ClientConnection.ExtEventsRankingResponse obj, ProtoBuf.ProtoReader reader)
          {while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
              {case 1: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventsRankingResponse(), reader); int neweventId = reader.ReadInt32(); obj.eventId = neweventId; break;
              // The scores array is rebuilt for every run, so a ranking sent as one run costs one
              // array allocation plus the temporary list.
              case 2: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventsRankingResponse(), reader); ClientConnection.PositionScore[] oldscores = obj.scores; int newscoresfieldNum = reader.FieldNumber; var newscores = new System.Collections.Generic.List<ClientConnection.PositionScore>(); do { ProtoBuf.SubItemToken token14 = ProtoBuf.ProtoReader.StartSubItem(reader); newscores.Add(PrecompiledProtos.Read((ClientConnection.PositionScore) null, reader)); ProtoBuf.ProtoReader.EndSubItem(token14, reader); } while (reader.TryReadFieldHeader(newscoresfieldNum)); ClientConnection.PositionScore[] arroldscores = oldscores; int oldscoreslength; if (oldscores == null) oldscoreslength = 0; else oldscoreslength = arroldscores.Length; ClientConnection.PositionScore[] oldscores2 = obj.scores = new ClientConnection.PositionScore[oldscoreslength + newscores.Count]; if (oldscoreslength > 0) System.Array.Copy(oldscores, 0, oldscores2, 0, oldscoreslength); newscores.CopyTo(oldscores2, oldscoreslength); break;
              default: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventsRankingResponse(), reader); reader.SkipField(); break;}
              if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventsRankingResponse(), reader); return obj;}
    /// <summary>
    /// Encodes the join message as eventId under field 1, always written even when it is 0.
    /// </summary>
    private static void Write(ClientConnection.ExtEventJoin obj, ProtoBuf.ProtoWriter writer)
          {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.eventId, writer);
            }
    /// <summary>
    /// Decodes eventId, skipping any other field numbers.
    /// </summary>
    private static ClientConnection.ExtEventJoin Read(ClientConnection.ExtEventJoin obj, ProtoBuf.ProtoReader reader)
          {while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
              {case 1: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventJoin(), reader); int neweventId = reader.ReadInt32(); obj.eventId = neweventId; break;
              default: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventJoin(), reader); reader.SkipField(); break;}
              // Callers always receive an instance, even from an empty sub-item.
              if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new ClientConnection.ExtEventJoin(), reader); return obj;}
}
