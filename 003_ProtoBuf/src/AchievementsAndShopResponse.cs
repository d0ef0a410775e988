/*
 * Hand-written protobuf-net serializers for achievement and shop messages. Each Write overload
 * emits a message's fields as numbered tags through a ProtoWriter, and each Read overload builds a
 * new instance, or merges into a given one, from a ProtoReader. Nested messages are framed by
 * StartSubItem/EndSubItem pairs and handed to the overload that matches their static type, so a
 * shop response recurses through main categories and subcategories down to item references. Every
 * reader follows one pattern: create the target on its first field, register it with NoteObject,
 * append repeated runs to any existing array, skip unknown fields, and never return null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class PrecompiledProtos : TypeModel {
  /// <summary>
  /// Writes idAchievement and state unconditionally, then each non-null element of tasks as field 3
  /// and of accomplished as field 4, each as a length-delimited sub-message. A null array or a null
  /// element produces no bytes, so the reader sees it as absent.
  /// </summary>
  private static void Write(ClientConnection.AchievementCategoryStateMessage obj, ProtoWriter writer)
  {

    // Scalars have no default-value check, so a zero idAchievement or state is still written as a
    // tag plus a value.
    int num = obj.idAchievement;
    // The field header must be written before its value; the reader pairs each header with the
    // bytes that follow it.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num, writer);
    uint num2 = obj.state;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteUInt32(num2, writer);
    if(obj.tasks != null)
    {
      // Each element gets its own field-3 header, so a repeated field appears as one tag per task
      // rather than as a single block.
      foreach(var item in obj.tasks)
      {
        if(item != null)
        {
          ClientConnection.TaskStateMessage taskState = item;
          ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
          // StartSubItem returns a token that EndSubItem must receive in the same nesting order.
          // Between the two calls, Write resolves to the TaskStateMessage overload because
          // taskState has that static type.
          SubItemToken token = ProtoWriter.StartSubItem(taskState, writer);
          Write(taskState, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
    if(obj.accomplished != null)
    {
      foreach(var item in obj.accomplished)
      {
        if(item != null)
        {
          ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement accomplished = item;
          ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
          // This uses the same framing as the tasks loop. The nested Write picks the
          // AccomplishedAchievement overload below, which writes three scalar fields.
          SubItemToken token2 = ProtoWriter.StartSubItem(accomplished, writer);
          Write(accomplished, writer);
          ProtoWriter.EndSubItem(token2, writer);
        }
      }
    }
  }

  /// <summary>
  /// Reads fields until ReadFieldHeader returns zero, which marks the end of the current message or
  /// sub-item. obj is either an existing instance to merge into or null. A new instance is created
  /// only when the first field arrives or, if no field arrives, after the loop.
  /// </summary>
  private static ClientConnection.AchievementCategoryStateMessage Read(ClientConnection.AchievementCategoryStateMessage obj, ProtoReader reader)
  {
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      int num;
      SubItemToken token;
      switch(field)
      {
        case 1:
        {
          // The lazy construction is repeated in every case, so whichever field comes first
          // creates the instance. NoteObject registers it with the reader before any field is
          // assigned.
          if(obj == null)
          {
            ClientConnection.AchievementCategoryStateMessage achievementCategoryStateMessage = new ClientConnection.AchievementCategoryStateMessage();
            ProtoReader.NoteObject(achievementCategoryStateMessage, reader);
            obj = achievementCategoryStateMessage;
          }
          // If field 1 occurs more than once, each occurrence overwrites the last, so the final
          // value wins.
          num = reader.ReadInt32();
          obj.idAchievement = num;
          break;
        }
        case 2:
        {
          if(obj == null)
          {
            ClientConnection.AchievementCategoryStateMessage achievementCategoryStateMessage2 = new ClientConnection.AchievementCategoryStateMessage();
            ProtoReader.NoteObject(achievementCategoryStateMessage2, reader);
            obj = achievementCategoryStateMessage2;
          }
          uint num2 = reader.ReadUInt32();
          obj.state = num2;
          break;
        }
        case 3:
        {
          if(obj == null)
          {
            ClientConnection.AchievementCategoryStateMessage achievementCategoryStateMessage3 = new ClientConnection.AchievementCategoryStateMessage();
            ProtoReader.NoteObject(achievementCategoryStateMessage3, reader);
            obj = achievementCategoryStateMessage3;
          }
          // Keeps the current tasks array so that new elements are appended to it rather than
          // replacing it. This gives merge behaviour for repeated fields.
          ClientConnection.TaskStateMessage[] tasks = obj.tasks;
          List<ClientConnection.TaskStateMessage> list = new List<ClientConnection.TaskStateMessage>();
          // Captures the field number (3) so the do-while loop can keep consuming a consecutive
          // run of task headers.
          num = reader.FieldNumber;
          do
          {
            List<ClientConnection.TaskStateMessage> list2 = list;
            token = ProtoReader.StartSubItem(reader);
            // Passing null makes each element a fresh TaskStateMessage instead of merging it into
            // an existing one.
            ClientConnection.TaskStateMessage item = Read((ClientConnection.TaskStateMessage)null, reader);
            ProtoReader.EndSubItem(token, reader);
            list2.Add(item);
          }
          while(reader.TryReadFieldHeader(num));
          ClientConnection.TaskStateMessage[] array = tasks;
          // Example: tasks already holds 2 elements and this run read 3. Then num3 is 2 and array2
          // has length 5, with the old elements at 0 and 1 and the new ones at 2 through 4. A null
          // existing array counts as length 0, and the copy of old elements is skipped.
          int num3 = (array == null) ? 0 : array.Length;
          num = num3;
          ClientConnection.TaskStateMessage[] array2 = new ClientConnection.TaskStateMessage[num3 + list.Count];
          if(num != 0)
          {
            tasks.CopyTo(array2, 0);
          }
          // num now holds the old length rather than the field number, so the new items start
          // right after the existing ones.
          list.CopyTo(array2, num);
          tasks = array2;
          if(tasks != null)
          {
            obj.tasks = tasks;
          }
          break;
        }
        case 4:
        {
          if(obj == null)
          {
            ClientConnection.AchievementCategoryStateMessage achievementCategoryStateMessage4 = new ClientConnection.AchievementCategoryStateMessage();
            ProtoReader.NoteObject(achievementCategoryStateMessage4, reader);
            obj = achievementCategoryStateMessage4;
          }
          // This is the same append-merge as for tasks. If accomplished entries arrive in two runs
          // separated by other fields, the second run is added after the first rather than
          // replacing it.
          ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement[] accomplished = obj.accomplished;
          List<ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement> list3 = new List<ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement>();
          num = reader.FieldNumber;
          do
          {
            List<ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement> list4 = list3;
            token = ProtoReader.StartSubItem(reader);
            ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement item2 = Read((ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement)null, reader);
            ProtoReader.EndSubItem(token, reader);
            list4.Add(item2);
          }
          while(reader.TryReadFieldHeader(num));
          ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement[] array3 = accomplished;
          int num4 = (array3 == null) ? 0 : array3.Length;
          num = num4;
          ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement[] array4 = new ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement[num4 + list3.Count];
          if(num != 0)
          {
            accomplished.CopyTo(array4, 0);
          }
          list3.CopyTo(array4, num);
          accomplished = array4;
          if(accomplished != null)
          {
            obj.accomplished = accomplished;
          }
          break;
        }
        // An unknown field number still creates the instance. SkipField then discards the value
        // according to its wire type, so extra fields from a sender do not stop the read.
        default:
        {
          if(obj == null)
          {
            ClientConnection.AchievementCategoryStateMessage achievementCategoryStateMessage5 = new ClientConnection.AchievementCategoryStateMessage();
            ProtoReader.NoteObject(achievementCategoryStateMessage5, reader);
            obj = achievementCategoryStateMessage5;
          }
          reader.SkipField();
          break;
        }
      }
    }
    // A message with no fields at all still yields a new registered instance, so callers never
    // receive null from this method.
    if(obj == null)
    {
      ClientConnection.AchievementCategoryStateMessage achievementCategoryStateMessage6 = new ClientConnection.AchievementCategoryStateMessage();
      ProtoReader.NoteObject(achievementCategoryStateMessage6, reader);
      obj = achievementCategoryStateMessage6;
    }
    return obj;
  }
  /// <summary>
  /// Writes all three fields on every call, with no null or default checks, because each field is a
  /// value type.
  /// </summary>
  private static void Write(ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement obj, ProtoWriter writer)
  {

    int num = obj.idAchievement;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num, writer);
    // timestamp is an int written as a plain varint, so under standard protobuf encoding a
    // negative value takes ten bytes on the wire.
    int num2 = obj.timestamp;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num2, writer);
    bool flag = obj.rewardClaimed;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    // rewardClaimed is encoded as a varint holding 0 or 1.
    ProtoWriter.WriteBoolean(flag, writer);
  }

  /// <summary>
  /// Uses the same field numbers, 1 to 3, as the writer. The switch accepts the fields in any
  /// order, and each assignment is independent of the others.
  /// </summary>
  private static ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement Read(ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement obj, ProtoReader reader)
  {
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      int num;
      switch(field)
      {
        case 1:
        {
          if(obj == null)
          {
            ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement accomplishedAchievement = new ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement();
            ProtoReader.NoteObject(accomplishedAchievement, reader);
            obj = accomplishedAchievement;
          }
          num = reader.ReadInt32();
          obj.idAchievement = num;
          break;
        }
        case 2:
        {
          if(obj == null)
          {
            ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement accomplishedAchievement2 = new ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement();
            ProtoReader.NoteObject(accomplishedAchievement2, reader);
            obj = accomplishedAchievement2;
          }
          // timestamp is read as a signed varint, which matches the WriteInt32 call on the writing
          // side.
          num = reader.ReadInt32();
          obj.timestamp = num;
          break;
        }
        case 3:
        {
          if(obj == null)
          {
            ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement accomplishedAchievement3 = new ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement();
            ProtoReader.NoteObject(accomplishedAchievement3, reader);
            obj = accomplishedAchievement3;
          }
          bool flag = reader.ReadBoolean();
          obj.rewardClaimed = flag;
          break;
        }
        default:
        {
          if(obj == null)
          {
            ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement accomplishedAchievement4 = new ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement();
            ProtoReader.NoteObject(accomplishedAchievement4, reader);
            obj = accomplishedAchievement4;
          }
          // Skipped fields leave the instance unchanged; their data is not kept anywhere.
          reader.SkipField();
          break;
        }
      }
    }
    // As in the other readers, an empty sub-item still produces a non-null instance.
    if(obj == null)
    {
      ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement accomplishedAchievement5 = new ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement();
      ProtoReader.NoteObject(accomplishedAchievement5, reader);
      obj = accomplishedAchievement5;
    }
    return obj;
  }
  /// <summary>
  /// A request with a single field. idTask is written even when it is zero.
  /// </summary>
  private static void Write(ClientConnection.AchievementClaimRewardRequest obj, ProtoWriter writer)
  {

    int num = obj.idTask;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num, writer);
  }

  /// <summary>
  /// When the stream has no fields, this returns a fresh instance with its constructed defaults. A
  /// passed-in obj keeps its idTask unless field 1 is present.
  /// </summary>
  private static ClientConnection.AchievementClaimRewardRequest Read(ClientConnection.AchievementClaimRewardRequest obj, ProtoReader reader)
  {
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      int num;
      switch(field)
      {
        case 1:
        {
          if(obj == null)
          {
            ClientConnection.AchievementClaimRewardRequest achievementClaimRewardRequest = new ClientConnection.AchievementClaimRewardRequest();
            ProtoReader.NoteObject(achievementClaimRewardRequest, reader);
            obj = achievementClaimRewardRequest;
          }
          num = reader.ReadInt32();
          obj.idTask = num;
          break;
        }
        default:
        {
          if(obj == null)
          {
            ClientConnection.AchievementClaimRewardRequest achievementClaimRewardRequest2 = new ClientConnection.AchievementClaimRewardRequest();
            ProtoReader.NoteObject(achievementClaimRewardRequest2, reader);
            obj = achievementClaimRewardRequest2;
          }
          reader.SkipField();
          break;
        }
      }
    }
    // This guarantees a non-null result even for a zero-length message.
    if(obj == null)
    {
      ClientConnection.AchievementClaimRewardRequest achievementClaimRewardRequest3 = new ClientConnection.AchievementClaimRewardRequest();
      ProtoReader.NoteObject(achievementClaimRewardRequest3, reader);
      obj = achievementClaimRewardRequest3;
    }
    return obj;
  }
  /// <summary>
  /// idTask is always written, while xmlId and player are written only when non-null. On the
  /// reading side, a null value therefore looks the same as an omitted field.
  /// </summary>
  private static void Write(ClientConnection.AchievementClaimRewardResponse obj, ProtoWriter writer)
  {

    int num = obj.idTask;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num, writer);
    if(obj.xmlId != null)
    {
      string xmlId = obj.xmlId;
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      ProtoWriter.WriteString(xmlId, writer);
    }
    if(obj.player != null)
    {
      ClientConnection.PlayerResponse player = obj.player;
      // player is nested as field 3 with length-delimited framing and is written by the
      // PlayerResponse overload.
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(player, writer);
      Write(player, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
  }

  /// <summary>
  /// Accepts fields 1 to 3 in any order. The string and the nested message replace or merge into
  /// the current values only when something is actually read.
  /// </summary>
  private static ClientConnection.AchievementClaimRewardResponse Read(ClientConnection.AchievementClaimRewardResponse obj, ProtoReader reader)
  {
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      switch(field)
      {
        case 1:
        {
          if(obj == null)
          {
            ClientConnection.AchievementClaimRewardResponse achievementClaimRewardResponse = new ClientConnection.AchievementClaimRewardResponse();
            ProtoReader.NoteObject(achievementClaimRewardResponse, reader);
            obj = achievementClaimRewardResponse;
          }
          int num = reader.ReadInt32();
          obj.idTask = num;
          break;
        }
        case 2:
        {
          if(obj == null)
          {
            ClientConnection.AchievementClaimRewardResponse achievementClaimRewardResponse2 = new ClientConnection.AchievementClaimRewardResponse();
            ProtoReader.NoteObject(achievementClaimRewardResponse2, reader);
            obj = achievementClaimRewardResponse2;
          }
          // Only a non-null result from ReadString replaces xmlId; otherwise the existing value
          // stays.
          string text = reader.ReadString();
          if(text != null)
          {
            obj.xmlId = text;
          }
          break;
        }
        case 3:
        {
          if(obj == null)
          {
            ClientConnection.AchievementClaimRewardResponse achievementClaimRewardResponse3 = new ClientConnection.AchievementClaimRewardResponse();
            ProtoReader.NoteObject(achievementClaimRewardResponse3, reader);
            obj = achievementClaimRewardResponse3;
          }
          // Unlike repeated elements, the current player is passed to Read. A second field 3, or
          // an obj that already has a player, therefore merges into the same PlayerResponse
          // instead of replacing it.
          ClientConnection.PlayerResponse playerResponse = obj.player;
          SubItemToken token = ProtoReader.StartSubItem(reader);
          ClientConnection.PlayerResponse player = Read(playerResponse, reader);
          ProtoReader.EndSubItem(token, reader);
          ClientConnection.PlayerResponse playerResponse2 = player;
          // Assigns only when Read returned an instance, so obj.player is never overwritten with
          // null here.
          if(playerResponse2 != null)
          {
            obj.player = playerResponse2;
          }
          break;
        }
        default:
        {
          if(obj == null)
          {
            ClientConnection.AchievementClaimRewardResponse achievementClaimRewardResponse4 = new ClientConnection.AchievementClaimRewardResponse();
            ProtoReader.NoteObject(achievementClaimRewardResponse4, reader);
            obj = achievementClaimRewardResponse4;
          }
          reader.SkipField();
          break;
        }
      }
    }
    // If no field was present, a new empty response is returned rather than null.
    if(obj == null)
    {
      ClientConnection.AchievementClaimRewardResponse achievementClaimRewardResponse5 = new ClientConnection.AchievementClaimRewardResponse();
      ProtoReader.NoteObject(achievementClaimRewardResponse5, reader);
      obj = achievementClaimRewardResponse5;
    }
    return obj;
  }
  /// <summary>
  /// Writes the flat items list as field 1 and the category tree as field 2. Element order in each
  /// array is kept on the wire, and the reader restores it by appending in the same order.
  /// </summary>
  private static void Write(ClientConnection.ShopResponse obj, ProtoWriter writer)
  {
    if(obj.items != null)
    {
      foreach(var item in obj.items)
      {
        if(item != null)
        {
          ClientConnection.ShopItem shopItem = item;
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(shopItem, writer);
          Write(shopItem, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
    if(obj.maincats != null)
    {
      foreach(var maincat in obj.maincats)
      {
        if(maincat != null)
        {
          ClientConnection.ShopResponse.ShopMaincat shopMaincat = maincat;
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          SubItemToken token2 = ProtoWriter.StartSubItem(shopMaincat, writer);
          Write(shopMaincat, writer);
          ProtoWriter.EndSubItem(token2, writer);
        }
      }
    }
  }

  /// <summary>
  /// Uses the same append pattern for both repeated fields. Runs of items and maincats may be
  /// interleaved, and each run extends only its own array.
  /// </summary>
  private static ClientConnection.ShopResponse Read(ClientConnection.ShopResponse obj, ProtoReader reader)
  {
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      int num;
      SubItemToken token;
      switch(field)
      {
        case 1:
        {
          if(obj == null)
          {
            ClientConnection.ShopResponse shopResponse = new ClientConnection.ShopResponse();
            ProtoReader.NoteObject(shopResponse, reader);
            obj = shopResponse;
          }
          // If the obj passed in already holds items, the parsed items are appended after them.
          // Reading into the same instance twice therefore accumulates entries.
          ClientConnection.ShopItem[] items = obj.items;
          List<ClientConnection.ShopItem> list = new List<ClientConnection.ShopItem>();
          num = reader.FieldNumber;
          do
          {
            List<ClientConnection.ShopItem> list2 = list;
            token = ProtoReader.StartSubItem(reader);
            // Each ShopItem is read into a new instance through its own overload.
            ClientConnection.ShopItem item = Read((ClientConnection.ShopItem)null, reader);
            ProtoReader.EndSubItem(token, reader);
            list2.Add(item);
          }
          while(reader.TryReadFieldHeader(num));
          ClientConnection.ShopItem[] array = items;
          int num3 = (array == null) ? 0 : array.Length;
          num = num3;
          ClientConnection.ShopItem[] array2 = new ClientConnection.ShopItem[num3 + list.Count];
          if(num != 0)
          {
            items.CopyTo(array2, 0);
          }
          list.CopyTo(array2, num);
          items = array2;
          if(items != null)
          {
            obj.items = items;
          }
          break;
        }
        case 2:
        {
          if(obj == null)
          {
            ClientConnection.ShopResponse shopResponse2 = new ClientConnection.ShopResponse();
            ProtoReader.NoteObject(shopResponse2, reader);
            obj = shopResponse2;
          }
          // Main categories are gathered the same way as items, keyed by field number 2.
          ClientConnection.ShopResponse.ShopMaincat[] maincats = obj.maincats;
          List<ClientConnection.ShopResponse.ShopMaincat> list3 = new List<ClientConnection.ShopResponse.ShopMaincat>();
          num = reader.FieldNumber;
          do
          {
            List<ClientConnection.ShopResponse.ShopMaincat> list4 = list3;
            token = ProtoReader.StartSubItem(reader);
            ClientConnection.ShopResponse.ShopMaincat item2 = Read((ClientConnection.ShopResponse.ShopMaincat)null, reader);
            ProtoReader.EndSubItem(token, reader);
            list4.Add(item2);
          }
          while(reader.TryReadFieldHeader(num));
          ClientConnection.ShopResponse.ShopMaincat[] array3 = maincats;
          int num4 = (array3 == null) ? 0 : array3.Length;
          num = num4;
          ClientConnection.ShopResponse.ShopMaincat[] array4 = new ClientConnection.ShopResponse.ShopMaincat[num4 + list3.Count];
          if(num != 0)
          {
            maincats.CopyTo(array4, 0);
          }
          list3.CopyTo(array4, num);
          maincats = array4;
          if(maincats != null)
          {
            obj.maincats = maincats;
          }
          break;
        }
        default:
        {
          if(obj == null)
          {
            ClientConnection.ShopResponse shopResponse3 = new ClientConnection.ShopResponse();
            ProtoReader.NoteObject(shopResponse3, reader);
            obj = shopResponse3;
          }
          reader.SkipField();
          break;
        }
      }
    }
    if(obj == null)
    {
      ClientConnection.ShopResponse shopResponse4 = new ClientConnection.ShopResponse();
      ProtoReader.NoteObject(shopResponse4, reader);
      obj = shopResponse4;
    }
    return obj;
  }
  /// <summary>
  /// Writes a main category: xmlid as field 1 when non-null, then each non-null subcategory as
  /// nested field 2.
  /// </summary>
  private static void Write(ClientConnection.ShopResponse.ShopMaincat obj, ProtoWriter writer)
  {
    if(obj.xmlid != null)
    {
      string text = obj.xmlid;
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(text, writer);
    }
    if(obj.subcats != null)
    {
      foreach(var subcat in obj.subcats)
      {
        if(subcat != null)
        {
          ClientConnection.ShopResponse.ShopMaincat.ShopSubcat shopSubcat = subcat;
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(shopSubcat, writer);
          Write(shopSubcat, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
  }

  /// <summary>
  /// Reads a main category. Subcategories are read one by one through the ShopSubcat overload, each
  /// into a fresh instance, and appended to any existing subcats.
  /// </summary>
  private static ClientConnection.ShopResponse.ShopMaincat Read(ClientConnection.ShopResponse.ShopMaincat obj, ProtoReader reader)
  {
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      switch(field)
      {
        case 1:
        {
          if(obj == null)
          {
            ClientConnection.ShopResponse.ShopMaincat shopMaincat = new ClientConnection.ShopResponse.ShopMaincat();
            ProtoReader.NoteObject(shopMaincat, reader);
            obj = shopMaincat;
          }
          string text = reader.ReadString();
          if(text != null)
          {
            obj.xmlid = text;
          }
          break;
        }
        case 2:
        {
          if(obj == null)
          {
            ClientConnection.ShopResponse.ShopMaincat shopMaincat2 = new ClientConnection.ShopResponse.ShopMaincat();
            ProtoReader.NoteObject(shopMaincat2, reader);
            obj = shopMaincat2;
          }
          // Field 2 may appear in several separate runs; each run is appended, so none of them is
          // lost.
          ClientConnection.ShopResponse.ShopMaincat.ShopSubcat[] subcats = obj.subcats;
          List<ClientConnection.ShopResponse.ShopMaincat.ShopSubcat> list = new List<ClientConnection.ShopResponse.ShopMaincat.ShopSubcat>();
          int num = reader.FieldNumber;
          do
          {
            List<ClientConnection.ShopResponse.ShopMaincat.ShopSubcat> list2 = list;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            ClientConnection.ShopResponse.ShopMaincat.ShopSubcat item = Read((ClientConnection.ShopResponse.ShopMaincat.ShopSubcat)null, reader);
            ProtoReader.EndSubItem(token, reader);
            list2.Add(item);
          }
          while(reader.TryReadFieldHeader(num));
          // Example: with no existing subcats, num2 is 0, the copy of old elements is skipped, and
          // the list fills the new array from index 0.
          ClientConnection.ShopResponse.ShopMaincat.ShopSubcat[] array = subcats;
          int num2 = (array == null) ? 0 : array.Length;
          num = num2;
          ClientConnection.ShopResponse.ShopMaincat.ShopSubcat[] array2 = new ClientConnection.ShopResponse.ShopMaincat.ShopSubcat[num2 + list.Count];
          if(num != 0)
          {
            subcats.CopyTo(array2, 0);
          }
          list.CopyTo(array2, num);
          subcats = array2;
          if(subcats != null)
          {
            obj.subcats = subcats;
          }

          break;
        }
        default:
        {
          if(obj == null)
          {
            ClientConnection.ShopResponse.ShopMaincat shopMaincat3 = new ClientConnection.ShopResponse.ShopMaincat();
            ProtoReader.NoteObject(shopMaincat3, reader);
            obj = shopMaincat3;
          }
          reader.SkipField();
          break;
        }
      }
    }
    if(obj == null)
    {
      ClientConnection.ShopResponse.ShopMaincat shopMaincat4 = new ClientConnection.ShopResponse.ShopMaincat();
      ProtoReader.NoteObject(shopMaincat4, reader);
      obj = shopMaincat4;
    }
    return obj;
  }
  /// <summary>
  /// Writes the innermost shop level: xmlid as field 1 when non-null, then each non-null ItemRef as
  /// field 2, delegated to the ItemRef overload.
  /// </summary>
  private static void Write(ClientConnection.ShopResponse.ShopMaincat.ShopSubcat obj, ProtoWriter writer)
  {
    if(obj.xmlid != null)
    {
      string text = obj.xmlid;
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(text, writer);
    }
    if(obj.refs != null)
    {
      foreach(var reference in obj.refs)
      {
        if(reference != null)
        {
          ClientConnection.ItemRef itemRef = reference;
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(itemRef, writer);
          Write(itemRef, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
  }

  /// <summary>
  /// Has the same shape as the main-category reader, with refs in place of subcats. Each ItemRef is
  /// read with a null target, so every element is a new object.
  /// </summary>
  private static ClientConnection.ShopResponse.ShopMaincat.ShopSubcat Read(ClientConnection.ShopResponse.ShopMaincat.ShopSubcat obj, ProtoReader reader)
  {
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      switch(field)
      {
        case 1:
        {
          if(obj == null)
          {
            ClientConnection.ShopResponse.ShopMaincat.ShopSubcat shopSubcat = new ClientConnection.ShopResponse.ShopMaincat.ShopSubcat();
            ProtoReader.NoteObject(shopSubcat, reader);
            obj = shopSubcat;
          }
          string text = reader.ReadString();
          if(text != null)
          {
            obj.xmlid = text;
          }
          break;
        }
        case 2:
        {
          if(obj == null)
          {
            ClientConnection.ShopResponse.ShopMaincat.ShopSubcat shopSubcat2 = new ClientConnection.ShopResponse.ShopMaincat.ShopSubcat();
            ProtoReader.NoteObject(shopSubcat2, reader);
            obj = shopSubcat2;
          }
          ClientConnection.ItemRef[] refs = obj.refs;
          List<ClientConnection.ItemRef> list = new List<ClientConnection.ItemRef>();
          int num = reader.FieldNumber;
          do
          {
            List<ClientConnection.ItemRef> list2 = list;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            ClientConnection.ItemRef item = Read((ClientConnection.ItemRef)null, reader);
            ProtoReader.EndSubItem(token, reader);
            list2.Add(item);
          }
          while(reader.TryReadFieldHeader(num));
          // The existing refs come first in the new array, followed by the run just read.
          ClientConnection.ItemRef[] array = refs;
          int num2 = (array == null) ? 0 : array.Length;
          num = num2;
          ClientConnection.ItemRef[] array2 = new ClientConnection.ItemRef[num2 + list.Count];
          if(num != 0)
          {
            refs.CopyTo(array2, 0);
          }
          list.CopyTo(array2, num);
          refs = array2;
          if(refs != null)
          {
            obj.refs = refs;
          }

          break;
        }
        default:
        {
          if(obj == null)
          {
            ClientConnection.ShopResponse.ShopMaincat.ShopSubcat shopSubcat3 = new ClientConnection.ShopResponse.ShopMaincat.ShopSubcat();
            ProtoReader.NoteObject(shopSubcat3, reader);
            obj = shopSubcat3;
          }
          reader.SkipField();
          break;
        }
      }
    }
    if(obj == null)
    {
      ClientConnection.ShopResponse.ShopMaincat.ShopSubcat shopSubcat4 = new ClientConnection.ShopResponse.ShopMaincat.ShopSubcat();
      ProtoReader.NoteObject(shopSubcat4, reader);
      obj = shopSubcat4;
    }
    return obj;
  }
  private static void Write(ClientConnection.InfoSpeciesResponse obj, ProtoWriter writer)
  {
    // locationIds is written unpacked: each int gets its own field-1 header, so three ids produce
    // three tag/value pairs. The elements are ints, so no per-element null check is needed.
    if(obj.locationIds != null)
    {
      foreach(var locationId in obj.locationIds)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(locationId, writer);
      }
    }
    // helpful and suggested are both ItemRef lists, told apart only by field numbers 3 and 4. This
    // method writes nothing under field number 2.
    if(obj.helpful != null)
    {
      foreach(var helper in obj.helpful)
      {
        if(helper != null)
        {
          ClientConnection.ItemRef itemRef = helper;
          ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(itemRef, writer);
          Write(itemRef, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
    // Null entries in suggested are skipped in the same way as in helpful, and each remaining
    // entry is framed as its own sub-message.
    if(obj.suggested != null)
    {
      foreach(var suggestion in obj.suggested)
      {
        if(suggestion != null)
        {
          ClientConnection.ItemRef itemRef2 = suggestion;
          ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
          SubItemToken token2 = ProtoWriter.StartSubItem(itemRef2, writer);
          Write(itemRef2, writer);
          ProtoWriter.EndSubItem(token2, writer);
        }
      }
    }
  }
}
