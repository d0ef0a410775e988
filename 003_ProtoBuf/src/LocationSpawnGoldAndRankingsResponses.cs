/*
 * Converts location-entry, spawn, gold and rankings response messages to and from the protobuf
 * wire format by hand, as a partial piece of a protobuf-net TypeModel. Each message type has a
 * static Write/Read overload pair, and nested messages are handled by calling the overload for the
 * nested field's type between StartSubItem and EndSubItem. Write emits fields in ascending
 * field-number order. Read loops over field headers, creates the target object on first need and
 * registers it with the reader, skips unknown fields, and appends repeated fields onto any array
 * already present. The same partial class holds other overloads, which these methods call for
 * nested types.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
#pragma warning disable 1591

public sealed partial class PrecompiledProtos : TypeModel {
	/// <summary>
	/// Serializes an EnterLocationResponse field by field: spawns (1), weather (3), unlocked
	/// animals (5), optional quest id (6), task ids (7) and missions state (8).
	/// </summary>
	private static void Write(global::ClientConnection.EnterLocationResponse obj, ProtoWriter writer)
	{
		var __last_spawn = obj.initialSpawn;
		if(__last_spawn != null)
		{
		for(int __i = 0, __len = __last_spawn.Length; __i < __len; ++__i)
		{
		var __item = __last_spawn[__i];
		// A null spawn entry is dropped rather than written, so a reader gets fewer items than the
		// array length; for example, {a, null, b} arrives as {a, b}.
		if(__item == null) continue;
		
		// Field 1 uses the length-delimited wire type because each spawn is a nested message.
		ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
		// The token must go back to EndSubItem so the writer can close this nested message and fix
		// its length prefix before the next field starts.
		var token = ProtoWriter.StartSubItem(__item, writer);
		Write(__item, writer);
		ProtoWriter.EndSubItem(token, writer);
		}
		}
		
		// serialize weather
		var __weather = obj.weather;
		
		// Weather is written even when it is zero, unlike the nullable or reference fields that
		// are skipped when absent.
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(__weather, writer);
		// serialize unlockedAnimalsForCurrentQuest
		var __last_unlockedAnimalsForCurrentQuest = obj.unlockedAnimalsForCurrentQuest;
		if(__last_unlockedAnimalsForCurrentQuest != null)
		{
		for(int __i = 0, __len = __last_unlockedAnimalsForCurrentQuest.Length; __i < __len; ++__i)
		{
		var __item = __last_unlockedAnimalsForCurrentQuest[__i];
		
		// Repeated integers are written unpacked, with one header per element; Read accepts both
		// this form and the packed form.
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(__item, writer);
		}
		}
		// The quest id is written only when the nullable holds a value, so an unset id produces no
		// bytes, and Read then leaves the property null.
		if(obj.drawnQuestId.HasValue)
		{
		// serialize drawnQuestId
		var __drawnQuestId = obj.drawnQuestId.GetValueOrDefault();
		
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(__drawnQuestId, writer);
		}
		// serialize drawnTasksIds
		var __last_drawnTasksIds = obj.drawnTasksIds;
		if(__last_drawnTasksIds != null)
		{
		for(int __i = 0, __len = __last_drawnTasksIds.Length; __i < __len; ++__i)
		{
		var __item = __last_drawnTasksIds[__i];
		
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(__item, writer);
		}
		}
		// serialize missionsState
		var __currentmissionsState = obj.missionsState;
		if(__currentmissionsState != null)
		{
		// The missions state is serialized by the Write overload that matches its declared type.
		ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
		var token = ProtoWriter.StartSubItem(__currentmissionsState, writer);
		Write(__currentmissionsState, writer);
		ProtoWriter.EndSubItem(token, writer);
		}
	}
	/// <summary>
	/// Fills obj, or a new instance when obj is null, from the reader until the current message or
	/// stream ends, and returns it.
	/// </summary>
	private static global::ClientConnection.EnterLocationResponse Read(global::ClientConnection.EnterLocationResponse obj, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns zero at the end of the current sub-item or stream, which ends
		// the loop.
		while((field = reader.ReadFieldHeader()) > 0)
		{		
			switch(field)
			{
				// Unknown field numbers are skipped so that messages carrying extra fields still
				// parse, but the object is still created so the result is never null.
				default:
				// NoteObject registers the newly created instance with the reader before any of
				// its fields are filled in.
				if(obj == null) { obj = new global::ClientConnection.EnterLocationResponse(); ProtoReader.NoteObject(obj, reader); }
				reader.SkipField();
				break;
				case 1:
				{
				if(obj == null) { obj = new global::ClientConnection.EnterLocationResponse(); ProtoReader.NoteObject(obj, reader); }
				// Existing spawn entries are kept and new ones are appended after them, so reading
				// into a populated object merges instead of replacing.
				var arr = obj.initialSpawn;
				var lst = new List<global::ClientConnection.SingleSpawnMessage>();
				var oldLen = arr==null ? 0 : arr.Length;
				var token = ProtoReader.StartSubItem(reader);
				// Passing default (null) makes the SingleSpawnMessage reader create a fresh
				// instance for each element.
				var newItem = Read(default(global::ClientConnection.SingleSpawnMessage), reader);
				ProtoReader.EndSubItem(token, reader);
				lst.Add(newItem);
				int __pos = reader.FieldNumber;
				// TryReadFieldHeader consumes the next header only if it has the same field
				// number, so a run of consecutive spawns is gathered in one pass and any other
				// field is left for the outer loop.
				while(reader.TryReadFieldHeader(__pos))
				{
				token = ProtoReader.StartSubItem(reader);
				newItem = Read(default(global::ClientConnection.SingleSpawnMessage), reader);
				ProtoReader.EndSubItem(token, reader);
				lst.Add(newItem);
				}
				// For example, an existing array of 2 spawns plus 3 read here gives a new array of
				// 5, with the old items at indexes 0 to 1 and the new ones at 2 to 4.
				var newArr = new global::ClientConnection.SingleSpawnMessage[oldLen + lst.Count];
				if(oldLen!=0) arr.CopyTo(newArr, 0);
				lst.CopyTo(newArr, oldLen);
				if(newArr != null)
				obj.initialSpawn = newArr;
				}
				break;
				case 3:
				if(obj == null) { obj = new global::ClientConnection.EnterLocationResponse(); ProtoReader.NoteObject(obj, reader); }
				obj.weather = reader.ReadUInt32();
				break;
				case 5:
				{
				if(obj == null) { obj = new global::ClientConnection.EnterLocationResponse(); ProtoReader.NoteObject(obj, reader); }
				var oldArr = obj.unlockedAnimalsForCurrentQuest;
				var lst = new List<uint>();
				// A non-length-delimited wire type means unpacked values, each with its own
				// header; the length-delimited type means a packed block of varints inside one
				// sub-item.
				if(reader.WireType != WireType.String)
				{
				int __pos = reader.FieldNumber;
				do
				{
				lst.Add(reader.ReadUInt32());
				}
				while(reader.TryReadFieldHeader(__pos));
				}
				else
				{
				var token = ProtoReader.StartSubItem(reader);
				// HasSubValue reports whether more varints remain inside the packed block, so the
				// loop stops exactly at the block's end.
				while(ProtoReader.HasSubValue(WireType.Variant, reader))
				{
				lst.Add(reader.ReadUInt32());
				}
				ProtoReader.EndSubItem(token, reader);
				}
				var oldLen = oldArr==null ? 0 : oldArr.Length;
				var newArr = new uint[oldLen + lst.Count];
				if(oldLen!=0) oldArr.CopyTo(newArr, 0);
				lst.CopyTo(newArr, oldLen);
				if(newArr != null)
				obj.unlockedAnimalsForCurrentQuest = newArr;
				}
				break;
				case 6:
				if(obj == null) { obj = new global::ClientConnection.EnterLocationResponse(); ProtoReader.NoteObject(obj, reader); }
				// Any field-6 header sets the nullable, including an explicit zero, which makes
				// HasValue true.
				obj.drawnQuestId = reader.ReadUInt32();
				break;
				case 7:
				{
				if(obj == null) { obj = new global::ClientConnection.EnterLocationResponse(); ProtoReader.NoteObject(obj, reader); }
				var oldArr = obj.drawnTasksIds;
				var lst = new List<uint>();
				if(reader.WireType != WireType.String)
				{
				int __pos = reader.FieldNumber;
				do
				{
				lst.Add(reader.ReadUInt32());
				}
				while(reader.TryReadFieldHeader(__pos));
				}
				else
				{
				var token = ProtoReader.StartSubItem(reader);
				while(ProtoReader.HasSubValue(WireType.Variant, reader))
				{
				lst.Add(reader.ReadUInt32());
				}
				ProtoReader.EndSubItem(token, reader);
				}
				var oldLen = oldArr==null ? 0 : oldArr.Length;
				var newArr = new uint[oldLen + lst.Count];
				if(oldLen!=0) oldArr.CopyTo(newArr, 0);
				lst.CopyTo(newArr, oldLen);
				if(newArr != null)
				obj.drawnTasksIds = newArr;
				}
				break;
				case 8:
				{
				if(obj == null) { obj = new global::ClientConnection.EnterLocationResponse(); ProtoReader.NoteObject(obj, reader); }
				var token = ProtoReader.StartSubItem(reader);
				// The current missions state is passed in, so the nested data is merged into the
				// existing instance, or read into a new one if that is null.
				var newsubitem_read_details = Read(obj.missionsState, reader);
				ProtoReader.EndSubItem(token, reader);
				var currentmissionsState = newsubitem_read_details;
				// A null result leaves the property as it was.
				if(currentmissionsState != null)
				obj.missionsState = currentmissionsState;
				}
				break;
			}
		}
		
		// An empty message leaves obj null inside the loop; this creates an instance with default
		// values so callers always receive an object.
		if(obj == null) { obj = new global::ClientConnection.EnterLocationResponse(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	/// <summary>
	/// Writes the spawned animals as repeated nested messages (1), skipping null entries, followed
	/// by the optional spawn point id (2).
	/// </summary>
	private static void Write(global::ClientConnection.SingleSpawnMessage obj, ProtoWriter writer)
	{
		var __last_animals = obj.animals;
		if(__last_animals != null)
		{
		for(int __i = 0, __len = __last_animals.Length; __i < __len; ++__i)
		{
		var __item = __last_animals[__i];
		if(__item == null) continue;
		
		ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
		var token = ProtoWriter.StartSubItem(__item, writer);
		Write(__item, writer);
		ProtoWriter.EndSubItem(token, writer);
		}
		}
		
		if(obj.spawnpointId.HasValue)
		{
		// serialize spawnpointId
		var __field = obj.spawnpointId.GetValueOrDefault();
		
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		// WriteInt32 uses plain varint encoding, so a negative spawn point id takes ten bytes on
		// the wire.
		ProtoWriter.WriteInt32(__field, writer);
		}
	}
	/// <summary>
	/// Reads a SingleSpawnMessage with the same create-on-demand and append-to-existing rules as
	/// the location response reader.
	/// </summary>
	private static global::ClientConnection.SingleSpawnMessage Read(global::ClientConnection.SingleSpawnMessage obj, ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{		
			switch(field)
			{
				default:
				if(obj == null) { obj = new global::ClientConnection.SingleSpawnMessage(); ProtoReader.NoteObject(obj, reader); }
				reader.SkipField();
				break;
				case 1:
				{
				if(obj == null) { obj = new global::ClientConnection.SingleSpawnMessage(); ProtoReader.NoteObject(obj, reader); }
				// Animals read here are appended after any animals already in obj.animals.
				var arr = obj.animals;
				var lst = new List<global::ClientConnection.SpawnedAnimal>();
				var oldLen = arr==null ? 0 : arr.Length;
				var token = ProtoReader.StartSubItem(reader);
				var newItem = Read(default(global::ClientConnection.SpawnedAnimal), reader);
				ProtoReader.EndSubItem(token, reader);
				lst.Add(newItem);
				int __pos = reader.FieldNumber;
				while(reader.TryReadFieldHeader(__pos))
				{
				token = ProtoReader.StartSubItem(reader);
				newItem = Read(default(global::ClientConnection.SpawnedAnimal), reader);
				ProtoReader.EndSubItem(token, reader);
				lst.Add(newItem);
				}
				var newArr = new global::ClientConnection.SpawnedAnimal[oldLen + lst.Count];
				if(oldLen!=0) arr.CopyTo(newArr, 0);
				lst.CopyTo(newArr, oldLen);
				if(newArr != null)
				obj.animals = newArr;
				}
				break;
				case 2:
				if(obj == null) { obj = new global::ClientConnection.SingleSpawnMessage(); ProtoReader.NoteObject(obj, reader); }
				// Field 2 fills the nullable spawn point id; when the field is absent, the
				// property keeps its prior value.
				obj.spawnpointId = reader.ReadInt32();
				break;
			}
		}
		
		if(obj == null) { obj = new global::ClientConnection.SingleSpawnMessage(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	/// <summary>
	/// Writes the nested spawn (1) when present and each active spawn point id as an unpacked int32
	/// (2).
	/// </summary>
	private static void Write(global::ClientConnection.SpawnResponse obj, ProtoWriter writer)
	{
		// serialize spawn
		var __currentspawn = obj.spawn;
		if(__currentspawn != null)
		{
		ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
		var token = ProtoWriter.StartSubItem(__currentspawn, writer);
		Write(__currentspawn, writer);
		ProtoWriter.EndSubItem(token, writer);
		}
		// serialize nowActiveSpawnPointsIds
		var __last_nowActiveSpawnPointsIds = obj.nowActiveSpawnPointsIds;
		if(__last_nowActiveSpawnPointsIds != null)
		{
		for(int __i = 0, __len = __last_nowActiveSpawnPointsIds.Length; __i < __len; ++__i)
		{
		var __item = __last_nowActiveSpawnPointsIds[__i];
		
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(__item, writer);
		}
		}
	}
	/// <summary>
	/// Reads a SpawnResponse, merging a nested spawn into the existing one and appending spawn
	/// point ids.
	/// </summary>
	private static global::ClientConnection.SpawnResponse Read(global::ClientConnection.SpawnResponse obj, ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{		
			switch(field)
			{
				default:
				if(obj == null) { obj = new global::ClientConnection.SpawnResponse(); ProtoReader.NoteObject(obj, reader); }
				reader.SkipField();
				break;
				case 1:
				{
				if(obj == null) { obj = new global::ClientConnection.SpawnResponse(); ProtoReader.NoteObject(obj, reader); }
				var token = ProtoReader.StartSubItem(reader);
				// The existing spawn object is passed in, so repeated field-1 occurrences merge
				// into a single SingleSpawnMessage.
				var newsubitem_read_details = Read(obj.spawn, reader);
				ProtoReader.EndSubItem(token, reader);
				var currentspawn = newsubitem_read_details;
				if(currentspawn != null)
				obj.spawn = currentspawn;
				}
				break;
				case 2:
				{
				if(obj == null) { obj = new global::ClientConnection.SpawnResponse(); ProtoReader.NoteObject(obj, reader); }
				var oldArr = obj.nowActiveSpawnPointsIds;
				var lst = new List<int>();
				// As with the unsigned lists, both packed and unpacked encodings of the int32 list
				// are accepted.
				if(reader.WireType != WireType.String)
				{
				int __pos = reader.FieldNumber;
				do
				{
				lst.Add(reader.ReadInt32());
				}
				while(reader.TryReadFieldHeader(__pos));
				}
				else
				{
				var token = ProtoReader.StartSubItem(reader);
				while(ProtoReader.HasSubValue(WireType.Variant, reader))
				{
				lst.Add(reader.ReadInt32());
				}
				ProtoReader.EndSubItem(token, reader);
				}
				var oldLen = oldArr==null ? 0 : oldArr.Length;
				var newArr = new int[oldLen + lst.Count];
				if(oldLen!=0) oldArr.CopyTo(newArr, 0);
				lst.CopyTo(newArr, oldLen);
				if(newArr != null)
				obj.nowActiveSpawnPointsIds = newArr;
				}
				break;
			}
		}
		
		if(obj == null) { obj = new global::ClientConnection.SpawnResponse(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	/// <summary>
	/// Serializes one spawned animal: ids as varints, floats as fixed 32-bit values, then optional
	/// time limit, glow colour string and nested rewards and settings, in field order 1, 2, 3, 4,
	/// 5, 17, 21, 23, 24.
	/// </summary>
	private static void Write(global::ClientConnection.SpawnedAnimal obj, ProtoWriter writer)
	{
		// serialize id
		var __id = obj.id;
		
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(__id, writer);
		// serialize idAnimal
		var __idAnimal = obj.idAnimal;
		
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(__idAnimal, writer);
		// serialize rewards
		var __currentrewards = obj.rewards;
		if(__currentrewards != null)
		{
		ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
		var token = ProtoWriter.StartSubItem(__currentrewards, writer);
		Write(__currentrewards, writer);
		ProtoWriter.EndSubItem(token, writer);
		}
		// serialize weight
		var __weight = obj.weight;
		
		// Float fields use the Fixed32 wire type, so each costs four bytes whatever its value.
		ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
		ProtoWriter.WriteSingle(__weight, writer);
		// serialize life
		var __life = obj.life;
		
		ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
		ProtoWriter.WriteSingle(__life, writer);
		// serialize pts
		var __pts = obj.pts;
		
		// Points are written unconditionally, as with weight and life, so a value of 0 is still
		// sent.
		ProtoWriter.WriteFieldHeader(17, WireType.Fixed32, writer);
		ProtoWriter.WriteSingle(__pts, writer);
		if(obj.maxTimeOnLocation.HasValue)
		{
		// serialize maxTimeOnLocation
		var __maxTimeOnLocation = obj.maxTimeOnLocation.GetValueOrDefault();
		
		// The time limit is sent only when set and is read back into the nullable, so absence and
		// zero stay distinct.
		ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(__maxTimeOnLocation, writer);
		}
		// serialize glowColor
		var __glowColor = obj.glowColor;
		// Only a null glow colour is omitted; an empty string is still written as a zero-length
		// field.
		if(__glowColor != null)
		{
		
		ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
		ProtoWriter.WriteString(__glowColor, writer);
		}
		
		// serialize settings
		var __currentsettings = obj.settings;
		if(__currentsettings != null)
		{
		ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
		var token = ProtoWriter.StartSubItem(__currentsettings, writer);
		Write(__currentsettings, writer);
		ProtoWriter.EndSubItem(token, writer);
		}
	}
	/// <summary>
	/// Reads a SpawnedAnimal, creating it on first use; nested rewards and settings merge into the
	/// instances already present on obj.
	/// </summary>
	private static global::ClientConnection.SpawnedAnimal Read(global::ClientConnection.SpawnedAnimal obj, ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{		
			switch(field)
			{
				default:
				if(obj == null) { obj = new global::ClientConnection.SpawnedAnimal(); ProtoReader.NoteObject(obj, reader); }
				reader.SkipField();
				break;
				case 1:
				if(obj == null) { obj = new global::ClientConnection.SpawnedAnimal(); ProtoReader.NoteObject(obj, reader); }
				obj.id = reader.ReadInt32();
				break;
				case 2:
				if(obj == null) { obj = new global::ClientConnection.SpawnedAnimal(); ProtoReader.NoteObject(obj, reader); }
				obj.idAnimal = reader.ReadInt32();
				break;
				case 3:
				if(obj == null) { obj = new global::ClientConnection.SpawnedAnimal(); ProtoReader.NoteObject(obj, reader); }
				// token is declared in this switch section, but C# switch scope makes it visible
				// to the whole switch, which is why case 24 assigns it without redeclaring it.
				var token = ProtoReader.StartSubItem(reader);
				var newsubitem_read_details = Read(obj.rewards, reader);
				ProtoReader.EndSubItem(token, reader);
				var currentrewards = newsubitem_read_details;
				if(currentrewards != null)
				obj.rewards = currentrewards;
				break;
				case 4:
				if(obj == null) { obj = new global::ClientConnection.SpawnedAnimal(); ProtoReader.NoteObject(obj, reader); }
				obj.weight = reader.ReadSingle();
				break;
				case 5:
				if(obj == null) { obj = new global::ClientConnection.SpawnedAnimal(); ProtoReader.NoteObject(obj, reader); }
				obj.life = reader.ReadSingle();
				break;
				case 17:
				if(obj == null) { obj = new global::ClientConnection.SpawnedAnimal(); ProtoReader.NoteObject(obj, reader); }
				obj.pts = reader.ReadSingle();
				break;
				case 21:
				if(obj == null) { obj = new global::ClientConnection.SpawnedAnimal(); ProtoReader.NoteObject(obj, reader); }
				obj.maxTimeOnLocation = reader.ReadUInt32();
				break;
				case 23:
				if(obj == null) { obj = new global::ClientConnection.SpawnedAnimal(); ProtoReader.NoteObject(obj, reader); }
				// A non-null string replaces the current glow colour.
				var currentglowColor = reader.ReadString();
				if(currentglowColor != null)
				obj.glowColor = currentglowColor;
				break;
				case 24:
				if(obj == null) { obj = new global::ClientConnection.SpawnedAnimal(); ProtoReader.NoteObject(obj, reader); }
				// token is reused here; its earlier value, if any, belonged to a finished sub-item
				// and is no longer needed.
				token = ProtoReader.StartSubItem(reader);
				var newsubitem_read_settings = Read(obj.settings, reader);
				ProtoReader.EndSubItem(token, reader);
				var currentsettings = newsubitem_read_settings;
				if(currentsettings != null)
				obj.settings = currentsettings;
				break;
			}
		}
		
		if(obj == null) { obj = new global::ClientConnection.SpawnedAnimal(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	/// <summary>
	/// Writes the gold amount as field 1 even when it is zero.
	/// </summary>
	private static void Write(global::ClientConnection.GoldResponse obj, ProtoWriter writer)
	{
		// serialize gold
		var __field = obj.gold;
		
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(__field, writer);
	}
	/// <summary>
	/// Reads a GoldResponse; when field 1 appears more than once, the last value wins.
	/// </summary>
	private static global::ClientConnection.GoldResponse Read(global::ClientConnection.GoldResponse obj, ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{		
			switch(field)
			{
				default:
				if(obj == null) { obj = new global::ClientConnection.GoldResponse(); ProtoReader.NoteObject(obj, reader); }
				reader.SkipField();
				break;
				case 1:
				if(obj == null) { obj = new global::ClientConnection.GoldResponse(); ProtoReader.NoteObject(obj, reader); }
				obj.gold = reader.ReadUInt32();
				break;
			}
		}
		
		if(obj == null) { obj = new global::ClientConnection.GoldResponse(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	/// <summary>
	/// Writes each non-null ranking as a repeated nested message in field 1; a null or empty array
	/// writes nothing.
	/// </summary>
	private static void Write(global::ClientConnection.RankingsResponse obj, ProtoWriter writer)
	{
		var __last_rankings = obj.rankings;
		if(__last_rankings != null)
		{
		for(int __i = 0, __len = __last_rankings.Length; __i < __len; ++__i)
		{
		var __item = __last_rankings[__i];
		// Null rankings are skipped, so the order of the remaining entries is kept but their
		// indexes shift.
		if(__item == null) continue;
		
		ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
		var token = ProtoWriter.StartSubItem(__item, writer);
		Write(__item, writer);
		ProtoWriter.EndSubItem(token, writer);
		}
		}
	}
	/// <summary>
	/// Reads a RankingsResponse, appending each run of field-1 rankings onto the existing array.
	/// </summary>
	private static global::ClientConnection.RankingsResponse Read(global::ClientConnection.RankingsResponse obj, ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{		
			switch(field)
			{
				default:
				if(obj == null) { obj = new global::ClientConnection.RankingsResponse(); ProtoReader.NoteObject(obj, reader); }
				reader.SkipField();
				break;
				case 1:
				{
				if(obj == null) { obj = new global::ClientConnection.RankingsResponse(); ProtoReader.NoteObject(obj, reader); }
				var arr = obj.rankings;
				var lst = new List<global::ClientConnection.RankingsResponse.Ranking>();
				var oldLen = arr==null ? 0 : arr.Length;
				var token = ProtoReader.StartSubItem(reader);
				// Each element is read into a fresh Ranking because default passes null.
				var newItem = Read(default(global::ClientConnection.RankingsResponse.Ranking), reader);
				ProtoReader.EndSubItem(token, reader);
				lst.Add(newItem);
				int __pos = reader.FieldNumber;
				while(reader.TryReadFieldHeader(__pos))
				{
				token = ProtoReader.StartSubItem(reader);
				newItem = Read(default(global::ClientConnection.RankingsResponse.Ranking), reader);
				ProtoReader.EndSubItem(token, reader);
				lst.Add(newItem);
				}
				var newArr = new global::ClientConnection.RankingsResponse.Ranking[oldLen + lst.Count];
				if(oldLen!=0) arr.CopyTo(newArr, 0);
				lst.CopyTo(newArr, oldLen);
				if(newArr != null)
				obj.rankings = newArr;
				}
				break;
			}
		}
		
		if(obj == null) { obj = new global::ClientConnection.RankingsResponse(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	/// <summary>
	/// Writes one ranking: type (1), species id (3) and max limit (4) always, then the nested
	/// cRanking (5) only when it is non-null.
	/// </summary>
	private static void Write(global::ClientConnection.RankingsResponse.Ranking obj, ProtoWriter writer)
	{
		// serialize type
		var __type = obj.type;
		
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(__type, writer);
		// serialize idSpecies
		var __idSpecies = obj.idSpecies;
		
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		// Species id is an int32 varint, so a negative id takes ten bytes on the wire.
		ProtoWriter.WriteInt32(__idSpecies, writer);
		// serialize maxLimit
		var __maxLimit = obj.maxLimit;
		
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(__maxLimit, writer);
		// serialize cRanking
		var __currentcRanking = obj.cRanking;
		if(__currentcRanking != null)
		{
		ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
		var token = ProtoWriter.StartSubItem(__currentcRanking, writer);
		Write(__currentcRanking, writer);
		ProtoWriter.EndSubItem(token, writer);
		}
	}
	/// <summary>
	/// Reads a Ranking; scalar fields overwrite earlier values, and unknown numbers, including
	/// field 2, are skipped.
	/// </summary>
	private static global::ClientConnection.RankingsResponse.Ranking Read(global::ClientConnection.RankingsResponse.Ranking obj, ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{		
			switch(field)
			{
				default:
				if(obj == null) { obj = new global::ClientConnection.RankingsResponse.Ranking(); ProtoReader.NoteObject(obj, reader); }
				reader.SkipField();
				break;
				case 1:
				if(obj == null) { obj = new global::ClientConnection.RankingsResponse.Ranking(); ProtoReader.NoteObject(obj, reader); }
				obj.type = reader.ReadUInt32();
				break;
				case 3:
				if(obj == null) { obj = new global::ClientConnection.RankingsResponse.Ranking(); ProtoReader.NoteObject(obj, reader); }
				obj.idSpecies = reader.ReadInt32();
				break;
				case 4:
				if(obj == null) { obj = new global::ClientConnection.RankingsResponse.Ranking(); ProtoReader.NoteObject(obj, reader); }
				obj.maxLimit = reader.ReadUInt32();
				break;
				case 5:
				if(obj == null) { obj = new global::ClientConnection.RankingsResponse.Ranking(); ProtoReader.NoteObject(obj, reader); }
				var token = ProtoReader.StartSubItem(reader);
				// The current cRanking is passed in so that its nested data merges into it, and a
				// null result leaves it unchanged.
				var newsubitem_read_details = Read(obj.cRanking, reader);
				ProtoReader.EndSubItem(token, reader);
				var currentcRanking = newsubitem_read_details;
				if(currentcRanking != null)
				obj.cRanking = currentcRanking;
				break;
			}
		}
		
		if(obj == null) { obj = new global::ClientConnection.RankingsResponse.Ranking(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
}
