public sealed partial class PrecompiledProtos : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Fills a Tutorial from the reader's current message and returns it. When instance is non-null,
  /// fields found in the stream overwrite or extend it in place. When it is null, a new Tutorial is
  /// created on first need. Field numbers map as follows: 1 name, 2 start, 3 steps, 4 fail, 5
  /// version, 6 restartable. The Write overloads further down use the same numbering for the types
  /// they emit.
  /// </summary>
  private static ClientConnection.Tutorial Read(ClientConnection.Tutorial instance, ProtoBuf.ProtoReader reader)
  {
    // ReadFieldHeader returns 0 once the current message or sub-item has no more fields, which
    // ends the loop. Fields may arrive in any order and may repeat; for scalars the last
    // occurrence wins.
    for (int fieldNumber;
    (fieldNumber = reader.ReadFieldHeader()) > 0;)
    {
      switch (fieldNumber)
      {
        case 1:
          // Each case creates the target lazily, before touching a field, and notes the new object
          // with the reader before anything is assigned to it. The same block is repeated in every
          // case so whichever field comes first triggers the creation.
          if (instance == null)
          {
            ClientConnection.Tutorial created = new ClientConnection.Tutorial();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          // A null string from the reader leaves the previous name untouched rather than clearing
          // it.
          string name = reader.ReadString();
          if (name != null)
          {
            instance.name = name;
          }
          break;
        case 2:
          if (instance == null)
          {
            ClientConnection.Tutorial created = new ClientConnection.Tutorial();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          // The current start step is handed to the TutorialStep Read, so a start field that
          // appears twice merges into one object instead of replacing it. A null start makes that
          // Read build a fresh step.
          ClientConnection.TutorialStep start = instance.start;
          // StartSubItem and EndSubItem bracket the nested message. Inside them ReadFieldHeader
          // reports 0 at the end of the step, so the nested Read cannot consume the outer
          // tutorial's fields.
          ProtoBuf.SubItemToken startToken = ProtoBuf.ProtoReader.StartSubItem(reader);
          ClientConnection.TutorialStep readStart = Read(start, reader);
          ProtoBuf.ProtoReader.EndSubItem(startToken, reader);
          start = readStart;
          if (start != null)
          {
            instance.start = start;
          }
          break;
        case 3:
          if (instance == null)
          {
            ClientConnection.Tutorial created = new ClientConnection.Tutorial();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          // Repeated steps are gathered into a list first and then appended after any steps
          // already on the instance; existing entries are never replaced.
          ClientConnection.TutorialStep[] existingSteps = instance.steps;
          ClientConnection.TutorialStep[] mergedSteps;
          System.Collections.Generic.List<ClientConnection.TutorialStep> stepList = new System.Collections.Generic.List<ClientConnection.TutorialStep>();
          // The field number is captured so TryReadFieldHeader can keep consuming adjacent entries
          // with the same number. A steps field interrupted by another field re-enters this case
          // and appends again.
          int stepField = reader.FieldNumber;
          do
          {
            System.Collections.Generic.List<ClientConnection.TutorialStep> list = stepList;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            // The null cast picks the TutorialStep overload and makes each element a new object,
            // instead of merging into an existing one.
            ClientConnection.TutorialStep step = Read((ClientConnection.TutorialStep) null, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            list.Add(step);
          }
          while (reader.TryReadFieldHeader(stepField));
          ClientConnection.TutorialStep[] sourceSteps = existingSteps;
          int stepCount;
          if (existingSteps == null)
          {
            stepCount = 0;
          }
          else
          {
            stepCount = sourceSteps.Length;
          }
          // stepField is reused from here on as the count of existing steps, which is also the
          // offset where the newly read steps begin.
          stepField = stepCount;
          // Example: 2 existing steps plus 3 read now gives an array of 5. The old ones are copied
          // to indexes 0 and 1 and the new ones to indexes 2 through 4.
          mergedSteps = new ClientConnection.TutorialStep[stepCount + stepList.Count];
          // Skipping the copy when the count is 0 also covers a null existing array, since the
          // count is 0 in that case.
          if (stepField != 0)
          {
            existingSteps.CopyTo(mergedSteps, 0);
          }
          stepList.CopyTo(mergedSteps, stepField);
          if (mergedSteps != null)
          {
            instance.steps = mergedSteps;
          }
          break;
        case 4:
          if (instance == null)
          {
            ClientConnection.Tutorial created = new ClientConnection.Tutorial();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          // Same merge pattern as start: an existing fail step is read into rather than replaced.
          ClientConnection.TutorialStep fail = instance.fail;
          ProtoBuf.SubItemToken failToken = ProtoBuf.ProtoReader.StartSubItem(reader);
          ClientConnection.TutorialStep readFail = Read(fail, reader);
          ProtoBuf.ProtoReader.EndSubItem(failToken, reader);
          fail = readFail;
          if (fail != null)
          {
            instance.fail = fail;
          }
          break;
        case 5:
          if (instance == null)
          {
            ClientConnection.Tutorial created = new ClientConnection.Tutorial();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          // The nullable is assigned whenever field 5 is present, even with value 0. If the field
          // is absent, version keeps its prior value, which for a freshly created Tutorial is
          // whatever the constructor leaves.
          int? version = new int?(reader.ReadInt32 ());
          instance.version = version;
          break;
        case 6:
          if (instance == null)
          {
            ClientConnection.Tutorial created = new ClientConnection.Tutorial();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          // Same as version: a present field always yields a non-null value, including false.
          bool? restartable = new bool?(reader.ReadBoolean ());
          instance.restartable = restartable;
          break;
        default:
          if (instance == null)
          {
            ClientConnection.Tutorial created = new ClientConnection.Tutorial();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          // Unknown field numbers are discarded. The instance is still created first, so a message
          // holding only unknown fields still produces an object.
          reader.SkipField();
          break;
      }
    }
    // An empty message never enters the loop. This final block ensures the method never returns
    // null, even for zero-length input.
    if (instance == null)
    {
      ClientConnection.Tutorial created = new ClientConnection.Tutorial();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      instance = created;
    }
    return instance;
  }

  /// <summary>
  /// Emits a TutorialStep as field 1 actions (repeated nested messages), then field 2 state and
  /// field 3 name. These match the cases of the TutorialStep Read below. A null array, null element
  /// or null string is omitted from the output entirely.
  /// </summary>
  private static void Write(ClientConnection.TutorialStep instance, ProtoBuf.ProtoWriter writer)
  {
    ClientConnection.TutorialAction[] actions = instance.actions;
    if (actions == null)
    {
    }
    else
    {
      foreach (ClientConnection.TutorialAction action in actions)
      {
        // Null elements are dropped silently. An array such as [a, null, b] reads back as [a, b],
        // two entries shorter by the null.
        if (action == null)
        {
        }
        else
        {
          // WireType.String is the length-delimited wire type. StartSubItem reserves the length
          // prefix and EndSubItem fills it in once the nested action has been written, so the two
          // calls must stay paired around the nested Write.
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(action, writer);
          // Delegates to the TutorialAction overload, which writes the action's own fields inside
          // the reserved length.
          Write(action, writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
    // state is written only when non-null. An empty string is still written, as a zero-length
    // field.
    string state = instance.state;
    if (state == null)
    {
    }
    else
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(state, writer);
    }
    string name = instance.name;
    if (name == null)
    {
    }
    else
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(name, writer);
    }
  }

  /// <summary>
  /// Reads a TutorialStep for the Tutorial Read's start, fail and steps fields. It uses the same
  /// lazy creation, skip and never-null rules: field 1 appends actions, 2 sets state, 3 sets name.
  /// </summary>
  private static ClientConnection.TutorialStep Read(ClientConnection.TutorialStep instance, ProtoBuf.ProtoReader reader)
  {
    for (int fieldNumber;
    (fieldNumber = reader.ReadFieldHeader()) > 0;)
    {
      switch (fieldNumber)
      {
        case 1:
          if (instance == null)
          {
            ClientConnection.TutorialStep created = new ClientConnection.TutorialStep();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          // Actions read here are appended after any actions the step already holds. Calling this
          // with an existing step therefore grows its array rather than resetting it.
          ClientConnection.TutorialAction[] existingActions = instance.actions;
          ClientConnection.TutorialAction[] mergedActions;
          System.Collections.Generic.List<ClientConnection.TutorialAction> actionList = new System.Collections.Generic.List<ClientConnection.TutorialAction>();
          // Consecutive action entries carrying this field number are consumed in one pass by the
          // do-while below.
          int actionField = reader.FieldNumber;
          do
          {
            System.Collections.Generic.List<ClientConnection.TutorialAction> list = actionList;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            // Each action is read into a fresh object through the null-typed overload call and
            // then added to the list in stream order.
            ClientConnection.TutorialAction action = Read((ClientConnection.TutorialAction) null, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            list.Add(action);
          }
          while (reader.TryReadFieldHeader(actionField));
          ClientConnection.TutorialAction[] sourceActions = existingActions;
          int actionCount;
          if (existingActions == null)
          {
            actionCount = 0;
          }
          else
          {
            actionCount = sourceActions.Length;
          }
          // actionField now holds the existing count and serves as the insert offset for the new
          // actions. Example: a null existing array gives 0, so new actions start at index 0.
          actionField = actionCount;
          mergedActions = new ClientConnection.TutorialAction[actionCount + actionList.Count];
          if (actionField != 0)
          {
            existingActions.CopyTo(mergedActions, 0);
          }
          actionList.CopyTo(mergedActions, actionField);
          if (mergedActions != null)
          {
            instance.actions = mergedActions;
          }
          break;
        case 2:
          if (instance == null)
          {
            ClientConnection.TutorialStep created = new ClientConnection.TutorialStep();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          // As with name, a null string leaves any earlier state value in place.
          string state = reader.ReadString();
          if (state != null)
          {
            instance.state = state;
          }
          break;
        case 3:
          if (instance == null)
          {
            ClientConnection.TutorialStep created = new ClientConnection.TutorialStep();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          string name = reader.ReadString();
          if (name != null)
          {
            instance.name = name;
          }
          break;
        default:
          if (instance == null)
          {
            ClientConnection.TutorialStep created = new ClientConnection.TutorialStep();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          // Unrecognised fields inside a step are skipped without affecting actions, state or
          // name.
          reader.SkipField();
          break;
      }
    }
    if (instance == null)
    {
      ClientConnection.TutorialStep created = new ClientConnection.TutorialStep();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      instance = created;
    }
    return instance;
  }

  /// <summary>
  /// Writes a TutorialAction. Field 1 type is always emitted, even when 0. Field 2 holds each
  /// non-null KeyValue parameter as a nested length-delimited message.
  /// </summary>
  private static void Write(ClientConnection.TutorialAction instance, ProtoBuf.ProtoWriter writer)
  {
    int type = instance.type;
    // Variant is the varint wire type. As in the protobuf standard for int32, a negative type is
    // sign-extended and takes ten bytes on the wire.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(type, writer);
    ClientConnection.TutorialAction.KeyValue[] parameters = instance.parameters;
    if (parameters == null)
    {
    }
    else
    {
      // Parameters keep their array order. Null entries are skipped, so reading back shortens the
      // array by the number of nulls.
      foreach (ClientConnection.TutorialAction.KeyValue parameter in parameters)
      {
        if (parameter == null)
        {
        }
        else
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(parameter, writer);
          Write(parameter, writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
  }

  /// <summary>
  /// Reads a TutorialAction: field 1 sets type and field 2 appends KeyValue parameters. Other
  /// fields are skipped, and an empty message still yields a new action.
  /// </summary>
  private static ClientConnection.TutorialAction Read(ClientConnection.TutorialAction instance, ProtoBuf.ProtoReader reader)
  {
    for (int fieldNumber;
    (fieldNumber = reader.ReadFieldHeader()) > 0;)
    {
      // number is shared by both cases. Case 1 stores the read type in it. Case 2 first holds the
      // field number in it and later the existing parameter count.
      int number;
      switch (fieldNumber)
      {
        case 1:
          if (instance == null)
          {
            ClientConnection.TutorialAction created = new ClientConnection.TutorialAction();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          // The read value overwrites type; a repeated field 1 keeps only the last value.
          number = reader.ReadInt32 ();
          instance.type = number;
          break;
        case 2:
          if (instance == null)
          {
            ClientConnection.TutorialAction created = new ClientConnection.TutorialAction();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          ClientConnection.TutorialAction.KeyValue[] existingParameters = instance.parameters;
          ClientConnection.TutorialAction.KeyValue[] mergedParameters;
          System.Collections.Generic.List<ClientConnection.TutorialAction.KeyValue> parameterList = new System.Collections.Generic.List<ClientConnection.TutorialAction.KeyValue>();
          // Captured so TryReadFieldHeader consumes each following parameter with the same field
          // number.
          number = reader.FieldNumber;
          do
          {
            System.Collections.Generic.List<ClientConnection.TutorialAction.KeyValue> list = parameterList;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            // Each parameter is read into a new KeyValue, never merged into an existing one.
            ClientConnection.TutorialAction.KeyValue parameter = Read((ClientConnection.TutorialAction.KeyValue) null, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            list.Add(parameter);
          }
          while (reader.TryReadFieldHeader(number));
          ClientConnection.TutorialAction.KeyValue[] sourceParameters = existingParameters;
          int parameterCount;
          if (existingParameters == null)
          {
            parameterCount = 0;
          }
          else
          {
            parameterCount = sourceParameters.Length;
          }
          // From here number is the count of parameters already on the action, which doubles as
          // the copy offset for the new ones. Example: 1 existing plus 2 read gives 3 slots, with
          // the new ones at indexes 1 and 2.
          number = parameterCount;
          mergedParameters = new ClientConnection.TutorialAction.KeyValue[parameterCount + parameterList.Count];
          if (number != 0)
          {
            existingParameters.CopyTo(mergedParameters, 0);
          }
          parameterList.CopyTo(mergedParameters, number);
          if (mergedParameters != null)
          {
            instance.parameters = mergedParameters;
          }
          break;
        default:
          if (instance == null)
          {
            ClientConnection.TutorialAction created = new ClientConnection.TutorialAction();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          reader.SkipField();
          break;
      }
    }
    if (instance == null)
    {
      ClientConnection.TutorialAction created = new ClientConnection.TutorialAction();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      instance = created;
    }
    return instance;
  }

  /// <summary>
  /// Writes a key and value pair as fields 1 and 2. Either is left out when null, so a pair with
  /// only a value reads back with key unset.
  /// </summary>
  private static void Write(ClientConnection.TutorialAction.KeyValue instance, ProtoBuf.ProtoWriter writer)
  {
    string key = instance.key;
    if (key == null)
    {
    }
    else
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(key, writer);
    }
    string text = instance.value;
    if (text == null)
    {
    }
    else
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(text, writer);
    }
  }

  /// <summary>
  /// Reads a KeyValue pair. The default branch skips unknown fields, and a pair is returned even
  /// for an empty message.
  /// </summary>
  private static ClientConnection.TutorialAction.KeyValue Read(ClientConnection.TutorialAction.KeyValue instance, ProtoBuf.ProtoReader reader)
  {
    for (int fieldNumber;
    (fieldNumber = reader.ReadFieldHeader()) > 0;)
    {
      switch (fieldNumber)
      {
        case 1:
          if (instance == null)
          {
            ClientConnection.TutorialAction.KeyValue created = new ClientConnection.TutorialAction.KeyValue();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          // A null result leaves key unchanged. The text variable declared here is reused by case
          // 2 for the value.
          string text = reader.ReadString();
          if (text != null)
          {
            instance.key = text;
          }
          break;
        case 2:
          if (instance == null)
          {
            ClientConnection.TutorialAction.KeyValue created = new ClientConnection.TutorialAction.KeyValue();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          // Assigns into the text variable declared in case 1; switch sections share one scope, so
          // the declaration is visible here.
          text = reader.ReadString();
          if (text != null)
          {
            instance.value = text;
          }
          break;
        default:
          if (instance == null)
          {
            ClientConnection.TutorialAction.KeyValue created = new ClientConnection.TutorialAction.KeyValue();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          reader.SkipField();
          break;
      }
    }
    if (instance == null)
    {
      ClientConnection.TutorialAction.KeyValue created = new ClientConnection.TutorialAction.KeyValue();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      instance = created;
    }
    return instance;
  }

  /// <summary>
  /// Writes each non-null portal id as its own field 1 entry, in array order. A null array writes
  /// nothing.
  /// </summary>
  private static void Write(ClientConnection.SiftPlayersRequest instance, ProtoBuf.ProtoWriter writer)
  {
    string[] portalIds = instance.portalIds;
    if (portalIds == null)
    {
    }
    else
    {
      foreach (string portalId in portalIds)
      {
        if (portalId == null)
        {
        }
        else
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(portalId, writer);
        }
      }
    }
  }

  /// <summary>
  /// Reads the portal ids of the request, appending them to any ids already on the instance.
  /// </summary>
  private static ClientConnection.SiftPlayersRequest Read(ClientConnection.SiftPlayersRequest instance, ProtoBuf.ProtoReader reader)
  {
    for (int fieldNumber;
    (fieldNumber = reader.ReadFieldHeader()) > 0;)
    {
      switch (fieldNumber)
      {
        case 1:
          if (instance == null)
          {
            ClientConnection.SiftPlayersRequest created = new ClientConnection.SiftPlayersRequest();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          string[] existingIds = instance.portalIds;
          string[] mergedIds;
          System.Collections.Generic.List<string> idList = new System.Collections.Generic.List<string>();
          // The field number is kept so the loop reads every directly following id with the same
          // number.
          int idField = reader.FieldNumber;
          do
          {
            // Strings are read inline, with no StartSubItem, because each id is a plain
            // length-delimited string and not a nested message.
            idList.Add(reader.ReadString ());
          }
          while (reader.TryReadFieldHeader (idField));
          string[] sourceIds = existingIds;
          int idCount;
          if (existingIds == null)
          {
            idCount = 0;
          }
          else
          {
            idCount = sourceIds.Length;
          }
          // idField is reused as the count of existing ids and then as the position where new ids
          // are copied. Example: 3 existing plus 2 read gives 5 entries, with the new ids at
          // indexes 3 and 4.
          idField = idCount;
          mergedIds = new string[idCount + idList.Count];
          if (idField != 0)
          {
            existingIds.CopyTo(mergedIds, 0);
          }
          idList.CopyTo(mergedIds, idField);
          if (mergedIds != null)
          {
            instance.portalIds = mergedIds;
          }
          break;
        default:
          if (instance == null)
          {
            ClientConnection.SiftPlayersRequest created = new ClientConnection.SiftPlayersRequest();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          reader.SkipField();
          break;
      }
    }
    if (instance == null)
    {
      ClientConnection.SiftPlayersRequest created = new ClientConnection.SiftPlayersRequest();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      instance = created;
    }
    return instance;
  }

  /// <summary>
  /// Same layout as the request: each non-null portal id becomes a separate field 1 string.
  /// </summary>
  private static void Write(ClientConnection.SiftPlayersResponse instance, ProtoBuf.ProtoWriter writer)
  {
    string[] portalIds = instance.portalIds;
    if (portalIds == null)
    {
    }
    else
    {
      foreach (string portalId in portalIds)
      {
        if (portalId == null)
        {
        }
        else
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(portalId, writer);
        }
      }
    }
  }

  /// <summary>
  /// Mirrors the request Read: field 1 ids are appended after existing ones and all other fields
  /// are skipped.
  /// </summary>
  private static ClientConnection.SiftPlayersResponse Read(ClientConnection.SiftPlayersResponse instance, ProtoBuf.ProtoReader reader)
  {
    for (int fieldNumber;
    (fieldNumber = reader.ReadFieldHeader()) > 0;)
    {
      switch (fieldNumber)
      {
        case 1:
          if (instance == null)
          {
            ClientConnection.SiftPlayersResponse created = new ClientConnection.SiftPlayersResponse();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          string[] existingIds = instance.portalIds;
          string[] mergedIds;
          System.Collections.Generic.List<string> idList = new System.Collections.Generic.List<string>();
          int idField = reader.FieldNumber;
          do
          {
            // Each consecutive field 1 entry is read as a string and kept in stream order.
            idList.Add(reader.ReadString ());
          }
          while (reader.TryReadFieldHeader (idField));
          string[] sourceIds = existingIds;
          int idCount;
          if (existingIds == null)
          {
            idCount = 0;
          }
          else
          {
            idCount = sourceIds.Length;
          }
          // The existing count doubles as the copy offset for the new ids.
          idField = idCount;
          mergedIds = new string[idCount + idList.Count];
          if (idField != 0)
          {
            existingIds.CopyTo(mergedIds, 0);
          }
          idList.CopyTo(mergedIds, idField);
          if (mergedIds != null)
          {
            instance.portalIds = mergedIds;
          }
          break;
        default:
          if (instance == null)
          {
            ClientConnection.SiftPlayersResponse created = new ClientConnection.SiftPlayersResponse();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          reader.SkipField();
          break;
      }
    }
    if (instance == null)
    {
      ClientConnection.SiftPlayersResponse created = new ClientConnection.SiftPlayersResponse();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      instance = created;
    }
    return instance;
  }

  /// <summary>
  /// This type has no serialized fields, so its messages are always empty on the wire.
  /// </summary>
  private static void Write(ClientConnection.RequestStateOfTutorials instance, ProtoBuf.ProtoWriter writer)
  {
  }

  /// <summary>
  /// No field numbers are recognised: every field found is skipped. An instance is still created
  /// whenever any field or none is present, so the method never returns null.
  /// </summary>
  private static ClientConnection.RequestStateOfTutorials Read(ClientConnection.RequestStateOfTutorials instance, ProtoBuf.ProtoReader reader)
  {
    for (int fieldNumber;
    (fieldNumber = reader.ReadFieldHeader()) > 0;)
    {
      if (instance == null)
      {
        ClientConnection.RequestStateOfTutorials created = new ClientConnection.RequestStateOfTutorials();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        instance = created;
      }
      reader.SkipField();
    }
    if (instance == null)
    {
      ClientConnection.RequestStateOfTutorials created = new ClientConnection.RequestStateOfTutorials();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      instance = created;
    }
    return instance;
  }

  /// <summary>
  /// Writes the accomplished array as repeated field 1, each non-null TutorialState nested in its
  /// own length-delimited sub-item.
  /// </summary>
  private static void Write(ClientConnection.ResponseStateOfTutorials instance, ProtoBuf.ProtoWriter writer)
  {
    ClientConnection.ResponseStateOfTutorials.TutorialState[] states = instance.accomplished;
    if (states == null)
    {
    }
    else
    {
      foreach (ClientConnection.ResponseStateOfTutorials.TutorialState state in states)
      {
        if (state == null)
        {
        }
        else
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(state, writer);
          // Delegates to the TutorialState overload, which writes name plus three always-present
          // numeric fields.
          Write(state, writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
  }

  /// <summary>
  /// Reads the accomplished list: states in consecutive field 1 entries are appended after any
  /// already on the instance. Other fields are skipped.
  /// </summary>
  private static ClientConnection.ResponseStateOfTutorials Read(ClientConnection.ResponseStateOfTutorials instance, ProtoBuf.ProtoReader reader)
  {
    for (int fieldNumber;
    (fieldNumber = reader.ReadFieldHeader()) > 0;)
    {
      switch (fieldNumber)
      {
        case 1:
          if (instance == null)
          {
            ClientConnection.ResponseStateOfTutorials created = new ClientConnection.ResponseStateOfTutorials();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          ClientConnection.ResponseStateOfTutorials.TutorialState[] existingStates = instance.accomplished;
          ClientConnection.ResponseStateOfTutorials.TutorialState[] mergedStates;
          System.Collections.Generic.List<ClientConnection.ResponseStateOfTutorials.TutorialState> stateList = new System.Collections.Generic.List<ClientConnection.ResponseStateOfTutorials.TutorialState>();
          int stateField = reader.FieldNumber;
          do
          {
            System.Collections.Generic.List<ClientConnection.ResponseStateOfTutorials.TutorialState> list = stateList;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            // Each state is read into a new TutorialState through the null-typed overload.
            ClientConnection.ResponseStateOfTutorials.TutorialState state = Read((ClientConnection.ResponseStateOfTutorials.TutorialState) null, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            list.Add(state);
          }
          while (reader.TryReadFieldHeader(stateField));
          ClientConnection.ResponseStateOfTutorials.TutorialState[] sourceStates = existingStates;
          int stateCount;
          if (existingStates == null)
          {
            stateCount = 0;
          }
          else
          {
            stateCount = sourceStates.Length;
          }
          // stateField is reused as the existing count and insertion offset. Example: 0 existing
          // and 4 read gives a 4-element array filled from index 0.
          stateField = stateCount;
          mergedStates = new ClientConnection.ResponseStateOfTutorials.TutorialState[stateCount + stateList.Count];
          if (stateField != 0)
          {
            existingStates.CopyTo(mergedStates, 0);
          }
          stateList.CopyTo(mergedStates, stateField);
          if (mergedStates != null)
          {
            instance.accomplished = mergedStates;
          }
          break;
        default:
          if (instance == null)
          {
            ClientConnection.ResponseStateOfTutorials created = new ClientConnection.ResponseStateOfTutorials();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          reader.SkipField();
          break;
      }
    }
    if (instance == null)
    {
      ClientConnection.ResponseStateOfTutorials created = new ClientConnection.ResponseStateOfTutorials();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      instance = created;
    }
    return instance;
  }

  /// <summary>
  /// Writes a TutorialState. name is optional. accomplished, skipped and recentChange are emitted
  /// unconditionally as varints, so false and 0 values appear explicitly on the wire.
  /// </summary>
  private static void Write(ClientConnection.ResponseStateOfTutorials.TutorialState instance, ProtoBuf.ProtoWriter writer)
  {
    string name = instance.name;
    if (name == null)
    {
    }
    else
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(name, writer);
    }
    bool accomplished = instance.accomplished;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    // A bool is written as a varint of 0 or 1 under field 2.
    ProtoBuf.ProtoWriter.WriteBoolean(accomplished, writer);
    int skipped = instance.skipped;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
    // skipped is written as field 3 and recentChange as field 4. Negative values take ten bytes
    // each under int32 varint encoding.
    ProtoBuf.ProtoWriter.WriteInt32(skipped, writer);
    int recentChange = instance.recentChange;
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(recentChange, writer);
  }

  /// <summary>
  /// Reads a TutorialState: 1 name, 2 accomplished, 3 skipped, 4 recentChange. A missing numeric
  /// field leaves the object's existing value in place.
  /// </summary>
  private static ClientConnection.ResponseStateOfTutorials.TutorialState Read(ClientConnection.ResponseStateOfTutorials.TutorialState instance, ProtoBuf.ProtoReader reader)
  {
    for (int fieldNumber;
    (fieldNumber = reader.ReadFieldHeader()) > 0;)
    {
      switch (fieldNumber)
      {
        case 1:
          if (instance == null)
          {
            ClientConnection.ResponseStateOfTutorials.TutorialState created = new ClientConnection.ResponseStateOfTutorials.TutorialState();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          string name = reader.ReadString();
          if (name != null)
          {
            instance.name = name;
          }
          break;
        case 2:
          if (instance == null)
          {
            ClientConnection.ResponseStateOfTutorials.TutorialState created = new ClientConnection.ResponseStateOfTutorials.TutorialState();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          // The last field 2 in the stream determines accomplished.
          bool accomplished = reader.ReadBoolean ();
          instance.accomplished = accomplished;
          break;
        case 3:
          if (instance == null)
          {
            ClientConnection.ResponseStateOfTutorials.TutorialState created = new ClientConnection.ResponseStateOfTutorials.TutorialState();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          // number is declared in case 3 and reused by case 4, since both sections share the
          // switch's scope.
          int number = reader.ReadInt32 ();
          instance.skipped = number;
          break;
        case 4:
          if (instance == null)
          {
            ClientConnection.ResponseStateOfTutorials.TutorialState created = new ClientConnection.ResponseStateOfTutorials.TutorialState();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          number = reader.ReadInt32 ();
          instance.recentChange = number;
          break;
        default:
          if (instance == null)
          {
            ClientConnection.ResponseStateOfTutorials.TutorialState created = new ClientConnection.ResponseStateOfTutorials.TutorialState();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          reader.SkipField();
          break;
      }
    }
    if (instance == null)
    {
      ClientConnection.ResponseStateOfTutorials.TutorialState created = new ClientConnection.ResponseStateOfTutorials.TutorialState();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      instance = created;
    }
    return instance;
  }

  /// <summary>
  /// Writes a RequestUpdateTutorial. name is field 1 and left out when null. update is field 2 and
  /// always written. step is field 3 and written only when it has a value.
  /// </summary>
  private static void Write(ClientConnection.RequestUpdateTutorial instance, ProtoBuf.ProtoWriter writer)
  {
    string name = instance.name;
    if (name == null)
    {
    }
    else
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(name, writer);
    }
    int update = instance.update;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(update, writer);
    int? step = instance.step;
    // An unset step produces no field 3 at all, which the reader distinguishes from a present 0.
    if (!step.HasValue)
    {
    }
    else
    {
      // HasValue is already true here, so GetValueOrDefault returns the stored value, never the
      // default.
      int stepValue = step.GetValueOrDefault ();
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(stepValue, writer);
    }
  }

  /// <summary>
  /// Reads a RequestUpdateTutorial. A field 3 present in the stream always gives step a value,
  /// while its absence leaves step as it was.
  /// </summary>
  private static ClientConnection.RequestUpdateTutorial Read(ClientConnection.RequestUpdateTutorial instance, ProtoBuf.ProtoReader reader)
  {
    for (int fieldNumber;
    (fieldNumber = reader.ReadFieldHeader()) > 0;)
    {
      switch (fieldNumber)
      {
        case 1:
          if (instance == null)
          {
            ClientConnection.RequestUpdateTutorial created = new ClientConnection.RequestUpdateTutorial();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          string name = reader.ReadString();
          if (name != null)
          {
            instance.name = name;
          }
          break;
        case 2:
          if (instance == null)
          {
            ClientConnection.RequestUpdateTutorial created = new ClientConnection.RequestUpdateTutorial();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          // update is overwritten by each field 2 occurrence, so the last one wins.
          int update = reader.ReadInt32 ();
          instance.update = update;
          break;
        case 3:
          if (instance == null)
          {
            ClientConnection.RequestUpdateTutorial created = new ClientConnection.RequestUpdateTutorial();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          // A present field 3 produces a non-null step even when its value is 0. This keeps it
          // symmetric with Write, which emits the field only when step has a value.
          int? step = new int?(reader.ReadInt32 ());
          instance.step = step;
          break;
        default:
          if (instance == null)
          {
            ClientConnection.RequestUpdateTutorial created = new ClientConnection.RequestUpdateTutorial();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          reader.SkipField();
          break;
      }
    }
    if (instance == null)
    {
      ClientConnection.RequestUpdateTutorial created = new ClientConnection.RequestUpdateTutorial();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      instance = created;
    }
    return instance;
  }

  /// <summary>
  /// Writes a GiveTutorialItem: name as field 1, and the item as field 2 wrapped in a
  /// length-delimited sub-item. Either is omitted when null.
  /// </summary>
  private static void Write(ClientConnection.GiveTutorialItem instance, ProtoBuf.ProtoWriter writer)
  {
    string name = instance.name;
    if (name == null)
    {
    }
    else
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(name, writer);
    }
    ClientConnection.ItemRef item = instance.item;
    if (item == null)
    {
    }
    else
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
      // Delegates to the ItemRef overload of Write for the nested item's own fields.
      Write(item, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
  }

  /// <summary>
  /// Reads a GiveTutorialItem: 1 sets name and 2 reads the item. Other fields are skipped, and an
  /// empty message still yields a new object.
  /// </summary>
  private static ClientConnection.GiveTutorialItem Read(ClientConnection.GiveTutorialItem instance, ProtoBuf.ProtoReader reader)
  {
    for (int fieldNumber;
    (fieldNumber = reader.ReadFieldHeader()) > 0;)
    {
      switch (fieldNumber)
      {
        case 1:
          if (instance == null)
          {
            ClientConnection.GiveTutorialItem created = new ClientConnection.GiveTutorialItem();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          string name = reader.ReadString();
          if (name != null)
          {
            instance.name = name;
          }
          break;
        case 2:
          if (instance == null)
          {
            ClientConnection.GiveTutorialItem created = new ClientConnection.GiveTutorialItem();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          // The existing item is passed in so its fields are merged with the stream's, matching
          // how Tutorial treats start and fail.
          ClientConnection.ItemRef item = instance.item;
          ProtoBuf.SubItemToken itemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
          ClientConnection.ItemRef readItem = Read(item, reader);
          ProtoBuf.ProtoReader.EndSubItem(itemToken, reader);
          item = readItem;
          // item is replaced only with the non-null result, so a null result never clears an
          // existing item.
          if (item != null)
          {
            instance.item = item;
          }
          break;
        default:
          if (instance == null)
          {
            ClientConnection.GiveTutorialItem created = new ClientConnection.GiveTutorialItem();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          reader.SkipField();
          break;
      }
    }
    if (instance == null)
    {
      ClientConnection.GiveTutorialItem created = new ClientConnection.GiveTutorialItem();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      instance = created;
    }
    return instance;
  }

  /// <summary>
  /// Writes the id as field 1 when it is non-null; otherwise the message is empty.
  /// </summary>
  private static void Write(ClientConnection.RegisterOneSignalId instance, ProtoBuf.ProtoWriter writer)
  {
    string id = instance.id;
    if (id == null)
    {
    }
    else
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(id, writer);
    }
  }

  /// <summary>
  /// Reads the registration id from field 1, keeping the previous id when the read string is null.
  /// Unknown fields are skipped.
  /// </summary>
  private static ClientConnection.RegisterOneSignalId Read(ClientConnection.RegisterOneSignalId instance, ProtoBuf.ProtoReader reader)
  {
    for (int fieldNumber;
    (fieldNumber = reader.ReadFieldHeader()) > 0;)
    {
      switch (fieldNumber)
      {
        case 1:
          if (instance == null)
          {
            ClientConnection.RegisterOneSignalId created = new ClientConnection.RegisterOneSignalId();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          string id = reader.ReadString();
          if (id != null)
          {
            instance.id = id;
          }
          break;
        default:
          if (instance == null)
          {
            ClientConnection.RegisterOneSignalId created = new ClientConnection.RegisterOneSignalId();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
          }
          reader.SkipField();
          break;
      }
    }
    // As in every Read here, a message with no fields still yields a new instance.
    if (instance == null)
    {
      ClientConnection.RegisterOneSignalId created = new ClientConnection.RegisterOneSignalId();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      instance = created;
    }
    return instance;
  }
}
