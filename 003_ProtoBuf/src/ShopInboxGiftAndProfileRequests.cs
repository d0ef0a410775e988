/*
 * Encodes and decodes a set of request messages in the protocol buffer wire format, with one
 * static Write and one static Read per message type on a partial TypeModel class. Each Write emits
 * fields in ascending field-number order. It skips null strings and null nested messages but
 * always emits integer fields, even when they are zero. Each Read loops over field headers,
 * creates the target instance on the first header it sees, and registers that instance with the
 * reader through NoteObject before setting any property. Unknown field numbers are skipped,
 * repeated string fields are appended to the array already on the instance, and the nested fields
 * of SendMessageRequest are handed to the overloads for their own types inside a length-prefixed
 * sub-item.
 */
using ClientConnection;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class PrecompiledProtos : TypeModel
{

	/// <summary>
	/// Missing fields keep their default values. An empty payload still yields a new instance,
	/// because the block after the loop creates one whenever obj is null.
	/// </summary>
	static ClientConnection.SkipQuestRequest Read(ClientConnection.SkipQuestRequest obj, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns the next field number, and 0 once the current message or
		// sub-item has no more data. Because of that, the loop stops at this message's boundary
		// even when the call is made inside an enclosing message.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field) {
			case 1:
				{
					// The instance is created before the value is read. A caller that passes a
					// non-null obj has its fields overwritten in place, and no new object is made.
					if (obj == null) {
						ClientConnection.SkipQuestRequest tmp = new ClientConnection.SkipQuestRequest();
						// NoteObject registers the new instance with the reader before any
						// property is filled, so the reader's object tracking sees it from the
						// start.
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					// A repeated field 1 is not an error: with 5 and then 7 on the wire, idMission
					// ends as 7, because the last value wins.
					int val = reader.ReadInt32();
					obj.idMission = val;
					continue;
				}
			case 2:
				{
					if (obj == null) {
						ClientConnection.SkipQuestRequest tmp = new ClientConnection.SkipQuestRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					int val = reader.ReadInt32();
					obj.idCurrency = val;
					continue;
				}
			default:
				{
					if (obj == null) {
						ClientConnection.SkipQuestRequest tmp = new ClientConnection.SkipQuestRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					// SkipField moves past the unknown field's value according to its wire type,
					// so the next ReadFieldHeader starts on a real header. An extra field 3 in the
					// payload is simply ignored.
					reader.SkipField();
					continue;
				}
			}
		}
		if (obj == null) {
			ClientConnection.SkipQuestRequest tmp = new ClientConnection.SkipQuestRequest();
			ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}

	/// <summary>
	/// Nothing is written, so a ShopRequest encodes to an empty payload. The Read below turns that
	/// empty payload into a fresh instance.
	/// </summary>
	static void Write(ClientConnection.ShopRequest obj, ProtoWriter writer)
	{
	}

	static ClientConnection.ShopRequest Read(ClientConnection.ShopRequest obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field) {
			// This message declares no fields, so every header lands here and is skipped. The
			// block after the loop still guarantees a non-null return.
			default:
				{
					if (obj == null) {
						ClientConnection.ShopRequest tmp = new ClientConnection.ShopRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.SkipField();
					continue;
				}
			}
		}
		if (obj == null) {
			ClientConnection.ShopRequest tmp = new ClientConnection.ShopRequest();
			ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}

	static void Write(ClientConnection.InfoSpeciesRequest obj, ProtoWriter writer)
	{
		#region idSpecies
		// idSpecies is written even when it is 0, which gives the bytes 0x08 0x00: field 1 with
		// the varint type, then the value. A negative value such as -1 takes ten value bytes under
		// the varint rules.
		int tmp0 = obj.idSpecies;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(tmp0, writer);
		#endregion
	}

	static ClientConnection.InfoSpeciesRequest Read(ClientConnection.InfoSpeciesRequest obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field) {
			case 1:
				{
					if (obj == null) {
						ClientConnection.InfoSpeciesRequest tmp = new ClientConnection.InfoSpeciesRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					// Write always emits field 1, so a round trip sets idSpecies explicitly even
					// when the value is 0.
					int val = reader.ReadInt32();
					obj.idSpecies = val;
					continue;
				}
			default:
				{
					if (obj == null) {
						ClientConnection.InfoSpeciesRequest tmp = new ClientConnection.InfoSpeciesRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.SkipField();
					continue;
				}
			}
		}
		if (obj == null) {
			ClientConnection.InfoSpeciesRequest tmp = new ClientConnection.InfoSpeciesRequest();
			ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}

	static void Write(ClientConnection.ProfileRequest obj, ProtoWriter writer)
	{
		#region portalId
		string tmp0 = obj.portalId;
		// A null portalId emits nothing. An empty string emits the header 0x0A (field 1,
		// length-delimited) followed by length 0, so on read it sets a zero-length string, whereas
		// a null leaves the property as it was.
		if ((tmp0) != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(tmp0, writer);
		}
		#endregion
	}

	static ClientConnection.ProfileRequest Read(ClientConnection.ProfileRequest obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field) {
			case 1:
				{
					if (obj == null) {
						ClientConnection.ProfileRequest tmp = new ClientConnection.ProfileRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					string val = reader.ReadString();
					// Only a non-null result replaces portalId. Otherwise the instance keeps its
					// previous value.
					if ((val) != null)
					{
						obj.portalId = val;
					}
					continue;
				}
			default:
				{
					if (obj == null) {
						ClientConnection.ProfileRequest tmp = new ClientConnection.ProfileRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.SkipField();
					continue;
				}
			}
		}
		if (obj == null) {
			ClientConnection.ProfileRequest tmp = new ClientConnection.ProfileRequest();
			ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}

	/// <summary>
	/// Same empty shape as ShopRequest: nothing is written, and its Read only skips fields.
	/// </summary>
	static void Write(ClientConnection.RestartRequest obj, ProtoWriter writer)
	{
	}

	static ClientConnection.RestartRequest Read(ClientConnection.RestartRequest obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field) {
			default:
				{
					if (obj == null) {
						ClientConnection.RestartRequest tmp = new ClientConnection.RestartRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.SkipField();
					continue;
				}
			}
		}
		if (obj == null) {
			ClientConnection.RestartRequest tmp = new ClientConnection.RestartRequest();
			ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}

	static void Write(ClientConnection.BribeRequest obj, ProtoWriter writer)
	{
		#region idLocation
		// idLocation is always emitted, so the payload is never empty. For the value 300 the bytes
		// are 0x08 0xAC 0x02, since 300 splits into the 7-bit groups 0x2C and 0x02 and the first
		// group carries the continuation bit.
		int tmp0 = obj.idLocation;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(tmp0, writer);
		#endregion
	}

	static ClientConnection.BribeRequest Read(ClientConnection.BribeRequest obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field) {
			case 1:
				{
					if (obj == null) {
						ClientConnection.BribeRequest tmp = new ClientConnection.BribeRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					// A later field 1 overwrites an earlier one, as in the other scalar cases.
					int val = reader.ReadInt32();
					obj.idLocation = val;
					continue;
				}
			default:
				{
					if (obj == null) {
						ClientConnection.BribeRequest tmp = new ClientConnection.BribeRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.SkipField();
					continue;
				}
			}
		}
		if (obj == null) {
			ClientConnection.BribeRequest tmp = new ClientConnection.BribeRequest();
			ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}

	static void Write(ClientConnection.SendMessageRequest obj, ProtoWriter writer)
	{
		#region messageType
		// messageType is written unconditionally as field 1. The fields that follow are each
		// omitted when null, so a message with only messageType set is two or more bytes.
		int tmp0 = obj.messageType;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(tmp0, writer);
		#endregion
		#region receivers
		// Each non-null receiver becomes its own field-2 record, not one packed block. Null
		// entries are dropped, so ["a", null, "b"] goes out as two records and reads back as two
		// entries, not three.
		string[] tmp1 = obj.receivers;
		if ((tmp1) != null)
		{
			string tmp2 = default(string);
			for (int tmp3 = 0; tmp3 < tmp1.Length; tmp3++)
			{
				tmp2 = tmp1[tmp3];
				if ((tmp2) != null)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					ProtoWriter.WriteString(tmp2, writer);
				}
			}
		}
		#endregion
		#region gateItemRequest
		// The nested request is framed as a sub-item: StartSubItem begins the length-prefixed
		// block, the GateItemRequest overload writes its body, and EndSubItem closes it with the
		// token. The three calls have to stay paired in this order.
		ClientConnection.GateItemRequest tmp4 = obj.gateItemRequest;
		if ((tmp4) != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken tmp5 = ProtoWriter.StartSubItem(tmp4, writer);
			Write(tmp4, writer);
			ProtoWriter.EndSubItem(tmp5, writer);
		}
		#endregion
		#region gateItemResponse
		// Field 4 has to match case 4 in Read, which parses this body with the GateItemResponse
		// overload.
		ClientConnection.GateItemResponse tmp6 = obj.gateItemResponse;
		if ((tmp6) != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			SubItemToken tmp7 = ProtoWriter.StartSubItem(tmp6, writer);
			Write(tmp6, writer);
			ProtoWriter.EndSubItem(tmp7, writer);
		}
		#endregion
	}

	static ClientConnection.SendMessageRequest Read(ClientConnection.SendMessageRequest obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field) {
			case 1:
				{
					if (obj == null) {
						ClientConnection.SendMessageRequest tmp = new ClientConnection.SendMessageRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					int val = reader.ReadInt32();
					obj.messageType = val;
					continue;
				}
			case 2:
				{
					if (obj == null) {
						ClientConnection.SendMessageRequest tmp = new ClientConnection.SendMessageRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					// Repeated field 2 may arrive in several runs; each run is appended to the
					// array already on the instance instead of replacing it. If obj.receivers
					// holds 2 names and this run carries 3, the new array has 5 entries, the old
					// two first.
					string[] val = obj.receivers;
					string[] arraytmp0;
					List<string> list0 = new List<string>();
					// read0 keeps the current field number, so the do-while goes on consuming
					// back-to-back field-2 records. TryReadFieldHeader consumes the next header
					// only when it matches, and otherwise leaves it for the outer loop's
					// ReadFieldHeader.
					int read0 = reader.FieldNumber;
					do {
						list0.Add(reader.ReadString());
					}
					while (reader.TryReadFieldHeader(read0));
					// When no array exists yet, oldLen0 is 0 and the copy of old entries is
					// skipped. A run of 3 names then fills indices 0 to 2 of a 3-slot array.
					int oldLen0 = (val != null ? val.Length : 0);
					arraytmp0 = new string[oldLen0 + list0.Count];
					if (oldLen0 != 0)
					{
						val.CopyTo(arraytmp0, 0);
					}
					list0.CopyTo(arraytmp0, oldLen0);
					val = arraytmp0;
					if ((val) != null)
					{
						obj.receivers = val;
					}
					continue;
				}
			case 3:
				{
					if (obj == null) {
						ClientConnection.SendMessageRequest tmp = new ClientConnection.SendMessageRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					// The current gateItemRequest is passed to the nested Read as its starting
					// instance, so what a second field 3 does to it is decided by that overload.
					// StartSubItem confines the nested Read to the sub-item's length, and
					// EndSubItem returns the reader to this message before the loop continues.
					ClientConnection.GateItemRequest val = obj.gateItemRequest;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					ClientConnection.GateItemRequest tmpval = Read(val, reader);
					ProtoReader.EndSubItem(token, reader);
					val = tmpval;
					// Only a non-null result from the nested Read replaces gateItemRequest.
					if ((val) != null)
					{
						obj.gateItemRequest = val;
					}
					continue;
				}
			case 4:
				{
					if (obj == null) {
						ClientConnection.SendMessageRequest tmp = new ClientConnection.SendMessageRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					// Same sub-item pattern as case 3, using the existing gateItemResponse as the
					// starting instance.
					ClientConnection.GateItemResponse val = obj.gateItemResponse;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					ClientConnection.GateItemResponse tmpval = Read(val, reader);
					ProtoReader.EndSubItem(token, reader);
					val = tmpval;
					if ((val) != null)
					{
						obj.gateItemResponse = val;
					}
					continue;
				}
			default:
				{
					if (obj == null) {
						ClientConnection.SendMessageRequest tmp = new ClientConnection.SendMessageRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					// Unknown fields, including any sub-messages this type does not declare, are
					// skipped whole by wire type.
					reader.SkipField();
					continue;
				}
			}
		}
		if (obj == null) {
			ClientConnection.SendMessageRequest tmp = new ClientConnection.SendMessageRequest();
			ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}

	static void Write(ClientConnection.PeekMessagesFromInboxRequest obj, ProtoWriter writer)
	{
		#region num
		// num is written as varint field 1, exactly as in DeleteMessagesFromInboxRequest, so both
		// types give identical bytes for the same value. Nothing in the payload tells them apart,
		// which means the caller must pick the right Read overload.
		int tmp0 = obj.num;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(tmp0, writer);
		#endregion
	}

	static ClientConnection.PeekMessagesFromInboxRequest Read(ClientConnection.PeekMessagesFromInboxRequest obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field) {
			case 1:
				{
					if (obj == null) {
						ClientConnection.PeekMessagesFromInboxRequest tmp = new ClientConnection.PeekMessagesFromInboxRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					// The last field 1 on the wire decides num.
					int val = reader.ReadInt32();
					obj.num = val;
					continue;
				}
			default:
				{
					if (obj == null) {
						ClientConnection.PeekMessagesFromInboxRequest tmp = new ClientConnection.PeekMessagesFromInboxRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.SkipField();
					continue;
				}
			}
		}
		if (obj == null) {
			ClientConnection.PeekMessagesFromInboxRequest tmp = new ClientConnection.PeekMessagesFromInboxRequest();
			ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}

	static void Write(ClientConnection.DeleteMessagesFromInboxRequest obj, ProtoWriter writer)
	{
		#region num
		// Identical layout to PeekMessagesFromInboxRequest: num is always written, even when it is
		// 0.
		int tmp0 = obj.num;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(tmp0, writer);
		#endregion
	}

	static ClientConnection.DeleteMessagesFromInboxRequest Read(ClientConnection.DeleteMessagesFromInboxRequest obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field) {
			case 1:
				{
					if (obj == null) {
						ClientConnection.DeleteMessagesFromInboxRequest tmp = new ClientConnection.DeleteMessagesFromInboxRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					// With the value 0 on the wire, num is set to 0 explicitly, not left
					// untouched.
					int val = reader.ReadInt32();
					obj.num = val;
					continue;
				}
			default:
				{
					if (obj == null) {
						ClientConnection.DeleteMessagesFromInboxRequest tmp = new ClientConnection.DeleteMessagesFromInboxRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.SkipField();
					continue;
				}
			}
		}
		if (obj == null) {
			ClientConnection.DeleteMessagesFromInboxRequest tmp = new ClientConnection.DeleteMessagesFromInboxRequest();
			ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}

	static void Write(ClientConnection.BuyMissingGateItemsRequest obj, ProtoWriter writer)
	{
		#region locationId
		// locationId is always written as varint field 1. UnlockGateRequest below uses the same
		// layout.
		int tmp0 = obj.locationId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(tmp0, writer);
		#endregion
	}

	static ClientConnection.BuyMissingGateItemsRequest Read(ClientConnection.BuyMissingGateItemsRequest obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field) {
			case 1:
				{
					if (obj == null) {
						ClientConnection.BuyMissingGateItemsRequest tmp = new ClientConnection.BuyMissingGateItemsRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					// The last field 1 on the wire decides locationId.
					int val = reader.ReadInt32();
					obj.locationId = val;
					continue;
				}
			default:
				{
					if (obj == null) {
						ClientConnection.BuyMissingGateItemsRequest tmp = new ClientConnection.BuyMissingGateItemsRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.SkipField();
					continue;
				}
			}
		}
		if (obj == null) {
			ClientConnection.BuyMissingGateItemsRequest tmp = new ClientConnection.BuyMissingGateItemsRequest();
			ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}

	static void Write(ClientConnection.UnlockGateRequest obj, ProtoWriter writer)
	{
		#region locationId
		// Same encoding as BuyMissingGateItemsRequest; for the value 1 the payload is 0x08 0x01.
		int tmp0 = obj.locationId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(tmp0, writer);
		#endregion
	}

	static ClientConnection.UnlockGateRequest Read(ClientConnection.UnlockGateRequest obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field) {
			case 1:
				{
					if (obj == null) {
						ClientConnection.UnlockGateRequest tmp = new ClientConnection.UnlockGateRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					// The last field 1 on the wire decides locationId.
					int val = reader.ReadInt32();
					obj.locationId = val;
					continue;
				}
			default:
				{
					if (obj == null) {
						ClientConnection.UnlockGateRequest tmp = new ClientConnection.UnlockGateRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.SkipField();
					continue;
				}
			}
		}
		if (obj == null) {
			ClientConnection.UnlockGateRequest tmp = new ClientConnection.UnlockGateRequest();
			ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}

	static void Write(ClientConnection.ReplenishAmmoRequest obj, ProtoWriter writer)
	{
		#region weaponId
		// weaponId is always written, so even the value 0 produces the two bytes 0x08 0x00.
		int tmp0 = obj.weaponId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(tmp0, writer);
		#endregion
	}

	static ClientConnection.ReplenishAmmoRequest Read(ClientConnection.ReplenishAmmoRequest obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field) {
			case 1:
				{
					if (obj == null) {
						ClientConnection.ReplenishAmmoRequest tmp = new ClientConnection.ReplenishAmmoRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					// The last field 1 on the wire decides weaponId.
					int val = reader.ReadInt32();
					obj.weaponId = val;
					continue;
				}
			default:
				{
					if (obj == null) {
						ClientConnection.ReplenishAmmoRequest tmp = new ClientConnection.ReplenishAmmoRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.SkipField();
					continue;
				}
			}
		}
		if (obj == null) {
			ClientConnection.ReplenishAmmoRequest tmp = new ClientConnection.ReplenishAmmoRequest();
			ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}

	/// <summary>
	/// Empty message: no bytes are written.
	/// </summary>
	static void Write(ClientConnection.RefreshDailyQuestRequest obj, ProtoWriter writer)
	{
	}

	static ClientConnection.RefreshDailyQuestRequest Read(ClientConnection.RefreshDailyQuestRequest obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field) {
			default:
				{
					if (obj == null) {
						ClientConnection.RefreshDailyQuestRequest tmp = new ClientConnection.RefreshDailyQuestRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					// With no declared fields, every incoming field is skipped.
					reader.SkipField();
					continue;
				}
			}
		}
		if (obj == null) {
			ClientConnection.RefreshDailyQuestRequest tmp = new ClientConnection.RefreshDailyQuestRequest();
			ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}

	/// <summary>
	/// Empty message, handled like RefreshDailyQuestRequest.
	/// </summary>
	static void Write(ClientConnection.RefreshGiftsRequest obj, ProtoWriter writer)
	{
	}

	static ClientConnection.RefreshGiftsRequest Read(ClientConnection.RefreshGiftsRequest obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field) {
			default:
				{
					if (obj == null) {
						ClientConnection.RefreshGiftsRequest tmp = new ClientConnection.RefreshGiftsRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.SkipField();
					continue;
				}
			}
		}
		if (obj == null) {
			ClientConnection.RefreshGiftsRequest tmp = new ClientConnection.RefreshGiftsRequest();
			ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}

	static void Write(ClientConnection.GiveGiftRequest obj, ProtoWriter writer)
	{
		#region giftIndex
		// giftIndex is unsigned and written with WriteUInt32, so there is no sign extension. The
		// largest value, 4294967295, takes five varint bytes, and 0 still emits 0x08 0x00.
		uint tmp0 = obj.giftIndex;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(tmp0, writer);
		#endregion
		#region recipientPortalId
		// recipientPortalId is written as field 2, with header 0x12, only when it is non-null.
		string tmp1 = obj.recipientPortalId;
		if ((tmp1) != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(tmp1, writer);
		}
		#endregion
	}

	static ClientConnection.GiveGiftRequest Read(ClientConnection.GiveGiftRequest obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field) {
			case 1:
				{
					if (obj == null) {
						ClientConnection.GiveGiftRequest tmp = new ClientConnection.GiveGiftRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					// ReadUInt32 matches the unsigned write, so a value of 4294967295 comes back
					// unchanged.
					uint val = reader.ReadUInt32();
					obj.giftIndex = val;
					continue;
				}
			case 2:
				{
					if (obj == null) {
						ClientConnection.GiveGiftRequest tmp = new ClientConnection.GiveGiftRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					string val = reader.ReadString();
					// Only a non-null string replaces recipientPortalId.
					if ((val) != null)
					{
						obj.recipientPortalId = val;
					}
					continue;
				}
			default:
				{
					if (obj == null) {
						ClientConnection.GiveGiftRequest tmp = new ClientConnection.GiveGiftRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.SkipField();
					continue;
				}
			}
		}
		if (obj == null) {
			ClientConnection.GiveGiftRequest tmp = new ClientConnection.GiveGiftRequest();
			ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}

	/// <summary>
	/// Empty message: an empty payload is the whole encoding.
	/// </summary>
	static void Write(ClientConnection.NewGiftsRequest obj, ProtoWriter writer)
	{
	}

	static ClientConnection.NewGiftsRequest Read(ClientConnection.NewGiftsRequest obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field) {
			default:
				{
					if (obj == null) {
						ClientConnection.NewGiftsRequest tmp = new ClientConnection.NewGiftsRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.SkipField();
					continue;
				}
			}
		}
		if (obj == null) {
			ClientConnection.NewGiftsRequest tmp = new ClientConnection.NewGiftsRequest();
			ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}

	static void Write(ClientConnection.PlayerProfileRequest obj, ProtoWriter writer)
	{
		#region portalId
		// Same wire layout as ProfileRequest and RefreshAchievementsRequest: one optional string
		// in field 1.
		string tmp0 = obj.portalId;
		if ((tmp0) != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(tmp0, writer);
		}
		#endregion
	}

	static ClientConnection.PlayerProfileRequest Read(ClientConnection.PlayerProfileRequest obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field) {
			case 1:
				{
					if (obj == null) {
						ClientConnection.PlayerProfileRequest tmp = new ClientConnection.PlayerProfileRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					string val = reader.ReadString();
					// Only a non-null string replaces portalId.
					if ((val) != null)
					{
						obj.portalId = val;
					}
					continue;
				}
			default:
				{
					if (obj == null) {
						ClientConnection.PlayerProfileRequest tmp = new ClientConnection.PlayerProfileRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.SkipField();
					continue;
				}
			}
		}
		if (obj == null) {
			ClientConnection.PlayerProfileRequest tmp = new ClientConnection.PlayerProfileRequest();
			ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}

	/// <summary>
	/// Empty message: no bytes are written.
	/// </summary>
	static void Write(ClientConnection.ChatTokenRequest obj, ProtoWriter writer)
	{
	}

	static ClientConnection.ChatTokenRequest Read(ClientConnection.ChatTokenRequest obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field) {
			default:
				{
					if (obj == null) {
						ClientConnection.ChatTokenRequest tmp = new ClientConnection.ChatTokenRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.SkipField();
					continue;
				}
			}
		}
		if (obj == null) {
			ClientConnection.ChatTokenRequest tmp = new ClientConnection.ChatTokenRequest();
			ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}

	static void Write(ClientConnection.RefreshAchievementsRequest obj, ProtoWriter writer)
	{
		#region portalId
		// portalId is emitted only when it is non-null, with the header 0x0A.
		string tmp0 = obj.portalId;
		if ((tmp0) != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(tmp0, writer);
		}
		#endregion
	}

	static ClientConnection.RefreshAchievementsRequest Read(ClientConnection.RefreshAchievementsRequest obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field) {
			case 1:
				{
					if (obj == null) {
						ClientConnection.RefreshAchievementsRequest tmp = new ClientConnection.RefreshAchievementsRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					string val = reader.ReadString();
					// Only a non-null string replaces portalId.
					if ((val) != null)
					{
						obj.portalId = val;
					}
					continue;
				}
			default:
				{
					if (obj == null) {
						ClientConnection.RefreshAchievementsRequest tmp = new ClientConnection.RefreshAchievementsRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.SkipField();
					continue;
				}
			}
		}
		if (obj == null) {
			ClientConnection.RefreshAchievementsRequest tmp = new ClientConnection.RefreshAchievementsRequest();
			ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}

	static void Write(ClientConnection.SetCustomNameRequest obj, ProtoWriter writer)
	{
		#region newCustomName
		// A null newCustomName writes nothing. An empty string still writes the header and a zero
		// length.
		string tmp0 = obj.newCustomName;
		if ((tmp0) != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(tmp0, writer);
		}
		#endregion
	}

	static ClientConnection.SetCustomNameRequest Read(ClientConnection.SetCustomNameRequest obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field) {
			case 1:
				{
					if (obj == null) {
						ClientConnection.SetCustomNameRequest tmp = new ClientConnection.SetCustomNameRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					string val = reader.ReadString();
					// Only a non-null string replaces newCustomName, so a payload without field 1
					// leaves the current name in place.
					if ((val) != null)
					{
						obj.newCustomName = val;
					}
					continue;
				}
			default:
				{
					if (obj == null) {
						ClientConnection.SetCustomNameRequest tmp = new ClientConnection.SetCustomNameRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.SkipField();
					continue;
				}
			}
		}
		if (obj == null) {
			ClientConnection.SetCustomNameRequest tmp = new ClientConnection.SetCustomNameRequest();
			ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}

	static void Write(ClientConnection.SocialProfileRequest obj, ProtoWriter writer)
	{
		#region portalIds
		// Each non-null element of portalIds is written as its own field-1 record. A null array
		// and an empty array both write nothing, so the reader cannot tell them apart.
		string[] tmp0 = obj.portalIds;
		if ((tmp0) != null)
		{
			string tmp1 = default(string);
			for (int tmp2 = 0; tmp2 < tmp0.Length; tmp2++)
			{
				tmp1 = tmp0[tmp2];
				if ((tmp1) != null)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					ProtoWriter.WriteString(tmp1, writer);
				}
			}
		}
		#endregion
	}

	static ClientConnection.SocialProfileRequest Read(ClientConnection.SocialProfileRequest obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field) {
			case 1:
				{
					if (obj == null) {
						ClientConnection.SocialProfileRequest tmp = new ClientConnection.SocialProfileRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					// Runs of field 1 are appended to the existing portalIds, just as receivers is
					// handled in SendMessageRequest. If an unknown field splits the records into
					// two runs, the default branch skips it, case 1 is entered again, and both
					// runs end up in one array with the first run first.
					string[] val = obj.portalIds;
					string[] arraytmp0;
					List<string> list0 = new List<string>();
					int read0 = reader.FieldNumber;
					do {
						list0.Add(reader.ReadString());
					}
					while (reader.TryReadFieldHeader(read0));
					// With ["x"] already present and a run of 2, oldLen0 is 1 and the new 3-slot
					// array holds "x" followed by the two new ids.
					int oldLen0 = (val != null ? val.Length : 0);
					arraytmp0 = new string[oldLen0 + list0.Count];
					if (oldLen0 != 0)
					{
						val.CopyTo(arraytmp0, 0);
					}
					list0.CopyTo(arraytmp0, oldLen0);
					val = arraytmp0;
					if ((val) != null)
					{
						obj.portalIds = val;
					}
					continue;
				}
			default:
				{
					if (obj == null) {
						ClientConnection.SocialProfileRequest tmp = new ClientConnection.SocialProfileRequest();
						ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.SkipField();
					continue;
				}
			}
		}
		if (obj == null) {
			ClientConnection.SocialProfileRequest tmp = new ClientConnection.SocialProfileRequest();
			ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}

	static void Write(ClientConnection.StartAdventureTaskRequest obj, ProtoWriter writer)
	{
		#region taskId
		// Both integers are always written, field 1 and then field 2. taskId 3 with locationId 4
		// yields 0x08 0x03 0x10 0x04, where 0x10 is the varint header for field 2.
		int tmp0 = obj.taskId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(tmp0, writer);
		#endregion
		#region locationId
		int tmp1 = obj.locationId;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(tmp1, writer);
		#endregion
	}

}
