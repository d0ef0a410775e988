public sealed partial class PrecompiledProtos : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Builds or fills a PackageItem from the reader's current message. It loops over field headers
	/// until the reader reports none left. Field 1 is a repeated ItemRef sub-message whose entries
	/// are appended to any existing items. Every other field number is skipped, so unknown data
	/// does not stop the parse.
	/// </summary>
	private static global::ClientConnection.Item.PackageItem Read(global::ClientConnection.Item.PackageItem value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		// A header of 0 means the reader has reached the end of the enclosing message or stream,
		// which ends the loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				// The target is created lazily, on the first field seen. Each branch repeats this
				// check, so a caller-supplied instance is filled in place rather than replaced.
				if (value == null)
				{
					global::ClientConnection.Item.PackageItem result = new global::ClientConnection.Item.PackageItem();
					// NoteObject registers the new instance with the reader before any fields are
					// set on it.
					global::ProtoBuf.ProtoReader.NoteObject(result, source);
					value = result;
				}
				// SkipField consumes the payload according to the header's wire type, so the next
				// ReadFieldHeader starts at a valid boundary.
				source.SkipField();
			}
			else
			{
				if (value == null)
				{
					global::ClientConnection.Item.PackageItem result2 = new global::ClientConnection.Item.PackageItem();
					global::ProtoBuf.ProtoReader.NoteObject(result2, source);
					value = result2;
				}
				// The existing array is captured so decoded entries are appended to it, giving
				// merge semantics when the message carries field 1 more than once or the caller
				// passes a pre-filled object.
				global::ClientConnection.ItemRef[] array = value.items;
				global::ClientConnection.ItemRef[] array2;
				global::System.Collections.Generic.List<global::ClientConnection.ItemRef> list = new global::System.Collections.Generic.List<global::ClientConnection.ItemRef>();
				// The field number is remembered so TryReadFieldHeader only consumes an
				// immediately following header with the same number, gathering a run of
				// consecutive repeated entries in one pass.
				int num2 = source.FieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::ClientConnection.ItemRef> list2 = list;
					// Each ItemRef is length-delimited; StartSubItem limits reading to that
					// element's bytes and EndSubItem must be called with the same token to restore
					// the outer limit.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing null makes the nested Read create a fresh ItemRef for every element
					// instead of reusing one.
					global::ClientConnection.ItemRef value2 = PrecompiledProtos.Read((global::ClientConnection.ItemRef)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(value2);
				}
				while (source.TryReadFieldHeader(num2));
				global::ClientConnection.ItemRef[] array3 = array;
				int num3;
				// A null existing array counts as length 0, so the copy below is skipped rather
				// than dereferencing null.
				if (array == null)
				{
					num3 = 0;
				}
				else
				{
					global::ClientConnection.ItemRef[] array4 = array3;
					num3 = array4.Length;
				}
				num2 = num3;
				// Example: 2 existing items and 3 newly read give a 5-slot array, with old entries
				// at indexes 0–1 and new ones at 2–4.
				array2 = new global::ClientConnection.ItemRef[num3 + list.Count];
				if (num2 != 0)
				{
					array.CopyTo(array2, 0);
				}
				list.CopyTo(array2, num2);
				// The array was just allocated, so this check always passes; items is replaced by
				// the merged array.
				if (array2 != null)
				{
					value.items = array2;
				}
			}
		}
		// An empty message still yields a new, registered PackageItem, so the method never returns
		// null.
		if (value == null)
		{
			global::ClientConnection.Item.PackageItem result3 = new global::ClientConnection.Item.PackageItem();
			global::ProtoBuf.ProtoReader.NoteObject(result3, source);
			value = result3;
		}
		return value;
	}
	/// <summary>
	/// Serializes a WeaponItem as fields 1–24 in ascending order. Plain scalar fields are written
	/// unconditionally, even when zero. Nullable scalars are written only when they have a value.
	/// Reference-typed members are written only when non-null. Repeated members are emitted
	/// unpacked, one header per element, which the matching Read accepts alongside the packed form.
	/// </summary>
	private static void Write(global::ClientConnection.Item.WeaponItem value, global::ProtoBuf.ProtoWriter dest)
	{
		uint value2 = value.ammoCapacity;
		// Varint encodes the unsigned value in 7-bit groups. For example, 30 takes one byte and
		// 300 takes two.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(value2, dest);
		uint value3 = value.loudness;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(value3, dest);
		// Field 3 repeats once per Damage, each as its own length-delimited sub-message written by
		// the Damage overload below.
		global::ClientConnection.Item.WeaponItem.Damage[] obj = value.damages;
		if (obj != null)
		{
			global::ClientConnection.Item.WeaponItem.Damage[] array = obj;
			foreach (global::ClientConnection.Item.WeaponItem.Damage value4 in array)
			{
				// Null entries are skipped without a placeholder. An array of 3 with one null
				// reads back as 2 elements, shifting later positions.
				if (value4 == null)
				{
					continue;
				}
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				// StartSubItem reserves space for the length prefix and EndSubItem fills it in
				// once the nested fields are written; they must pair on the same token.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value4, dest);
				PrecompiledProtos.Write(value4, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		float value5 = value.reloadTimeExtra;
		// Fixed32 stores the float as exactly 4 bytes, independent of its value.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
		global::ProtoBuf.ProtoWriter.WriteSingle(value5, dest);
		float value6 = value.aimingShakeSpeed;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
		global::ProtoBuf.ProtoWriter.WriteSingle(value6, dest);
		float value7 = value.aimingShakeMax;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
		global::ProtoBuf.ProtoWriter.WriteSingle(value7, dest);
		float value8 = value.shotShakeTime;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, dest);
		global::ProtoBuf.ProtoWriter.WriteSingle(value8, dest);
		float value9 = value.shotShakeBackFactor;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, dest);
		global::ProtoBuf.ProtoWriter.WriteSingle(value9, dest);
		float value10 = value.shotShakeHeight;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, dest);
		global::ProtoBuf.ProtoWriter.WriteSingle(value10, dest);
		// Each float in aimingFieldsOfView gets its own field-10 header rather than a single
		// packed block. An empty array writes nothing, which reads back the same as a null array.
		float[] obj2 = value.aimingFieldsOfView;
		if (obj2 != null)
		{
			float[] array2 = obj2;
			foreach (float value11 in array2)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed32, dest);
				global::ProtoBuf.ProtoWriter.WriteSingle(value11, dest);
			}
		}
		global::ClientConnection.Item.WeaponItem.Bow obj3 = value.bow;
		if (obj3 != null)
		{
			// The Bow sub-message goes out as field 11 only when present, so a reader merging into
			// an existing object keeps its prior bow when this is null.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(obj3, dest);
			PrecompiledProtos.Write(obj3, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
		}
		// allowedSpeciesIds are signed ints written as varints. Under the protobuf standard, a
		// negative int32 is sign-extended and takes 10 bytes.
		int[] obj9 = value.allowedSpeciesIds;
		if (obj9 != null)
		{
			int[] array5 = obj9;
			foreach (int num4 in array5)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
			}
		}
		global::ClientConnection.Item.WeaponItem.Range obj4 = value.range;
		if (obj4 != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(obj4, dest);
			PrecompiledProtos.Write(obj4, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
		}
		float value12 = value.spreadAngle;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Fixed32, dest);
		global::ProtoBuf.ProtoWriter.WriteSingle(value12, dest);
		global::ClientConnection.Item.WeaponItem.Aiming obj5 = value.aiming;
		if (obj5 != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem(obj5, dest);
			PrecompiledProtos.Write(obj5, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token4, dest);
		}
		// idRegion and buttonStyle are written even when 0, unlike the nullable fields that
		// follow.
		int value13 = value.idRegion;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(value13, dest);
		int value14 = value.buttonStyle;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(value14, dest);
		// idInfiniteAmmo is omitted entirely when null, so a reader leaves its own value untouched
		// rather than receiving 0.
		int? value15 = value.idInfiniteAmmo;
		if (value15.HasValue)
		{
			int value16 = value15.GetValueOrDefault();
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(value16, dest);
		}
		global::ClientConnection.Item.WeaponItem.Sniper obj6 = value.sniper;
		if (obj6 != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoWriter.StartSubItem(obj6, dest);
			PrecompiledProtos.Write(obj6, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token5, dest);
		}
		// The same nullable local is reused for fields 20 and 21; each is checked independently,
		// so either can be written without the other.
		float? value17 = value.bulletTimeSoundPitchChangeTime;
		if (value17.HasValue)
		{
			float value18 = value17.GetValueOrDefault();
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(value18, dest);
		}
		value17 = value.bulletTimeSoundPitchScale;
		if (value17.HasValue)
		{
			float value19 = value17.GetValueOrDefault();
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(value19, dest);
		}
		// Fields 22 and 23 follow the same unpacked one-header-per-element pattern as field 12.
		int[] obj7 = value.allowedAmmoIds;
		if (obj7 != null)
		{
			int[] array3 = obj7;
			foreach (int value20 in array3)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(value20, dest);
			}
		}
		int[] obj8 = value.weaponParts;
		if (obj8 != null)
		{
			int[] array4 = obj8;
			foreach (int value21 in array4)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(value21, dest);
			}
		}
		// stars reuses the int? local from field 18 and is likewise written only when it has a
		// value.
		value15 = value.stars;
		if (value15.HasValue)
		{
			int value22 = value15.GetValueOrDefault();
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(value22, dest);
		}
	}
	/// <summary>
	/// Reads a WeaponItem by dispatching on each field header's number. Scalar fields overwrite on
	/// every occurrence, so the last value in the stream wins. Repeated fields append to whatever
	/// array is already on the object. Sub-message fields are merged into the existing nested
	/// object by passing it to the nested Read.
	/// </summary>
	private static global::ClientConnection.Item.WeaponItem Read(global::ClientConnection.Item.WeaponItem value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result, source);
					value = result;
				}
				// ReadUInt32 decodes the varint written for field 1; a repeat of field 1 simply
				// replaces the earlier value.
				value.ammoCapacity = source.ReadUInt32();
				break;
			case 2:
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result2 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result2, source);
					value = result2;
				}
				value.loudness = source.ReadUInt32();
				break;
			case 3:
			{
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result3 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result3, source);
					value = result3;
				}
				// As in PackageItem, damages read here are appended after any already present, not
				// substituted.
				global::ClientConnection.Item.WeaponItem.Damage[] array = value.damages;
				global::System.Collections.Generic.List<global::ClientConnection.Item.WeaponItem.Damage> list = new global::System.Collections.Generic.List<global::ClientConnection.Item.WeaponItem.Damage>();
				int num2 = source.FieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::ClientConnection.Item.WeaponItem.Damage> list2 = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Each Damage element is decoded into a new instance, because null is passed
					// as the target.
					global::ClientConnection.Item.WeaponItem.Damage value2 = PrecompiledProtos.Read((global::ClientConnection.Item.WeaponItem.Damage)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(value2);
				}
				while (source.TryReadFieldHeader(num2));
				global::ClientConnection.Item.WeaponItem.Damage[] array2 = array;
				int num3;
				if (array == null)
				{
					num3 = 0;
				}
				else
				{
					global::ClientConnection.Item.WeaponItem.Damage[] array3 = array2;
					num3 = array3.Length;
				}
				num2 = num3;
				// Example: no existing damages and 2 decoded gives a 2-element array, with the
				// copy from the old array skipped because its length is 0.
				global::ClientConnection.Item.WeaponItem.Damage[] array4 = new global::ClientConnection.Item.WeaponItem.Damage[num3 + list.Count];
				if (num2 != 0)
				{
					array.CopyTo(array4, 0);
				}
				list.CopyTo(array4, num2);
				if (array4 != null)
				{
					value.damages = array4;
				}
				break;
			}
			case 4:
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result4 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result4, source);
					value = result4;
				}
				value.reloadTimeExtra = source.ReadSingle();
				break;
			case 5:
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result5 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result5, source);
					value = result5;
				}
				value.aimingShakeSpeed = source.ReadSingle();
				break;
			case 6:
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result6 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result6, source);
					value = result6;
				}
				value.aimingShakeMax = source.ReadSingle();
				break;
			case 7:
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result7 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result7, source);
					value = result7;
				}
				value.shotShakeTime = source.ReadSingle();
				break;
			case 8:
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result8 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result8, source);
					value = result8;
				}
				value.shotShakeBackFactor = source.ReadSingle();
				break;
			case 9:
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result9 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result9, source);
					value = result9;
				}
				value.shotShakeHeight = source.ReadSingle();
				break;
			case 10:
			{
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result10 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result10, source);
					value = result10;
				}
				float[] array5 = value.aimingFieldsOfView;
				global::System.Collections.Generic.List<float> list3 = new global::System.Collections.Generic.List<float>();
				int num4;
				// Repeated floats may arrive unpacked, with one Fixed32 header each, or packed, as
				// a single length-delimited block. Both are accepted, so data from either writer
				// style decodes to the same array.
				if (source.WireType != global::ProtoBuf.WireType.String)
				{
					num4 = source.FieldNumber;
					do
					{
						// In the unpacked form, consecutive field-10 headers are consumed here; a
						// later non-adjacent run re-enters this case and appends again.
						list3.Add(source.ReadSingle());
					}
					while (source.TryReadFieldHeader(num4));
				}
				else
				{
					global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// In the packed form, HasSubValue keeps returning true until the block's
					// length is exhausted, reading one 4-byte float per pass.
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, source))
					{
						list3.Add(source.ReadSingle());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
				}
				float[] array6 = array5;
				int num5;
				if (array5 == null)
				{
					num5 = 0;
				}
				else
				{
					float[] array7 = array6;
					num5 = array7.Length;
				}
				num4 = num5;
				// The merged length is the old length plus the count just read. For example, 1
				// existing and 3 new gives 4.
				float[] array8 = new float[num5 + list3.Count];
				if (num4 != 0)
				{
					array5.CopyTo(array8, 0);
				}
				list3.CopyTo(array8, num4);
				if (array8 != null)
				{
					value.aimingFieldsOfView = array8;
				}
				break;
			}
			case 11:
			{
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result11 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result11, source);
					value = result11;
				}
				global::ClientConnection.Item.WeaponItem.Bow value3 = value.bow;
				global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				// Passing the current bow lets the nested Read fill it in place, so separate
				// field-11 occurrences combine rather than the later one discarding the earlier.
				global::ClientConnection.Item.WeaponItem.Bow value4 = PrecompiledProtos.Read(value3, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token3, source);
				global::ClientConnection.Item.WeaponItem.Bow value5 = value4;
				// The shown Bow reader never returns null, so in practice bow is always assigned
				// here.
				if (value5 != null)
				{
					value.bow = value5;
				}
				break;
			}
			case 12:
			{
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result12 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result12, source);
					value = result12;
				}
				int[] value6 = value.allowedSpeciesIds;
				global::System.Collections.Generic.List<int> list4 = new global::System.Collections.Generic.List<int>();
				int num4;
				// Same packed-or-unpacked handling as field 10, but with varint elements decoded
				// by ReadInt32.
				if (source.WireType != global::ProtoBuf.WireType.String)
				{
					num4 = source.FieldNumber;
					do
					{
						list4.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(num4));
				}
				else
				{
					// The packed block for ints is walked with HasSubValue using the Variant wire
					// type, since each element has a variable byte length.
					global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
					{
						list4.Add(source.ReadInt32());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token4, source);
				}
				int[] value7 = value6;
				int num6;
				if (value6 == null)
				{
					num6 = 0;
				}
				else
				{
					int[] array9 = value7;
					num6 = array9.Length;
				}
				num4 = num6;
				int[] value8 = new int[num6 + list4.Count];
				if (num4 != 0)
				{
					value6.CopyTo(value8, 0);
				}
				list4.CopyTo(value8, num4);
				if (value8 != null)
				{
					value.allowedSpeciesIds = value8;
				}
				break;
			}
			case 13:
			{
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result13 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result13, source);
					value = result13;
				}
				global::ClientConnection.Item.WeaponItem.Range value9 = value.range;
				global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				// Range merges like Bow: existing r1, r2 and r2factor values survive unless the
				// incoming sub-message sets them.
				global::ClientConnection.Item.WeaponItem.Range value10 = PrecompiledProtos.Read(value9, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token5, source);
				global::ClientConnection.Item.WeaponItem.Range value11 = value10;
				if (value11 != null)
				{
					value.range = value11;
				}
				break;
			}
			case 14:
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result14 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result14, source);
					value = result14;
				}
				value.spreadAngle = source.ReadSingle();
				break;
			case 15:
			{
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result15 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result15, source);
					value = result15;
				}
				global::ClientConnection.Item.WeaponItem.Aiming value12 = value.aiming;
				global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				// Aiming is merged into the existing instance through its own Read overload, and
				// the result is stored only if non-null.
				global::ClientConnection.Item.WeaponItem.Aiming value13 = PrecompiledProtos.Read(value12, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token6, source);
				global::ClientConnection.Item.WeaponItem.Aiming value14 = value13;
				if (value14 != null)
				{
					value.aiming = value14;
				}
				break;
			}
			case 16:
			{
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result16 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result16, source);
					value = result16;
				}
				// idRegion takes the decoded int directly; a later field-16 header overwrites it.
				int value15 = source.ReadInt32();
				value.idRegion = value15;
				break;
			}
			case 17:
			{
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result17 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result17, source);
					value = result17;
				}
				int value16 = source.ReadInt32();
				value.buttonStyle = value16;
				break;
			}
			case 18:
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result18 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result18, source);
					value = result18;
				}
				// Assigning the decoded int to the nullable member marks it as having a value,
				// mirroring Write, which emits field 18 only in that case.
				value.idInfiniteAmmo = source.ReadInt32();
				break;
			case 19:
			{
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result19 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result19, source);
					value = result19;
				}
				global::ClientConnection.Item.WeaponItem.Sniper value17 = value.sniper;
				global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				// Sniper is merged the same way as the other nested members.
				global::ClientConnection.Item.WeaponItem.Sniper value18 = PrecompiledProtos.Read(value17, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token7, source);
				global::ClientConnection.Item.WeaponItem.Sniper value19 = value18;
				if (value19 != null)
				{
					value.sniper = value19;
				}
				break;
			}
			case 20:
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result20 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result20, source);
					value = result20;
				}
				// Fields 20 and 21 become non-null only when their headers appear, so an absent
				// field leaves any prior value in place.
				value.bulletTimeSoundPitchChangeTime = source.ReadSingle();
				break;
			case 21:
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result21 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result21, source);
					value = result21;
				}
				value.bulletTimeSoundPitchScale = source.ReadSingle();
				break;
			case 22:
			{
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result22 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result22, source);
					value = result22;
				}
				int[] value20 = value.allowedAmmoIds;
				global::System.Collections.Generic.List<int> list6 = new global::System.Collections.Generic.List<int>();
				int num4;
				// allowedAmmoIds accepts both the packed and unpacked encodings and appends to the
				// existing array.
				if (source.WireType != global::ProtoBuf.WireType.String)
				{
					num4 = source.FieldNumber;
					do
					{
						list6.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(num4));
				}
				else
				{
					global::ProtoBuf.SubItemToken token8 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
					{
						list6.Add(source.ReadInt32());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token8, source);
				}
				int[] value21 = value20;
				int num7;
				if (value20 == null)
				{
					num7 = 0;
				}
				else
				{
					int[] array10 = value21;
					num7 = array10.Length;
				}
				num4 = num7;
				int[] value22 = new int[num7 + list6.Count];
				if (num4 != 0)
				{
					value20.CopyTo(value22, 0);
				}
				list6.CopyTo(value22, num4);
				if (value22 != null)
				{
					value.allowedAmmoIds = value22;
				}
				break;
			}
			case 23:
			{
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result23 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result23, source);
					value = result23;
				}
				int[] value23 = value.weaponParts;
				global::System.Collections.Generic.List<int> list8 = new global::System.Collections.Generic.List<int>();
				int num4;
				// weaponParts uses the same dual-encoding loop and append-merge as fields 12 and
				// 22.
				if (source.WireType != global::ProtoBuf.WireType.String)
				{
					num4 = source.FieldNumber;
					do
					{
						list8.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(num4));
				}
				else
				{
					global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
					{
						list8.Add(source.ReadInt32());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token9, source);
				}
				int[] value24 = value23;
				int num8;
				if (value23 == null)
				{
					num8 = 0;
				}
				else
				{
					int[] array11 = value24;
					num8 = array11.Length;
				}
				num4 = num8;
				int[] value25 = new int[num8 + list8.Count];
				if (num4 != 0)
				{
					value23.CopyTo(value25, 0);
				}
				list8.CopyTo(value25, num4);
				if (value25 != null)
				{
					value.weaponParts = value25;
				}
				break;
			}
			case 24:
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result24 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result24, source);
					value = result24;
				}
				// stars becomes non-null only when field 24 is present.
				value.stars = source.ReadInt32();
				break;
			// Field numbers outside 1–24 are skipped after ensuring an instance exists, so a
			// message holding only unknown fields still yields a WeaponItem.
			default:
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem result25 = new global::ClientConnection.Item.WeaponItem();
					global::ProtoBuf.ProtoReader.NoteObject(result25, source);
					value = result25;
				}
				source.SkipField();
				break;
			}
		}
		// A message with no fields at all produces a new registered WeaponItem, never null.
		if (value == null)
		{
			global::ClientConnection.Item.WeaponItem result26 = new global::ClientConnection.Item.WeaponItem();
			global::ProtoBuf.ProtoReader.NoteObject(result26, source);
			value = result26;
		}
		return value;
	}
	/// <summary>
	/// Writes r1, r2 and r2factor as fields 1–3, each a 4-byte Fixed32 float written
	/// unconditionally, so a Range always serializes to three fields even when all are 0.
	/// </summary>
	private static void Write(global::ClientConnection.Item.WeaponItem.Range value, global::ProtoBuf.ProtoWriter dest)
	{
		float value2 = value.r1;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
		global::ProtoBuf.ProtoWriter.WriteSingle(value2, dest);
		float value3 = value.r2;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
		global::ProtoBuf.ProtoWriter.WriteSingle(value3, dest);
		float value4 = value.r2factor;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
		global::ProtoBuf.ProtoWriter.WriteSingle(value4, dest);
	}
	/// <summary>
	/// Reads Range fields 1–3 as floats, with a later occurrence of a field overwriting an earlier
	/// one. Unknown fields are skipped, and a new instance is returned if none was supplied.
	/// </summary>
	private static global::ClientConnection.Item.WeaponItem.Range Read(global::ClientConnection.Item.WeaponItem.Range value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem.Range result = new global::ClientConnection.Item.WeaponItem.Range();
					global::ProtoBuf.ProtoReader.NoteObject(result, source);
					value = result;
				}
				value.r1 = source.ReadSingle();
				break;
			case 2:
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem.Range result2 = new global::ClientConnection.Item.WeaponItem.Range();
					global::ProtoBuf.ProtoReader.NoteObject(result2, source);
					value = result2;
				}
				value.r2 = source.ReadSingle();
				break;
			case 3:
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem.Range result3 = new global::ClientConnection.Item.WeaponItem.Range();
					global::ProtoBuf.ProtoReader.NoteObject(result3, source);
					value = result3;
				}
				value.r2factor = source.ReadSingle();
				break;
			default:
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem.Range result4 = new global::ClientConnection.Item.WeaponItem.Range();
					global::ProtoBuf.ProtoReader.NoteObject(result4, source);
					value = result4;
				}
				source.SkipField();
				break;
			}
		}
		if (value == null)
		{
			global::ClientConnection.Item.WeaponItem.Range result5 = new global::ClientConnection.Item.WeaponItem.Range();
			global::ProtoBuf.ProtoReader.NoteObject(result5, source);
			value = result5;
		}
		return value;
	}
	/// <summary>
	/// Writes target as a varint under field 1. The MinMax value goes out as a nested field-2
	/// sub-message only when it is non-null.
	/// </summary>
	private static void Write(global::ClientConnection.Item.WeaponItem.Damage value, global::ProtoBuf.ProtoWriter dest)
	{
		uint value2 = value.target;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(value2, dest);
		global::ClientConnection.MinMax obj = value.value;
		if (obj != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
			PrecompiledProtos.Write(obj, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
	}
	/// <summary>
	/// Reads a Damage from field 1 (target) and field 2 (a nested MinMax). Field 2 is merged into
	/// any existing MinMax by passing it to the MinMax reader, and the result is assigned only when
	/// that reader returns non-null.
	/// </summary>
	private static global::ClientConnection.Item.WeaponItem.Damage Read(global::ClientConnection.Item.WeaponItem.Damage value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem.Damage result = new global::ClientConnection.Item.WeaponItem.Damage();
					global::ProtoBuf.ProtoReader.NoteObject(result, source);
					value = result;
				}
				value.target = source.ReadUInt32();
				break;
			case 2:
			{
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem.Damage result2 = new global::ClientConnection.Item.WeaponItem.Damage();
					global::ProtoBuf.ProtoReader.NoteObject(result2, source);
					value = result2;
				}
				global::ClientConnection.MinMax value2 = value.value;
				// The token bounds the MinMax reader to the sub-message's length, so its loop
				// stops at the sub-message end instead of consuming the rest of the Damage.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::ClientConnection.MinMax value3 = PrecompiledProtos.Read(value2, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				global::ClientConnection.MinMax value4 = value3;
				if (value4 != null)
				{
					value.value = value4;
				}
				break;
			}
			default:
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem.Damage result3 = new global::ClientConnection.Item.WeaponItem.Damage();
					global::ProtoBuf.ProtoReader.NoteObject(result3, source);
					value = result3;
				}
				source.SkipField();
				break;
			}
		}
		// An empty Damage sub-message still produces a registered instance, so the damages array
		// built by the WeaponItem reader gets no null entries from this path.
		if (value == null)
		{
			global::ClientConnection.Item.WeaponItem.Damage result4 = new global::ClientConnection.Item.WeaponItem.Damage();
			global::ProtoBuf.ProtoReader.NoteObject(result4, source);
			value = result4;
		}
		return value;
	}
	/// <summary>
	/// isBow is always written as field 1. WriteBoolean encodes it as a one-byte varint, 0 or 1.
	/// </summary>
	private static void Write(global::ClientConnection.Item.WeaponItem.Bow value, global::ProtoBuf.ProtoWriter dest)
	{
		bool value2 = value.isBow;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteBoolean(value2, dest);
	}
	/// <summary>
	/// Same pattern as the switch-based readers, but with one if branch because Bow has a single
	/// known field. Non-1 fields are skipped and the loop continues; each field-1 occurrence
	/// overwrites isBow, so the last one wins.
	/// </summary>
	private static global::ClientConnection.Item.WeaponItem.Bow Read(global::ClientConnection.Item.WeaponItem.Bow value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (value == null)
				{
					global::ClientConnection.Item.WeaponItem.Bow result = new global::ClientConnection.Item.WeaponItem.Bow();
					global::ProtoBuf.ProtoReader.NoteObject(result, source);
					value = result;
				}
				source.SkipField();
				continue;
			}
			if (value == null)
			{
				global::ClientConnection.Item.WeaponItem.Bow result2 = new global::ClientConnection.Item.WeaponItem.Bow();
				global::ProtoBuf.ProtoReader.NoteObject(result2, source);
				value = result2;
			}
			value.isBow = source.ReadBoolean();
		}
		// With no fields present, a new Bow is created, which is why the WeaponItem reader's null
		// check before assigning bow always passes.
		if (value == null)
		{
			global::ClientConnection.Item.WeaponItem.Bow result3 = new global::ClientConnection.Item.WeaponItem.Bow();
			global::ProtoBuf.ProtoReader.NoteObject(result3, source);
			value = result3;
		}
		return value;
	}
}
