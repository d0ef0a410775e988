/*
 * Serializes and deserializes client-connection message types to and from the protobuf wire format
 * through protobuf-net's ProtoWriter and ProtoReader, as part of the partial PrecompiledProtos
 * type model. Each message has a static Write overload that emits its fields in ascending
 * field-number order. Each also has a Read overload that loops over field headers until the reader
 * reports the end of the current message, filling in the instance it was given or creating one on
 * first need. Integer and boolean fields are written unconditionally, string fields only when
 * non-null, and the one repeated field nests each sub-message between a paired
 * StartSubItem/EndSubItem. The Read overloads skip unknown field numbers and return a non-null
 * instance even for an empty payload.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class PrecompiledProtos : TypeModel
{
	/// <summary>
	/// Writes both counters as varint fields 1 and 2 with no default check, so a zero still costs
	/// two bytes: one header byte and one value byte. A negative value is sign-extended by the
	/// protobuf Int32 rule and takes ten value bytes.
	/// </summary>
	private static void Write(ClientConnection.SlowConnectionStats value, ProtoBuf.ProtoWriter dest)
	{
		int num = value.duringHunt;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		num = value.other;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(num, dest);
	}

	/// <summary>
	/// Reads fields until ReadFieldHeader returns 0, which marks the end of the current message or
	/// sub-item. The value passed in may be null; in that case an instance is created when the
	/// first field arrives. When merging into an existing object, fields the stream does not
	/// mention keep their values.
	/// </summary>
	private static ClientConnection.SlowConnectionStats Read(ClientConnection.SlowConnectionStats value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				// Creation is repeated in each case because value can still be null at any of
				// them. NoteObject registers the fresh instance with the reader before any member
				// is assigned.
				if (value == null)
				{
					ClientConnection.SlowConnectionStats obj = new ClientConnection.SlowConnectionStats();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				// A repeated occurrence of the same field overwrites the earlier one. If field 1
				// arrives twice, with 5 and then 7, duringHunt ends as 7.
				value.duringHunt = source.ReadInt32();
				continue;
			case 2:
				if (value == null)
				{
					ClientConnection.SlowConnectionStats obj = new ClientConnection.SlowConnectionStats();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.other = source.ReadInt32();
				continue;
			}
			// Any field number other than 1 or 2 falls through the switch to here. The instance is
			// still created, so a message made only of unknown fields yields an object. SkipField
			// consumes the payload according to its wire type, which keeps the loop aligned on the
			// next header.
			if (value == null)
			{
				ClientConnection.SlowConnectionStats obj = new ClientConnection.SlowConnectionStats();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
				value = obj;
			}
			source.SkipField();
		}
		// Reached when no header was read at all, for example with an empty payload:
		// ReadFieldHeader returns 0 at once, and the caller still gets a new instance with no
		// member assigned by this method.
		if (value == null)
		{
			ClientConnection.SlowConnectionStats obj = new ClientConnection.SlowConnectionStats();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
			value = obj;
		}
		return value;
	}

	/// <summary>
	/// Emits perkId, weaponId and slotIdx as varint fields 1, 2 and 3 in that order, each written
	/// even when zero.
	/// </summary>
	private static void Write(ClientConnection.AttachPerk value, ProtoBuf.ProtoWriter dest)
	{
		int num = value.perkId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		num = value.weaponId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		num = value.slotIdx;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(num, dest);
	}

	/// <summary>
	/// Same loop as the SlowConnectionStats reader, with three integer cases. Fields arriving out
	/// of order are handled because each case assigns only its own member.
	/// </summary>
	private static ClientConnection.AttachPerk Read(ClientConnection.AttachPerk value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (value == null)
				{
					ClientConnection.AttachPerk obj = new ClientConnection.AttachPerk();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.perkId = source.ReadInt32();
				continue;
			case 2:
				if (value == null)
				{
					ClientConnection.AttachPerk obj = new ClientConnection.AttachPerk();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.weaponId = source.ReadInt32();
				continue;
			case 3:
				if (value == null)
				{
					ClientConnection.AttachPerk obj = new ClientConnection.AttachPerk();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				// slotIdx is stored exactly as decoded, with no range check here. A -1 written by
				// the matching Write comes back as -1, because ReadInt32 reverses the
				// sign-extended varint.
				value.slotIdx = source.ReadInt32();
				continue;
			}
			if (value == null)
			{
				ClientConnection.AttachPerk obj = new ClientConnection.AttachPerk();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
				value = obj;
			}
			source.SkipField();
		}
		if (value == null)
		{
			ClientConnection.AttachPerk obj = new ClientConnection.AttachPerk();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
			value = obj;
		}
		return value;
	}

	/// <summary>
	/// useGold is written under field 2 as a varint 0 or 1, even when false, so each encoded
	/// UpgradePerk carries both fields. For example, perkId 3 with useGold true encodes as the four
	/// bytes 08 03 10 01.
	/// </summary>
	private static void Write(ClientConnection.UpgradePerk value, ProtoBuf.ProtoWriter dest)
	{
		int num = value.perkId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		bool flag = value.useGold;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteBoolean(flag, dest);
	}

	private static ClientConnection.UpgradePerk Read(ClientConnection.UpgradePerk value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (value == null)
				{
					ClientConnection.UpgradePerk obj = new ClientConnection.UpgradePerk();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.perkId = source.ReadInt32();
				continue;
			case 2:
				if (value == null)
				{
					ClientConnection.UpgradePerk obj = new ClientConnection.UpgradePerk();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				// Decodes the varint written by WriteBoolean, so the 10 01 pair from the example
				// above restores useGold to true.
				value.useGold = source.ReadBoolean();
				continue;
			}
			if (value == null)
			{
				ClientConnection.UpgradePerk obj = new ClientConnection.UpgradePerk();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
				value = obj;
			}
			source.SkipField();
		}
		if (value == null)
		{
			ClientConnection.UpgradePerk obj = new ClientConnection.UpgradePerk();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
			value = obj;
		}
		return value;
	}

	/// <summary>
	/// Single-field message: weaponId goes out as field 1 even when it is 0, so the encoding is
	/// never empty. weaponId 300 becomes 08 AC 02, because 300 needs two varint bytes (low seven
	/// bits 0x2C with the continuation bit set, then 0x02).
	/// </summary>
	private static void Write(ClientConnection.JoinWeaponParts value, ProtoBuf.ProtoWriter dest)
	{
		int num = value.weaponId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(num, dest);
	}

	/// <summary>
	/// Only field 1 is recognized; any other field number is skipped rather than rejected.
	/// </summary>
	private static ClientConnection.JoinWeaponParts Read(ClientConnection.JoinWeaponParts value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (value == null)
				{
					ClientConnection.JoinWeaponParts obj = new ClientConnection.JoinWeaponParts();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.weaponId = source.ReadInt32();
				continue;
			}
			if (value == null)
			{
				ClientConnection.JoinWeaponParts obj = new ClientConnection.JoinWeaponParts();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
				value = obj;
			}
			source.SkipField();
		}
		if (value == null)
		{
			ClientConnection.JoinWeaponParts obj = new ClientConnection.JoinWeaponParts();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
			value = obj;
		}
		return value;
	}

	/// <summary>
	/// Writes regionId, then each non-null element of attachedPerks as a separate length-delimited
	/// field 2 entry, which is how protobuf encodes a repeated message field. Null elements are
	/// dropped, so an array [a, null, b] is read back as two elements.
	/// </summary>
	private static void Write(ClientConnection.AttachedPerksUpdate value, ProtoBuf.ProtoWriter dest)
	{
		int num = value.regionId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		// When the array is null, field 2 is never written, and the Read overload leaves
		// attachedPerks as its instance already had it.
		ClientConnection.RegionStateResponse.AttachedPerks[] array = value.attachedPerks;
		if (array == null)
		{
			return;
		}
		foreach (ClientConnection.RegionStateResponse.AttachedPerks attachedPerks in array)
		{
			if (attachedPerks != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				// StartSubItem and EndSubItem must be paired around the nested Write so the writer
				// can frame the sub-message with its length prefix. The token links the end call
				// to its matching start.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(attachedPerks, dest);
				Write(attachedPerks, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
	}

	/// <summary>
	/// Field 2 is repeated, so this reader appends rather than replaces. Items are gathered into a
	/// list while consecutive headers carry the same field number, then placed after any entries
	/// the array already holds.
	/// </summary>
	private static ClientConnection.AttachedPerksUpdate Read(ClientConnection.AttachedPerksUpdate value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (value == null)
				{
					ClientConnection.AttachedPerksUpdate obj = new ClientConnection.AttachedPerksUpdate();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.regionId = source.ReadInt32();
				continue;
			case 2:
			{
				if (value == null)
				{
					ClientConnection.AttachedPerksUpdate obj = new ClientConnection.AttachedPerksUpdate();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				// Captures the current array so new items go after it. Entries from the instance
				// passed in, or from an earlier field-2 run, are kept instead of discarded.
				ClientConnection.RegionStateResponse.AttachedPerks[] array = value.attachedPerks;
				System.Collections.Generic.List<ClientConnection.RegionStateResponse.AttachedPerks> list = new System.Collections.Generic.List<ClientConnection.RegionStateResponse.AttachedPerks>();
				// FieldNumber still holds the header just consumed (2). It is saved so that
				// TryReadFieldHeader below continues the run only for that same field.
				fieldNumber = source.FieldNumber;
				// TryReadFieldHeader consumes the next header only when it carries the saved field
				// number. A contiguous run of field-2 entries is therefore read in one pass, and
				// any other header is left for the outer loop.
				do
				{
					// Each element is a length-delimited sub-message. StartSubItem bounds the
					// nested Read to that length, and passing null makes the nested Read create a
					// fresh element for each item.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					ClientConnection.RegionStateResponse.AttachedPerks item = Read((ClientConnection.RegionStateResponse.AttachedPerks)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					list.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				ClientConnection.RegionStateResponse.AttachedPerks[] array2 = array;
				// fieldNumber is reused here to hold the existing length. This does not disturb
				// the outer loop, because its condition reassigns fieldNumber before the next
				// switch.
				int num = ((array2 == null) ? 0 : array2.Length);
				fieldNumber = num;
				// Worked example: an instance holding 2 perks that meets a run of 3 field-2 items
				// gets a new 5-slot array, with the old entries at indices 0 to 1 and the new ones
				// at 2 to 4. With headers ordered 2, 1, 2, the second run likewise appends to the
				// first.
				ClientConnection.RegionStateResponse.AttachedPerks[] array3 = new ClientConnection.RegionStateResponse.AttachedPerks[num + list.Count];
				// The copy of old entries is skipped when the array is null or empty, so a null
				// array is never dereferenced and list.CopyTo starts at index 0.
				if (fieldNumber != 0)
				{
					array.CopyTo(array3, 0);
				}
				list.CopyTo(array3, fieldNumber);
				array = array3;
				if (array != null)
				{
					value.attachedPerks = array;
				}
				continue;
			}
			}
			if (value == null)
			{
				ClientConnection.AttachedPerksUpdate obj = new ClientConnection.AttachedPerksUpdate();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
				value = obj;
			}
			source.SkipField();
		}
		if (value == null)
		{
			ClientConnection.AttachedPerksUpdate obj = new ClientConnection.AttachedPerksUpdate();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
			value = obj;
		}
		return value;
	}

	/// <summary>
	/// Each of the three strings is emitted only when non-null, so a null param2 omits field 3
	/// entirely. An empty string is still written, as a header plus a zero length byte.
	/// </summary>
	private static void Write(ClientConnection.DebugCommand value, ProtoBuf.ProtoWriter dest)
	{
		string text = value.command;
		if (text != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
		string text2 = value.param1;
		if (text2 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text2, dest);
		}
		string text3 = value.param2;
		if (text3 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text3, dest);
		}
	}

	private static ClientConnection.DebugCommand Read(ClientConnection.DebugCommand value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			// One local serves every case and holds the string just read for the case in hand.
			string text;
			switch (fieldNumber)
			{
			case 1:
				if (value == null)
				{
					ClientConnection.DebugCommand obj = new ClientConnection.DebugCommand();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				// The assignment is guarded, so when no string results, command keeps the value it
				// had on the instance.
				text = source.ReadString();
				if (text != null)
				{
					value.command = text;
				}
				continue;
			case 2:
				if (value == null)
				{
					ClientConnection.DebugCommand obj = new ClientConnection.DebugCommand();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				text = source.ReadString();
				if (text != null)
				{
					value.param1 = text;
				}
				continue;
			case 3:
				if (value == null)
				{
					ClientConnection.DebugCommand obj = new ClientConnection.DebugCommand();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				text = source.ReadString();
				if (text != null)
				{
					// Fields can arrive in any order, and a repeated field 3 overwrites the
					// earlier one, so the last param2 in the stream wins.
					value.param2 = text;
				}
				continue;
			}
			if (value == null)
			{
				ClientConnection.DebugCommand obj = new ClientConnection.DebugCommand();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
				value = obj;
			}
			source.SkipField();
		}
		if (value == null)
		{
			ClientConnection.DebugCommand obj = new ClientConnection.DebugCommand();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
			value = obj;
		}
		return value;
	}

	/// <summary>
	/// Sends portalId and gpgId as string fields 1 and 2, each omitted when null. An omitted
	/// identifier is never assigned by the matching Read overload.
	/// </summary>
	private static void Write(ClientConnection.GetGooglePlayGamesBindInfo value, ProtoBuf.ProtoWriter dest)
	{
		string text = value.portalId;
		if (text != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
		string text2 = value.gpgId;
		if (text2 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text2, dest);
		}
	}

	/// <summary>
	/// Same string-reading loop as DebugCommand, with two recognized fields. A payload carrying
	/// only field 2 yields an object with gpgId set and portalId untouched.
	/// </summary>
	private static ClientConnection.GetGooglePlayGamesBindInfo Read(ClientConnection.GetGooglePlayGamesBindInfo value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			string text;
			switch (fieldNumber)
			{
			case 1:
				if (value == null)
				{
					ClientConnection.GetGooglePlayGamesBindInfo obj = new ClientConnection.GetGooglePlayGamesBindInfo();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				text = source.ReadString();
				if (text != null)
				{
					value.portalId = text;
				}
				continue;
			case 2:
				if (value == null)
				{
					ClientConnection.GetGooglePlayGamesBindInfo obj = new ClientConnection.GetGooglePlayGamesBindInfo();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				text = source.ReadString();
				if (text != null)
				{
					value.gpgId = text;
				}
				continue;
			}
			if (value == null)
			{
				ClientConnection.GetGooglePlayGamesBindInfo obj = new ClientConnection.GetGooglePlayGamesBindInfo();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
				value = obj;
			}
			source.SkipField();
		}
		if (value == null)
		{
			ClientConnection.GetGooglePlayGamesBindInfo obj = new ClientConnection.GetGooglePlayGamesBindInfo();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
			value = obj;
		}
		return value;
	}

	/// <summary>
	/// Writes the two binding results as string fields 1 and 2. A null result is absent from the
	/// wire, so either one can be sent without the other.
	/// </summary>
	private static void Write(ClientConnection.ResponseGooglePlayGamesBindInfo value, ProtoBuf.ProtoWriter dest)
	{
		string text = value.gpgBindedToPortalId;
		if (text != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
		string text2 = value.portalBindedToGPGId;
		if (text2 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text2, dest);
		}
	}

	/// <summary>
	/// Field 1 fills gpgBindedToPortalId and field 2 fills portalBindedToGPGId, each guarded
	/// against a null read in the same way as the request readers.
	/// </summary>
	private static ClientConnection.ResponseGooglePlayGamesBindInfo Read(ClientConnection.ResponseGooglePlayGamesBindInfo value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			string text;
			switch (fieldNumber)
			{
			case 1:
				if (value == null)
				{
					ClientConnection.ResponseGooglePlayGamesBindInfo obj = new ClientConnection.ResponseGooglePlayGamesBindInfo();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				text = source.ReadString();
				if (text != null)
				{
					value.gpgBindedToPortalId = text;
				}
				continue;
			case 2:
				if (value == null)
				{
					ClientConnection.ResponseGooglePlayGamesBindInfo obj = new ClientConnection.ResponseGooglePlayGamesBindInfo();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				text = source.ReadString();
				if (text != null)
				{
					value.portalBindedToGPGId = text;
				}
				continue;
			}
			if (value == null)
			{
				ClientConnection.ResponseGooglePlayGamesBindInfo obj = new ClientConnection.ResponseGooglePlayGamesBindInfo();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
				value = obj;
			}
			source.SkipField();
		}
		if (value == null)
		{
			ClientConnection.ResponseGooglePlayGamesBindInfo obj = new ClientConnection.ResponseGooglePlayGamesBindInfo();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
			value = obj;
		}
		return value;
	}

	/// <summary>
	/// One optional string field. A null gpgId produces an empty message body, which the Read
	/// overload turns into a new instance with gpgId never assigned.
	/// </summary>
	private static void Write(ClientConnection.BindPlayerToGooglePlayGames value, ProtoBuf.ProtoWriter dest)
	{
		string text = value.gpgId;
		if (text != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
	}

	/// <summary>
	/// Only field 1 is recognized, and the string local is scoped to that single case.
	/// </summary>
	private static ClientConnection.BindPlayerToGooglePlayGames Read(ClientConnection.BindPlayerToGooglePlayGames value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (value == null)
				{
					ClientConnection.BindPlayerToGooglePlayGames obj = new ClientConnection.BindPlayerToGooglePlayGames();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				string text = source.ReadString();
				if (text != null)
				{
					value.gpgId = text;
				}
				continue;
			}
			if (value == null)
			{
				ClientConnection.BindPlayerToGooglePlayGames obj = new ClientConnection.BindPlayerToGooglePlayGames();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
				value = obj;
			}
			source.SkipField();
		}
		if (value == null)
		{
			ClientConnection.BindPlayerToGooglePlayGames obj = new ClientConnection.BindPlayerToGooglePlayGames();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
			value = obj;
		}
		return value;
	}

	/// <summary>
	/// Mirrors the Google Play Games request layout: portalId in field 1 and agcId in field 2, each
	/// written only when non-null.
	/// </summary>
	private static void Write(ClientConnection.GetAppleGameCenterBindInfo value, ProtoBuf.ProtoWriter dest)
	{
		string text = value.portalId;
		if (text != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
		string text2 = value.agcId;
		if (text2 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text2, dest);
		}
	}

	private static ClientConnection.GetAppleGameCenterBindInfo Read(ClientConnection.GetAppleGameCenterBindInfo value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			string text;
			switch (fieldNumber)
			{
			case 1:
				if (value == null)
				{
					ClientConnection.GetAppleGameCenterBindInfo obj = new ClientConnection.GetAppleGameCenterBindInfo();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				text = source.ReadString();
				if (text != null)
				{
					value.portalId = text;
				}
				continue;
			case 2:
				if (value == null)
				{
					ClientConnection.GetAppleGameCenterBindInfo obj = new ClientConnection.GetAppleGameCenterBindInfo();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				text = source.ReadString();
				if (text != null)
				{
					value.agcId = text;
				}
				continue;
			}
			if (value == null)
			{
				ClientConnection.GetAppleGameCenterBindInfo obj = new ClientConnection.GetAppleGameCenterBindInfo();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
				value = obj;
			}
			source.SkipField();
		}
		if (value == null)
		{
			ClientConnection.GetAppleGameCenterBindInfo obj = new ClientConnection.GetAppleGameCenterBindInfo();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
			value = obj;
		}
		return value;
	}

	/// <summary>
	/// Three string fields written under the same null rule. Compared with the Google Play Games
	/// response, password is added as field 3.
	/// </summary>
	private static void Write(ClientConnection.ResponseAppleGameCenterBindInfo value, ProtoBuf.ProtoWriter dest)
	{
		string text = value.agcBindedToPortalId;
		if (text != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
		string text2 = value.portalBindedToAgcId;
		if (text2 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text2, dest);
		}
		string text3 = value.password;
		if (text3 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text3, dest);
		}
	}

	/// <summary>
	/// Field numbers 1 to 3 map onto agcBindedToPortalId, portalBindedToAgcId and password. Any
	/// other number, including 4 or higher, is skipped by the fall-through path.
	/// </summary>
	private static ClientConnection.ResponseAppleGameCenterBindInfo Read(ClientConnection.ResponseAppleGameCenterBindInfo value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			string text;
			switch (fieldNumber)
			{
			case 1:
				if (value == null)
				{
					ClientConnection.ResponseAppleGameCenterBindInfo obj = new ClientConnection.ResponseAppleGameCenterBindInfo();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				text = source.ReadString();
				if (text != null)
				{
					value.agcBindedToPortalId = text;
				}
				continue;
			case 2:
				if (value == null)
				{
					ClientConnection.ResponseAppleGameCenterBindInfo obj = new ClientConnection.ResponseAppleGameCenterBindInfo();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				text = source.ReadString();
				if (text != null)
				{
					value.portalBindedToAgcId = text;
				}
				continue;
			case 3:
				if (value == null)
				{
					ClientConnection.ResponseAppleGameCenterBindInfo obj = new ClientConnection.ResponseAppleGameCenterBindInfo();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				text = source.ReadString();
				if (text != null)
				{
					value.password = text;
				}
				continue;
			}
			if (value == null)
			{
				ClientConnection.ResponseAppleGameCenterBindInfo obj = new ClientConnection.ResponseAppleGameCenterBindInfo();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
				value = obj;
			}
			source.SkipField();
		}
		if (value == null)
		{
			ClientConnection.ResponseAppleGameCenterBindInfo obj = new ClientConnection.ResponseAppleGameCenterBindInfo();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
			value = obj;
		}
		return value;
	}

	/// <summary>
	/// One optional string field, laid out like the Google Play Games bind request but carrying
	/// agcId.
	/// </summary>
	private static void Write(ClientConnection.BindPlayerToAppleGameCenter value, ProtoBuf.ProtoWriter dest)
	{
		string text = value.agcId;
		if (text != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
	}

	private static ClientConnection.BindPlayerToAppleGameCenter Read(ClientConnection.BindPlayerToAppleGameCenter value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (value == null)
				{
					ClientConnection.BindPlayerToAppleGameCenter obj = new ClientConnection.BindPlayerToAppleGameCenter();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				string text = source.ReadString();
				if (text != null)
				{
					value.agcId = text;
				}
				continue;
			}
			if (value == null)
			{
				ClientConnection.BindPlayerToAppleGameCenter obj = new ClientConnection.BindPlayerToAppleGameCenter();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
				value = obj;
			}
			source.SkipField();
		}
		if (value == null)
		{
			ClientConnection.BindPlayerToAppleGameCenter obj = new ClientConnection.BindPlayerToAppleGameCenter();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
			value = obj;
		}
		return value;
	}

	/// <summary>
	/// Both integers are always written as varint fields 1 and 2, even when zero. For example,
	/// locationId 1 with taskId 2 encodes as 08 01 10 02.
	/// </summary>
	private static void Write(ClientConnection.ChallengeRevealTask value, ProtoBuf.ProtoWriter dest)
	{
		int num = value.locationId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		num = value.taskId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(num, dest);
	}

	/// <summary>
	/// ChallengeActivateTask and ChallengeGetTaskRewards use the same two-field layout, and the
	/// bytes carry no type marker. Which type results depends only on which Read overload the
	/// caller picks.
	/// </summary>
	private static ClientConnection.ChallengeRevealTask Read(ClientConnection.ChallengeRevealTask value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (value == null)
				{
					ClientConnection.ChallengeRevealTask obj = new ClientConnection.ChallengeRevealTask();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.locationId = source.ReadInt32();
				continue;
			case 2:
				if (value == null)
				{
					ClientConnection.ChallengeRevealTask obj = new ClientConnection.ChallengeRevealTask();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.taskId = source.ReadInt32();
				continue;
			}
			if (value == null)
			{
				ClientConnection.ChallengeRevealTask obj = new ClientConnection.ChallengeRevealTask();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
				value = obj;
			}
			source.SkipField();
		}
		if (value == null)
		{
			ClientConnection.ChallengeRevealTask obj = new ClientConnection.ChallengeRevealTask();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
			value = obj;
		}
		return value;
	}

	/// <summary>
	/// Encodes exactly like ChallengeRevealTask, so the two messages are distinguishable only by
	/// context outside these bytes.
	/// </summary>
	private static void Write(ClientConnection.ChallengeActivateTask value, ProtoBuf.ProtoWriter dest)
	{
		int num = value.locationId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		num = value.taskId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(num, dest);
	}

	/// <summary>
	/// Each of the two cases assigns its own member, so field order on the wire does not matter,
	/// and unknown fields are skipped.
	/// </summary>
	private static ClientConnection.ChallengeActivateTask Read(ClientConnection.ChallengeActivateTask value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (value == null)
				{
					ClientConnection.ChallengeActivateTask obj = new ClientConnection.ChallengeActivateTask();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.locationId = source.ReadInt32();
				continue;
			case 2:
				if (value == null)
				{
					ClientConnection.ChallengeActivateTask obj = new ClientConnection.ChallengeActivateTask();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				// taskId is taken as decoded, with no check that it belongs to the given
				// locationId.
				value.taskId = source.ReadInt32();
				continue;
			}
			if (value == null)
			{
				ClientConnection.ChallengeActivateTask obj = new ClientConnection.ChallengeActivateTask();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
				value = obj;
			}
			source.SkipField();
		}
		if (value == null)
		{
			ClientConnection.ChallengeActivateTask obj = new ClientConnection.ChallengeActivateTask();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
			value = obj;
		}
		return value;
	}

	/// <summary>
	/// Third type with the locationId and taskId pair as varint fields 1 and 2, both written even
	/// when zero. A reader that numbered these fields differently would skip both and see only
	/// defaults.
	/// </summary>
	private static void Write(ClientConnection.ChallengeGetTaskRewards value, ProtoBuf.ProtoWriter dest)
	{
		int num = value.locationId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		num = value.taskId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(num, dest);
	}
}
