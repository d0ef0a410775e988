/*
 * Converts the client's request messages to and from protocol-buffer wire format, using
 * protobuf-net's ProtoWriter and ProtoReader through paired static Write and Read overloads. Each
 * Write emits fields in ascending field number. Each Read loops over field headers, fills the
 * matching member and skips numbers it does not know. Nested messages and array elements are
 * framed with StartSubItem/EndSubItem and dispatched to the overload for their type. Each reader
 * here creates its target lazily, registers it with NoteObject, and never returns null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PrecompiledProtos : TypeModel {
	/// <summary>
	/// Fields 1 and 2 are plain ints, so they are written on every call, even when zero; as int32
	/// varints, negative values take ten bytes. The three strings are emitted only when non-null,
	/// so a null string is absent from the wire rather than encoded as empty. foundValue is reused
	/// for both ints and foundValue0 for all three strings.
	/// </summary>
	private static void Write(ClientConnection.ExceptionReport obj, ProtoWriter writer) {
		var foundValue = obj.playerId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(foundValue, writer);
		foundValue = obj.sessionNo;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(foundValue, writer);
		var foundValue0 = obj.name;
		if (foundValue0 != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(foundValue0, writer);
		}
		foundValue0 = obj.msg;
		if (foundValue0 != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(foundValue0, writer);
		}
		foundValue0 = obj.stacktrace;
		if (foundValue0 != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			ProtoWriter.WriteString(foundValue0, writer);
		}
	}
	
	/// <summary>
	/// Fields are read until ReadFieldHeader returns 0, which marks the end of the current message.
	/// When obj is passed in, the values are merged into it: fields present on the wire overwrite
	/// members, and absent fields keep their old values. When obj is null, the instance is created
	/// on the first field of any number and registered with NoteObject as soon as it exists.
	/// </summary>
	private static ClientConnection.ExceptionReport Read(ClientConnection.ExceptionReport obj, ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					if (obj == null) {
						obj = new ClientConnection.ExceptionReport();
						ProtoReader.NoteObject(obj, source);
					}
					obj.playerId = source.ReadInt32();
					break;
				}
				case 2: {
					if (obj == null) {
						obj = new ClientConnection.ExceptionReport();
						ProtoReader.NoteObject(obj, source);
					}
					obj.sessionNo = source.ReadInt32();
					break;
				}
				case 3: {
					if (obj == null) {
						obj = new ClientConnection.ExceptionReport();
						ProtoReader.NoteObject(obj, source);
					}
					var foundValue0 = source.ReadString();
					// A null from ReadString leaves the current name untouched instead of clearing
					// it. The other string cases follow the same rule.
					if (foundValue0 != null) {
						obj.name = foundValue0;
					}
					break;
				}
				case 4: {
					if (obj == null) {
						obj = new ClientConnection.ExceptionReport();
						ProtoReader.NoteObject(obj, source);
					}
					var foundValue0 = source.ReadString();
					if (foundValue0 != null) {
						obj.msg = foundValue0;
					}
					break;
				}
				case 5: {
					if (obj == null) {
						obj = new ClientConnection.ExceptionReport();
						ProtoReader.NoteObject(obj, source);
					}
					var foundValue0 = source.ReadString();
					if (foundValue0 != null) {
						obj.stacktrace = foundValue0;
					}
					break;
				}
				// Unknown field numbers are skipped with SkipField, so input carrying extra fields
				// still parses. The object is still created first, so input holding only unknown
				// fields yields an empty instance.
				default: {
					if (obj == null) {
						obj = new ClientConnection.ExceptionReport();
						ProtoReader.NoteObject(obj, source);
					}
					source.SkipField();
					break;
				}
			}
		}
		// This is reached when the input held no fields at all. An empty message therefore still
		// produces a new default instance.
		if (obj == null) {
			obj = new ClientConnection.ExceptionReport();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// Settings is the only field, and when it is null nothing is written, giving an empty message.
	/// Otherwise it goes out as length-delimited field 1. StartSubItem and EndSubItem bracket the
	/// body written by the Settings overload so its length can be recorded, and the two calls must
	/// stay paired and in this order.
	/// </summary>
	private static void Write(ClientConnection.SetPlayerSettingsRequest obj, ProtoWriter writer) {
		var foundValue0 = obj.settings;
		if (foundValue0 == null) {
			return;
		}
		ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
		SubItemToken token0 = ProtoWriter.StartSubItem(foundValue0, writer);
		Write(foundValue0, writer);
		ProtoWriter.EndSubItem(token0, writer);
	}
	
	private static ClientConnection.SetPlayerSettingsRequest Read(ClientConnection.SetPlayerSettingsRequest obj, ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					if (obj == null) {
						obj = new ClientConnection.SetPlayerSettingsRequest();
						ProtoReader.NoteObject(obj, source);
					}
					// The existing settings object is passed to the Settings overload of Read as
					// its starting object. The token from StartSubItem bounds that read to the
					// nested message's bytes and must be closed with EndSubItem before the outer
					// loop continues.
					ClientConnection.Settings currentValue0 = obj.settings;
					SubItemToken token0 = ProtoReader.StartSubItem(source);
					ClientConnection.Settings foundValue0 = Read(currentValue0, source);
					ProtoReader.EndSubItem(token0, source);
					if (foundValue0 != null) {
						obj.settings = foundValue0;
					}
					break;
				}
				default: {
					if (obj == null) {
						obj = new ClientConnection.SetPlayerSettingsRequest();
						ProtoReader.NoteObject(obj, source);
					}
					source.SkipField();
					break;
				}
			}
		}
		if (obj == null) {
			obj = new ClientConnection.SetPlayerSettingsRequest();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// Strings are skipped when null. gender is a plain uint and always written as field 4. gameId
	/// is a nullable uint, written as field 8 only when it has a value, so a gameId of 0 is still
	/// sent but a null one is omitted.
	/// </summary>
	private static void Write(ClientConnection.InitRequest obj, ProtoWriter writer) {
		var foundValue0 = obj.sessionId;
		if (foundValue0 != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(foundValue0, writer);
		}
		foundValue0 = obj.lang;
		if (foundValue0 != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(foundValue0, writer);
		}
		foundValue0 = obj.email;
		if (foundValue0 != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(foundValue0, writer);
		}
		var foundValue = obj.gender;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(foundValue, writer);
		foundValue0 = obj.unityVersion;
		if (foundValue0 != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			ProtoWriter.WriteString(foundValue0, writer);
		}
		foundValue0 = obj.deviceId;
		if (foundValue0 != null) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(foundValue0, writer);
		}
		foundValue0 = obj.osId;
		if (foundValue0 != null) {
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			ProtoWriter.WriteString(foundValue0, writer);
		}
		uint? foundValue1 = obj.gameId;
		if (foundValue1.HasValue) {
			var foundValue2 = foundValue1.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(foundValue2, writer);
		}
		foundValue0 = obj.platform;
		if (foundValue0 != null) {
			ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
			ProtoWriter.WriteString(foundValue0, writer);
		}
	}
	
	/// <summary>
	/// This follows the same merge pattern as the exception-report reader. Strings are assigned
	/// only when non-null, and fields missing from the input keep whatever the passed-in object
	/// held.
	/// </summary>
	private static ClientConnection.InitRequest Read(ClientConnection.InitRequest obj, ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					if (obj == null) {
						obj = new ClientConnection.InitRequest();
						ProtoReader.NoteObject(obj, source);
					}
					var foundValue0 = source.ReadString();
					if (foundValue0 != null) {
						obj.sessionId = foundValue0;
					}
					break;
				}
				case 2: {
					if (obj == null) {
						obj = new ClientConnection.InitRequest();
						ProtoReader.NoteObject(obj, source);
					}
					var foundValue0 = source.ReadString();
					if (foundValue0 != null) {
						obj.lang = foundValue0;
					}
					break;
				}
				case 3: {
					if (obj == null) {
						obj = new ClientConnection.InitRequest();
						ProtoReader.NoteObject(obj, source);
					}
					var foundValue0 = source.ReadString();
					if (foundValue0 != null) {
						obj.email = foundValue0;
					}
					break;
				}
				case 4: {
					if (obj == null) {
						obj = new ClientConnection.InitRequest();
						ProtoReader.NoteObject(obj, source);
					}
					// Any varint read here replaces gender, including 0.
					obj.gender = source.ReadUInt32();
					break;
				}
				case 5: {
					if (obj == null) {
						obj = new ClientConnection.InitRequest();
						ProtoReader.NoteObject(obj, source);
					}
					var foundValue0 = source.ReadString();
					if (foundValue0 != null) {
						obj.unityVersion = foundValue0;
					}
					break;
				}
				case 6: {
					if (obj == null) {
						obj = new ClientConnection.InitRequest();
						ProtoReader.NoteObject(obj, source);
					}
					var foundValue0 = source.ReadString();
					if (foundValue0 != null) {
						obj.deviceId = foundValue0;
					}
					break;
				}
				case 7: {
					if (obj == null) {
						obj = new ClientConnection.InitRequest();
						ProtoReader.NoteObject(obj, source);
					}
					var foundValue0 = source.ReadString();
					if (foundValue0 != null) {
						obj.osId = foundValue0;
					}
					break;
				}
				case 8: {
					if (obj == null) {
						obj = new ClientConnection.InitRequest();
						ProtoReader.NoteObject(obj, source);
					}
					// A present field 8 always makes gameId non-null, even when its value is 0.
					// This matches the writer, so the HasValue state round-trips.
					uint? foundValue1 = source.ReadUInt32();
					obj.gameId = foundValue1;
					break;
				}
				case 9: {
					if (obj == null) {
						obj = new ClientConnection.InitRequest();
						ProtoReader.NoteObject(obj, source);
					}
					var foundValue0 = source.ReadString();
					if (foundValue0 != null) {
						obj.platform = foundValue0;
					}
					break;
				}
				default: {
					if (obj == null) {
						obj = new ClientConnection.InitRequest();
						ProtoReader.NoteObject(obj, source);
					}
					source.SkipField();
					break;
				}
			}
		}
		if (obj == null) {
			obj = new ClientConnection.InitRequest();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// Each non-null entry of parameters becomes its own field 1 record holding a length-delimited
	/// KeyValue body. Null entries are skipped, so a 3-element array with a null in the middle
	/// reads back as 2 elements, and later indexes shift down by one. A null array writes nothing.
	/// </summary>
	private static void Write(ClientConnection.SetDeferredLinkTrackingParams obj, ProtoWriter writer) {
		var currentValue0 = obj.parameters;
		if (currentValue0 == null) {
			return;
		}
		var arr0 = currentValue0;
		for (var iter0 = 0; iter0 < arr0.Length; ++iter0) {
			var foundValue0 = arr0[iter0];
			if (foundValue0 == null) {
				continue;
			}
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token0 = ProtoWriter.StartSubItem(foundValue0, writer);
			Write(foundValue0, writer);
			ProtoWriter.EndSubItem(token0, writer);
		}
	}
	
	private static ClientConnection.SetDeferredLinkTrackingParams Read(ClientConnection.SetDeferredLinkTrackingParams obj, ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					if (obj == null) {
						obj = new ClientConnection.SetDeferredLinkTrackingParams();
						ProtoReader.NoteObject(obj, source);
					}
					// Repeated field 1 is read in runs. The first element's header is already
					// consumed, and TryReadFieldHeader keeps pulling entries while the next header
					// has the same field number. Each element is read from a null starting object,
					// so every entry is a fresh KeyValue.
					ClientConnection.SetDeferredLinkTrackingParams.KeyValue[] currentValue0 = obj.parameters;
					ClientConnection.SetDeferredLinkTrackingParams.KeyValue[] prevEntry0;
					List<ClientConnection.SetDeferredLinkTrackingParams.KeyValue> parsedItems0 = new List<ClientConnection.SetDeferredLinkTrackingParams.KeyValue>();
					var entryField0 = source.FieldNumber;
					do {
						SubItemToken token0 = ProtoReader.StartSubItem(source);
						ClientConnection.SetDeferredLinkTrackingParams.KeyValue val0 = Read((ClientConnection.SetDeferredLinkTrackingParams.KeyValue)null, source);
						ProtoReader.EndSubItem(token0, source);
						parsedItems0.Add(val0);
					} while (source.TryReadFieldHeader(entryField0));
					// The run is appended to any array already on obj. For example, if parameters
					// holds 2 entries and the run parsed 3, a 5-element array is built, with old
					// entries copied to indexes 0..1 and new ones to 2..4. entryField0 is reused
					// here to hold the old count, which is the offset for the second copy. If
					// field 1 records are split by another field, each run is appended in turn.
					prevEntry0 = currentValue0;
					var prevCount0 = prevEntry0 == null ? 0 : prevEntry0.Length;
					entryField0 = prevCount0;
					currentValue0 = new ClientConnection.SetDeferredLinkTrackingParams.KeyValue[prevCount0 + parsedItems0.Count];
					if (entryField0 != 0) prevEntry0.CopyTo(currentValue0, 0);
					parsedItems0.CopyTo(currentValue0, entryField0);
					ClientConnection.SetDeferredLinkTrackingParams.KeyValue[] foundValue0 = currentValue0;
					if (foundValue0 != null) {
						obj.parameters = foundValue0;
					}
					break;
				}
				default: {
					if (obj == null) {
						obj = new ClientConnection.SetDeferredLinkTrackingParams();
						ProtoReader.NoteObject(obj, source);
					}
					source.SkipField();
					break;
				}
			}
		}
		if (obj == null) {
			obj = new ClientConnection.SetDeferredLinkTrackingParams();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// key and value are each optional on the wire; a null one is simply omitted.
	/// </summary>
	private static void Write(ClientConnection.SetDeferredLinkTrackingParams.KeyValue obj, ProtoWriter writer) {
		var foundValue0 = obj.key;
		if (foundValue0 != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(foundValue0, writer);
		}
		foundValue0 = obj.value;
		if (foundValue0 != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(foundValue0, writer);
		}
	}
	
	/// <summary>
	/// This runs once per KeyValue record, bounded by the caller's sub-item token. Field 1 maps to
	/// key, field 2 to value, and any other number is skipped.
	/// </summary>
	private static ClientConnection.SetDeferredLinkTrackingParams.KeyValue Read(ClientConnection.SetDeferredLinkTrackingParams.KeyValue obj, ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					if (obj == null) {
						obj = new ClientConnection.SetDeferredLinkTrackingParams.KeyValue();
						ProtoReader.NoteObject(obj, source);
					}
					var foundValue0 = source.ReadString();
					if (foundValue0 != null) {
						obj.key = foundValue0;
					}
					break;
				}
				case 2: {
					if (obj == null) {
						obj = new ClientConnection.SetDeferredLinkTrackingParams.KeyValue();
						ProtoReader.NoteObject(obj, source);
					}
					var foundValue0 = source.ReadString();
					if (foundValue0 != null) {
						obj.value = foundValue0;
					}
					break;
				}
				default: {
					if (obj == null) {
						obj = new ClientConnection.SetDeferredLinkTrackingParams.KeyValue();
						ProtoReader.NoteObject(obj, source);
					}
					source.SkipField();
					break;
				}
			}
		}
		if (obj == null) {
			obj = new ClientConnection.SetDeferredLinkTrackingParams.KeyValue();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// PingRequest has no fields, so its encoded body is zero bytes.
	/// </summary>
	private static void Write(ClientConnection.PingRequest obj, ProtoWriter writer) {
	}
	
	/// <summary>
	/// Every field in the input is skipped. The passed-in object is returned unchanged, or a new
	/// one is created if none was given.
	/// </summary>
	private static ClientConnection.PingRequest Read(ClientConnection.PingRequest obj, ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (obj == null) {
				obj = new ClientConnection.PingRequest();
				ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if (obj == null) {
			obj = new ClientConnection.PingRequest();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// Like PingRequest, this request carries no fields: Write emits nothing and Read only skips.
	/// </summary>
	private static void Write(ClientConnection.ModelTimestampRequest obj, ProtoWriter writer) {
	}
	
	private static ClientConnection.ModelTimestampRequest Read(ClientConnection.ModelTimestampRequest obj, ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (obj == null) {
				obj = new ClientConnection.ModelTimestampRequest();
				ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if (obj == null) {
			obj = new ClientConnection.ModelTimestampRequest();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// This is another field-less request using the same empty-body pattern.
	/// </summary>
	private static void Write(ClientConnection.TextsRequest obj, ProtoWriter writer) {
	}
	
	private static ClientConnection.TextsRequest Read(ClientConnection.TextsRequest obj, ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (obj == null) {
				obj = new ClientConnection.TextsRequest();
				ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if (obj == null) {
			obj = new ClientConnection.TextsRequest();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// No fields, so Write emits nothing and the reader below discards whatever it finds.
	/// </summary>
	private static void Write(ClientConnection.CompressedTextsRequest obj, ProtoWriter writer) {
	}
	
	private static ClientConnection.CompressedTextsRequest Read(ClientConnection.CompressedTextsRequest obj, ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (obj == null) {
				obj = new ClientConnection.CompressedTextsRequest();
				ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if (obj == null) {
			obj = new ClientConnection.CompressedTextsRequest();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// No fields are serialized for this request.
	/// </summary>
	private static void Write(ClientConnection.PlayerRequest obj, ProtoWriter writer) {
	}
	
	private static ClientConnection.PlayerRequest Read(ClientConnection.PlayerRequest obj, ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (obj == null) {
				obj = new ClientConnection.PlayerRequest();
				ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if (obj == null) {
			obj = new ClientConnection.PlayerRequest();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// portalIds is written as repeated string field 1, one record per element. Null entries are
	/// dropped, so an array of 4 with one null reads back as 3.
	/// </summary>
	private static void Write(ClientConnection.RegisterFriendsRequest obj, ProtoWriter writer) {
		var currentValue0 = obj.portalIds;
		if (currentValue0 == null) {
			return;
		}
		var arr0 = currentValue0;
		for (var iter0 = 0; iter0 < arr0.Length; ++iter0) {
			var foundValue0 = arr0[iter0];
			if (foundValue0 == null) {
				continue;
			}
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(foundValue0, writer);
		}
	}
	
	private static ClientConnection.RegisterFriendsRequest Read(ClientConnection.RegisterFriendsRequest obj, ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					if (obj == null) {
						obj = new ClientConnection.RegisterFriendsRequest();
						ProtoReader.NoteObject(obj, source);
					}
					// Consecutive field 1 strings are read in one run and appended to the existing
					// portalIds, using the same extend-and-copy step as the deferred-link
					// parameters. For example, 1 existing id plus 2 parsed gives a 3-element array
					// with the new ids at indexes 1 and 2.
					string[] currentValue0 = obj.portalIds;
					string[] prevEntry0;
					List<string> parsedItems0 = new List<string>();
					var entryField0 = source.FieldNumber;
					do {
						string val0 = source.ReadString();
						parsedItems0.Add(val0);
					} while (source.TryReadFieldHeader(entryField0));
					prevEntry0 = currentValue0;
					var prevCount0 = prevEntry0 == null ? 0 : prevEntry0.Length;
					entryField0 = prevCount0;
					currentValue0 = new string[prevCount0 + parsedItems0.Count];
					if (entryField0 != 0) prevEntry0.CopyTo(currentValue0, 0);
					parsedItems0.CopyTo(currentValue0, entryField0);
					string[] foundValue0 = currentValue0;
					if (foundValue0 != null) {
						obj.portalIds = foundValue0;
					}
					break;
				}
				default: {
					if (obj == null) {
						obj = new ClientConnection.RegisterFriendsRequest();
						ProtoReader.NoteObject(obj, source);
					}
					source.SkipField();
					break;
				}
			}
		}
		if (obj == null) {
			obj = new ClientConnection.RegisterFriendsRequest();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// id is a plain int, so it is always written as field 1, even when 0.
	/// </summary>
	private static void Write(ClientConnection.RegionStateRequest obj, ProtoWriter writer) {
		var foundValue = obj.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(foundValue, writer);
	}
	
	private static ClientConnection.RegionStateRequest Read(ClientConnection.RegionStateRequest obj, ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					if (obj == null) {
						obj = new ClientConnection.RegionStateRequest();
						ProtoReader.NoteObject(obj, source);
					}
					obj.id = source.ReadInt32();
					break;
				}
				default: {
					if (obj == null) {
						obj = new ClientConnection.RegionStateRequest();
						ProtoReader.NoteObject(obj, source);
					}
					source.SkipField();
					break;
				}
			}
		}
		if (obj == null) {
			obj = new ClientConnection.RegionStateRequest();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// id and taskSource are always written. gameMode and idFreeHuntBuff are nullable ints written
	/// only when set, and both pass through the same local foundValue0. backpack is a nested
	/// message written length-delimited, and only when non-null.
	/// </summary>
	private static void Write(ClientConnection.EnterLocationRequest obj, ProtoWriter writer) {
		var foundValue = obj.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(foundValue, writer);
		int? foundValue0 = obj.gameMode;
		if (foundValue0.HasValue) {
			var foundValue1 = foundValue0.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(foundValue1, writer);
		}
		var foundValue2 = obj.backpack;
		if (foundValue2 != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken token0 = ProtoWriter.StartSubItem(foundValue2, writer);
			Write(foundValue2, writer);
			ProtoWriter.EndSubItem(token0, writer);
		}
		foundValue0 = obj.idFreeHuntBuff;
		if (foundValue0.HasValue) {
			var prefFoundValue0 = foundValue0.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(prefFoundValue0, writer);
		}
		var prefFoundValue1 = obj.taskSource;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(prefFoundValue1, writer);
	}
	
	private static ClientConnection.EnterLocationRequest Read(ClientConnection.EnterLocationRequest obj, ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					if (obj == null) {
						obj = new ClientConnection.EnterLocationRequest();
						ProtoReader.NoteObject(obj, source);
					}
					obj.id = source.ReadInt32();
					break;
				}
				case 2: {
					if (obj == null) {
						obj = new ClientConnection.EnterLocationRequest();
						ProtoReader.NoteObject(obj, source);
					}
					// A present field 2 always gives gameMode a value, so a null gameMode can come
					// only from the field being absent. Field 4 behaves the same way for
					// idFreeHuntBuff.
					int? foundValue1 = source.ReadInt32();
					obj.gameMode = foundValue1;
					break;
				}
				case 3: {
					if (obj == null) {
						obj = new ClientConnection.EnterLocationRequest();
						ProtoReader.NoteObject(obj, source);
					}
					// The current backpack is passed as the starting object to the Backpack
					// reader, inside a sub-item token that confines it to the nested bytes. A null
					// result leaves the old backpack in place.
					ClientConnection.Backpack currentValue0 = obj.backpack;
					SubItemToken token0 = ProtoReader.StartSubItem(source);
					ClientConnection.Backpack foundValue2 = Read(currentValue0, source);
					ProtoReader.EndSubItem(token0, source);
					if (foundValue2 != null) {
						obj.backpack = foundValue2;
					}
					break;
				}
				case 4: {
					if (obj == null) {
						obj = new ClientConnection.EnterLocationRequest();
						ProtoReader.NoteObject(obj, source);
					}
					int? foundValue1 = source.ReadInt32();
					obj.idFreeHuntBuff = foundValue1;
					break;
				}
				case 5: {
					if (obj == null) {
						obj = new ClientConnection.EnterLocationRequest();
						ProtoReader.NoteObject(obj, source);
					}
					// Like id, taskSource is overwritten by any value read, including 0.
					obj.taskSource = source.ReadInt32();
					break;
				}
				default: {
					if (obj == null) {
						obj = new ClientConnection.EnterLocationRequest();
						ProtoReader.NoteObject(obj, source);
					}
					source.SkipField();
					break;
				}
			}
		}
		if (obj == null) {
			obj = new ClientConnection.EnterLocationRequest();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// This message has a single int field, written even when idSpawnPoint is 0. A message from
	/// this writer therefore always contains field 1.
	/// </summary>
	private static void Write(ClientConnection.SpawnRequest obj, ProtoWriter writer) {
		var foundValue = obj.idSpawnPoint;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(foundValue, writer);
	}
	
	/// <summary>
	/// Field 1 overwrites idSpawnPoint and anything else is skipped. An empty input yields a new
	/// instance whose idSpawnPoint is left as initialized.
	/// </summary>
	private static ClientConnection.SpawnRequest Read(ClientConnection.SpawnRequest obj, ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					if (obj == null) {
						obj = new ClientConnection.SpawnRequest();
						ProtoReader.NoteObject(obj, source);
					}
					obj.idSpawnPoint = source.ReadInt32();
					break;
				}
				default: {
					if (obj == null) {
						obj = new ClientConnection.SpawnRequest();
						ProtoReader.NoteObject(obj, source);
					}
					source.SkipField();
					break;
				}
			}
		}
		if (obj == null) {
			obj = new ClientConnection.SpawnRequest();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// Same one-int layout as the spawn request, carrying idAnimal as field 1.
	/// </summary>
	private static void Write(ClientConnection.SpawnAnimalRequest obj, ProtoWriter writer) {
		var foundValue = obj.idAnimal;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(foundValue, writer);
	}
	
	/// <summary>
	/// Merge behaviour matches the spawn reader: field 1 replaces idAnimal, and unknown fields are
	/// skipped after the instance is created.
	/// </summary>
	private static ClientConnection.SpawnAnimalRequest Read(ClientConnection.SpawnAnimalRequest obj, ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					if (obj == null) {
						obj = new ClientConnection.SpawnAnimalRequest();
						ProtoReader.NoteObject(obj, source);
					}
					obj.idAnimal = source.ReadInt32();
					break;
				}
				default: {
					if (obj == null) {
						obj = new ClientConnection.SpawnAnimalRequest();
						ProtoReader.NoteObject(obj, source);
					}
					source.SkipField();
					break;
				}
			}
		}
		if (obj == null) {
			obj = new ClientConnection.SpawnAnimalRequest();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	
	/// <summary>
	/// Writes idSpawnedAnimal as field 1 as an int32 varint, always present, even when zero.
	/// </summary>
	private static void Write(ClientConnection.DisposeAnimalRequest obj, ProtoWriter writer) {
		var foundValue = obj.idSpawnedAnimal;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(foundValue, writer);
	}
}
