/*
 * Serializes a set of championship and tournament messages to and from the protobuf wire format
 * through protobuf-net's ProtoWriter and ProtoReader. Each message type has a static Write and
 * Read overload, and the compiler picks the overload from the parameter type, so nested messages
 * are handled by calling the matching overload between StartSubItem and EndSubItem. Write emits a
 * field header (field number plus wire type) before each value; scalars use Variant and nested
 * messages and strings use String. Read loops over field headers until ReadFieldHeader returns
 * zero, dispatches on the field number, creates the target object lazily and registers it with
 * NoteObject, and skips unknown fields. Repeated fields are merged by appending the newly read
 * elements to any array the object already holds.
 */
using System;
using ProtoBuf.Meta;
using System.Collections.Generic;
using ProtoBuf;

public sealed partial class PrecompiledProtos : TypeModel
{
	
	/// <summary>
	/// Repeated fields are written as one header-plus-message entry per element, all under the same
	/// field number, not as a packed block. Null elements are skipped, so an array holding [a,
	/// null, b] reads back as [a, b]. The nullable ints are written only when they hold a value, so
	/// an absent field and a zero stay distinct on the wire.
	/// </summary>
	private static void Write(ClientConnection.ChampionshipRecord.LocationRecord obj, ProtoWriter dest)
	{
		ClientConnection.HuntedAnimalForSummary[] value = obj.animals;
		if (value != null)
		{
			ClientConnection.HuntedAnimalForSummary[] array = value;
			foreach (ClientConnection.HuntedAnimalForSummary huntedAnimalForSummary in array)
			{
				if (huntedAnimalForSummary != null)
				{
					// Each non-null animal gets its own field-1 header. The token from
					// StartSubItem must be passed back to EndSubItem after the nested Write, so
					// the writer can close the length-delimited block in the right nesting order.
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(huntedAnimalForSummary, dest);
					Write(huntedAnimalForSummary, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		// The same nullable local is reused later for totalSpawnedAnimals. A null questId writes
		// nothing for field 2.
		int? num = obj.questId;
		if (num.HasValue)
		{
			int valueOrDefault = num.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(valueOrDefault, dest);
		}
		ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState[] value2 = obj.tasks;
		if (value2 != null)
		{
			ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState[] array2 = value2;
			foreach (ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState miniTaskState in array2)
			{
				if (miniTaskState != null)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
					SubItemToken token2 = ProtoWriter.StartSubItem(miniTaskState, dest);
					Write(miniTaskState, dest);
					ProtoWriter.EndSubItem(token2, dest);
				}
			}
		}
		num = obj.totalSpawnedAnimals;
		if (num.HasValue)
		{
			int valueOrDefault2 = num.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(valueOrDefault2, dest);
		}
	}
	
	/// <summary>
	/// When obj is non-null, fields are merged into it: scalars are overwritten and repeated fields
	/// are appended. Otherwise an instance is created on the first field seen. The loop ends when
	/// ReadFieldHeader returns zero, which marks the end of the enclosing sub-item or stream.
	/// </summary>
	private static ClientConnection.ChampionshipRecord.LocationRecord Read(ClientConnection.ChampionshipRecord.LocationRecord obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// The object is created only once a field arrives. NoteObject registers the new
				// instance with the reader before any of its fields are filled in.
				if (obj == null)
				{
					obj = new ClientConnection.ChampionshipRecord.LocationRecord();
					ProtoReader.NoteObject(obj, source);
				}
				ClientConnection.HuntedAnimalForSummary[] array = obj.animals;
				List<ClientConnection.HuntedAnimalForSummary> list = new List<ClientConnection.HuntedAnimalForSummary>();
				// The local holds the current field number here so TryReadFieldHeader can take
				// further consecutive entries of the same field. It is reused below to hold the
				// existing array's length.
				int fieldNumber = source.FieldNumber;
				do
				{
					List<ClientConnection.HuntedAnimalForSummary> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(source);
					// Each element is read into a fresh instance, because null is passed as the
					// target, so incoming elements never merge into existing ones.
					ClientConnection.HuntedAnimalForSummary item = Read((ClientConnection.HuntedAnimalForSummary)null, source);
					ProtoReader.EndSubItem(token, source);
					list2.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				int num2;
				if (array != null)
				{
					num2 = array.Length;
				}
				else
				{
					num2 = 0;
				}
				// The new array is the existing length plus the batch count. For example, with 2
				// existing animals and 3 read, a 5-slot array gets the old ones at indexes 0–1 and
				// the new ones at 2–4. The copy of the old array is guarded because the old array
				// may be null, in which case the length is 0.
				fieldNumber = num2;
				ClientConnection.HuntedAnimalForSummary[] array2 = new ClientConnection.HuntedAnimalForSummary[num2 + list.Count];
				if (fieldNumber != 0)
				{
					array.CopyTo(array2, 0);
				}
				list.CopyTo(array2, fieldNumber);
				ClientConnection.HuntedAnimalForSummary[] array3 = array2;
				if (array3 != null)
				{
					obj.animals = array3;
				}
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					obj = new ClientConnection.ChampionshipRecord.LocationRecord();
					ProtoReader.NoteObject(obj, source);
				}
				// A repeated occurrence of field 2 overwrites the earlier value, so the last one
				// wins. The nullable property becomes non-null once the field appears.
				obj.questId = source.ReadInt32();
				continue;
			}
			case 3:
			{
				if (obj == null)
				{
					obj = new ClientConnection.ChampionshipRecord.LocationRecord();
					ProtoReader.NoteObject(obj, source);
				}
				// Tasks are collected with the same append scheme as animals: a batch of
				// consecutive field-3 entries is joined after any tasks already present.
				ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState[] array4 = obj.tasks;
				List<ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState> list3 = new List<ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState>();
				int fieldNumber = source.FieldNumber;
				do
				{
					List<ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState> list4 = list3;
					SubItemToken token2 = ProtoReader.StartSubItem(source);
					ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState item2 = Read((ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState)null, source);
					ProtoReader.EndSubItem(token2, source);
					list4.Add(item2);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				int num4;
				if (array4 != null)
				{
					num4 = array4.Length;
				}
				else
				{
					num4 = 0;
				}
				fieldNumber = num4;
				// The new array is sized as the old length plus the batch count. For example, 1
				// old task plus 2 new ones gives 3 slots, with the new tasks starting at index 1.
				ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState[] array5 = new ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState[num4 + list3.Count];
				if (fieldNumber != 0)
				{
					array4.CopyTo(array5, 0);
				}
				list3.CopyTo(array5, fieldNumber);
				ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState[] array6 = array5;
				if (array6 != null)
				{
					obj.tasks = array6;
				}
				continue;
			}
			case 4:
			{
				if (obj == null)
				{
					obj = new ClientConnection.ChampionshipRecord.LocationRecord();
					ProtoReader.NoteObject(obj, source);
				}
				// The last occurrence wins, as with questId.
				obj.totalSpawnedAnimals = source.ReadInt32();
				continue;
			}
			}
			// An unrecognised field number still forces creation of the object, and SkipField then
			// discards that field's payload. Data carrying fields unknown to this code therefore
			// still parses.
			if (obj == null)
			{
				obj = new ClientConnection.ChampionshipRecord.LocationRecord();
				ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		// Empty input, where the first header read is zero, yields a new default instance rather
		// than null.
		if (obj == null)
		{
			obj = new ClientConnection.ChampionshipRecord.LocationRecord();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// Both fields are plain value types and are written unconditionally, zeros included, in field
	/// order 1 then 2.
	/// </summary>
	private static void Write(ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState obj, ProtoWriter dest)
	{
		int taskId = obj.taskId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(taskId, dest);
		uint state = obj.state;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(state, dest);
	}
	
	/// <summary>
	/// Same lazy-create and skip pattern as the other Read overloads. Both fields are scalars, so a
	/// repeated field number overwrites the earlier value.
	/// </summary>
	private static ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState Read(ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (obj == null)
				{
					obj = new ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState();
					ProtoReader.NoteObject(obj, source);
				}
				int num2 = source.ReadInt32();
				obj.taskId = num2;
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					obj = new ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState();
					ProtoReader.NoteObject(obj, source);
				}
				uint num3 = source.ReadUInt32();
				obj.state = num3;
				continue;
			}
			}
			if (obj == null)
			{
				obj = new ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState();
				ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if (obj == null)
		{
			obj = new ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// timestamp is always written, even when it is zero. The two strings are written only when
	/// non-null, so null and an empty string differ on the wire.
	/// </summary>
	private static void Write(ClientConnection.RequestPlayerChampionshipRecord obj, ProtoWriter dest)
	{
		uint timestamp = obj.timestamp;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(timestamp, dest);
		string rank = obj.rank;
		if (rank != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(rank, dest);
		}
		string portalId = obj.portalId;
		if (portalId != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(portalId, dest);
		}
	}
	
	private static ClientConnection.RequestPlayerChampionshipRecord Read(ClientConnection.RequestPlayerChampionshipRecord obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (obj == null)
				{
					obj = new ClientConnection.RequestPlayerChampionshipRecord();
					ProtoReader.NoteObject(obj, source);
				}
				uint num2 = source.ReadUInt32();
				obj.timestamp = num2;
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					obj = new ClientConnection.RequestPlayerChampionshipRecord();
					ProtoReader.NoteObject(obj, source);
				}
				// The null check leaves any existing rank in place if the reader yields null.
				// Otherwise a repeated field 2 replaces the earlier string.
				string text = source.ReadString();
				if (text != null)
				{
					obj.rank = text;
				}
				continue;
			}
			case 3:
			{
				if (obj == null)
				{
					obj = new ClientConnection.RequestPlayerChampionshipRecord();
					ProtoReader.NoteObject(obj, source);
				}
				// Same rule as rank: only a non-null result replaces portalId.
				string text2 = source.ReadString();
				if (text2 != null)
				{
					obj.portalId = text2;
				}
				continue;
			}
			}
			if (obj == null)
			{
				obj = new ClientConnection.RequestPlayerChampionshipRecord();
				ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if (obj == null)
		{
			obj = new ClientConnection.RequestPlayerChampionshipRecord();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// All three fields are non-nullable and written on every call, in field order 1 to 3.
	/// </summary>
	private static void Write(ClientConnection.TaskStateMessage obj, ProtoWriter dest)
	{
		int idTask = obj.idTask;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(idTask, dest);
		uint state = obj.state;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(state, dest);
		uint actionsAccomplished = obj.actionsAccomplished;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(actionsAccomplished, dest);
	}
	
	/// <summary>
	/// Like the other scalar readers, each case reads one varint into the matching property, and a
	/// later duplicate of a field number overwrites it.
	/// </summary>
	private static ClientConnection.TaskStateMessage Read(ClientConnection.TaskStateMessage obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (obj == null)
				{
					obj = new ClientConnection.TaskStateMessage();
					ProtoReader.NoteObject(obj, source);
				}
				int num2 = source.ReadInt32();
				obj.idTask = num2;
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					obj = new ClientConnection.TaskStateMessage();
					ProtoReader.NoteObject(obj, source);
				}
				uint num3 = source.ReadUInt32();
				obj.state = num3;
				continue;
			}
			case 3:
			{
				if (obj == null)
				{
					obj = new ClientConnection.TaskStateMessage();
					ProtoReader.NoteObject(obj, source);
				}
				uint num4 = source.ReadUInt32();
				obj.actionsAccomplished = num4;
				continue;
			}
			}
			if (obj == null)
			{
				obj = new ClientConnection.TaskStateMessage();
				ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if (obj == null)
		{
			obj = new ClientConnection.TaskStateMessage();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// The message has no serialized fields, so Write emits no bytes for it.
	/// </summary>
	private static void Write(ClientConnection.RequestTournamentInfo obj, ProtoWriter dest)
	{
	}
	
	/// <summary>
	/// With no known fields, every header found is skipped. The result is a new instance when none
	/// was supplied, whether or not any input was present.
	/// </summary>
	private static ClientConnection.RequestTournamentInfo Read(ClientConnection.RequestTournamentInfo obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new ClientConnection.RequestTournamentInfo();
				ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if (obj == null)
		{
			obj = new ClientConnection.RequestTournamentInfo();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// Field 1 is a single nested message written only when present. Field 2 is repeated, one entry
	/// per non-null region.
	/// </summary>
	private static void Write(ClientConnection.ResponseTournamentInfo obj, ProtoWriter dest)
	{
		ClientConnection.ActiveTournament activeTournament = obj.activeTournament;
		if (activeTournament != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(activeTournament, dest);
			Write(activeTournament, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		ClientConnection.ResponseTournamentInfo.RegionInfo[] regions = obj.regions;
		if (regions != null)
		{
			ClientConnection.ResponseTournamentInfo.RegionInfo[] array = regions;
			foreach (ClientConnection.ResponseTournamentInfo.RegionInfo regionInfo in array)
			{
				if (regionInfo != null)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					SubItemToken token2 = ProtoWriter.StartSubItem(regionInfo, dest);
					Write(regionInfo, dest);
					ProtoWriter.EndSubItem(token2, dest);
				}
			}
		}
	}
	
	private static ClientConnection.ResponseTournamentInfo Read(ClientConnection.ResponseTournamentInfo obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (obj == null)
				{
					obj = new ClientConnection.ResponseTournamentInfo();
					ProtoReader.NoteObject(obj, source);
				}
				// The current activeTournament is handed to the nested Read as its merge target,
				// unlike repeated elements, which always start from null. The property is replaced
				// only when that call returns non-null.
				ClientConnection.ActiveTournament activeTournament = obj.activeTournament;
				SubItemToken token = ProtoReader.StartSubItem(source);
				ClientConnection.ActiveTournament activeTournament2 = Read(activeTournament, source);
				ProtoReader.EndSubItem(token, source);
				ClientConnection.ActiveTournament activeTournament3 = activeTournament2;
				if (activeTournament3 != null)
				{
					obj.activeTournament = activeTournament3;
				}
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					obj = new ClientConnection.ResponseTournamentInfo();
					ProtoReader.NoteObject(obj, source);
				}
				// Regions use the same append-on-read scheme as the other repeated fields, so
				// entries from a later batch are added after those already in the array.
				ClientConnection.ResponseTournamentInfo.RegionInfo[] array = obj.regions;
				List<ClientConnection.ResponseTournamentInfo.RegionInfo> list = new List<ClientConnection.ResponseTournamentInfo.RegionInfo>();
				int fieldNumber = source.FieldNumber;
				do
				{
					List<ClientConnection.ResponseTournamentInfo.RegionInfo> list2 = list;
					SubItemToken token2 = ProtoReader.StartSubItem(source);
					ClientConnection.ResponseTournamentInfo.RegionInfo item = Read((ClientConnection.ResponseTournamentInfo.RegionInfo)null, source);
					ProtoReader.EndSubItem(token2, source);
					list2.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				int num2;
				if (array != null)
				{
					num2 = array.Length;
				}
				else
				{
					num2 = 0;
				}
				fieldNumber = num2;
				// Example: 3 existing regions plus a batch of 2 gives a 5-element array, with the
				// batch copied in from index 3.
				ClientConnection.ResponseTournamentInfo.RegionInfo[] array2 = new ClientConnection.ResponseTournamentInfo.RegionInfo[num2 + list.Count];
				if (fieldNumber != 0)
				{
					array.CopyTo(array2, 0);
				}
				list.CopyTo(array2, fieldNumber);
				ClientConnection.ResponseTournamentInfo.RegionInfo[] array3 = array2;
				if (array3 != null)
				{
					obj.regions = array3;
				}
				continue;
			}
			}
			if (obj == null)
			{
				obj = new ClientConnection.ResponseTournamentInfo();
				ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if (obj == null)
		{
			obj = new ClientConnection.ResponseTournamentInfo();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// regionId and unlocked are always written. The bool goes out as a Variant, like the integer
	/// fields.
	/// </summary>
	private static void Write(ClientConnection.ResponseTournamentInfo.RegionInfo obj, ProtoWriter dest)
	{
		int regionId = obj.regionId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(regionId, dest);
		bool unlocked = obj.unlocked;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(unlocked, dest);
	}
	
	private static ClientConnection.ResponseTournamentInfo.RegionInfo Read(ClientConnection.ResponseTournamentInfo.RegionInfo obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (obj == null)
				{
					obj = new ClientConnection.ResponseTournamentInfo.RegionInfo();
					ProtoReader.NoteObject(obj, source);
				}
				int num2 = source.ReadInt32();
				obj.regionId = num2;
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					obj = new ClientConnection.ResponseTournamentInfo.RegionInfo();
					ProtoReader.NoteObject(obj, source);
				}
				// ReadBoolean reads the varint written by WriteBoolean. A later field 2 overwrites
				// the earlier value.
				bool flag = source.ReadBoolean();
				obj.unlocked = flag;
				continue;
			}
			}
			if (obj == null)
			{
				obj = new ClientConnection.ResponseTournamentInfo.RegionInfo();
				ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if (obj == null)
		{
			obj = new ClientConnection.ResponseTournamentInfo.RegionInfo();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// The single field is always written, so a regionId of zero still produces a field-1 entry.
	/// </summary>
	private static void Write(ClientConnection.RequestJoinTournament obj, ProtoWriter dest)
	{
		int regionId = obj.regionId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(regionId, dest);
	}
	
	/// <summary>
	/// Field 1 sets regionId. Any other field number leads to creation of the object followed by
	/// SkipField.
	/// </summary>
	private static ClientConnection.RequestJoinTournament Read(ClientConnection.RequestJoinTournament obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (obj == null)
				{
					obj = new ClientConnection.RequestJoinTournament();
					ProtoReader.NoteObject(obj, source);
				}
				int num2 = source.ReadInt32();
				obj.regionId = num2;
				continue;
			}
			}
			if (obj == null)
			{
				obj = new ClientConnection.RequestJoinTournament();
				ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if (obj == null)
		{
			obj = new ClientConnection.RequestJoinTournament();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// Field 1 uses the same layout as field 1 of ResponseTournamentInfo, so the nested
	/// ActiveTournament bytes are produced by the same Write overload in both messages.
	/// </summary>
	private static void Write(ClientConnection.ResponseJoinTournament obj, ProtoWriter dest)
	{
		ClientConnection.ActiveTournament activeTournament = obj.activeTournament;
		if (activeTournament != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(activeTournament, dest);
			Write(activeTournament, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}
	
	private static ClientConnection.ResponseJoinTournament Read(ClientConnection.ResponseJoinTournament obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (obj == null)
				{
					obj = new ClientConnection.ResponseJoinTournament();
					ProtoReader.NoteObject(obj, source);
				}
				// As in ResponseTournamentInfo, the existing activeTournament is passed as the
				// merge target, and a null result leaves the property unchanged.
				ClientConnection.ActiveTournament activeTournament = obj.activeTournament;
				SubItemToken token = ProtoReader.StartSubItem(source);
				ClientConnection.ActiveTournament activeTournament2 = Read(activeTournament, source);
				ProtoReader.EndSubItem(token, source);
				ClientConnection.ActiveTournament activeTournament3 = activeTournament2;
				if (activeTournament3 != null)
				{
					obj.activeTournament = activeTournament3;
				}
				continue;
			}
			}
			if (obj == null)
			{
				obj = new ClientConnection.ResponseJoinTournament();
				ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if (obj == null)
		{
			obj = new ClientConnection.ResponseJoinTournament();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// Fields 1 to 3 are always written, fields 4 and 5 only when they hold a value, and fields 6
	/// and 7 are repeated nested messages with null entries skipped. Rewards are written before
	/// records, and each element is wrapped in its own sub-item.
	/// </summary>
	private static void Write(ClientConnection.ActiveTournament obj, ProtoWriter dest)
	{
		int secondsToFinish = obj.secondsToFinish;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(secondsToFinish, dest);
		int secondsForRecruitment = obj.secondsForRecruitment;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(secondsForRecruitment, dest);
		int regionId = obj.regionId;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(regionId, dest);
		// The same nullable local serves locationId and then speciesId. Each is emitted only when
		// HasValue is true.
		int? num = obj.locationId;
		if (num.HasValue)
		{
			int valueOrDefault = num.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(valueOrDefault, dest);
		}
		num = obj.speciesId;
		if (num.HasValue)
		{
			int valueOrDefault2 = num.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(valueOrDefault2, dest);
		}
		// Each non-null reward becomes a separate field-6 entry, written through the
		// ChampionshipReward overload of Write.
		ClientConnection.ChampionshipReward[] rewards = obj.rewards;
		if (rewards != null)
		{
			ClientConnection.ChampionshipReward[] array = rewards;
			foreach (ClientConnection.ChampionshipReward championshipReward in array)
			{
				if (championshipReward != null)
				{
					ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(championshipReward, dest);
					Write(championshipReward, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		// Records follow all rewards, as field-7 entries written through the ChampionshipRecord
		// overload of Write.
		ClientConnection.ChampionshipRecord[] records = obj.records;
		if (records != null)
		{
			ClientConnection.ChampionshipRecord[] array2 = records;
			foreach (ClientConnection.ChampionshipRecord championshipRecord in array2)
			{
				if (championshipRecord != null)
				{
					ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
					SubItemToken token2 = ProtoWriter.StartSubItem(championshipRecord, dest);
					Write(championshipRecord, dest);
					ProtoWriter.EndSubItem(token2, dest);
				}
			}
		}
	}
}
