/*
 * Hand-written protobuf-net readers and writers for the ClientConnection.Task message and its
 * nested TaskAnimal and TaskGeneral messages, added to a partial TypeModel. Each Read loops over
 * field headers, switches on the field number, and creates the target object only when it first
 * needs one. Nested messages are handed to the matching Read or Write overload for their type,
 * between StartSubItem and EndSubItem calls. Repeated fields are appended to any array the object
 * already holds, so reading into an existing object merges rather than replaces. Writers emit
 * fields in ascending field-number order and skip null references and unset nullables.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PrecompiledProtos : TypeModel {
	/// <summary>
	/// Merges fields from the reader into obj, or into a new Task when obj is null. A new instance
	/// is passed to NoteObject straight after construction, before its fields are filled. The shown
	/// code never returns null: an input with no fields still yields an empty Task.
	/// </summary>
	private static global::ClientConnection.Task Read(global::ClientConnection.Task obj, ProtoReader reader) {
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop; any positive value is a field number to dispatch on.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} SubItemToken token = ProtoReader.StartSubItem(reader); global::ClientConnection.Common tmp0 = Read(obj.common, reader); ProtoReader.EndSubItem(token, reader); if (tmp0 != null) obj.common=tmp0; continue;}
				case 2:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} obj.type = reader.ReadUInt32();}
					break;
				case 3:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} obj.actionsRequired = reader.ReadUInt32();}
					break;
				case 4:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} SubItemToken token = ProtoReader.StartSubItem(reader); global::ClientConnection.Task.TaskAnimal tmp6 = Read(obj.animal, reader); ProtoReader.EndSubItem(token, reader); if (tmp6 != null) obj.animal=tmp6; continue;}
				case 5:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} SubItemToken token = ProtoReader.StartSubItem(reader); global::ClientConnection.Task.TaskGeneral tmp12 = Read(obj.general, reader); ProtoReader.EndSubItem(token, reader); if (tmp12 != null) obj.general=tmp12; continue;}
				case 6:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} SubItemToken token = ProtoReader.StartSubItem(reader); global::ClientConnection.Task.TaskHunting tmp18 = Read(obj.hunting, reader); ProtoReader.EndSubItem(token, reader); if (tmp18 != null) obj.hunting=tmp18; continue;}
				case 7:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} SubItemToken token = ProtoReader.StartSubItem(reader); global::ClientConnection.Task.TaskNoticing tmp24 = Read(obj.noticing, reader); ProtoReader.EndSubItem(token, reader); if (tmp24 != null) obj.noticing=tmp24; continue;}
				case 8:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} obj.timeLimit = reader.ReadUInt32();}
					break;
				case 9:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} obj.hornPoints = reader.ReadUInt32();}
					break;
				case 10:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} global::System.String tmp30 = reader.ReadString(); global::System.String tmp29 = tmp30; if (tmp29 != null) obj.icon=tmp29; continue;}
				case 11:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} obj.freezeDuration = reader.ReadUInt32();}
					break;
				case 12:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} SubItemToken token = ProtoReader.StartSubItem(reader); global::ClientConnection.Rewards tmp31 = Read(obj.rewards, reader); ProtoReader.EndSubItem(token, reader); if (tmp31 != null) obj.rewards=tmp31; continue;}
				case 13:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} SubItemToken token = ProtoReader.StartSubItem(reader); global::ClientConnection.Requirements tmp37 = Read(obj.requirements, reader); ProtoReader.EndSubItem(token, reader); if (tmp37 != null) obj.requirements=tmp37; continue;}
				case 14:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} obj.tutorialMode = reader.ReadUInt32();}
					break;
				case 15:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} SubItemToken token = ProtoReader.StartSubItem(reader); global::ClientConnection.AssetBundle tmp44 = Read(obj.bundle, reader); ProtoReader.EndSubItem(token, reader); if (tmp44 != null) obj.bundle=tmp44; continue;}
				case 16:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} obj.sessionOnly = reader.ReadBoolean();}
					break;
				case 17:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} obj.showRankingOnFinish = reader.ReadBoolean();}
					break;
				case 18:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} obj.uninterrupted = reader.ReadBoolean();}
					break;
				case 19:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} obj.order = reader.ReadUInt32();}
					break;
				case 20:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} obj.duel = reader.ReadBoolean();}
					break;
				case 21:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} SubItemToken token = ProtoReader.StartSubItem(reader); global::ClientConnection.Task.TaskDuel tmp42 = Read(obj.taskDuel, reader); ProtoReader.EndSubItem(token, reader); if (tmp42 != null) obj.taskDuel=tmp42; continue;}
				case 22:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} obj.extEventPts = reader.ReadUInt32();}
					break;
				case 23:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} global::System.String tmp54 = reader.ReadString(); global::System.String tmp53 = tmp54; if (tmp53 != null) obj.regionXmlId=tmp53; continue;}
				case 24:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} SubItemToken token = ProtoReader.StartSubItem(reader); global::ClientConnection.Task.TaskCommission tmp55 = Read(obj.taskCommission, reader); ProtoReader.EndSubItem(token, reader); if(tmp55!=null) obj.taskCommission=tmp55; continue;}
				case 25:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} global::ClientConnection.RandomReward[] tmp62 = obj.randomRewards; int len = (tmp62==null) ? 0 : tmp62.Length; List<global::ClientConnection.RandomReward> list = new List<global::ClientConnection.RandomReward>(); int field = reader.FieldNumber; do {SubItemToken token = ProtoReader.StartSubItem(reader); global::ClientConnection.RandomReward tmp61 = Read(default(global::ClientConnection.RandomReward), reader); ProtoReader.EndSubItem(token, reader); list.Add(tmp61);} while (reader.TryReadFieldHeader(field)); global::ClientConnection.RandomReward[] tmp60 = new global::ClientConnection.RandomReward[len + list.Count]; if(len!=0)tmp62.CopyTo(tmp60, 0); list.CopyTo(tmp60, len); obj.randomRewards=tmp60; continue;}
				case 26:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} obj.limit = reader.ReadUInt32();}
					break;
				case 27:
					{if(obj==null){obj=new global::ClientConnection.Task();ProtoReader.NoteObject(obj, reader);} obj.ptsFromAnimalScore = reader.ReadBoolean();}
					break;
				default:
					// Unknown field numbers still create the object, then SkipField consumes the
					// payload according to its wire type. Newer senders can add fields without
					// breaking this reader.
					if(obj == null) { obj = new global::ClientConnection.Task(); ProtoReader.NoteObject(obj, reader); }
					reader.SkipField();
					break;
			}
		}
		// Covers an empty message, where the loop never runs, so callers always get an instance
		// back.
		if(obj == null) { obj = new global::ClientConnection.Task(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	
	/// <summary>
	/// Serializes TaskAnimal fields 1 to 7 in order. Repeated int and uint arrays are written
	/// unpacked, with one header and one varint per element. For example, speciesIds {3, 5} becomes
	/// two separate field-1 entries. A null or empty array writes nothing.
	/// </summary>
	private static void Write(global::ClientConnection.Task.TaskAnimal obj, ProtoWriter writer)
	{
		int[] tmp3 = obj.speciesIds;
		if(tmp3!=null)
		foreach (int tmp4 in tmp3)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tmp4, writer);
		}
		uint[] tmp1 = obj.colors;
		if(tmp1!=null)
		foreach (uint tmp2 in tmp1)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(tmp2, writer);
		}
		{
			// gender is nullable, so presence is decided by HasValue rather than by the value. A
			// set 0 is still written, while null omits field 3 entirely.
			int? tmp5 = obj.gender;
			if(tmp5 != null)
			{
				int value6 = tmp5.GetValueOrDefault();
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				// A negative Int32 encoded as a varint takes ten bytes under the protobuf
				// encoding.
				ProtoWriter.WriteInt32(value6, writer);
			}
			
			global::ClientConnection.MinMaxUInt tmp7 = obj.stars;
			if(tmp7 != null)
			{
				// WireType.String marks a length-delimited field. StartSubItem and EndSubItem
				// frame the nested MinMaxUInt with its length prefix, and the Write overload for
				// that type fills the body.
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(tmp7, writer);
				Write(tmp7, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			global::ClientConnection.MinMax tmp8 = obj.weight;
			if(tmp8 != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(tmp8, writer);
				Write(tmp8, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			// pts uses the same MinMax type and framing as weight, but under field 6.
			global::ClientConnection.MinMax tmp9 = obj.pts;
			if(tmp9 != null)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(tmp9, writer);
				Write(tmp9, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			
			int[] tmp10 = obj.animalIds;
			if(tmp10!=null)
			foreach (int tmp11 in tmp10)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt32(tmp11, writer);
			}
		}
	}
	/// <summary>
	/// Reader for TaskAnimal, with the same lazy creation, merging and skip rules as the Task
	/// reader above.
	/// </summary>
	private static global::ClientConnection.Task.TaskAnimal Read(global::ClientConnection.Task.TaskAnimal obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					{if(obj==null){obj=new global::ClientConnection.Task.TaskAnimal();ProtoReader.NoteObject(obj, reader);} int[] tmp20 = obj.speciesIds; int len = (tmp20==null) ? 0 : tmp20.Length; List<int> list = new List<int>(); if (reader.WireType == WireType.String) {SubItemToken token = ProtoReader.StartSubItem(reader); while (ProtoReader.HasSubValue(WireType.Variant, reader)) { list.Add(reader.ReadInt32());} ProtoReader.EndSubItem(token, reader);} else { int field = reader.FieldNumber;do {list.Add(reader.ReadInt32());} while (reader.TryReadFieldHeader(field));}int[] tmp21 = new int[len + list.Count]; if(len!=0)tmp20.CopyTo(tmp21, 0); list.CopyTo(tmp21, len); obj.speciesIds=tmp21; continue;}
				case 2:
					{if(obj==null){obj=new global::ClientConnection.Task.TaskAnimal();ProtoReader.NoteObject(obj, reader);} uint[] tmp26 = obj.colors; int len = (tmp26==null) ? 0 : tmp26.Length; List<uint> list = new List<uint>(); if (reader.WireType == WireType.String) {SubItemToken token = ProtoReader.StartSubItem(reader); while (ProtoReader.HasSubValue(WireType.Variant, reader)) { list.Add(reader.ReadUInt32());} ProtoReader.EndSubItem(token, reader);} else { int field = reader.FieldNumber;do {list.Add(reader.ReadUInt32());} while (reader.TryReadFieldHeader(field));}uint[] tmp27 = new uint[len + list.Count]; if(len!=0)tmp26.CopyTo(tmp27, 0); list.CopyTo(tmp27, len); obj.colors=tmp27; continue;}
				case 3:
					{if(obj==null){obj=new global::ClientConnection.Task.TaskAnimal();ProtoReader.NoteObject(obj, reader);} obj.gender = reader.ReadInt32();}
					break;
				case 4:
					{if(obj==null){obj=new global::ClientConnection.Task.TaskAnimal();ProtoReader.NoteObject(obj, reader);} SubItemToken token = ProtoReader.StartSubItem(reader); global::ClientConnection.MinMaxUInt tmp29 = Read(obj.stars, reader); ProtoReader.EndSubItem(token, reader); if (tmp29 != null) obj.stars=tmp29; continue;}
				case 5:
					{if(obj==null){obj=new global::ClientConnection.Task.TaskAnimal();ProtoReader.NoteObject(obj, reader);} SubItemToken token = ProtoReader.StartSubItem(reader); global::ClientConnection.MinMax tmp34 = Read(obj.weight, reader); ProtoReader.EndSubItem(token, reader); if (tmp34 != null) obj.weight=tmp34; continue;}
				case 6:
					{if(obj==null){obj=new global::ClientConnection.Task.TaskAnimal();ProtoReader.NoteObject(obj, reader);} SubItemToken token = ProtoReader.StartSubItem(reader); global::ClientConnection.MinMax tmp39 = Read(obj.pts, reader); ProtoReader.EndSubItem(token, reader); if (tmp39 != null) obj.pts=tmp39; continue;}
				case 7:
					{if(obj==null){obj=new global::ClientConnection.Task.TaskAnimal();ProtoReader.NoteObject(obj, reader);} int[] tmp47 = obj.animalIds; int len = (tmp47==null) ? 0 : tmp47.Length; List<int> list = new List<int>(); if (reader.WireType == WireType.String) {SubItemToken token = ProtoReader.StartSubItem(reader); while (ProtoReader.HasSubValue(WireType.Variant, reader)) { list.Add(reader.ReadInt32());} ProtoReader.EndSubItem(token, reader);} else { int field = reader.FieldNumber;do {list.Add(reader.ReadInt32());} while (reader.TryReadFieldHeader(field));}int[] tmp48 = new int[len + list.Count]; if(len!=0)tmp47.CopyTo(tmp48, 0); list.CopyTo(tmp48, len); obj.animalIds=tmp48; continue;}
				default:
					if(obj == null) { obj = new global::ClientConnection.Task.TaskAnimal(); ProtoReader.NoteObject(obj, reader); }
					reader.SkipField();
					break;
			}
		}
		// Guarantees a non-null result when the sub-item had no fields.
		if(obj == null) { obj = new global::ClientConnection.Task.TaskAnimal(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	
	/// <summary>
	/// Serializes TaskGeneral fields 1 to 13 in ascending order. Only mode is written
	/// unconditionally, even when it is 0. Every other field is skipped when its reference is null
	/// or its nullable is unset.
	/// </summary>
	private static void Write(global::ClientConnection.Task.TaskGeneral obj, ProtoWriter writer)
	{
		uint tmp1 = obj.mode;
		// Because mode is not nullable, field 1 appears in every written TaskGeneral, so a reader
		// always sees an explicit mode.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(tmp1, writer);
		// The three int arrays at fields 2, 3 and 4 use the same unpacked, one-header-per-element
		// form as TaskAnimal.
		int[] tmp2 = obj.locationIds;
		if(tmp2!=null)
		foreach (int tmp3 in tmp2)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tmp3, writer);
		}
		int[] tmp4 = obj.usedItemCategoryIds;
		if(tmp4!=null)
		foreach (int tmp5 in tmp4)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tmp5, writer);
		}
		int[] tmp6 = obj.usedItemIds;
		if(tmp6!=null)
		foreach (int tmp7 in tmp6)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tmp7, writer);
		}
		string tmp8 = obj.perkColor;
		// Only null suppresses the field; an empty perkColor is still written as a zero-length
		// string.
		if(tmp8!=null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			ProtoWriter.WriteString(tmp8, writer);
		}
		{
			bool? tmp9 = obj.perkRestrictRegion;
			// A nullable bool keeps false distinct from unset: false is written as a varint 0,
			// while null writes no field 6 at all.
			if(tmp9 != null)
			{
				bool value10 = tmp9.GetValueOrDefault();
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(value10, writer);
			}
			
			string tmp11 = obj.receivedChestColor;
			if(tmp11!=null)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				ProtoWriter.WriteString(tmp11, writer);
			}
			// championshipPlace and tournamentPlace share the RankingPoints type. Field number 8
			// or 9 is what tells them apart on the wire.
			global::ClientConnection.Task.RankingPoints tmp12 = obj.championshipPlace;
			if(tmp12 != null)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(tmp12, writer);
				Write(tmp12, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			global::ClientConnection.Task.RankingPoints tmp13 = obj.tournamentPlace;
			if(tmp13 != null)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(tmp13, writer);
				Write(tmp13, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			// dailyQuest, preChallenge and challenge at fields 10 to 12 follow the same
			// nullable-bool rule as perkRestrictRegion.
			bool? tmp14 = obj.dailyQuest;
			if(tmp14 != null)
			{
				bool value15 = tmp14.GetValueOrDefault();
				ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(value15, writer);
			}
			bool? tmp16 = obj.preChallenge;
			if(tmp16 != null)
			{
				bool value17 = tmp16.GetValueOrDefault();
				ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(value17, writer);
			}
			bool? tmp18 = obj.challenge;
			if(tmp18 != null)
			{
				bool value19 = tmp18.GetValueOrDefault();
				ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(value19, writer);
			}
			
			{
				// ammoColor is the last field, 13, and is written only when it has a value, with
				// the same int32 varint encoding as gender.
				int? tmp20 = obj.ammoColor;
				if(tmp20 != null)
				{
					int value21 = tmp20.GetValueOrDefault();
					ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
					ProtoWriter.WriteInt32(value21, writer);
				}
			}
		}
	}
}
