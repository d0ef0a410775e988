/*
 * Decodes spawn points, and encodes and decodes weather models, adventures and requirements, in
 * the protocol-buffer wire format through protobuf-net's ProtoReader and ProtoWriter. Every Read
 * loops over field headers until the reader reports the end of the current message, dispatches on
 * the field number, creates and registers the target object on first need, and recurses into the
 * matching overload for nested messages between StartSubItem and EndSubItem. Repeated fields are
 * gathered from consecutive entries and appended to the array the object already holds, so reading
 * into an existing object merges into it. The Write methods emit fields in ascending field-number
 * order and omit null references and empty nullable values.
 */
using System;
using ClientConnection;
using ProtoBuf.Meta;
using System.Collections.Generic;
using ProtoBuf;
public sealed partial class PrecompiledProtos : TypeModel {
	/// <summary>
	/// Fills a SpawnPoint from the reader. If instance is non-null, fields found in the stream
	/// overwrite or extend it; if it is null, an object is created on the first field, or at the
	/// end if there are no fields. Nested messages reuse the matching Read overloads, so a Common
	/// or Vector3 already present is updated in place rather than replaced.
	/// </summary>
	private static global::ClientConnection.GameMap.Region.Location.SpawnPoint Read(global::ClientConnection.GameMap.Region.Location.SpawnPoint instance, global::ProtoBuf.ProtoReader source)
	{
		// Holds the number decoded from each header; a value of 0 or less means the current
		// message or sub-item has ended.
		int fieldNumber;
		// The switch is the whole loop body. Each case ends in continue, so after any field the
		// loop reads the next header, and it exits only when ReadFieldHeader returns 0.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		switch (fieldNumber) {
		case 1:
			// The object is created only once a field arrives, and NoteObject registers it with
			// the reader straight away so that reference tracking can resolve it before its nested
			// fields are read.
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			// StartSubItem reads the length prefix of the embedded message and limits the reader
			// to it. This makes the nested Read's header loop return 0 at the end of that message
			// instead of consuming the parent's fields.
			global::ProtoBuf.SubItemToken token14 = global::ProtoBuf.ProtoReader.StartSubItem(source);
			global::ClientConnection.Common tmp14 = instance.common;
			global::ClientConnection.Common tmp14s;
			// An existing common object is passed in so that its fields are merged with the
			// incoming ones. When there is none, the null cast selects the Common overload, which
			// then builds a new object.
			if (tmp14 != null) {
				tmp14s = Read(tmp14, source);
			} else {
				tmp14s = Read((global::ClientConnection.Common)null, source);
			}
			// The result is assigned only when non-null, which leaves any previous value in place.
			if (tmp14s != null){ 
				instance.common = tmp14s;
			}
			// EndSubItem restores the outer limit saved in the token and must pair with the
			// StartSubItem above; without it the reader would keep the nested boundary and stop
			// early on the parent.
			global::ProtoBuf.ProtoReader.EndSubItem(token14, source);
			continue;
		case 2:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			global::ProtoBuf.SubItemToken token15 = global::ProtoBuf.ProtoReader.StartSubItem(source);
			// Same merge pattern as field 1, applied to startPosition. Fields 3 to 5 repeat it for
			// startCamera, destPosition and destCamera.
			global::ClientConnection.Vector3 tmp15 = instance.startPosition;
			global::ClientConnection.Vector3 tmp15s;
			if (tmp15 != null) {
				tmp15s = Read(tmp15, source);
			} else {
				tmp15s = Read((global::ClientConnection.Vector3)null, source);
			}
			if (tmp15s != null){ 
				instance.startPosition = tmp15s;
			}
			global::ProtoBuf.ProtoReader.EndSubItem(token15, source);
			continue;
		case 3:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			global::ProtoBuf.SubItemToken token16 = global::ProtoBuf.ProtoReader.StartSubItem(source);
			global::ClientConnection.Vector3 tmp16 = instance.startCamera;
			global::ClientConnection.Vector3 tmp16s;
			if (tmp16 != null) {
				tmp16s = Read(tmp16, source);
			} else {
				tmp16s = Read((global::ClientConnection.Vector3)null, source);
			}
			if (tmp16s != null){ 
				instance.startCamera = tmp16s;
			}
			global::ProtoBuf.ProtoReader.EndSubItem(token16, source);
			continue;
		case 4:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			global::ProtoBuf.SubItemToken token17 = global::ProtoBuf.ProtoReader.StartSubItem(source);
			global::ClientConnection.Vector3 tmp17 = instance.destPosition;
			global::ClientConnection.Vector3 tmp17s;
			if (tmp17 != null) {
				tmp17s = Read(tmp17, source);
			} else {
				tmp17s = Read((global::ClientConnection.Vector3)null, source);
			}
			if (tmp17s != null){ 
				instance.destPosition = tmp17s;
			}
			global::ProtoBuf.ProtoReader.EndSubItem(token17, source);
			continue;
		case 5:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			global::ProtoBuf.SubItemToken token18 = global::ProtoBuf.ProtoReader.StartSubItem(source);
			global::ClientConnection.Vector3 tmp18 = instance.destCamera;
			global::ClientConnection.Vector3 tmp18s;
			if (tmp18 != null) {
				tmp18s = Read(tmp18, source);
			} else {
				tmp18s = Read((global::ClientConnection.Vector3)null, source);
			}
			if (tmp18s != null){ 
				instance.destCamera = tmp18s;
			}
			global::ProtoBuf.ProtoReader.EndSubItem(token18, source);
			continue;
		case 6:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			// Reads a varint. A field that is present overwrites delay even when it is zero; a
			// field that is absent leaves the value untouched.
			uint val6 = source.ReadUInt32();
			instance.delay = val6;
			continue;
		case 7:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			uint val7 = source.ReadUInt32();
			instance.interval = val7;
			continue;
		case 8:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			// quantity is nullable, so any occurrence of field 8, including a zero, sets HasValue.
			// An absent field leaves the current value, which may be null.
			uint? val8 = source.ReadUInt32();
			instance.quantity = val8;
			continue;
		case 9:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			uint val9 = source.ReadUInt32();
			instance.ai = val9;
			continue;
		case 10:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			// animalsQuantity is a MinMaxUInt sub-message, merged in the same way as the Vector3
			// fields.
			global::ProtoBuf.SubItemToken token10 = global::ProtoBuf.ProtoReader.StartSubItem(source);
			global::ClientConnection.MinMaxUInt tmp10 = instance.animalsQuantity;
			global::ClientConnection.MinMaxUInt tmp10s;
			if (tmp10 != null) {
				tmp10s = Read(tmp10, source);
			} else {
				tmp10s = Read((global::ClientConnection.MinMaxUInt)null, source);
			}
			if (tmp10s != null){ 
				instance.animalsQuantity = tmp10s;
			}
			global::ProtoBuf.ProtoReader.EndSubItem(token10, source);
			continue;
		case 11:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			// Field 11 is repeated. The old array is kept so that new elements are appended after
			// the existing ones rather than replacing them.
			ClientConnection.SpawnAnimalRef[] oldArr11 = instance.animals;
			List<global::ClientConnection.SpawnAnimalRef> lst11 = new List<global::ClientConnection.SpawnAnimalRef>();
			// opt11 first holds the current field number. TryReadFieldHeader uses it to keep
			// consuming entries only while the next header repeats field 11.
			int opt11 = source.FieldNumber;
			// The header for the first element has already been read by the outer loop, so the
			// body runs at least once before any further header is checked.
			do {
				global::ProtoBuf.SubItemToken token11 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				// Each element is read into a fresh object, because a null instance is passed;
				// elements are never merged into existing array entries.
				lst11.Add(Read((global::ClientConnection.SpawnAnimalRef)null, source));
				global::ProtoBuf.ProtoReader.EndSubItem(token11, source);
			} while (source.TryReadFieldHeader(opt11));
			// newArr11 starts as the same reference as the old array, which Array.Resize then
			// replaces with a larger copy.
			ClientConnection.SpawnAnimalRef[] newArr11 = oldArr11;
			int oldLen11 = newArr11 == null ? 0 : newArr11.Length;
			// opt11 is reused here as the count of existing elements, which is the offset where
			// the new ones start.
			opt11 = oldLen11;
			// Example: an instance with 2 animals followed by 3 consecutive field-11 entries gives
			// a list of 3, a resized array of length 5, and the new items written at indices 2 to
			// 4. With no old array, oldLen11 is 0 and Resize allocates a new array of 3.
			Array.Resize(ref newArr11, oldLen11 + lst11.Count);
			if (opt11 != 0) Array.Copy(oldArr11, newArr11, opt11);
			// If field 11 appears again later, after other fields, the case runs again and appends
			// that group too, so scattered entries of a repeated field all accumulate in stream
			// order.
			lst11.CopyTo(newArr11, opt11);
			var valcol11 = newArr11;
			if (valcol11 != null){ 
				instance.animals = valcol11;
			}
			continue;
		case 12:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			// flyHorizontalAngle uses the same append logic as animals, with MinMax elements.
			ClientConnection.MinMax[] oldArr12 = instance.flyHorizontalAngle;
			List<global::ClientConnection.MinMax> lst12 = new List<global::ClientConnection.MinMax>();
			int opt12 = source.FieldNumber;
			do {
				global::ProtoBuf.SubItemToken token12 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				lst12.Add(Read((global::ClientConnection.MinMax)null, source));
				global::ProtoBuf.ProtoReader.EndSubItem(token12, source);
			} while (source.TryReadFieldHeader(opt12));
			ClientConnection.MinMax[] newArr12 = oldArr12;
			int oldLen12 = newArr12 == null ? 0 : newArr12.Length;
			opt12 = oldLen12;
			Array.Resize(ref newArr12, oldLen12 + lst12.Count);
			if (opt12 != 0) Array.Copy(oldArr12, newArr12, opt12);
			lst12.CopyTo(newArr12, opt12);
			var valcol12 = newArr12;
			if (valcol12 != null){ 
				instance.flyHorizontalAngle = valcol12;
			}
			continue;
		case 13:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			// flyHorizontalAngleChange is another appended MinMax array, following the same steps
			// as field 12.
			ClientConnection.MinMax[] oldArr13 = instance.flyHorizontalAngleChange;
			List<global::ClientConnection.MinMax> lst13 = new List<global::ClientConnection.MinMax>();
			int opt13 = source.FieldNumber;
			do {
				global::ProtoBuf.SubItemToken token13 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				lst13.Add(Read((global::ClientConnection.MinMax)null, source));
				global::ProtoBuf.ProtoReader.EndSubItem(token13, source);
			} while (source.TryReadFieldHeader(opt13));
			ClientConnection.MinMax[] newArr13 = oldArr13;
			int oldLen13 = newArr13 == null ? 0 : newArr13.Length;
			opt13 = oldLen13;
			Array.Resize(ref newArr13, oldLen13 + lst13.Count);
			if (opt13 != 0) Array.Copy(oldArr13, newArr13, opt13);
			lst13.CopyTo(newArr13, opt13);
			var valcol13 = newArr13;
			if (valcol13 != null){ 
				instance.flyHorizontalAngleChange = valcol13;
			}
			continue;
		case 14:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			global::ProtoBuf.SubItemToken token20 = global::ProtoBuf.ProtoReader.StartSubItem(source);
			// flyStartAngle is a single MinMax sub-message, merged like the Vector3 fields.
			global::ClientConnection.MinMax tmp20 = instance.flyStartAngle;
			global::ClientConnection.MinMax tmp20s;
			if (tmp20 != null) {
				tmp20s = Read(tmp20, source);
			} else {
				tmp20s = Read((global::ClientConnection.MinMax)null, source);
			}
			if (tmp20s != null){ 
				instance.flyStartAngle = tmp20s;
			}
			global::ProtoBuf.ProtoReader.EndSubItem(token20, source);
			continue;
		case 15:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			// Strings are length-delimited UTF-8 on the wire and are read in full here.
			string val15 = source.ReadString();
			// The cast to object makes this a reference null check rather than a call to string's
			// overloaded equality operator.
			if ((object)val15 != null){ 
				instance.startTexture = val15;
			}
			continue;
		case 16:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			string val16 = source.ReadString();
			if ((object)val16 != null){ 
				instance.destTexture = val16;
			}
			continue;
		case 17:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			global::ProtoBuf.SubItemToken token18a = global::ProtoBuf.ProtoReader.StartSubItem(source);
			// startTextureDistance and destTextureDistance below are single MinMax sub-messages,
			// merged like flyStartAngle.
			global::ClientConnection.MinMax tmp18a = instance.startTextureDistance;
			global::ClientConnection.MinMax tmp18as;
			if (tmp18a != null) {
				tmp18as = Read(tmp18a, source);
			} else {
				tmp18as = Read((global::ClientConnection.MinMax)null, source);
			}
			if (tmp18as != null){ 
				instance.startTextureDistance = tmp18as;
			}
			global::ProtoBuf.ProtoReader.EndSubItem(token18a, source);
			continue;
		case 18:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			global::ProtoBuf.SubItemToken token19 = global::ProtoBuf.ProtoReader.StartSubItem(source);
			global::ClientConnection.MinMax tmp19 = instance.destTextureDistance;
			global::ClientConnection.MinMax tmp19s;
			if (tmp19 != null) {
				tmp19s = Read(tmp19, source);
			} else {
				tmp19s = Read((global::ClientConnection.MinMax)null, source);
			}
			if (tmp19s != null){ 
				instance.destTextureDistance = tmp19s;
			}
			global::ProtoBuf.ProtoReader.EndSubItem(token19, source);
			continue;
		case 19:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			// Nullable bool: any occurrence of field 19, true or false, sets HasValue, which
			// separates an explicit false from an absent field.
			bool? val19 = source.ReadBoolean();
			instance.randomizeStartTextureOnce = val19;
			continue;
		case 20:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			bool? val20 = source.ReadBoolean();
			instance.randomizeDestTextureOnce = val20;
			continue;
		case 21:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			global::ProtoBuf.SubItemToken token21 = global::ProtoBuf.ProtoReader.StartSubItem(source);
			// groupCount follows the same sub-message merge pattern, with a MinMaxUInt.
			global::ClientConnection.MinMaxUInt tmp21 = instance.groupCount;
			global::ClientConnection.MinMaxUInt tmp21s;
			if (tmp21 != null) {
				tmp21s = Read(tmp21, source);
			} else {
				tmp21s = Read((global::ClientConnection.MinMaxUInt)null, source);
			}
			if (tmp21s != null){ 
				instance.groupCount = tmp21s;
			}
			global::ProtoBuf.ProtoReader.EndSubItem(token21, source);
			continue;
		case 22:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			global::ProtoBuf.SubItemToken token22 = global::ProtoBuf.ProtoReader.StartSubItem(source);
			global::ClientConnection.MinMax tmp22 = instance.groupDistance;
			global::ClientConnection.MinMax tmp22s;
			if (tmp22 != null) {
				tmp22s = Read(tmp22, source);
			} else {
				tmp22s = Read((global::ClientConnection.MinMax)null, source);
			}
			if (tmp22s != null){ 
				instance.groupDistance = tmp22s;
			}
			global::ProtoBuf.ProtoReader.EndSubItem(token22, source);
			continue;
		case 23:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			string val23 = source.ReadString();
			if ((object)val23 != null){ 
				instance.gabrielGraphName = val23;
			}
			continue;
		case 24:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			// overrideSpawnWithGraph is a plain bool, so an absent field keeps its current value
			// and cannot be told apart from a prior false.
			bool val24 = source.ReadBoolean();
			instance.overrideSpawnWithGraph = val24;
			continue;
		case 25:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			string val25 = source.ReadString();
			if ((object)val25 != null){ 
				instance.waypointsName = val25;
			}
			continue;
		default:
			// Unknown field numbers are skipped by wire type after the object is created, so
			// unknown fields in the stream do not stop decoding.
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			source.SkipField();
			continue;
		}
		// An empty message has no fields, so the loop never runs; this line still returns a
		// registered, default-constructed object rather than null.
		if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.SpawnPoint(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	/// <summary>
	/// Encodes a WeatherModel. Field 1 is written unconditionally, so a zero id is still emitted:
	/// header byte 0x08 ((1&lt;&lt;3)|0 for a varint), then 0x00.
	/// </summary>
	private static void Write(global::ClientConnection.GameMap.Region.Location.WeatherModel instance, global::ProtoBuf.ProtoWriter dest)
	{
		uint val41 = instance.id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(val41, dest);
		global::ClientConnection.AssetBundle tmp42 = instance.bundle;
		// A null bundle means that field 2 is omitted entirely; a reader then leaves its existing
		// bundle unchanged.
		if (tmp42 != null){ 
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			// StartSubItem marks a length-delimited field. Its header byte is 0x12 ((2<<3)|2), and
			// the length of the nested Write output is filled in when EndSubItem closes the token.
			global::ProtoBuf.SubItemToken token42 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp42, dest);
			Write(tmp42, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token42, dest);
		}
	}
	/// <summary>
	/// Decodes a WeatherModel with the same loop, lazy creation and merge rules as the SpawnPoint
	/// reader. There are only two known fields, and all others are skipped.
	/// </summary>
	private static global::ClientConnection.GameMap.Region.Location.WeatherModel Read(global::ClientConnection.GameMap.Region.Location.WeatherModel instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		switch (fieldNumber) {
		case 1:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.WeatherModel(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			// The id is overwritten whenever field 1 is present, including with zero.
			uint val45 = source.ReadUInt32();
			instance.id = val45;
			continue;
		case 2:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.WeatherModel(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			global::ProtoBuf.SubItemToken token43 = global::ProtoBuf.ProtoReader.StartSubItem(source);
			global::ClientConnection.AssetBundle tmp43 = instance.bundle;
			global::ClientConnection.AssetBundle tmp43s;
			if (tmp43 != null) {
				tmp43s = Read(tmp43, source);
			} else {
				tmp43s = Read((global::ClientConnection.AssetBundle)null, source);
			}
			if (tmp43s != null){ 
				instance.bundle = tmp43s;
			}
			global::ProtoBuf.ProtoReader.EndSubItem(token43, source);
			continue;
		default:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.WeatherModel(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			source.SkipField();
			continue;
		}
		if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.WeatherModel(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	/// <summary>
	/// Encodes an Adventure as an optional common sub-message in field 1, followed by one field-2
	/// entry per task.
	/// </summary>
	private static void Write(global::ClientConnection.GameMap.Region.Location.Adventure instance, global::ProtoBuf.ProtoWriter dest)
	{
		global::ClientConnection.Common tmp46 = instance.common;
		if (tmp46 != null){ 
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token46 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp46, dest);
			Write(tmp46, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token46, dest);
		}
		ClientConnection.Task[] oldArr47 = instance.tasks;
		// A null tasks array writes nothing for field 2, which reads back the same as an empty
		// array, since no elements are appended.
		if (oldArr47 != null)
		for (int i = 0; i < oldArr47.Length; i ++){ 
			ClientConnection.Task tmp47 = oldArr47[i];
			// Null elements are skipped. For example, an array of task, null, task is written as
			// two field-2 entries and reads back with length 2.
			if (tmp47 != null){ 
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token47 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp47, dest);
				Write(tmp47, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token47, dest);
			}
		}
	}
	/// <summary>
	/// Decodes an Adventure. Tasks are appended to any existing tasks array, so reading twice into
	/// the same object doubles the entries that came from the stream.
	/// </summary>
	private static global::ClientConnection.GameMap.Region.Location.Adventure Read(global::ClientConnection.GameMap.Region.Location.Adventure instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		switch (fieldNumber) {
		case 1:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.Adventure(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			global::ProtoBuf.SubItemToken token48 = global::ProtoBuf.ProtoReader.StartSubItem(source);
			global::ClientConnection.Common tmp48 = instance.common;
			global::ClientConnection.Common tmp48s;
			if (tmp48 != null) {
				tmp48s = Read(tmp48, source);
			} else {
				tmp48s = Read((global::ClientConnection.Common)null, source);
			}
			if (tmp48s != null){ 
				instance.common = tmp48s;
			}
			global::ProtoBuf.ProtoReader.EndSubItem(token48, source);
			continue;
		case 2:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.Adventure(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			ClientConnection.Task[] oldArr49 = instance.tasks;
			List<global::ClientConnection.Task> lst49 = new List<global::ClientConnection.Task>();
			int opt49 = source.FieldNumber;
			do {
				global::ProtoBuf.SubItemToken token49 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				// Each task is read into a new object through the Task overload, inside its own
				// sub-item boundary.
				lst49.Add(Read((global::ClientConnection.Task)null, source));
				global::ProtoBuf.ProtoReader.EndSubItem(token49, source);
			} while (source.TryReadFieldHeader(opt49));
			ClientConnection.Task[] newArr49 = oldArr49;
			int oldLen49 = newArr49 == null ? 0 : newArr49.Length;
			opt49 = oldLen49;
			Array.Resize(ref newArr49, oldLen49 + lst49.Count);
			if (opt49 != 0) Array.Copy(oldArr49, newArr49, opt49);
			lst49.CopyTo(newArr49, opt49);
			var valcol49 = newArr49;
			if (valcol49 != null){ 
				instance.tasks = valcol49;
			}
			continue;
		default:
			if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.Adventure(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			source.SkipField();
			continue;
		}
		if (instance == null) { instance = new global::ClientConnection.GameMap.Region.Location.Adventure(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	/// <summary>
	/// Encodes Requirements. The nullable scalars are written only when they hold a value, so null
	/// and zero stay distinct on the wire: a null level emits nothing, while a level of 0 emits
	/// header 0x08 followed by 0x00.
	/// </summary>
	private static void Write(global::ClientConnection.Requirements instance, global::ProtoBuf.ProtoWriter dest)
	{
		uint? val60 = instance.level;
		if (val60 != null) {
			// After the null check, GetValueOrDefault returns the held value without the exception
			// that Value would throw when empty.
			uint _val60 = val60.GetValueOrDefault();
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(_val60, dest);
		}
		uint? val61 = instance.friends;
		if (val61 != null) {
			uint _val61 = val61.GetValueOrDefault();
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(_val61, dest);
		}
		ClientConnection.Requirements.ReqItem[] oldArr62 = instance.items;
		// Items follow the same rule as Adventure tasks: one field-3 entry per non-null element,
		// and nothing for a null array.
		if (oldArr62 != null)
		for (int i = 0; i < oldArr62.Length; i ++){ 
			ClientConnection.Requirements.ReqItem tmp62 = oldArr62[i];
			if (tmp62 != null){ 
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token62 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp62, dest);
				Write(tmp62, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token62, dest);
			}
		}
		// The mission, quest and adventure ids are signed. WriteInt32 encodes a negative value as
		// a ten-byte varint, while non-negative values take as few bytes as they need.
		int? val63 = instance.idMission;
		if (val63 != null) {
			int _val63 = val63.GetValueOrDefault();
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(_val63, dest);
		}
		int? val64 = instance.idQuest;
		if (val64 != null) {
			int _val64 = val64.GetValueOrDefault();
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(_val64, dest);
		}
		int? val65 = instance.idAdventure;
		if (val65 != null) {
			int _val65 = val65.GetValueOrDefault();
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(_val65, dest);
		}
		ClientConnection.Requirements.ReqLicence tmp66 = instance.licence;
		// A null licence omits field 7. The field number order 1 to 7 matches the order of the
		// fields in the reader's switch.
		if (tmp66 != null){ 
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token66 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp66, dest);
			Write(tmp66, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token66, dest);
		}
	}
	/// <summary>
	/// Decodes Requirements with the same rules as the other readers. Present nullable scalars take
	/// a value even when it is zero, items are appended, and licence is merged in place.
	/// </summary>
	private static global::ClientConnection.Requirements Read(global::ClientConnection.Requirements instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		switch (fieldNumber) {
		case 1:
			if (instance == null) { instance = new global::ClientConnection.Requirements(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			// Assigning the read uint to the nullable field gives it a value. The absence of field
			// 1 is the only way level stays null.
			uint? val67 = source.ReadUInt32();
			instance.level = val67;
			continue;
		case 2:
			if (instance == null) { instance = new global::ClientConnection.Requirements(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			uint? val68 = source.ReadUInt32();
			instance.friends = val68;
			continue;
		case 3:
			if (instance == null) { instance = new global::ClientConnection.Requirements(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			// Items from this group of consecutive field-3 entries are appended after any existing
			// items, as in the Adventure tasks case.
			ClientConnection.Requirements.ReqItem[] oldArr69 = instance.items;
			List<global::ClientConnection.Requirements.ReqItem> lst69 = new List<global::ClientConnection.Requirements.ReqItem>();
			int opt69 = source.FieldNumber;
			do {
				global::ProtoBuf.SubItemToken token69 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				lst69.Add(Read((global::ClientConnection.Requirements.ReqItem)null, source));
				global::ProtoBuf.ProtoReader.EndSubItem(token69, source);
			} while (source.TryReadFieldHeader(opt69));
			ClientConnection.Requirements.ReqItem[] newArr69 = oldArr69;
			int oldLen69 = newArr69 == null ? 0 : newArr69.Length;
			opt69 = oldLen69;
			Array.Resize(ref newArr69, oldLen69 + lst69.Count);
			if (opt69 != 0) Array.Copy(oldArr69, newArr69, opt69);
			lst69.CopyTo(newArr69, opt69);
			var valcol69 = newArr69;
			if (valcol69 != null){ 
				instance.items = valcol69;
			}
			continue;
		case 4:
			if (instance == null) { instance = new global::ClientConnection.Requirements(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			// Reads a signed varint, which inverts WriteInt32, so negative ids round-trip.
			int? val70 = source.ReadInt32();
			instance.idMission = val70;
			continue;
		case 5:
			if (instance == null) { instance = new global::ClientConnection.Requirements(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			int? val71 = source.ReadInt32();
			instance.idQuest = val71;
			continue;
		case 6:
			if (instance == null) { instance = new global::ClientConnection.Requirements(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			int? val72 = source.ReadInt32();
			instance.idAdventure = val72;
			continue;
		case 7:
			if (instance == null) { instance = new global::ClientConnection.Requirements(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			global::ProtoBuf.SubItemToken token73 = global::ProtoBuf.ProtoReader.StartSubItem(source);
			// An existing licence is updated in place by the ReqLicence overload, and a new one is
			// created only when none is set.
			global::ClientConnection.Requirements.ReqLicence tmp73 = instance.licence;
			global::ClientConnection.Requirements.ReqLicence tmp73s;
			if (tmp73 != null) {
				tmp73s = Read(tmp73, source);
			} else {
				tmp73s = Read((global::ClientConnection.Requirements.ReqLicence)null, source);
			}
			if (tmp73s != null){ 
				instance.licence = tmp73s;
			}
			global::ProtoBuf.ProtoReader.EndSubItem(token73, source);
			continue;
		default:
			if (instance == null) { instance = new global::ClientConnection.Requirements(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
			source.SkipField();
			continue;
		}
		if (instance == null) { instance = new global::ClientConnection.Requirements(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
}
