/*
 * Converts a set of message types to and from the protocol-buffers wire format. Each type has a
 * static Write that emits its fields to a ProtoWriter and a Read that fills an instance from a
 * ProtoReader. Nested messages and repeated elements are written by wrapping a call to the
 * matching Write overload in StartSubItem/EndSubItem, and read back the same way through the
 * matching Read overload, so the argument's static type picks the handler. Every Read loops over
 * field headers until the reader reports the end of the current message. It creates the target on
 * the first field, registers it with NoteObject, dispatches on field number and skips unknown
 * fields. If no field arrives at all, Read still returns a new default instance, so a caller
 * passing null gets an object back.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class PrecompiledProtos : TypeModel
{
#pragma warning disable 1591, 0612, 3021
    /// <summary>
    /// Reads a StartAdventureTaskRequest into value, or into a new instance when value is null, so
    /// passing an existing object merges incoming fields over it. Field 1 sets taskId and field 2
    /// sets locationId, each read as a varint int32. A field that appears twice overwrites the
    /// earlier value: bytes carrying taskId 5 and then taskId 7 give a result with taskId 7.
    /// </summary>
    private static global::ClientConnection.StartAdventureTaskRequest Read(global::ClientConnection.StartAdventureTaskRequest value, global::ProtoBuf.ProtoReader source)
    {
      int num;
      // ReadFieldHeader gives the next field number, or zero at the end of the message or of the
      // current sub-item, which ends the loop. Every case ends in continue, so control always
      // comes back to this test.
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            // The instance is created only once some field has arrived, and it is passed to
            // NoteObject right after construction, before any field is assigned. The same block is
            // repeated in every case, because any field number may be the first one on the wire.
            if (value == null)
            {
              global::ClientConnection.StartAdventureTaskRequest adventureTaskRequest = new global::ClientConnection.StartAdventureTaskRequest();
              global::ProtoBuf.ProtoReader.NoteObject(adventureTaskRequest, source);
              value = adventureTaskRequest;
            }
            int num1 = source.ReadInt32();
            value.taskId = num1;
            continue;
          case 2:
            if (value == null)
            {
              global::ClientConnection.StartAdventureTaskRequest adventureTaskRequest = new global::ClientConnection.StartAdventureTaskRequest();
              global::ProtoBuf.ProtoReader.NoteObject(adventureTaskRequest, source);
              value = adventureTaskRequest;
            }
            int num2 = source.ReadInt32();
            value.locationId = num2;
            continue;
          // A field number other than 1 or 2 is skipped whole according to the wire type in its
          // header, so extra fields from a sender do not break reading. The instance is still
          // created here, so a message made only of unknown fields yields an object rather than
          // null.
          default:
            if (value == null)
            {
              global::ClientConnection.StartAdventureTaskRequest adventureTaskRequest = new global::ClientConnection.StartAdventureTaskRequest();
              global::ProtoBuf.ProtoReader.NoteObject(adventureTaskRequest, source);
              value = adventureTaskRequest;
            }
            source.SkipField();
            continue;
        }
      }
      // This runs when the message had no fields at all, for example a zero-length body, and value
      // was null. A default instance is returned, so taskId and locationId keep their default
      // values.
      if (value == null)
      {
        global::ClientConnection.StartAdventureTaskRequest adventureTaskRequest = new global::ClientConnection.StartAdventureTaskRequest();
        global::ProtoBuf.ProtoReader.NoteObject(adventureTaskRequest, source);
        value = adventureTaskRequest;
      }
      return value;
    }

    /// <summary>
    /// Writes taskId as field 1 and locationId as field 2, both as varints and always, so a zero is
    /// still sent and the reader always sees both fields. value is dereferenced without a check, so
    /// a null argument throws on the first field access.
    /// </summary>
    private static void Write(global::ClientConnection.CollectAdventurePrizesRequest value, global::ProtoBuf.ProtoWriter dest)
    {
      int num1 = value.taskId;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
      int num2 = value.locationId;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
    }

    /// <summary>
    /// Mirrors the StartAdventureTaskRequest reader field for field, with 1 for taskId and 2 for
    /// locationId. The same lazy creation, skipping and empty-message rules apply.
    /// </summary>
    private static global::ClientConnection.CollectAdventurePrizesRequest Read(global::ClientConnection.CollectAdventurePrizesRequest value, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (value == null)
            {
              global::ClientConnection.CollectAdventurePrizesRequest prizesRequest = new global::ClientConnection.CollectAdventurePrizesRequest();
              global::ProtoBuf.ProtoReader.NoteObject(prizesRequest, source);
              value = prizesRequest;
            }
            int num1 = source.ReadInt32();
            value.taskId = num1;
            continue;
          case 2:
            if (value == null)
            {
              global::ClientConnection.CollectAdventurePrizesRequest prizesRequest = new global::ClientConnection.CollectAdventurePrizesRequest();
              global::ProtoBuf.ProtoReader.NoteObject(prizesRequest, source);
              value = prizesRequest;
            }
            int num2 = source.ReadInt32();
            value.locationId = num2;
            continue;
          default:
            if (value == null)
            {
              global::ClientConnection.CollectAdventurePrizesRequest prizesRequest = new global::ClientConnection.CollectAdventurePrizesRequest();
              global::ProtoBuf.ProtoReader.NoteObject(prizesRequest, source);
              value = prizesRequest;
            }
            source.SkipField();
            continue;
        }
      }
      if (value == null)
      {
        global::ClientConnection.CollectAdventurePrizesRequest prizesRequest = new global::ClientConnection.CollectAdventurePrizesRequest();
        global::ProtoBuf.ProtoReader.NoteObject(prizesRequest, source);
        value = prizesRequest;
      }
      return value;
    }

    /// <summary>
    /// CurrentSubRequest has no fields, so writing it emits nothing and the enclosing sub-item gets
    /// a zero-length body. value is never touched here.
    /// </summary>
    private static void Write(global::ClientConnection.CurrentSubRequest value, global::ProtoBuf.ProtoWriter dest)
    {
    }

    /// <summary>
    /// With no known fields, every header goes to the default branch and is skipped. The result
    /// therefore only shows that a message was present, and any content in it is discarded.
    /// </summary>
    private static global::ClientConnection.CurrentSubRequest Read(global::ClientConnection.CurrentSubRequest value, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          // The instance is still created on the first skipped field, so the caller gets the same
          // object whether the body was empty or full of unknown fields.
          default:
            if (value == null)
            {
              global::ClientConnection.CurrentSubRequest currentSubRequest = new global::ClientConnection.CurrentSubRequest();
              global::ProtoBuf.ProtoReader.NoteObject(currentSubRequest, source);
              value = currentSubRequest;
            }
            source.SkipField();
            continue;
        }
      }
      if (value == null)
      {
        global::ClientConnection.CurrentSubRequest currentSubRequest = new global::ClientConnection.CurrentSubRequest();
        global::ProtoBuf.ProtoReader.NoteObject(currentSubRequest, source);
        value = currentSubRequest;
      }
      return value;
    }

    /// <summary>
    /// CollectSubRequest also has no fields, so its encoded body is always empty.
    /// </summary>
    private static void Write(global::ClientConnection.CollectSubRequest value, global::ProtoBuf.ProtoWriter dest)
    {
    }

    /// <summary>
    /// Skips every field and returns value, or a new empty CollectSubRequest when value was null.
    /// </summary>
    private static global::ClientConnection.CollectSubRequest Read(global::ClientConnection.CollectSubRequest value, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          default:
            if (value == null)
            {
              global::ClientConnection.CollectSubRequest collectSubRequest = new global::ClientConnection.CollectSubRequest();
              global::ProtoBuf.ProtoReader.NoteObject(collectSubRequest, source);
              value = collectSubRequest;
            }
            source.SkipField();
            continue;
        }
      }
      if (value == null)
      {
        global::ClientConnection.CollectSubRequest collectSubRequest = new global::ClientConnection.CollectSubRequest();
        global::ProtoBuf.ProtoReader.NoteObject(collectSubRequest, source);
        value = collectSubRequest;
      }
      return value;
    }

    /// <summary>
    /// Emits each non-null element of messages as its own field 1 entry, that is repeated and
    /// unpacked, each framed as a length-delimited sub-message. Null elements are dropped: an array
    /// of three with one null sends two entries and reads back as two. A null array sends nothing.
    /// </summary>
    private static void Write(global::ClientConnection.MessagesFromInboxResponse value, global::ProtoBuf.ProtoWriter dest)
    {
      global::ClientConnection.ReceivedMessage[] messageArray = value.messages;
      if (messageArray == null)
        return;
      foreach (global::ClientConnection.ReceivedMessage receivedMessage in messageArray)
      {
        if (receivedMessage != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          // StartSubItem opens the length-delimited frame for the nested message and EndSubItem
          // closes it after the nested Write, so the two calls must pair around exactly one nested
          // Write.
          global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(receivedMessage, dest);
          global::PrecompiledProtos.Write(receivedMessage, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
        }
      }
    }

    /// <summary>
    /// Reads MessagesFromInboxResponse, where field 1 holds repeated ReceivedMessage entries. New
    /// entries are appended to any array already in value.messages rather than replacing it, so
    /// reading into an existing object adds to its list.
    /// </summary>
    private static global::ClientConnection.MessagesFromInboxResponse Read(global::ClientConnection.MessagesFromInboxResponse value, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          // Field 1 entries separated by other fields reach this case again. Each run is appended
          // after the ones before it, so the order of entries is kept across the whole message.
          case 1:
            if (value == null)
            {
              global::ClientConnection.MessagesFromInboxResponse inboxResponse = new global::ClientConnection.MessagesFromInboxResponse();
              global::ProtoBuf.ProtoReader.NoteObject(inboxResponse, source);
              value = inboxResponse;
            }
            // The current array is captured before reading so it can form the front of the
            // combined result.
            global::ClientConnection.ReceivedMessage[] messages = value.messages;
            global::ClientConnection.ReceivedMessage[] receivedMessageArray1;
            List<global::ClientConnection.ReceivedMessage> receivedMessageList = new List<global::ClientConnection.ReceivedMessage>();
            // The field number is saved so the loop below keeps consuming only headers with this
            // same number. TryReadFieldHeader advances only on a match, so a different header is
            // left for the outer loop to read.
            int field = source.FieldNumber;
            do
            {
              List<global::ClientConnection.ReceivedMessage> receivedMessages = receivedMessageList;
              // Each element is read inside its own sub-item bounds, so the nested Read's header
              // loop stops at that element's end instead of running into the next entry.
              global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
              // Passing null makes the nested Read build a fresh ReceivedMessage for every entry,
              // so elements never share an object.
              global::ClientConnection.ReceivedMessage receivedMessage = global::PrecompiledProtos.Read((global::ClientConnection.ReceivedMessage) null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
              receivedMessages.Add(receivedMessage);
            }
            while (source.TryReadFieldHeader(field));
            global::ClientConnection.ReceivedMessage[] receivedMessageArray2 = messages;
            int length;
            if (messages != null)
              length = receivedMessageArray2.Length;
            else
              length = 0;
            // The field variable is reused to hold the old array length, which becomes the offset
            // where the new entries start. For example, two existing messages and three just read
            // give an array of five, with the old ones at indexes 0 and 1 and the new ones at 2 to
            // 4.
            field = length;
            int num1 = field;
            int count = receivedMessageList.Count;
            receivedMessageArray1 = new global::ClientConnection.ReceivedMessage[num1 + count];
            // The old contents are copied only when there are any, which also keeps CopyTo from
            // being called on a null array.
            if (field != 0)
              messages.CopyTo(receivedMessageArray1, 0);
            receivedMessageList.CopyTo(receivedMessageArray1, field);
            if (receivedMessageArray1 != null)
            {
              // value.messages is replaced by the merged copy, and the previous array object
              // itself is not modified.
              value.messages = receivedMessageArray1;
              continue;
            }
            continue;
          default:
            if (value == null)
            {
              global::ClientConnection.MessagesFromInboxResponse inboxResponse = new global::ClientConnection.MessagesFromInboxResponse();
              global::ProtoBuf.ProtoReader.NoteObject(inboxResponse, source);
              value = inboxResponse;
            }
            // Fields other than 1 are skipped, so only the messages list is read from this type.
            source.SkipField();
            continue;
        }
      }
      if (value == null)
      {
        global::ClientConnection.MessagesFromInboxResponse inboxResponse = new global::ClientConnection.MessagesFromInboxResponse();
        global::ProtoBuf.ProtoReader.NoteObject(inboxResponse, source);
        value = inboxResponse;
      }
      return value;
    }

    /// <summary>
    /// Writes timestamp as field 1 (uint32), sessionNo as field 2 and playerId as field 3, all as
    /// varints and all sent even when zero. Under the standard varint encoding, a negative
    /// sessionNo or playerId is sign-extended and takes ten bytes.
    /// </summary>
    private static void Write(global::ClientConnection.InitResponse value, global::ProtoBuf.ProtoWriter dest)
    {
      uint num1 = value.timestamp;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteUInt32(num1, dest);
      int num2 = value.sessionNo;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
      int num3 = value.playerId;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
    }

    /// <summary>
    /// Reads InitResponse. Field 1 is read as uint32 to match the writer, so a timestamp above
    /// int.MaxValue round-trips unchanged: 3000000000 stays 3000000000 instead of turning negative.
    /// </summary>
    private static global::ClientConnection.InitResponse Read(global::ClientConnection.InitResponse value, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (value == null)
            {
              global::ClientConnection.InitResponse initResponse = new global::ClientConnection.InitResponse();
              global::ProtoBuf.ProtoReader.NoteObject(initResponse, source);
              value = initResponse;
            }
            uint num1 = source.ReadUInt32();
            value.timestamp = num1;
            continue;
          case 2:
            if (value == null)
            {
              global::ClientConnection.InitResponse initResponse = new global::ClientConnection.InitResponse();
              global::ProtoBuf.ProtoReader.NoteObject(initResponse, source);
              value = initResponse;
            }
            // sessionNo and playerId are read as int32, the same type the writer uses, so negative
            // values come back with their sign.
            int num2 = source.ReadInt32();
            value.sessionNo = num2;
            continue;
          case 3:
            if (value == null)
            {
              global::ClientConnection.InitResponse initResponse = new global::ClientConnection.InitResponse();
              global::ProtoBuf.ProtoReader.NoteObject(initResponse, source);
              value = initResponse;
            }
            int num3 = source.ReadInt32();
            value.playerId = num3;
            continue;
          default:
            if (value == null)
            {
              global::ClientConnection.InitResponse initResponse = new global::ClientConnection.InitResponse();
              global::ProtoBuf.ProtoReader.NoteObject(initResponse, source);
              value = initResponse;
            }
            source.SkipField();
            continue;
        }
      }
      if (value == null)
      {
        global::ClientConnection.InitResponse initResponse = new global::ClientConnection.InitResponse();
        global::ProtoBuf.ProtoReader.NoteObject(initResponse, source);
        value = initResponse;
      }
      return value;
    }

    /// <summary>
    /// OkayResponse has no fields, so the written body is always empty.
    /// </summary>
    private static void Write(global::ClientConnection.OkayResponse value, global::ProtoBuf.ProtoWriter dest)
    {
    }

    /// <summary>
    /// Only consumes a message, skipping anything inside it. The returned object carries no data
    /// beyond the fact that it was received.
    /// </summary>
    private static global::ClientConnection.OkayResponse Read(global::ClientConnection.OkayResponse value, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          default:
            if (value == null)
            {
              global::ClientConnection.OkayResponse okayResponse = new global::ClientConnection.OkayResponse();
              global::ProtoBuf.ProtoReader.NoteObject(okayResponse, source);
              value = okayResponse;
            }
            source.SkipField();
            continue;
        }
      }
      if (value == null)
      {
        global::ClientConnection.OkayResponse okayResponse = new global::ClientConnection.OkayResponse();
        global::ProtoBuf.ProtoReader.NoteObject(okayResponse, source);
        value = okayResponse;
      }
      return value;
    }

    /// <summary>
    /// Writes code as field 1 and level as field 3 every time, and message as field 2 only when it
    /// is non-null. Fields are written in ascending number, and the reader accepts the gap when
    /// field 2 is absent.
    /// </summary>
    private static void Write(global::ClientConnection.ErrorResponse value, global::ProtoBuf.ProtoWriter dest)
    {
      uint num1 = value.code;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteUInt32(num1, dest);
      // A null message writes no field, while an empty string is still written as a zero-length
      // field. On the wire, null and empty therefore differ.
      string str = value.message;
      if (str != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      uint num2 = value.level;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteUInt32(num2, dest);
    }

    /// <summary>
    /// Reads ErrorResponse. code and level are read as uint32 to match the writer, and message is
    /// read as a length-delimited string.
    /// </summary>
    private static global::ClientConnection.ErrorResponse Read(global::ClientConnection.ErrorResponse value, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (value == null)
            {
              global::ClientConnection.ErrorResponse errorResponse = new global::ClientConnection.ErrorResponse();
              global::ProtoBuf.ProtoReader.NoteObject(errorResponse, source);
              value = errorResponse;
            }
            uint num1 = source.ReadUInt32();
            value.code = num1;
            continue;
          case 2:
            if (value == null)
            {
              global::ClientConnection.ErrorResponse errorResponse = new global::ClientConnection.ErrorResponse();
              global::ProtoBuf.ProtoReader.NoteObject(errorResponse, source);
              value = errorResponse;
            }
            // The string is stored only when non-null, so a null from the reader leaves any
            // message already in value unchanged.
            string str = source.ReadString();
            if (str != null)
            {
              value.message = str;
              continue;
            }
            continue;
          case 3:
            if (value == null)
            {
              global::ClientConnection.ErrorResponse errorResponse = new global::ClientConnection.ErrorResponse();
              global::ProtoBuf.ProtoReader.NoteObject(errorResponse, source);
              value = errorResponse;
            }
            uint num2 = source.ReadUInt32();
            value.level = num2;
            continue;
          default:
            if (value == null)
            {
              global::ClientConnection.ErrorResponse errorResponse = new global::ClientConnection.ErrorResponse();
              global::ProtoBuf.ProtoReader.NoteObject(errorResponse, source);
              value = errorResponse;
            }
            source.SkipField();
            continue;
        }
      }
      if (value == null)
      {
        global::ClientConnection.ErrorResponse errorResponse = new global::ClientConnection.ErrorResponse();
        global::ProtoBuf.ProtoReader.NoteObject(errorResponse, source);
        value = errorResponse;
      }
      return value;
    }

    /// <summary>
    /// Writes timestamp as field 1 and version as field 2, both as uint32 varints and both always
    /// sent.
    /// </summary>
    private static void Write(global::ClientConnection.ModelTimestampResponse value, global::ProtoBuf.ProtoWriter dest)
    {
      uint num1 = value.timestamp;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteUInt32(num1, dest);
      uint num2 = value.version;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteUInt32(num2, dest);
    }

    /// <summary>
    /// Reads ModelTimestampResponse, overwriting timestamp and version as each field arrives and
    /// skipping any other field.
    /// </summary>
    private static global::ClientConnection.ModelTimestampResponse Read(global::ClientConnection.ModelTimestampResponse value, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (value == null)
            {
              global::ClientConnection.ModelTimestampResponse timestampResponse = new global::ClientConnection.ModelTimestampResponse();
              global::ProtoBuf.ProtoReader.NoteObject(timestampResponse, source);
              value = timestampResponse;
            }
            uint num1 = source.ReadUInt32();
            value.timestamp = num1;
            continue;
          case 2:
            if (value == null)
            {
              global::ClientConnection.ModelTimestampResponse timestampResponse = new global::ClientConnection.ModelTimestampResponse();
              global::ProtoBuf.ProtoReader.NoteObject(timestampResponse, source);
              value = timestampResponse;
            }
            uint num2 = source.ReadUInt32();
            value.version = num2;
            continue;
          default:
            if (value == null)
            {
              global::ClientConnection.ModelTimestampResponse timestampResponse = new global::ClientConnection.ModelTimestampResponse();
              global::ProtoBuf.ProtoReader.NoteObject(timestampResponse, source);
              value = timestampResponse;
            }
            source.SkipField();
            continue;
        }
      }
      if (value == null)
      {
        global::ClientConnection.ModelTimestampResponse timestampResponse = new global::ClientConnection.ModelTimestampResponse();
        global::ProtoBuf.ProtoReader.NoteObject(timestampResponse, source);
        value = timestampResponse;
      }
      return value;
    }

    /// <summary>
    /// Writes ExtEvent fields in ascending number. The nested messages requirements (1), bundle (8)
    /// and common (9) are written only when non-null. The repeated tasks (2) and rewards (3) send
    /// one entry per non-null element. eventId (4) and duration (7) are always written. The
    /// nullable ints visibleSince (5), preparationDuration (6) and period (10) are written only
    /// when they have a value.
    /// </summary>
    private static void Write(global::ClientConnection.ExtEvent value, global::ProtoBuf.ProtoWriter dest)
    {
      global::ClientConnection.Requirements requirements = value.requirements;
      if (requirements != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        // Requirements is framed like any nested message: the sub-item token wraps one recursive
        // Write, so its fields land inside the field 1 frame.
        global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(requirements, dest);
        global::PrecompiledProtos.Write(requirements, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
      }
      // tasks and rewards follow the same per-element scheme as the inbox messages, skipping null
      // elements and sending nothing for a null array.
      global::ClientConnection.Task[] tasks = value.tasks;
      if (tasks != null)
      {
        foreach (global::ClientConnection.Task task in tasks)
        {
          if (task != null)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(task, dest);
            global::PrecompiledProtos.Write(task, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
          }
        }
      }
      global::ClientConnection.ExtEventReward[] rewards = value.rewards;
      if (rewards != null)
      {
        foreach (global::ClientConnection.ExtEventReward extEventReward in rewards)
        {
          if (extEventReward != null)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(extEventReward, dest);
            global::PrecompiledProtos.Write(extEventReward, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
          }
        }
      }
      // eventId is a uint32 and is sent even when zero.
      uint num1 = value.eventId;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteUInt32(num1, dest);
      // A null int? writes nothing, whereas a value of 0 writes field 5 with 0, so the reader can
      // tell "not set" from zero. The one local nullable is reused for fields 5, 6 and 10.
      int? nullable = value.visibleSince;
      if (nullable.HasValue)
      {
        nullable = value.visibleSince;
        int num3 = nullable.GetValueOrDefault();
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
      }
      nullable = value.preparationDuration;
      if (nullable.HasValue)
      {
        nullable = value.preparationDuration;
        int num3 = nullable.GetValueOrDefault();
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
      }
      // duration is a plain int and is sent every time, unlike the nullable fields on either side
      // of it.
      int num4 = value.duration;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
      // bundle and common are each written as a single nested message, only when present.
      global::ClientConnection.AssetBundle bundle = value.bundle;
      if (bundle != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(bundle, dest);
        global::PrecompiledProtos.Write(bundle, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
      }
      global::ClientConnection.Common common = value.common;
      if (common != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(common, dest);
        global::PrecompiledProtos.Write(common, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
      }
      nullable = value.period;
      if (nullable.HasValue)
      {
        nullable = value.period;
        int num3 = nullable.GetValueOrDefault();
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
      }
    }

    /// <summary>
    /// Reads ExtEvent, merging into value when one is given. Nested messages are read into their
    /// existing objects, repeated fields are appended to their existing arrays, and scalars and
    /// nullables are overwritten by the last occurrence.
    /// </summary>
    private static global::ClientConnection.ExtEvent Read(global::ClientConnection.ExtEvent value, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (value == null)
            {
              global::ClientConnection.ExtEvent extEvent1 = new global::ClientConnection.ExtEvent();
              global::ProtoBuf.ProtoReader.NoteObject(extEvent1, source);
              value = extEvent1;
            }
            // The current requirements object, possibly null, is handed to the nested Read. A
            // second field 1 entry therefore merges into the object built by the first rather than
            // replacing it.
            global::ClientConnection.Requirements requirements = value.requirements;
            global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::ClientConnection.Requirements extEvent2 = global::PrecompiledProtos.Read(requirements, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
            global::ClientConnection.Requirements requirements1 = extEvent2;
            // value.requirements is assigned only when the nested Read produced an object, so a
            // null result leaves the field as it was.
            if (requirements1 != null)
            {
              value.requirements = requirements1;
              continue;
            }
            continue;
          case 2:
            if (value == null)
            {
              global::ClientConnection.ExtEvent extEvent = new global::ClientConnection.ExtEvent();
              global::ProtoBuf.ProtoReader.NoteObject(extEvent, source);
              value = extEvent;
            }
            // Uses the same append scheme as the inbox messages. Consecutive field 2 entries are
            // gathered into taskList, then placed after any tasks already present.
            global::ClientConnection.Task[] tasks = value.tasks;
            global::ClientConnection.Task[] taskArray1;
            List<global::ClientConnection.Task> taskList = new List<global::ClientConnection.Task>();
            int field1 = source.FieldNumber;
            do
            {
              List<global::ClientConnection.Task> tasks1 = taskList;
              global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
              global::ClientConnection.Task task = global::PrecompiledProtos.Read((global::ClientConnection.Task) null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
              tasks1.Add(task);
            }
            while (source.TryReadFieldHeader(field1));
            global::ClientConnection.Task[] taskArray2 = tasks;
            int length1;
            if (tasks != null)
              length1 = taskArray2.Length;
            else
              length1 = 0;
            field1 = length1;
            int num1 = field1;
            int count1 = taskList.Count;
            // For example, one existing task and four read tasks give an array of five, with the
            // old task at index 0 and the new ones from index 1.
            taskArray1 = new global::ClientConnection.Task[num1 + count1];
            if (field1 != 0)
              tasks.CopyTo(taskArray1, 0);
            taskList.CopyTo(taskArray1, field1);
            if (taskArray1 != null)
            {
              value.tasks = taskArray1;
              continue;
            }
            continue;
          case 3:
            if (value == null)
            {
              global::ClientConnection.ExtEvent extEvent = new global::ClientConnection.ExtEvent();
              global::ProtoBuf.ProtoReader.NoteObject(extEvent, source);
              value = extEvent;
            }
            // rewards is merged the same way: existing entries come first, then every field 3
            // entry read in this run, in wire order.
            global::ClientConnection.ExtEventReward[] rewards = value.rewards;
            global::ClientConnection.ExtEventReward[] extEventRewardArray1;
            List<global::ClientConnection.ExtEventReward> extEventRewardList = new List<global::ClientConnection.ExtEventReward>();
            int field2 = source.FieldNumber;
            do
            {
              List<global::ClientConnection.ExtEventReward> extEventRewards = extEventRewardList;
              global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
              global::ClientConnection.ExtEventReward extEventReward = global::PrecompiledProtos.Read((global::ClientConnection.ExtEventReward) null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(token3, source);
              extEventRewards.Add(extEventReward);
            }
            while (source.TryReadFieldHeader(field2));
            global::ClientConnection.ExtEventReward[] extEventRewardArray2 = rewards;
            int length2;
            if (rewards != null)
              length2 = extEventRewardArray2.Length;
            else
              length2 = 0;
            field2 = length2;
            int num2 = field2;
            int count2 = extEventRewardList.Count;
            extEventRewardArray1 = new global::ClientConnection.ExtEventReward[num2 + count2];
            if (field2 != 0)
              rewards.CopyTo(extEventRewardArray1, 0);
            extEventRewardList.CopyTo(extEventRewardArray1, field2);
            if (extEventRewardArray1 != null)
            {
              value.rewards = extEventRewardArray1;
              continue;
            }
            continue;
          case 4:
            if (value == null)
            {
              global::ClientConnection.ExtEvent extEvent = new global::ClientConnection.ExtEvent();
              global::ProtoBuf.ProtoReader.NoteObject(extEvent, source);
              value = extEvent;
            }
            // eventId is read as uint32 to match the writer.
            uint num3 = source.ReadUInt32();
            value.eventId = num3;
            continue;
          case 5:
            if (value == null)
            {
              global::ClientConnection.ExtEvent extEvent = new global::ClientConnection.ExtEvent();
              global::ProtoBuf.ProtoReader.NoteObject(extEvent, source);
              value = extEvent;
            }
            // Each arrival of field 5 wraps the read value in a non-null int?, so even a
            // transmitted 0 marks visibleSince as set. If the field is absent, whatever value held
            // before is kept.
            int? nullable = new int?(source.ReadInt32());
            value.visibleSince = nullable;
            continue;
          case 6:
            if (value == null)
            {
              global::ClientConnection.ExtEvent extEvent = new global::ClientConnection.ExtEvent();
              global::ProtoBuf.ProtoReader.NoteObject(extEvent, source);
              value = extEvent;
            }
            // nullable is the local declared in case 5. All switch sections share one scope in C#,
            // so cases 6 and 10 assign to it without declaring it again.
            nullable = new int?(source.ReadInt32());
            value.preparationDuration = nullable;
            continue;
          case 7:
            if (value == null)
            {
              global::ClientConnection.ExtEvent extEvent = new global::ClientConnection.ExtEvent();
              global::ProtoBuf.ProtoReader.NoteObject(extEvent, source);
              value = extEvent;
            }
            // duration is a plain int, so a received value always replaces the previous one, and
            // an absent field leaves the prior value.
            int num4 = source.ReadInt32();
            value.duration = num4;
            continue;
          case 8:
            if (value == null)
            {
              global::ClientConnection.ExtEvent extEvent = new global::ClientConnection.ExtEvent();
              global::ProtoBuf.ProtoReader.NoteObject(extEvent, source);
              value = extEvent;
            }
            // The existing bundle is passed in so that repeated field 8 entries merge into one
            // object; the result is stored only when non-null.
            global::ClientConnection.AssetBundle assetBundle1 = value.bundle;
            global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::ClientConnection.AssetBundle assetBundle2 = global::PrecompiledProtos.Read(assetBundle1, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token4, source);
            global::ClientConnection.AssetBundle assetBundle3 = assetBundle2;
            if (assetBundle3 != null)
            {
              value.bundle = assetBundle3;
              continue;
            }
            continue;
          case 9:
            if (value == null)
            {
              global::ClientConnection.ExtEvent extEvent = new global::ClientConnection.ExtEvent();
              global::ProtoBuf.ProtoReader.NoteObject(extEvent, source);
              value = extEvent;
            }
            // common is merged the same way as bundle and requirements, with the read bounded by
            // its own sub-item token.
            global::ClientConnection.Common common1 = value.common;
            global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::ClientConnection.Common common2 = global::PrecompiledProtos.Read(common1, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token5, source);
            global::ClientConnection.Common common3 = common2;
            if (common3 != null)
            {
              value.common = common3;
              continue;
            }
            continue;
          case 10:
            if (value == null)
            {
              global::ClientConnection.ExtEvent extEvent = new global::ClientConnection.ExtEvent();
              global::ProtoBuf.ProtoReader.NoteObject(extEvent, source);
              value = extEvent;
            }
            // period, like visibleSince and preparationDuration, becomes set whenever field 10 is
            // present, including when the value is 0.
            nullable = new int?(source.ReadInt32());
            value.period = nullable;
            continue;
          // Unknown field numbers are skipped according to their wire type, so fields above 10 are
          // ignored.
          default:
            if (value == null)
            {
              global::ClientConnection.ExtEvent extEvent = new global::ClientConnection.ExtEvent();
              global::ProtoBuf.ProtoReader.NoteObject(extEvent, source);
              value = extEvent;
            }
            source.SkipField();
            continue;
        }
      }
      // A body with no fields and a null value yields a default ExtEvent, with nested members and
      // arrays left at their defaults.
      if (value == null)
      {
        global::ClientConnection.ExtEvent extEvent = new global::ClientConnection.ExtEvent();
        global::ProtoBuf.ProtoReader.NoteObject(extEvent, source);
        value = extEvent;
      }
      return value;
    }

    /// <summary>
    /// Writes ExtEventReward. The nullable uints position (1), points (2), positionFrom (4) and
    /// positionTo (5) are written only when set. The repeated list (3) and randomRewards (6) send
    /// one entry per non-null element. The local named position is reused for all four nullables,
    /// so its name does not follow the field being written.
    /// </summary>
    private static void Write(global::ClientConnection.ExtEventReward value, global::ProtoBuf.ProtoWriter dest)
    {
      uint? position = value.position;
      if (position.HasValue)
      {
        position = value.position;
        uint num1 = position.GetValueOrDefault();
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(num1, dest);
      }
      // points reuses the position local. A null points writes nothing, and 0 is written as a
      // field, so "unset" and zero stay distinct.
      position = value.points;
      if (position.HasValue)
      {
        position = value.points;
        uint num1 = position.GetValueOrDefault();
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(num1, dest);
      }
      // Entries of list are written between points and positionFrom to keep field-number order,
      // each as its own field 3 sub-message.
      global::ClientConnection.ItemRef[] list = value.list;
      if (list != null)
      {
        foreach (global::ClientConnection.ItemRef itemRef in list)
        {
          if (itemRef != null)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(itemRef, dest);
            global::PrecompiledProtos.Write(itemRef, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
          }
        }
      }
      position = value.positionFrom;
      if (position.HasValue)
      {
        position = value.positionFrom;
        uint num1 = position.GetValueOrDefault();
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(num1, dest);
      }
      position = value.positionTo;
      if (position.HasValue)
      {
        position = value.positionTo;
        uint num1 = position.GetValueOrDefault();
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(num1, dest);
      }
      // Returning when randomRewards is null skips only this last loop, because field 6 is the
      // final field written.
      global::ClientConnection.RandomReward[] randomRewards = value.randomRewards;
      if (randomRewards == null)
        return;
      foreach (global::ClientConnection.RandomReward randomReward in randomRewards)
      {
        // Null elements are left out, so the reader gets one entry per non-null RandomReward, in
        // array order.
        if (randomReward != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(randomReward, dest);
          global::PrecompiledProtos.Write(randomReward, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
        }
      }
    }
#pragma warning restore 1591, 0612, 3021
}
