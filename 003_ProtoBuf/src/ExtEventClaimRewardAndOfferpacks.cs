/*
 * Static Write/Read pairs in the PrecompiledProtos type model encode and decode client message
 * objects with protobuf-net's ProtoWriter and ProtoReader, one pair per message type, picked by C#
 * overload resolution on the object's static type. Each Write emits a field header with a fixed
 * field number and wire type, then the value. Each Read loops over incoming headers, routes known
 * field numbers into members, creates the object lazily and skips unknown fields. Nested messages
 * are length-delimited sub-items bracketed by StartSubItem/EndSubItem on both sides. For any type,
 * the field numbers in Write and Read must agree, or values land in the wrong member or are
 * dropped as unknown.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using ProtoBuf.Meta;
public sealed partial class PrecompiledProtos : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Both ints are written unconditionally, zeros included, as varints under fields 1 and 2. By
	/// standard protobuf varint rules a negative int32 is sign-extended and costs ten bytes, while
	/// small positives such as 5 take one byte.
	/// </summary>
	private static void Write(global::ClientConnection.ExtEventClaimReward obj, ProtoBuf.ProtoWriter writer)
	{
		int num = obj.rewardPts;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		int num2 = obj.eventId;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
	}
	/// <summary>
	/// obj may be null or an existing instance to merge into; members whose field numbers never
	/// appear keep their current values. If a field number repeats in the stream, the last value
	/// read wins. The loop ends when ReadFieldHeader returns zero or less, which is the end of the
	/// message or sub-item.
	/// </summary>
	private static global::ClientConnection.ExtEventClaimReward Read(global::ClientConnection.ExtEventClaimReward obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				// The instance is created on first need and registered with NoteObject, so the
				// reader can track it as the object under construction.
				if (obj == null)
				{
					obj = new global::ClientConnection.ExtEventClaimReward();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.rewardPts = reader.ReadInt32();
				continue;
			case 2:
				if (obj == null)
				{
					obj = new global::ClientConnection.ExtEventClaimReward();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.eventId = reader.ReadInt32();
				continue;
			}
			// Unrecognised field numbers still force creation of the object, then their payload is
			// skipped and discarded rather than kept.
			if (obj == null)
			{
				obj = new global::ClientConnection.ExtEventClaimReward();
				ProtoReader.NoteObject(obj, reader);
			}
			reader.SkipField();
		}
		// With empty input the loop never runs, so a caller passing null still gets a fresh
		// default instance, never null.
		if (obj == null)
		{
			obj = new global::ClientConnection.ExtEventClaimReward();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Six fields, numbered 1 to 6 in member order, all written unconditionally; the two bools
	/// travel as varints 0 or 1.
	/// </summary>
	private static void Write(global::ClientConnection.OfferpackState obj, ProtoBuf.ProtoWriter writer)
	{
		int num = obj.offerpackId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		int num2 = obj.secondsToActive;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
		int num3 = obj.secondsToClose;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num3, writer);
		int num4 = obj.state;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num4, writer);
		bool flag = obj.notifyPlayer;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(flag, writer);
		bool flag2 = obj.lastChanceNotPossible;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(flag2, writer);
	}
	/// <summary>
	/// Same merge-and-skip pattern as the other readers: for example, a header for field 4 followed
	/// by varint 3 sets state to 3 and leaves every other member as it was.
	/// </summary>
	private static global::ClientConnection.OfferpackState Read(global::ClientConnection.OfferpackState obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					obj = new global::ClientConnection.OfferpackState();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.offerpackId = reader.ReadInt32();
				continue;
			case 2:
				if (obj == null)
				{
					obj = new global::ClientConnection.OfferpackState();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.secondsToActive = reader.ReadInt32();
				continue;
			case 3:
				if (obj == null)
				{
					obj = new global::ClientConnection.OfferpackState();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.secondsToClose = reader.ReadInt32();
				continue;
			case 4:
				if (obj == null)
				{
					obj = new global::ClientConnection.OfferpackState();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.state = reader.ReadInt32();
				continue;
			case 5:
				if (obj == null)
				{
					obj = new global::ClientConnection.OfferpackState();
					ProtoReader.NoteObject(obj, reader);
				}
				// ReadBoolean reads a varint; under protobuf-net any non-zero value reads as true.
				obj.notifyPlayer = reader.ReadBoolean();
				continue;
			case 6:
				if (obj == null)
				{
					obj = new global::ClientConnection.OfferpackState();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.lastChanceNotPossible = reader.ReadBoolean();
				continue;
			}
			if (obj == null)
			{
				obj = new global::ClientConnection.OfferpackState();
				ProtoReader.NoteObject(obj, reader);
			}
			reader.SkipField();
		}
		if (obj == null)
		{
			obj = new global::ClientConnection.OfferpackState();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// OfferpackIgnoreLastChance, OfferpackBuy, OfferpackSeen and OfferpackOffered all encode as a
	/// single varint under field 1, so their bytes are identical for the same id; which type they
	/// become depends only on which Read the caller invokes.
	/// </summary>
	private static void Write(global::ClientConnection.OfferpackIgnoreLastChance obj, ProtoBuf.ProtoWriter writer)
	{
		int num = obj.offerpackId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
	}
	private static global::ClientConnection.OfferpackIgnoreLastChance Read(global::ClientConnection.OfferpackIgnoreLastChance obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					obj = new global::ClientConnection.OfferpackIgnoreLastChance();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.offerpackId = reader.ReadInt32();
				continue;
			}
			if (obj == null)
			{
				obj = new global::ClientConnection.OfferpackIgnoreLastChance();
				ProtoReader.NoteObject(obj, reader);
			}
			reader.SkipField();
		}
		if (obj == null)
		{
			obj = new global::ClientConnection.OfferpackIgnoreLastChance();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// No fields are written, so the message encodes as zero bytes; as a nested sub-item it would
	/// be a length prefix of 0.
	/// </summary>
	private static void Write(global::ClientConnection.OfferpacksRefresh obj, ProtoBuf.ProtoWriter writer)
	{
	}
	/// <summary>
	/// No field number is recognised, so every incoming field is skipped and the result is a
	/// default instance, or the passed instance unchanged.
	/// </summary>
	private static global::ClientConnection.OfferpacksRefresh Read(global::ClientConnection.OfferpacksRefresh obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new global::ClientConnection.OfferpacksRefresh();
				ProtoReader.NoteObject(obj, reader);
			}
			reader.SkipField();
		}
		if (obj == null)
		{
			obj = new global::ClientConnection.OfferpacksRefresh();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// A null array writes nothing at all. Each non-null element becomes its own length-delimited
	/// entry under field 1. Null elements are dropped, so [a, null, b] reads back as two elements.
	/// </summary>
	private static void Write(global::ClientConnection.OfferpacksRefreshResponse obj, ProtoBuf.ProtoWriter writer)
	{
		global::ClientConnection.OfferpackState[] offerpacks = obj.offerpacks;
		if (offerpacks == null)
		{
			return;
		}
		global::ClientConnection.OfferpackState[] array = offerpacks;
		foreach (global::ClientConnection.OfferpackState offerpackState in array)
		{
			if (offerpackState == null)
			{
				continue;
			}
			// WireType.String is protobuf's length-delimited wire type, used here for an embedded
			// message, not text.
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			// StartSubItem and EndSubItem must be paired around the nested Write; the token lets
			// the writer fill in the sub-item's length once its content is known.
			SubItemToken token = ProtoWriter.StartSubItem(offerpackState, writer);
			Write(offerpackState, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
	}
	/// <summary>
	/// Field 1 entries are appended to any array already in obj.offerpacks instead of replacing it,
	/// which matches protobuf merge rules for repeated fields.
	/// </summary>
	private static global::ClientConnection.OfferpacksRefreshResponse Read(global::ClientConnection.OfferpacksRefreshResponse obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (obj == null)
				{
					obj = new global::ClientConnection.OfferpacksRefreshResponse();
					ProtoReader.NoteObject(obj, reader);
				}
				global::ClientConnection.OfferpackState[] current = obj.offerpacks;
				global::ClientConnection.OfferpackState[] array;
				// The list collects one contiguous run of field-1 entries before they are merged
				// into the array in a single allocation.
				List<global::ClientConnection.OfferpackState> list = new List<global::ClientConnection.OfferpackState>();
				// The current field number is kept in num so TryReadFieldHeader can test later
				// headers against it.
				num = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing null makes each element a new OfferpackState built by that type's
					// Read, bounded by the sub-item token.
					global::ClientConnection.OfferpackState item = Read((global::ClientConnection.OfferpackState)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(num));
				// Worked example: an existing array of 2 and a run of 3 gives a new array of 5,
				// old entries at indexes 0 to 1 and new ones at 2 to 4. If field 1 runs are split
				// by other fields, each later run comes back through case 1 and is appended the
				// same way.
				int num2 = current?.Length ?? 0;
				num = num2;
				array = new global::ClientConnection.OfferpackState[num2 + list.Count];
				// The copy is skipped when current is null or empty, which also avoids
				// dereferencing a null array.
				if (num != 0)
				{
					current.CopyTo(array, 0);
				}
				list.CopyTo(array, num);
				if (array != null)
				{
					obj.offerpacks = array;
				}
				continue;
			}
			}
			if (obj == null)
			{
				obj = new global::ClientConnection.OfferpacksRefreshResponse();
				ProtoReader.NoteObject(obj, reader);
			}
			reader.SkipField();
		}
		if (obj == null)
		{
			obj = new global::ClientConnection.OfferpacksRefreshResponse();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Same single-field layout as OfferpackIgnoreLastChance: offerpackId as a varint under field
	/// 1.
	/// </summary>
	private static void Write(global::ClientConnection.OfferpackBuy obj, ProtoBuf.ProtoWriter writer)
	{
		int num = obj.offerpackId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
	}
	/// <summary>
	/// Reads field 1 into offerpackId and skips every other field; with no input it returns a
	/// default instance.
	/// </summary>
	private static global::ClientConnection.OfferpackBuy Read(global::ClientConnection.OfferpackBuy obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					obj = new global::ClientConnection.OfferpackBuy();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.offerpackId = reader.ReadInt32();
				continue;
			}
			if (obj == null)
			{
				obj = new global::ClientConnection.OfferpackBuy();
				ProtoReader.NoteObject(obj, reader);
			}
			reader.SkipField();
		}
		if (obj == null)
		{
			obj = new global::ClientConnection.OfferpackBuy();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Same single-field layout, field 1 holding offerpackId.
	/// </summary>
	private static void Write(global::ClientConnection.OfferpackSeen obj, ProtoBuf.ProtoWriter writer)
	{
		int num = obj.offerpackId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
	}
	private static global::ClientConnection.OfferpackSeen Read(global::ClientConnection.OfferpackSeen obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					obj = new global::ClientConnection.OfferpackSeen();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.offerpackId = reader.ReadInt32();
				continue;
			}
			if (obj == null)
			{
				obj = new global::ClientConnection.OfferpackSeen();
				ProtoReader.NoteObject(obj, reader);
			}
			reader.SkipField();
		}
		if (obj == null)
		{
			obj = new global::ClientConnection.OfferpackSeen();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Same single-field layout, field 1 holding offerpackId.
	/// </summary>
	private static void Write(global::ClientConnection.OfferpackOffered obj, ProtoBuf.ProtoWriter writer)
	{
		int num = obj.offerpackId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
	}
	private static global::ClientConnection.OfferpackOffered Read(global::ClientConnection.OfferpackOffered obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					obj = new global::ClientConnection.OfferpackOffered();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.offerpackId = reader.ReadInt32();
				continue;
			}
			if (obj == null)
			{
				obj = new global::ClientConnection.OfferpackOffered();
				ProtoReader.NoteObject(obj, reader);
			}
			reader.SkipField();
		}
		if (obj == null)
		{
			obj = new global::ClientConnection.OfferpackOffered();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Fields are written in ascending order from 1 to 21. Only timestamp is always written. Single
	/// nested objects (fields 2, 7, 8, 12, 17) appear only when non-null. Each array element is
	/// written as its own length-delimited entry repeating the array's field number, with null
	/// arrays and null elements skipped. Each nested Write call is chosen by overload on the
	/// element's declared type.
	/// </summary>
	private static void Write(global::ClientConnection.ModelResponse obj, ProtoBuf.ProtoWriter writer)
	{
		// timestamp is unsigned and written with WriteUInt32, so it never takes the ten-byte form
		// that negative int32 values need.
		uint num = obj.timestamp;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(num, writer);
		// When settings is null no field 2 appears, and a reader leaves its settings member
		// untouched.
		global::ClientConnection.Settings settings = obj.settings;
		if (settings != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(settings, writer);
			Write(settings, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// Each category goes out as a separate field 3 entry; an empty array writes nothing, which
		// on the wire is the same as a null one.
		global::ClientConnection.Category[] categories = obj.categories;
		if (categories != null)
		{
			global::ClientConnection.Category[] array = categories;
			foreach (global::ClientConnection.Category category in array)
			{
				if (category == null)
				{
					continue;
				}
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(category, writer);
				Write(category, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ClientConnection.Item[] items = obj.items;
		if (items != null)
		{
			global::ClientConnection.Item[] array = items;
			foreach (global::ClientConnection.Item item in array)
			{
				if (item == null)
				{
					continue;
				}
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ClientConnection.Species[] species = obj.species;
		if (species != null)
		{
			global::ClientConnection.Species[] array = species;
			foreach (global::ClientConnection.Species species2 in array)
			{
				if (species2 == null)
				{
					continue;
				}
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(species2, writer);
				Write(species2, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ClientConnection.Animal[] animals = obj.animals;
		if (animals != null)
		{
			global::ClientConnection.Animal[] array = animals;
			foreach (global::ClientConnection.Animal animal in array)
			{
				if (animal == null)
				{
					continue;
				}
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(animal, writer);
				Write(animal, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ClientConnection.GameMap gameMap = obj.gameMap;
		if (gameMap != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(gameMap, writer);
			Write(gameMap, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// Special is a type nested inside ModelResponse, written by its own Write overload under
		// field 8.
		global::ClientConnection.ModelResponse.Special special = obj.special;
		if (special != null)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(special, writer);
			Write(special, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		global::ClientConnection.Mission[] missions = obj.missions;
		if (missions != null)
		{
			global::ClientConnection.Mission[] array = missions;
			foreach (global::ClientConnection.Mission mission in array)
			{
				if (mission == null)
				{
					continue;
				}
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(mission, writer);
				Write(mission, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Checksum entries use field 10, one length-delimited sub-item per non-null element.
		global::ClientConnection.ModelResponse.CksumFile[] cksums = obj.cksums;
		if (cksums != null)
		{
			global::ClientConnection.ModelResponse.CksumFile[] array = cksums;
			foreach (global::ClientConnection.ModelResponse.CksumFile cksumFile in array)
			{
				if (cksumFile == null)
				{
					continue;
				}
				ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(cksumFile, writer);
				Write(cksumFile, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ClientConnection.ModelResponse.Rank[] ranks = obj.ranks;
		if (ranks != null)
		{
			global::ClientConnection.ModelResponse.Rank[] array = ranks;
			foreach (global::ClientConnection.ModelResponse.Rank rank in array)
			{
				if (rank == null)
				{
					continue;
				}
				ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(rank, writer);
				Write(rank, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ClientConnection.DailyQuest dailyQuest = obj.dailyQuest;
		if (dailyQuest != null)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(dailyQuest, writer);
			Write(dailyQuest, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		global::ClientConnection.YearCups[] cups = obj.cups;
		if (cups != null)
		{
			global::ClientConnection.YearCups[] array = cups;
			foreach (global::ClientConnection.YearCups yearCups in array)
			{
				if (yearCups == null)
				{
					continue;
				}
				ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(yearCups, writer);
				Write(yearCups, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ClientConnection.AchievementCategory[] achievements = obj.achievements;
		if (achievements != null)
		{
			global::ClientConnection.AchievementCategory[] array = achievements;
			foreach (global::ClientConnection.AchievementCategory achievementCategory in array)
			{
				if (achievementCategory == null)
				{
					continue;
				}
				ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(achievementCategory, writer);
				Write(achievementCategory, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ClientConnection.Tutorial[] tutorials = obj.tutorials;
		if (tutorials != null)
		{
			global::ClientConnection.Tutorial[] array = tutorials;
			foreach (global::ClientConnection.Tutorial tutorial in array)
			{
				if (tutorial == null)
				{
					continue;
				}
				ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(tutorial, writer);
				Write(tutorial, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ClientConnection.ModelResponse.PerkUpgrade[] perkUpgrades = obj.perkUpgrades;
		if (perkUpgrades != null)
		{
			global::ClientConnection.ModelResponse.PerkUpgrade[] array = perkUpgrades;
			foreach (global::ClientConnection.ModelResponse.PerkUpgrade perkUpgrade in array)
			{
				if (perkUpgrade == null)
				{
					continue;
				}
				ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(perkUpgrade, writer);
				Write(perkUpgrade, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// activeSub is a single optional object under field 17, written only when present.
		global::ClientConnection.Sub activeSub = obj.activeSub;
		if (activeSub != null)
		{
			ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(activeSub, writer);
			Write(activeSub, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		global::ClientConnection.ExtEvent[] extEvents = obj.extEvents;
		if (extEvents != null)
		{
			global::ClientConnection.ExtEvent[] array = extEvents;
			foreach (global::ClientConnection.ExtEvent extEvent in array)
			{
				if (extEvent == null)
				{
					continue;
				}
				ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(extEvent, writer);
				Write(extEvent, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ClientConnection.ModelResponse.Licence[] licences = obj.licences;
		if (licences != null)
		{
			global::ClientConnection.ModelResponse.Licence[] array = licences;
			foreach (global::ClientConnection.ModelResponse.Licence licence in array)
			{
				if (licence == null)
				{
					continue;
				}
				ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(licence, writer);
				Write(licence, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ClientConnection.ModelResponse.AdReward[] adRewards = obj.adRewards;
		if (adRewards != null)
		{
			global::ClientConnection.ModelResponse.AdReward[] array = adRewards;
			foreach (global::ClientConnection.ModelResponse.AdReward adReward in array)
			{
				if (adReward == null)
				{
					continue;
				}
				ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(adReward, writer);
				Write(adReward, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// These elements are ModelResponse.Offerpack, a different type from the OfferpackState
		// elements in OfferpacksRefreshResponse, so a different Write overload encodes them under
		// field 21.
		global::ClientConnection.ModelResponse.Offerpack[] offerpacks = obj.offerpacks;
		if (offerpacks != null)
		{
			global::ClientConnection.ModelResponse.Offerpack[] array = offerpacks;
			foreach (global::ClientConnection.ModelResponse.Offerpack offerpack in array)
			{
				if (offerpack == null)
				{
					continue;
				}
				ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(offerpack, writer);
				Write(offerpack, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
	}
}
