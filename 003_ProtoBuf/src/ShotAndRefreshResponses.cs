/*
 * Static Read and Write overloads in a partial protobuf-net TypeModel turn several response
 * messages, and the messages nested in them, into the protobuf wire format and back. Each Read
 * loops over field headers until the reader reports the end of the current message, switches on
 * the field number, creates its target object only when needed, and appends repeated fields onto
 * any array already present. Each Write emits its fields in ascending field-number order and hands
 * nested messages to the matching overload inside sub-item tokens. A reader and writer pair must
 * therefore agree on field numbers and wire types.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class PrecompiledProtos : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Reads fields into instance, or into a new object when instance is null, and never returns
	/// null. ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
	/// the loop. Field 1 holds location ids, and fields 3 and 4 hold lists of item references.
	/// </summary>
	private static ClientConnection.InfoSpeciesResponse Read(ClientConnection.InfoSpeciesResponse instance, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					// The object is created on the first field seen and registered with the reader
					// through NoteObject. Every case repeats this block, so whichever field
					// arrives first builds the object.
					if (instance == null)
					{
						instance = new ClientConnection.InfoSpeciesResponse();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					int[] existing = instance.locationIds;
					int[] merged;
					List<int> values = new List<int>();
					// Repeated ints may arrive packed, as one length-delimited block of varints,
					// or unpacked, as one varint per header, and both forms are accepted. For
					// example, a packed block holding 3, 7 and 9 yields three values from a single
					// header.
					if (source.WireType == ProtoBuf.WireType.String)
					{
						// StartSubItem reads the block's length and bounds HasSubValue to it, so
						// the loop stops when those bytes are used up. EndSubItem then returns the
						// reader to the enclosing message.
						ProtoBuf.SubItemToken packedToken = ProtoBuf.ProtoReader.StartSubItem(source);
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
						{
							values.Add(source.ReadInt32());
						}
						ProtoBuf.ProtoReader.EndSubItem(packedToken, source);
					}
					else
					{
						// In the unpacked form the first value belongs to the header the outer
						// loop already read. TryReadFieldHeader keeps consuming only while the
						// next header has this same field number, and it leaves any other header
						// for the outer loop.
						int field = source.FieldNumber;
						do { 
							values.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(field));
					}

					// New values are appended after the existing ones rather than replacing them.
					// For example, existing [5, 6] plus read [7, 8, 9] gives the length-5 array
					// [5, 6, 7, 8, 9]. A field split into several runs in the stream therefore
					// accumulates across those runs.
					int existingLength = (existing != null) ? existing.Length : 0;
					merged = new int[existingLength + values.Count];
					if (existingLength != 0) existing.CopyTo(merged, 0);
					values.CopyTo(merged, existingLength);
					int[] result = (merged);
					if (result != null) instance.locationIds = result;
					continue;
				}
				case 3:
				{
					if (instance == null)
					{
						instance = new ClientConnection.InfoSpeciesResponse();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// Each repeated item is a length-delimited sub-message. StartSubItem limits
					// the reader to the item's bytes, and EndSubItem must follow the nested Read
					// to restore the outer limit; otherwise the rest of the message would be
					// mis-framed. Each item is read starting from null, so each list entry is a
					// new object.
					ClientConnection.ItemRef[] existing = instance.helpful;
					ClientConnection.ItemRef[] merged;
					List<ClientConnection.ItemRef> items = new List<ClientConnection.ItemRef>();
					int field = source.FieldNumber;
					do { 
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						ClientConnection.ItemRef item = Read((ClientConnection.ItemRef)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						items.Add(item);
					} while (source.TryReadFieldHeader(field));
					int existingLength = (existing != null) ? existing.Length : 0;
					merged = new ClientConnection.ItemRef[existingLength + items.Count];
					if (existingLength != 0) existing.CopyTo(merged, 0);
					items.CopyTo(merged, existingLength);
					ClientConnection.ItemRef[] result = (merged);
					if (result != null) instance.helpful = result;
					continue;
				}
				case 4:
				{
					if (instance == null)
					{
						instance = new ClientConnection.InfoSpeciesResponse();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// This uses the same collect-then-append pattern as field 3, but fills the
					// suggested array.
					ClientConnection.ItemRef[] existing = instance.suggested;
					ClientConnection.ItemRef[] merged;
					List<ClientConnection.ItemRef> items = new List<ClientConnection.ItemRef>();
					int field = source.FieldNumber;
					do { 
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						ClientConnection.ItemRef item = Read((ClientConnection.ItemRef)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						items.Add(item);
					} while (source.TryReadFieldHeader(field));
					int existingLength = (existing != null) ? existing.Length : 0;
					merged = new ClientConnection.ItemRef[existingLength + items.Count];
					if (existingLength != 0) existing.CopyTo(merged, 0);
					items.CopyTo(merged, existingLength);
					ClientConnection.ItemRef[] result = (merged);
					if (result != null) instance.suggested = result;
					continue;
				}
				// Unknown field numbers are skipped with SkipField, which consumes their bytes so
				// that parsing continues at the next header.
				default:
				{
					if (instance == null)
					{
						instance = new ClientConnection.InfoSpeciesResponse();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					source.SkipField();
					continue;
				}
			}
		}
		// This point is reached with a null instance only when no field was read at all, such as
		// for an empty message, so callers still get an object back.
		if (instance == null)
		{
			instance = new ClientConnection.InfoSpeciesResponse();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Null entries in the two arrays and a null missions state are left out of the output. For
	/// example, a wallet [a, null, b] goes out as two field-3 entries and reads back as [a, b].
	/// </summary>
	private static void Write(ClientConnection.ShotResponse instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.huntedAnimals != null)
		{
			ClientConnection.HuntedAnimalWithIdMessage[] huntedAnimals = instance.huntedAnimals;
			for (int index = 0; index < huntedAnimals.Length; index++)
			{
				ClientConnection.HuntedAnimalWithIdMessage animal = huntedAnimals[index];
				if (animal == null) continue;
				// Each element gets its own field-1 header with wire type String, which makes this
				// an unpacked repeated message. StartSubItem and EndSubItem around the nested
				// Write let the writer frame the element with its length.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(animal, dest);
				Write(animal, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ClientConnection.MissionsStateMessage missionsState = instance.missionsStateMessage;
		// A null missions state writes nothing, so field 2 is absent from the output. The reader
		// then leaves the target's missionsStateMessage as it already was.
		if (missionsState == null) ;
		else {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(missionsState, dest);
			Write(missionsState, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		if (instance.wallet != null)
		{
			ClientConnection.ItemRef[] wallet = instance.wallet;
			for (int index = 0; index < wallet.Length; index++)
			{
				ClientConnection.ItemRef item = wallet[index];
				if (item == null) continue;
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
	}
	/// <summary>
	/// Repeated fields 1 and 3 append onto existing arrays, while field 2 is read on top of any
	/// existing missions state.
	/// </summary>
	private static ClientConnection.ShotResponse Read(ClientConnection.ShotResponse instance, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (instance == null)
					{
						instance = new ClientConnection.ShotResponse();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					ClientConnection.HuntedAnimalWithIdMessage[] existing = instance.huntedAnimals;
					ClientConnection.HuntedAnimalWithIdMessage[] merged;
					List<ClientConnection.HuntedAnimalWithIdMessage> items = new List<ClientConnection.HuntedAnimalWithIdMessage>();
					int field = source.FieldNumber;
					do { 
						// Each hunted animal is decoded by the HuntedAnimalWithIdMessage overload
						// below, starting from null so each entry is a distinct object.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						ClientConnection.HuntedAnimalWithIdMessage item = Read((ClientConnection.HuntedAnimalWithIdMessage)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						items.Add(item);
					} while (source.TryReadFieldHeader(field));
					int existingLength = (existing != null) ? existing.Length : 0;
					merged = new ClientConnection.HuntedAnimalWithIdMessage[existingLength + items.Count];
					if (existingLength != 0) existing.CopyTo(merged, 0);
					items.CopyTo(merged, existingLength);
					ClientConnection.HuntedAnimalWithIdMessage[] result = (merged);
					if (result != null) instance.huntedAnimals = result;
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						instance = new ClientConnection.ShotResponse();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// Here the existing missions state is passed in as the starting object instead
					// of null, unlike the list cases. The shown Read overloads fill a given
					// instance rather than replace it, and the returned object is stored back.
					ClientConnection.MissionsStateMessage existing = instance.missionsStateMessage;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					ClientConnection.MissionsStateMessage read = Read(existing, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					ClientConnection.MissionsStateMessage result = read;
					if (result != null) instance.missionsStateMessage = result;
					continue;
				}
				case 3:
				{
					if (instance == null)
					{
						instance = new ClientConnection.ShotResponse();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// The wallet follows the same repeated sub-message pattern as the hunted
					// animals and is appended to any wallet already held.
					ClientConnection.ItemRef[] existing = instance.wallet;
					ClientConnection.ItemRef[] merged;
					List<ClientConnection.ItemRef> items = new List<ClientConnection.ItemRef>();
					int field = source.FieldNumber;
					do { 
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						ClientConnection.ItemRef item = Read((ClientConnection.ItemRef)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						items.Add(item);
					} while (source.TryReadFieldHeader(field));
					int existingLength = (existing != null) ? existing.Length : 0;
					merged = new ClientConnection.ItemRef[existingLength + items.Count];
					if (existingLength != 0) existing.CopyTo(merged, 0);
					items.CopyTo(merged, existingLength);
					ClientConnection.ItemRef[] result = (merged);
					if (result != null) instance.wallet = result;
					continue;
				}
				default:
				{
					if (instance == null)
					{
						instance = new ClientConnection.ShotResponse();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					source.SkipField();
					continue;
				}
			}
		}
		if (instance == null)
		{
			instance = new ClientConnection.ShotResponse();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// The id is always written, even when it is zero, so field 1 is present in every encoded
	/// message. For example, id 0 emits a field-1 header followed by a zero varint. The description
	/// is written only when it is set.
	/// </summary>
	private static void Write(ClientConnection.HuntedAnimalWithIdMessage instance, ProtoBuf.ProtoWriter dest)
	{
		int id = instance.id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		ClientConnection.HuntedAnimalMessage description = instance.description;
		if (description == null) ;
		else {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(description, dest);
			Write(description, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
	}
	/// <summary>
	/// A later occurrence of field 1 overwrites an earlier id, while field 2 is read on top of any
	/// existing description.
	/// </summary>
	private static ClientConnection.HuntedAnimalWithIdMessage Read(ClientConnection.HuntedAnimalWithIdMessage instance, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (instance == null)
					{
						instance = new ClientConnection.HuntedAnimalWithIdMessage();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					int value = source.ReadInt32();
					instance.id = value;
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						instance = new ClientConnection.HuntedAnimalWithIdMessage();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					ClientConnection.HuntedAnimalMessage existing = instance.description;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					ClientConnection.HuntedAnimalMessage read = Read(existing, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					ClientConnection.HuntedAnimalMessage result = read;
					if (result != null) instance.description = result;
					continue;
				}
				default:
				{
					if (instance == null)
					{
						instance = new ClientConnection.HuntedAnimalWithIdMessage();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					source.SkipField();
					continue;
				}
			}
		}
		if (instance == null)
		{
			instance = new ClientConnection.HuntedAnimalWithIdMessage();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Both int arrays are written unpacked, with one Variant header per element, and the reader
	/// accepts that form alongside the packed one. Int elements cannot be null, so none are
	/// skipped, while null reward entries are.
	/// </summary>
	private static void Write(ClientConnection.HuntedAnimalForSummary instance, ProtoBuf.ProtoWriter dest)
	{
		int id = instance.id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		ClientConnection.HuntedAnimalMessage description = instance.description;
		if (description == null) ;
		else {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(description, dest);
			Write(description, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		if (instance.topResults != null)
		{
			int[] topResults = instance.topResults;
			for (int index = 0; index < topResults.Length; index++)
			{
				int value = topResults[index];
				// For example, topResults [10, 20] emits field 3 twice, once with 10 and once with
				// 20.
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(value, dest);
			}
		}
		if (instance.rewards != null)
		{
			ClientConnection.ItemRef[] rewards = instance.rewards;
			for (int index = 0; index < rewards.Length; index++)
			{
				ClientConnection.ItemRef item = rewards[index];
				if (item == null) continue;
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		if (instance.personalRecords != null)
		{
			int[] personalRecords = instance.personalRecords;
			for (int index = 0; index < personalRecords.Length; index++)
			{
				int value = personalRecords[index];
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(value, dest);
			}
		}
	}
	/// <summary>
	/// Fields 3 and 5 accept packed or unpacked ints. Fields 3, 4 and 5 all append to whatever the
	/// instance already holds, while field 1 overwrites the id.
	/// </summary>
	private static ClientConnection.HuntedAnimalForSummary Read(ClientConnection.HuntedAnimalForSummary instance, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (instance == null)
					{
						instance = new ClientConnection.HuntedAnimalForSummary();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					int value = source.ReadInt32();
					instance.id = value;
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						instance = new ClientConnection.HuntedAnimalForSummary();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					ClientConnection.HuntedAnimalMessage existing = instance.description;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					ClientConnection.HuntedAnimalMessage read = Read(existing, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					ClientConnection.HuntedAnimalMessage result = read;
					if (result != null) instance.description = result;
					continue;
				}
				case 3:
				{
					if (instance == null)
					{
						instance = new ClientConnection.HuntedAnimalForSummary();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// topResults merges the same way as location ids: the existing contents stay
					// first and the new values follow.
					int[] existing = instance.topResults;
					int[] merged;
					List<int> values = new List<int>();
					// Wire type String on an int field marks a packed block.
					if (source.WireType == ProtoBuf.WireType.String)
					{
						ProtoBuf.SubItemToken packedToken = ProtoBuf.ProtoReader.StartSubItem(source);
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
						{
							values.Add(source.ReadInt32());
						}
						ProtoBuf.ProtoReader.EndSubItem(packedToken, source);
					}
					else
					{
						int field = source.FieldNumber;
						do { 
							values.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(field));
					}

					int existingLength = (existing != null) ? existing.Length : 0;
					merged = new int[existingLength + values.Count];
					if (existingLength != 0) existing.CopyTo(merged, 0);
					values.CopyTo(merged, existingLength);
					int[] result = (merged);
					if (result != null) instance.topResults = result;
					continue;
				}
				case 4:
				{
					if (instance == null)
					{
						instance = new ClientConnection.HuntedAnimalForSummary();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// Rewards follow the same repeated sub-message pattern as the helpful list,
					// decoded through the ItemRef overload.
					ClientConnection.ItemRef[] existing = instance.rewards;
					ClientConnection.ItemRef[] merged;
					List<ClientConnection.ItemRef> items = new List<ClientConnection.ItemRef>();
					int field = source.FieldNumber;
					do { 
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						ClientConnection.ItemRef item = Read((ClientConnection.ItemRef)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						items.Add(item);
					} while (source.TryReadFieldHeader(field));
					int existingLength = (existing != null) ? existing.Length : 0;
					merged = new ClientConnection.ItemRef[existingLength + items.Count];
					if (existingLength != 0) existing.CopyTo(merged, 0);
					items.CopyTo(merged, existingLength);
					ClientConnection.ItemRef[] result = (merged);
					if (result != null) instance.rewards = result;
					continue;
				}
				case 5:
				{
					if (instance == null)
					{
						instance = new ClientConnection.HuntedAnimalForSummary();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// personalRecords merges the same way as topResults, in either packed or
					// unpacked form.
					int[] existing = instance.personalRecords;
					int[] merged;
					List<int> values = new List<int>();
					if (source.WireType == ProtoBuf.WireType.String)
					{
						ProtoBuf.SubItemToken packedToken = ProtoBuf.ProtoReader.StartSubItem(source);
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
						{
							values.Add(source.ReadInt32());
						}
						ProtoBuf.ProtoReader.EndSubItem(packedToken, source);
					}
					else
					{
						int field = source.FieldNumber;
						do { 
							values.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(field));
					}

					int existingLength = (existing != null) ? existing.Length : 0;
					merged = new int[existingLength + values.Count];
					if (existingLength != 0) existing.CopyTo(merged, 0);
					values.CopyTo(merged, existingLength);
					int[] result = (merged);
					if (result != null) instance.personalRecords = result;
					continue;
				}
				default:
				{
					if (instance == null)
					{
						instance = new ClientConnection.HuntedAnimalForSummary();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					source.SkipField();
					continue;
				}
			}
		}
		if (instance == null)
		{
			instance = new ClientConnection.HuntedAnimalForSummary();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// The tasks go first, skipping null entries. The scalars timeLeft, idRewardSet and newQuest
	/// are always written after them, even as zero or false. For example, newQuest false goes out
	/// as field 4 with varint 0.
	/// </summary>
	private static void Write(ClientConnection.RefreshDailyQuestResponse instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.tasks != null)
		{
			ClientConnection.TaskStateMessage[] tasks = instance.tasks;
			for (int index = 0; index < tasks.Length; index++)
			{
				ClientConnection.TaskStateMessage task = tasks[index];
				if (task == null) continue;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(task, dest);
				Write(task, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		int timeLeft = instance.timeLeft;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(timeLeft, dest);
		int idRewardSet = instance.idRewardSet;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(idRewardSet, dest);
		bool newQuest = instance.newQuest;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteBoolean(newQuest, dest);
	}
	/// <summary>
	/// Tasks append onto any existing array. Each scalar field overwrites the current value, so the
	/// last occurrence in the stream wins.
	/// </summary>
	private static ClientConnection.RefreshDailyQuestResponse Read(ClientConnection.RefreshDailyQuestResponse instance, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (instance == null)
					{
						instance = new ClientConnection.RefreshDailyQuestResponse();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					ClientConnection.TaskStateMessage[] existing = instance.tasks;
					ClientConnection.TaskStateMessage[] merged;
					List<ClientConnection.TaskStateMessage> items = new List<ClientConnection.TaskStateMessage>();
					int field = source.FieldNumber;
					do { 
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						ClientConnection.TaskStateMessage item = Read((ClientConnection.TaskStateMessage)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						items.Add(item);
					} while (source.TryReadFieldHeader(field));
					int existingLength = (existing != null) ? existing.Length : 0;
					merged = new ClientConnection.TaskStateMessage[existingLength + items.Count];
					if (existingLength != 0) existing.CopyTo(merged, 0);
					items.CopyTo(merged, existingLength);
					ClientConnection.TaskStateMessage[] result = (merged);
					if (result != null) instance.tasks = result;
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						instance = new ClientConnection.RefreshDailyQuestResponse();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					int value = source.ReadInt32();
					instance.timeLeft = value;
					continue;
				}
				case 3:
				{
					if (instance == null)
					{
						instance = new ClientConnection.RefreshDailyQuestResponse();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					int value = source.ReadInt32();
					instance.idRewardSet = value;
					continue;
				}
				case 4:
				{
					if (instance == null)
					{
						instance = new ClientConnection.RefreshDailyQuestResponse();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// Booleans are read from the same varint wire type that WriteBoolean uses when
					// writing them.
					bool value = source.ReadBoolean();
					instance.newQuest = value;
					continue;
				}
				default:
				{
					if (instance == null)
					{
						instance = new ClientConnection.RefreshDailyQuestResponse();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					source.SkipField();
					continue;
				}
			}
		}
		if (instance == null)
		{
			instance = new ClientConnection.RefreshDailyQuestResponse();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Gifts are written as unpacked sub-messages under field 1, skipping null entries. timeLeft
	/// follows and is always written, even when it is zero.
	/// </summary>
	private static void Write(ClientConnection.RefreshGiftsResponse instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.gifts != null)
		{
			ClientConnection.RefreshGiftsResponse.Gift[] gifts = instance.gifts;
			for (int index = 0; index < gifts.Length; index++)
			{
				ClientConnection.RefreshGiftsResponse.Gift gift = gifts[index];
				if (gift == null) continue;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(gift, dest);
				Write(gift, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		int timeLeft = instance.timeLeft;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(timeLeft, dest);
	}
	/// <summary>
	/// Gift entries append to any existing array, and timeLeft takes the last value seen.
	/// </summary>
	private static ClientConnection.RefreshGiftsResponse Read(ClientConnection.RefreshGiftsResponse instance, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (instance == null)
					{
						instance = new ClientConnection.RefreshGiftsResponse();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					ClientConnection.RefreshGiftsResponse.Gift[] existing = instance.gifts;
					ClientConnection.RefreshGiftsResponse.Gift[] merged;
					List<ClientConnection.RefreshGiftsResponse.Gift> items = new List<ClientConnection.RefreshGiftsResponse.Gift>();
					int field = source.FieldNumber;
					do { 
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						ClientConnection.RefreshGiftsResponse.Gift item = Read((ClientConnection.RefreshGiftsResponse.Gift)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						items.Add(item);
					} while (source.TryReadFieldHeader(field));
					int existingLength = (existing != null) ? existing.Length : 0;
					merged = new ClientConnection.RefreshGiftsResponse.Gift[existingLength + items.Count];
					if (existingLength != 0) existing.CopyTo(merged, 0);
					items.CopyTo(merged, existingLength);
					ClientConnection.RefreshGiftsResponse.Gift[] result = (merged);
					if (result != null) instance.gifts = result;
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						instance = new ClientConnection.RefreshGiftsResponse();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					int value = source.ReadInt32();
					instance.timeLeft = value;
					continue;
				}
				default:
				{
					if (instance == null)
					{
						instance = new ClientConnection.RefreshGiftsResponse();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					source.SkipField();
					continue;
				}
			}
		}
		if (instance == null)
		{
			instance = new ClientConnection.RefreshGiftsResponse();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Both fields are optional: a null item or a null alreadyGiven string is left out of the
	/// output entirely. When the message is read back, an absent field cannot be told apart from
	/// one that was null.
	/// </summary>
	private static void Write(ClientConnection.RefreshGiftsResponse.Gift instance, ProtoBuf.ProtoWriter dest)
	{
		ClientConnection.ItemRef item = instance.item;
		if (item == null) ;
		else
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
			Write(item, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		string alreadyGiven = instance.alreadyGiven;
		if (alreadyGiven == null) ;
		else
		{
			// Strings use the length-delimited wire type, the same as sub-messages, so only the
			// field number tells the reader which one it has.
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(alreadyGiven, dest);
		}
	}
	/// <summary>
	/// The item is read on top of any existing one. The string replaces the current value only when
	/// the reader returns a non-null value, and a later field 2 overwrites an earlier one.
	/// </summary>
	private static ClientConnection.RefreshGiftsResponse.Gift Read(ClientConnection.RefreshGiftsResponse.Gift instance, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (instance == null)
					{
						instance = new ClientConnection.RefreshGiftsResponse.Gift();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					ClientConnection.ItemRef existing = instance.item;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					ClientConnection.ItemRef read = Read(existing, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					ClientConnection.ItemRef result = read;
					if (result != null) instance.item = result;
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						instance = new ClientConnection.RefreshGiftsResponse.Gift();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					string value = source.ReadString();
					if (value != null) instance.alreadyGiven = value;
					continue;
				}
				default:
				{
					if (instance == null)
					{
						instance = new ClientConnection.RefreshGiftsResponse.Gift();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					source.SkipField();
					continue;
				}
			}
		}
		if (instance == null)
		{
			instance = new ClientConnection.RefreshGiftsResponse.Gift();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
}
