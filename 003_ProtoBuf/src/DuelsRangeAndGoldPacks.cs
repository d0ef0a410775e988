/*
 * Encodes and decodes several message types in protobuf wire format through static Write/Read
 * pairs on the partial PrecompiledProtos model: a duel-range request, its response with nested
 * duel summaries, a gold-pack catalogue reply with nested pack entries, a transaction-id reply and
 * a login/password pair. Each Write emits fields in a fixed order with explicit field numbers and
 * wire types, and frames nested messages with StartSubItem/EndSubItem around a call to the
 * matching Write overload. Each Read loops over field headers until ReadFieldHeader returns zero
 * or less, creating the target when none is passed in and registering it with NoteObject. Repeated
 * fields are appended to any array the target already holds, so a Write and its Read must agree on
 * field numbers and wire types.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PrecompiledProtos : TypeModel
{
	/// <summary>
	/// Writes start (field 1), end (field 2) and recruiting (field 3) as varints. No default check
	/// is made, so zero and false are still put on the wire, and a decoded message always carries
	/// all three fields.
	/// </summary>
	private static void Write(ClientConnection.RequestDuelsRange message, ProtoWriter writer)
	{
		int iStart = message.start;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(iStart, writer);
		int iEnd = message.end;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(iEnd, writer);
		bool recruiting = message.recruiting;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(recruiting, writer);
	}

	/// <summary>
	/// Decodes into message, or into a new instance when message is null. The instance is created
	/// when the first field arrives and is registered with NoteObject before any field is set on
	/// it. Field numbers other than 1–3 are skipped, so messages carrying extra fields still
	/// decode.
	/// </summary>
	private static ClientConnection.RequestDuelsRange Read(ClientConnection.RequestDuelsRange message, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			if (num == 1)
			{
				if (message == null)
				{
					ClientConnection.RequestDuelsRange obj = new ClientConnection.RequestDuelsRange();
					ProtoReader.NoteObject(obj, reader);
					message = obj;
				}
				// Reading into an existing instance overwrites start; the same holds for end and
				// recruiting below, so the last occurrence of a field wins.
				int num2 = reader.ReadInt32();
				message.start = num2;
			}
			else if (num == 2)
			{
				if (message == null)
				{
					ClientConnection.RequestDuelsRange obj2 = new ClientConnection.RequestDuelsRange();
					ProtoReader.NoteObject(obj2, reader);
					message = obj2;
				}
				int num3 = reader.ReadInt32();
				message.end = num3;
			}
			else if (num == 3)
			{
				if (message == null)
				{
					ClientConnection.RequestDuelsRange obj3 = new ClientConnection.RequestDuelsRange();
					ProtoReader.NoteObject(obj3, reader);
					message = obj3;
				}
				bool flag = reader.ReadBoolean();
				message.recruiting = flag;
			}
			else
			{
				if (message == null)
				{
					ClientConnection.RequestDuelsRange obj4 = new ClientConnection.RequestDuelsRange();
					ProtoReader.NoteObject(obj4, reader);
					message = obj4;
				}
				reader.SkipField();
			}
		}
		// Reached when the input has no fields at all, so an empty message still decodes to a
		// fresh instance rather than null.
		if (message == null)
		{
			ClientConnection.RequestDuelsRange obj5 = new ClientConnection.RequestDuelsRange();
			ProtoReader.NoteObject(obj5, reader);
			message = obj5;
		}
		return message;
	}

	/// <summary>
	/// Writes each entry of list as a separate length-delimited field 1; a null list produces an
	/// empty message, which Read turns into an instance whose list is left as it was.
	/// </summary>
	private static void Write(ClientConnection.ResponseDuelsRange message, ProtoWriter writer)
	{
		ClientConnection.ResponseDuelsRange.ShortDuelInfo[] array = message.list;
		if (array == null)
		{
			return;
		}
		ClientConnection.ResponseDuelsRange.ShortDuelInfo[] array2 = array;
		foreach (ClientConnection.ResponseDuelsRange.ShortDuelInfo shortDuelInfo in array2)
		{
			// Null elements are skipped, so an array such as [a, null, b] decodes back as [a, b].
			if (shortDuelInfo != null)
			{
				// Every element gets its own field-1 header, and StartSubItem/EndSubItem add the
				// length prefix around the nested ShortDuelInfo body.
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(shortDuelInfo, writer);
				Write(shortDuelInfo, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
	}

	/// <summary>
	/// Decodes a ResponseDuelsRange. Each run of consecutive field-1 entries is decoded into a
	/// temporary list and then appended to whatever list the instance already holds, so decoding
	/// into a populated message extends its array instead of replacing it.
	/// </summary>
	private static ClientConnection.ResponseDuelsRange Read(ClientConnection.ResponseDuelsRange message, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			if (num == 1)
			{
				if (message == null)
				{
					ClientConnection.ResponseDuelsRange obj = new ClientConnection.ResponseDuelsRange();
					ProtoReader.NoteObject(obj, reader);
					message = obj;
				}
				ClientConnection.ResponseDuelsRange.ShortDuelInfo[] list = message.list;
				ClientConnection.ResponseDuelsRange.ShortDuelInfo[] array;
				// Collects the elements of one run of field-1 entries; the first header of the run
				// has already been consumed by ReadFieldHeader.
				List<ClientConnection.ResponseDuelsRange.ShortDuelInfo> list2 = new List<ClientConnection.ResponseDuelsRange.ShortDuelInfo>();
				int fieldNumber = reader.FieldNumber;
				// TryReadFieldHeader consumes the next header only when it carries the same field
				// number, so the loop stops at the first different field and leaves that header
				// for the outer loop.
				do
				{
					List<ClientConnection.ResponseDuelsRange.ShortDuelInfo> list3 = list2;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing null makes the nested Read allocate a new ShortDuelInfo; an empty
					// sub-message still yields a default instance, so no null is added to the
					// list.
					ClientConnection.ResponseDuelsRange.ShortDuelInfo shortDuelInfo = Read((ClientConnection.ResponseDuelsRange.ShortDuelInfo)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list3.Add(shortDuelInfo);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				ClientConnection.ResponseDuelsRange.ShortDuelInfo[] array2 = list;
				int num2;
				if (list == null)
				{
					num2 = 0;
				}
				else
				{
					ClientConnection.ResponseDuelsRange.ShortDuelInfo[] array3 = array2;
					num2 = array3.Length;
				}
				// fieldNumber is reused here to hold the length of the existing array, which is
				// the offset where the new elements are copied.
				fieldNumber = num2;
				// Existing elements come first, then the new ones: for example, an existing array
				// of 2 and a run of 3 gives a 5-element array with the new entries at indexes 2 to
				// 4.
				array = new ClientConnection.ResponseDuelsRange.ShortDuelInfo[num2 + list2.Count];
				if (fieldNumber != 0)
				{
					list.CopyTo(array, 0);
				}
				list2.CopyTo(array, fieldNumber);
				if (array != null)
				{
					message.list = array;
				}
				continue;
			}
			// Any field number other than 1 is skipped, after making sure an instance exists to
			// return.
			if (message == null)
			{
				ClientConnection.ResponseDuelsRange obj2 = new ClientConnection.ResponseDuelsRange();
				ProtoReader.NoteObject(obj2, reader);
				message = obj2;
			}
			reader.SkipField();
		}
		if (message == null)
		{
			ClientConnection.ResponseDuelsRange obj3 = new ClientConnection.ResponseDuelsRange();
			ProtoReader.NoteObject(obj3, reader);
			message = obj3;
		}
		return message;
	}

	/// <summary>
	/// Writes idDuel (1), state (2), each non-null Profile as a length-delimited field 3, and then
	/// locationId (4); the three integers are written even when zero. The Profile body comes from
	/// the Profile overload of Write in this class.
	/// </summary>
	private static void Write(ClientConnection.ResponseDuelsRange.ShortDuelInfo message, ProtoWriter writer)
	{
		int iDuel = message.idDuel;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(iDuel, writer);
		int state = message.state;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(state, writer);
		ClientConnection.Profile[] players = message.players;
		// A null players array writes no field 3 at all, and null entries inside the array are
		// dropped, as in the list writer above.
		if (players != null)
		{
			ClientConnection.Profile[] array = players;
			foreach (ClientConnection.Profile profile in array)
			{
				if (profile != null)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(profile, writer);
					Write(profile, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		int locationId = message.locationId;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(locationId, writer);
	}

	/// <summary>
	/// Decodes a ShortDuelInfo; scalar fields overwrite, while runs of field-3 profiles are
	/// appended to any players array already present, using the same collect-then-merge steps as
	/// ResponseDuelsRange.list.
	/// </summary>
	private static ClientConnection.ResponseDuelsRange.ShortDuelInfo Read(ClientConnection.ResponseDuelsRange.ShortDuelInfo message, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			if (num == 1)
			{
				if (message == null)
				{
					ClientConnection.ResponseDuelsRange.ShortDuelInfo obj = new ClientConnection.ResponseDuelsRange.ShortDuelInfo();
					ProtoReader.NoteObject(obj, reader);
					message = obj;
				}
				int num2 = reader.ReadInt32();
				message.idDuel = num2;
			}
			else if (num == 2)
			{
				if (message == null)
				{
					ClientConnection.ResponseDuelsRange.ShortDuelInfo obj2 = new ClientConnection.ResponseDuelsRange.ShortDuelInfo();
					ProtoReader.NoteObject(obj2, reader);
					message = obj2;
				}
				int num3 = reader.ReadInt32();
				message.state = num3;
			}
			else if (num == 3)
			{
				if (message == null)
				{
					ClientConnection.ResponseDuelsRange.ShortDuelInfo obj3 = new ClientConnection.ResponseDuelsRange.ShortDuelInfo();
					ProtoReader.NoteObject(obj3, reader);
					message = obj3;
				}
				ClientConnection.Profile[] players = message.players;
				ClientConnection.Profile[] array;
				List<ClientConnection.Profile> list = new List<ClientConnection.Profile>();
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<ClientConnection.Profile> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Each profile is decoded by the Profile overload of Read inside its own
					// sub-item frame, with null so that a new instance is created.
					ClientConnection.Profile profile = Read((ClientConnection.Profile)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list2.Add(profile);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				ClientConnection.Profile[] array2 = players;
				int num4;
				if (players == null)
				{
					num4 = 0;
				}
				else
				{
					ClientConnection.Profile[] array3 = array2;
					num4 = array3.Length;
				}
				fieldNumber = num4;
				// Same merge as above: existing profiles first, then the newly read ones at offset
				// num4.
				array = new ClientConnection.Profile[num4 + list.Count];
				if (fieldNumber != 0)
				{
					players.CopyTo(array, 0);
				}
				list.CopyTo(array, fieldNumber);
				if (array != null)
				{
					message.players = array;
				}
			}
			else if (num == 4)
			{
				if (message == null)
				{
					ClientConnection.ResponseDuelsRange.ShortDuelInfo obj4 = new ClientConnection.ResponseDuelsRange.ShortDuelInfo();
					ProtoReader.NoteObject(obj4, reader);
					message = obj4;
				}
				int num5 = reader.ReadInt32();
				message.locationId = num5;
			}
			else
			{
				// Unknown field numbers, including any beyond 4, are skipped so that extra fields
				// do not break decoding.
				if (message == null)
				{
					ClientConnection.ResponseDuelsRange.ShortDuelInfo obj5 = new ClientConnection.ResponseDuelsRange.ShortDuelInfo();
					ProtoReader.NoteObject(obj5, reader);
					message = obj5;
				}
				reader.SkipField();
			}
		}
		if (message == null)
		{
			ClientConnection.ResponseDuelsRange.ShortDuelInfo obj6 = new ClientConnection.ResponseDuelsRange.ShortDuelInfo();
			ProtoReader.NoteObject(obj6, reader);
			message = obj6;
		}
		return message;
	}

	/// <summary>
	/// Writes goldpacks as repeated field 1, expirytime as varint field 2, itempacks as repeated
	/// field 3, subs as repeated field 4 and gameId as string field 5. Each repeated field skips a
	/// null array and null elements; item packs and subs use the Write overloads for their own
	/// types.
	/// </summary>
	private static void Write(GoldPacks.PC_Model_Reply message, ProtoWriter writer)
	{
		GoldPacks.PC_Model_Reply.GPM_Goldpack[] goldpacks = message.goldpacks;
		if (goldpacks != null)
		{
			GoldPacks.PC_Model_Reply.GPM_Goldpack[] array = goldpacks;
			foreach (GoldPacks.PC_Model_Reply.GPM_Goldpack gPM_Goldpack in array)
			{
				if (gPM_Goldpack != null)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(gPM_Goldpack, writer);
					Write(gPM_Goldpack, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		// expirytime has no default check, so a value of 0 is still written.
		uint expirytime = message.expirytime;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(expirytime, writer);
		GoldPacks.PC_Model_Reply.GPM_ItemPack[] itempacks = message.itempacks;
		if (itempacks != null)
		{
			GoldPacks.PC_Model_Reply.GPM_ItemPack[] array2 = itempacks;
			foreach (GoldPacks.PC_Model_Reply.GPM_ItemPack gPM_ItemPack in array2)
			{
				if (gPM_ItemPack != null)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken token2 = ProtoWriter.StartSubItem(gPM_ItemPack, writer);
					Write(gPM_ItemPack, writer);
					ProtoWriter.EndSubItem(token2, writer);
				}
			}
		}
		GoldPacks.PC_Model_Reply.GPM_Sub[] subs = message.subs;
		if (subs != null)
		{
			GoldPacks.PC_Model_Reply.GPM_Sub[] array3 = subs;
			foreach (GoldPacks.PC_Model_Reply.GPM_Sub gPM_Sub in array3)
			{
				if (gPM_Sub != null)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					SubItemToken token3 = ProtoWriter.StartSubItem(gPM_Sub, writer);
					Write(gPM_Sub, writer);
					ProtoWriter.EndSubItem(token3, writer);
				}
			}
		}
		// gameId is written only when it is non-null; an empty string is still written.
		string gameId = message.gameId;
		if (gameId != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			ProtoWriter.WriteString(gameId, writer);
		}
	}

	/// <summary>
	/// Decodes a PC_Model_Reply; fields 1, 3 and 4 each append their run of nested messages to the
	/// matching array, and fields 2 and 5 overwrite their values.
	/// </summary>
	private static GoldPacks.PC_Model_Reply Read(GoldPacks.PC_Model_Reply message, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			// These locals are declared outside the branches; fieldNumber and token are shared
			// with the field 3 and field 4 branches below, and fieldNumber changes meaning from
			// field number to array offset within each branch.
			GoldPacks.PC_Model_Reply.GPM_Goldpack[] array;
			GoldPacks.PC_Model_Reply.GPM_Goldpack[] array2;
			List<GoldPacks.PC_Model_Reply.GPM_Goldpack> list;
			int fieldNumber;
			SubItemToken token;
			if (num == 1)
			{
				if (message == null)
				{
					GoldPacks.PC_Model_Reply obj = new GoldPacks.PC_Model_Reply();
					ProtoReader.NoteObject(obj, reader);
					message = obj;
				}
				array = message.goldpacks;
				// New goldpacks are gathered here and merged after the existing array, as in the
				// other repeated-field readers.
				list = new List<GoldPacks.PC_Model_Reply.GPM_Goldpack>();
				fieldNumber = reader.FieldNumber;
				do
				{
					List<GoldPacks.PC_Model_Reply.GPM_Goldpack> list2 = list;
					token = ProtoReader.StartSubItem(reader);
					GoldPacks.PC_Model_Reply.GPM_Goldpack gPM_Goldpack = Read((GoldPacks.PC_Model_Reply.GPM_Goldpack)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list2.Add(gPM_Goldpack);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				GoldPacks.PC_Model_Reply.GPM_Goldpack[] array3 = array;
				int num2;
				if (array == null)
				{
					num2 = 0;
				}
				else
				{
					GoldPacks.PC_Model_Reply.GPM_Goldpack[] array4 = array3;
					num2 = array4.Length;
				}
				fieldNumber = num2;
				// Example: an existing goldpacks array of length 0 or null plus a run of 4 entries
				// gives a new array of 4 starting at index 0.
				array2 = new GoldPacks.PC_Model_Reply.GPM_Goldpack[num2 + list.Count];
				if (fieldNumber != 0)
				{
					array.CopyTo(array2, 0);
				}
				list.CopyTo(array2, fieldNumber);
				if (array2 != null)
				{
					message.goldpacks = array2;
				}
			}
			else if (num == 2)
			{
				if (message == null)
				{
					GoldPacks.PC_Model_Reply obj2 = new GoldPacks.PC_Model_Reply();
					ProtoReader.NoteObject(obj2, reader);
					message = obj2;
				}
				// expirytime is read as an unsigned varint, matching WriteUInt32 on the writing
				// side.
				uint num3 = reader.ReadUInt32();
				message.expirytime = num3;
			}
			else if (num == 3)
			{
				if (message == null)
				{
					GoldPacks.PC_Model_Reply obj3 = new GoldPacks.PC_Model_Reply();
					ProtoReader.NoteObject(obj3, reader);
					message = obj3;
				}
				GoldPacks.PC_Model_Reply.GPM_ItemPack[] itempacks = message.itempacks;
				GoldPacks.PC_Model_Reply.GPM_ItemPack[] array5;
				List<GoldPacks.PC_Model_Reply.GPM_ItemPack> list3 = new List<GoldPacks.PC_Model_Reply.GPM_ItemPack>();
				fieldNumber = reader.FieldNumber;
				do
				{
					List<GoldPacks.PC_Model_Reply.GPM_ItemPack> list4 = list3;
					token = ProtoReader.StartSubItem(reader);
					// Item packs are decoded by the GPM_ItemPack overload of Read, each inside its
					// own sub-item frame.
					GoldPacks.PC_Model_Reply.GPM_ItemPack gPM_ItemPack = Read((GoldPacks.PC_Model_Reply.GPM_ItemPack)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list4.Add(gPM_ItemPack);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				GoldPacks.PC_Model_Reply.GPM_ItemPack[] array6 = itempacks;
				int num4;
				if (itempacks == null)
				{
					num4 = 0;
				}
				else
				{
					GoldPacks.PC_Model_Reply.GPM_ItemPack[] array7 = array6;
					num4 = array7.Length;
				}
				fieldNumber = num4;
				array5 = new GoldPacks.PC_Model_Reply.GPM_ItemPack[num4 + list3.Count];
				if (fieldNumber != 0)
				{
					itempacks.CopyTo(array5, 0);
				}
				list3.CopyTo(array5, fieldNumber);
				if (array5 != null)
				{
					message.itempacks = array5;
				}
			}
			else if (num == 4)
			{
				if (message == null)
				{
					GoldPacks.PC_Model_Reply obj4 = new GoldPacks.PC_Model_Reply();
					ProtoReader.NoteObject(obj4, reader);
					message = obj4;
				}
				GoldPacks.PC_Model_Reply.GPM_Sub[] subs = message.subs;
				GoldPacks.PC_Model_Reply.GPM_Sub[] array8;
				List<GoldPacks.PC_Model_Reply.GPM_Sub> list5 = new List<GoldPacks.PC_Model_Reply.GPM_Sub>();
				fieldNumber = reader.FieldNumber;
				do
				{
					List<GoldPacks.PC_Model_Reply.GPM_Sub> list6 = list5;
					token = ProtoReader.StartSubItem(reader);
					// Subs are decoded by the GPM_Sub overload of Read and appended after any
					// existing subs.
					GoldPacks.PC_Model_Reply.GPM_Sub gPM_Sub = Read((GoldPacks.PC_Model_Reply.GPM_Sub)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list6.Add(gPM_Sub);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				GoldPacks.PC_Model_Reply.GPM_Sub[] array9 = subs;
				int num5;
				if (subs == null)
				{
					num5 = 0;
				}
				else
				{
					GoldPacks.PC_Model_Reply.GPM_Sub[] array10 = array9;
					num5 = array10.Length;
				}
				fieldNumber = num5;
				array8 = new GoldPacks.PC_Model_Reply.GPM_Sub[num5 + list5.Count];
				if (fieldNumber != 0)
				{
					subs.CopyTo(array8, 0);
				}
				list5.CopyTo(array8, fieldNumber);
				if (array8 != null)
				{
					message.subs = array8;
				}
			}
			else if (num == 5)
			{
				if (message == null)
				{
					GoldPacks.PC_Model_Reply obj5 = new GoldPacks.PC_Model_Reply();
					ProtoReader.NoteObject(obj5, reader);
					message = obj5;
				}
				// Only a non-null string replaces gameId, so a null result leaves the previous
				// value in place.
				string text = reader.ReadString();
				if (text != null)
				{
					message.gameId = text;
				}
			}
			else
			{
				if (message == null)
				{
					GoldPacks.PC_Model_Reply obj6 = new GoldPacks.PC_Model_Reply();
					ProtoReader.NoteObject(obj6, reader);
					message = obj6;
				}
				reader.SkipField();
			}
		}
		if (message == null)
		{
			GoldPacks.PC_Model_Reply obj7 = new GoldPacks.PC_Model_Reply();
			ProtoReader.NoteObject(obj7, reader);
			message = obj7;
		}
		return message;
	}

	/// <summary>
	/// Writes txid as string field 1 only when it is non-null; with txid null the message body is
	/// empty.
	/// </summary>
	private static void Write(GoldPacks.PC_Init_Reply message, ProtoWriter writer)
	{
		string txid = message.txid;
		if (txid != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(txid, writer);
		}
	}

	/// <summary>
	/// Decodes a PC_Init_Reply; field 1 sets txid and every other field number is skipped.
	/// </summary>
	private static GoldPacks.PC_Init_Reply Read(GoldPacks.PC_Init_Reply message, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			if (num == 1)
			{
				if (message == null)
				{
					GoldPacks.PC_Init_Reply obj = new GoldPacks.PC_Init_Reply();
					ProtoReader.NoteObject(obj, reader);
					message = obj;
				}
				string text = reader.ReadString();
				if (text != null)
				{
					message.txid = text;
				}
			}
			else
			{
				if (message == null)
				{
					GoldPacks.PC_Init_Reply obj2 = new GoldPacks.PC_Init_Reply();
					ProtoReader.NoteObject(obj2, reader);
					message = obj2;
				}
				reader.SkipField();
			}
		}
		if (message == null)
		{
			GoldPacks.PC_Init_Reply obj3 = new GoldPacks.PC_Init_Reply();
			ProtoReader.NoteObject(obj3, reader);
			message = obj3;
		}
		return message;
	}

	/// <summary>
	/// Writes login (field 1) and pass (field 2) as strings, each only when it is non-null.
	/// </summary>
	private static void Write(SocialConnection.Android.PlayerCredentials message, ProtoWriter writer)
	{
		string login = message.login;
		if (login != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(login, writer);
		}
		string pass = message.pass;
		if (pass != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(pass, writer);
		}
	}

	/// <summary>
	/// Decodes login and pass; a field that is absent leaves the corresponding member as it was on
	/// the passed-in or newly created instance.
	/// </summary>
	private static SocialConnection.Android.PlayerCredentials Read(SocialConnection.Android.PlayerCredentials message, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			if (num == 1)
			{
				if (message == null)
				{
					SocialConnection.Android.PlayerCredentials obj = new SocialConnection.Android.PlayerCredentials();
					ProtoReader.NoteObject(obj, reader);
					message = obj;
				}
				string text = reader.ReadString();
				if (text != null)
				{
					message.login = text;
				}
			}
			else if (num == 2)
			{
				if (message == null)
				{
					SocialConnection.Android.PlayerCredentials obj2 = new SocialConnection.Android.PlayerCredentials();
					ProtoReader.NoteObject(obj2, reader);
					message = obj2;
				}
				string text2 = reader.ReadString();
				if (text2 != null)
				{
					message.pass = text2;
				}
			}
			else
			{
				if (message == null)
				{
					SocialConnection.Android.PlayerCredentials obj3 = new SocialConnection.Android.PlayerCredentials();
					ProtoReader.NoteObject(obj3, reader);
					message = obj3;
				}
				reader.SkipField();
			}
		}
		if (message == null)
		{
			SocialConnection.Android.PlayerCredentials obj4 = new SocialConnection.Android.PlayerCredentials();
			ProtoReader.NoteObject(obj4, reader);
			message = obj4;
		}
		return message;
	}

	/// <summary>
	/// Writes one goldpack entry. Fields 1, 6, 8, 11 and 14 are strings written only when non-null;
	/// field 2 only when nonzero; fields 4 and 7 always; fields 5, 12 and 13 only when their
	/// nullable value is set. Field numbers 3, 9 and 10 are not used.
	/// </summary>
	private static void Write(GoldPacks.PC_Model_Reply.GPM_Goldpack message, ProtoWriter writer)
	{
		string id = message.id;
		if (id != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(id, writer);
		}
		// A definedOn of 0 is left off the wire, so decoding such an entry leaves definedOn at
		// whatever the new instance starts with.
		uint definedOn = message.definedOn;
		if (definedOn != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(definedOn, writer);
		}
		// premium is written unconditionally, so 0 is sent explicitly.
		uint premium = message.premium;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(premium, writer);
		// An unset premiumExtra writes no field 5; a set value of 0 is still written, which keeps
		// null and 0 apart after decoding.
		uint? premiumExtra = message.premiumExtra;
		if (premiumExtra.HasValue)
		{
			uint valueOrDefault = premiumExtra.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(valueOrDefault, writer);
		}
		string tag = message.tag;
		if (tag != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(tag, writer);
		}
		uint order = message.order;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(order, writer);
		string icon = message.icon;
		if (icon != null)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
			ProtoWriter.WriteString(icon, writer);
		}
		string promotion = message.promotion;
		if (promotion != null)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
			ProtoWriter.WriteString(promotion, writer);
		}
		// The premiumExtra local is reused for promotionPercent and promotionSecondsLeft; each is
		// read from the message just before its check.
		premiumExtra = message.promotionPercent;
		if (premiumExtra.HasValue)
		{
			uint valueOrDefault2 = premiumExtra.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(valueOrDefault2, writer);
		}
		premiumExtra = message.promotionSecondsLeft;
		if (premiumExtra.HasValue)
		{
			uint valueOrDefault3 = premiumExtra.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(valueOrDefault3, writer);
		}
		string iTunesTier = message.iTunesTier;
		if (iTunesTier != null)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
			ProtoWriter.WriteString(iTunesTier, writer);
		}
	}

	/// <summary>
	/// Decodes one goldpack entry; strings are assigned only when non-null, unsigned varints
	/// overwrite, and the three nullable fields become set as soon as their field appears.
	/// </summary>
	private static GoldPacks.PC_Model_Reply.GPM_Goldpack Read(GoldPacks.PC_Model_Reply.GPM_Goldpack message, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			if (num == 1)
			{
				if (message == null)
				{
					GoldPacks.PC_Model_Reply.GPM_Goldpack obj = new GoldPacks.PC_Model_Reply.GPM_Goldpack();
					ProtoReader.NoteObject(obj, reader);
					message = obj;
				}
				string text = reader.ReadString();
				if (text != null)
				{
					message.id = text;
				}
			}
			else if (num == 2)
			{
				if (message == null)
				{
					GoldPacks.PC_Model_Reply.GPM_Goldpack obj2 = new GoldPacks.PC_Model_Reply.GPM_Goldpack();
					ProtoReader.NoteObject(obj2, reader);
					message = obj2;
				}
				uint num2 = reader.ReadUInt32();
				message.definedOn = num2;
			}
			else if (num == 4)
			{
				if (message == null)
				{
					GoldPacks.PC_Model_Reply.GPM_Goldpack obj3 = new GoldPacks.PC_Model_Reply.GPM_Goldpack();
					ProtoReader.NoteObject(obj3, reader);
					message = obj3;
				}
				uint num3 = reader.ReadUInt32();
				message.premium = num3;
			}
			else
			{
				// num4 is shared by the branches for fields 5, 12 and 13, each assigning it right
				// before storing it.
				uint? num4;
				if (num == 5)
				{
					if (message == null)
					{
						GoldPacks.PC_Model_Reply.GPM_Goldpack obj4 = new GoldPacks.PC_Model_Reply.GPM_Goldpack();
						ProtoReader.NoteObject(obj4, reader);
						message = obj4;
					}
					// Assigning the read uint to the nullable member marks it as set, even when
					// the value read is 0.
					num4 = reader.ReadUInt32();
					message.premiumExtra = num4;
				}
				else if (num == 6)
				{
					if (message == null)
					{
						GoldPacks.PC_Model_Reply.GPM_Goldpack obj5 = new GoldPacks.PC_Model_Reply.GPM_Goldpack();
						ProtoReader.NoteObject(obj5, reader);
						message = obj5;
					}
					string text2 = reader.ReadString();
					if (text2 != null)
					{
						message.tag = text2;
					}
				}
				else if (num == 7)
				{
					if (message == null)
					{
						GoldPacks.PC_Model_Reply.GPM_Goldpack obj6 = new GoldPacks.PC_Model_Reply.GPM_Goldpack();
						ProtoReader.NoteObject(obj6, reader);
						message = obj6;
					}
					uint num5 = reader.ReadUInt32();
					message.order = num5;
				}
				else if (num == 8)
				{
					if (message == null)
					{
						GoldPacks.PC_Model_Reply.GPM_Goldpack obj7 = new GoldPacks.PC_Model_Reply.GPM_Goldpack();
						ProtoReader.NoteObject(obj7, reader);
						message = obj7;
					}
					string text3 = reader.ReadString();
					if (text3 != null)
					{
						message.icon = text3;
					}
				}
				else if (num == 11)
				{
					if (message == null)
					{
						GoldPacks.PC_Model_Reply.GPM_Goldpack obj8 = new GoldPacks.PC_Model_Reply.GPM_Goldpack();
						ProtoReader.NoteObject(obj8, reader);
						message = obj8;
					}
					string text4 = reader.ReadString();
					if (text4 != null)
					{
						message.promotion = text4;
					}
				}
				else if (num == 12)
				{
					if (message == null)
					{
						GoldPacks.PC_Model_Reply.GPM_Goldpack obj9 = new GoldPacks.PC_Model_Reply.GPM_Goldpack();
						ProtoReader.NoteObject(obj9, reader);
						message = obj9;
					}
					num4 = reader.ReadUInt32();
					message.promotionPercent = num4;
				}
				else if (num == 13)
				{
					if (message == null)
					{
						GoldPacks.PC_Model_Reply.GPM_Goldpack obj10 = new GoldPacks.PC_Model_Reply.GPM_Goldpack();
						ProtoReader.NoteObject(obj10, reader);
						message = obj10;
					}
					num4 = reader.ReadUInt32();
					message.promotionSecondsLeft = num4;
				}
				else if (num == 14)
				{
					if (message == null)
					{
						GoldPacks.PC_Model_Reply.GPM_Goldpack obj11 = new GoldPacks.PC_Model_Reply.GPM_Goldpack();
						ProtoReader.NoteObject(obj11, reader);
						message = obj11;
					}
					string text5 = reader.ReadString();
					if (text5 != null)
					{
						message.iTunesTier = text5;
					}
				}
				else
				{
					// Field numbers 3, 9, 10 and anything not listed above are skipped, after
					// ensuring an instance exists.
					if (message == null)
					{
						GoldPacks.PC_Model_Reply.GPM_Goldpack obj12 = new GoldPacks.PC_Model_Reply.GPM_Goldpack();
						ProtoReader.NoteObject(obj12, reader);
						message = obj12;
					}
					reader.SkipField();
				}
			}
		}
		// An empty sub-message lands here and still yields a new default entry, so callers that
		// pass null never get null back.
		if (message == null)
		{
			GoldPacks.PC_Model_Reply.GPM_Goldpack obj13 = new GoldPacks.PC_Model_Reply.GPM_Goldpack();
			ProtoReader.NoteObject(obj13, reader);
			message = obj13;
		}
		return message;
	}
}
