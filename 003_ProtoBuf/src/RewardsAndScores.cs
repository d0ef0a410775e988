/*
 * Converts a group of message classes nested in ClientConnection to and from the protobuf wire
 * format by driving protobuf-net's ProtoWriter and ProtoReader directly. Each type has a static
 * Write overload that emits its fields in ascending field-number order, and most have a Read
 * overload that merges incoming fields into an existing instance or creates one. The C# compiler
 * picks overloads by the static type of the argument, so nested messages call back into other
 * Write and Read overloads of the same partial class. Nested messages are framed by
 * StartSubItem/EndSubItem pairs on both sides, and each token must go back to its own End call. A
 * Read here never returns null: the instance is made on the first field, or at the end if the data
 * held no fields.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using System.Collections.Generic;

public sealed partial class PrecompiledProtos : TypeModel {
    /// <summary>
    /// Merges fields 2 and 3 into value and creates the instance when value is null. There is no
    /// case for field 1, so a field 1 in the input falls to the default branch and is skipped. Each
    /// loop pass reads one header, and ReadFieldHeader returns 0 at the end of the stream or of the
    /// enclosing sub-item, which ends the loop.
    /// </summary>
    private static ClientConnection.Use Read(ClientConnection.Use value, ProtoReader source) {
    	int field;
        while((field = source.ReadFieldHeader()) > 0) switch(field) {
            case 2:
            // The instance is created lazily and registered with the reader through NoteObject
            // before any field is stored in it, the same pattern every case of every Read here
            // repeats.
            if(value == null) {
                ClientConnection.Use tmp = new ClientConnection.Use();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            int? tmp1 = value.idStorehouseItem;
            // The value read replaces whatever the field held, so if field 2 appears twice the
            // later one wins, as protobuf expects for a singular field.
            tmp1 = source.ReadInt32();
            value.idStorehouseItem = tmp1;
            continue;
            case 3:
            if(value == null) {
                ClientConnection.Use tmp = new ClientConnection.Use();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            int? tmp2 = value.idQuest;
            tmp2 = source.ReadInt32();
            value.idQuest = tmp2;
            continue;
            default:
            if (value == null) {
                ClientConnection.Use tmp = new ClientConnection.Use();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            // The break only leaves the switch, not the while loop, so after the unknown field's
            // payload is skipped the loop goes on to the next header.
            source.SkipField();
            break;
    	}
    	// Reached when the input held no fields at all, for example a zero-length nested message;
    	// the caller then still gets an empty, registered instance instead of null.
    	if(value == null) {
            ClientConnection.Use tmp = new ClientConnection.Use();
            ProtoReader.NoteObject(tmp, source);
            value = tmp;
        }
    	return value;
    }
    /// <summary>
    /// Writes fields 1 to 3 in order. The int and uint fields are always written, even when zero,
    /// while distance is left out when null, so a receiver keeps its own distance value in that
    /// case.
    /// </summary>
    private static void Write(ClientConnection.Notice value, ProtoWriter dest) {
        int val1 = value.idSpawnedAnimal;
        // The header packs field number and wire type into one varint: (1 << 3) | 0 gives 0x08 for
        // this varint field.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // WriteInt32 uses plain varint encoding, so an idSpawnedAnimal of 5 costs one byte but -1
        // costs ten, because a negative int32 is widened to 64 bits.
        ProtoWriter.WriteInt32(val1, dest);
        ClientConnection.MinMax tmp2 = value.distance;
        if(tmp2 != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // StartSubItem and EndSubItem bracket the nested write so the writer can put a length
            // prefix in front of the MinMax bytes; the token returned here must be handed to the
            // matching EndSubItem.
            SubItemToken tmp3 = ProtoWriter.StartSubItem(tmp2, dest);
            Write(tmp2, dest);
            ProtoWriter.EndSubItem(tmp3, dest);
        }
        uint val3 = value.position;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        // A uint varint carries 7 bits per byte, so a position of 300 is written as the two bytes
        // 0xAC 0x02.
        ProtoWriter.WriteUInt32(val3, dest);
    }

    /// <summary>
    /// Mirrors the Write above: fields 1 and 3 overwrite scalars, and field 2 merges into the
    /// existing distance object.
    /// </summary>
    private static ClientConnection.Notice Read(ClientConnection.Notice value, ProtoReader source) {
    	int field;
        while((field = source.ReadFieldHeader()) > 0) switch(field) {
            case 1:
            if(value == null) {
                ClientConnection.Notice tmp = new ClientConnection.Notice();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            int val1 = source.ReadInt32();
            value.idSpawnedAnimal = val1;
            continue;
            case 2:
            if(value == null) {
                ClientConnection.Notice tmp = new ClientConnection.Notice();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            ClientConnection.MinMax tmp2 = value.distance;
			// StartSubItem reads the length prefix and limits the nested Read to that many bytes,
			// so its loop sees header 0 at the end of the MinMax data; EndSubItem then restores
			// the outer limit.
			SubItemToken token = ProtoReader.StartSubItem(source);
            // Passing the current distance lets the nested Read merge into it instead of replacing
            // it, so a second field 2 updates the same object.
            ClientConnection.MinMax tmp3 = Read(tmp2, source);
            ProtoReader.EndSubItem(token, source);
            ClientConnection.MinMax tmp4 = tmp3;
            // Assigning the result back is what stores a newly created MinMax when distance was
            // null.
            if (tmp4 != null)
            {
                value.distance = tmp4;
            }
            continue;
            case 3:
            if(value == null) {
                ClientConnection.Notice tmp = new ClientConnection.Notice();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            uint val2 = source.ReadUInt32();
            value.position = val2;
            continue;
            default:
            if(value == null) {
                ClientConnection.Notice tmp = new ClientConnection.Notice();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            source.SkipField();
            break;
    	}
    	if(value == null) {
            ClientConnection.Notice tmp = new ClientConnection.Notice();
            ProtoReader.NoteObject(tmp, source);
            value = tmp;
        }
    	return value;
    }
    /// <summary>
    /// Writes each list element as its own field 1 sub-message, then position only when it has a
    /// value.
    /// </summary>
    private static void Write(ClientConnection.Rewards value, ProtoWriter dest) {
        ClientConnection.ItemRef[] tmp0 = value.list;
        if(tmp0 != null) {
            for(int i = 0; i < tmp0.Length; i++) {
                ClientConnection.ItemRef tmp1 = tmp0[i];
                // Null entries are skipped with no placeholder, so an array {a, null, b} is read
                // back as two elements and every index after the gap shifts down by one.
                if(tmp1 == null) continue;
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken tmp2 = ProtoWriter.StartSubItem(tmp1, dest);
                Write(tmp1, dest);
                ProtoWriter.EndSubItem(tmp2, dest);
            }
        }
        int? val2 = value.position;
        // A null position writes nothing, so after a round trip the receiver's position stays as
        // it was instead of becoming 0.
        if(val2 != null) {
            int tmp3 = (int)val2;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp3, dest);
        }
    }

    private static ClientConnection.Rewards Read(ClientConnection.Rewards value, ProtoReader source) {
    	int field;
        while((field = source.ReadFieldHeader()) > 0) switch(field) {
            case 1: 
            {
                if(value == null) {
                    ClientConnection.Rewards tmp = new ClientConnection.Rewards();
                    ProtoReader.NoteObject(tmp, source);
                    value = tmp;
                }
                // Repeated field 1 is appended to whatever list already holds: cnt4 is the old
                // length, or 0 when list is null, and the new elements go after it.
                ClientConnection.ItemRef[] tmpArr4 = value.list;
                int cnt4 = tmpArr4 == null ? 0 : tmpArr4.Length;
                List<ClientConnection.ItemRef> lst4 = new List<ClientConnection.ItemRef>();
                // The current field number is kept so that TryReadFieldHeader below only consumes
                // the next header when it repeats the same field; any other header is left in
                // place for the outer loop.
                field = source.FieldNumber;
                do {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Null is passed instead of an existing element, so each repeated entry
                    // becomes a new ItemRef rather than merging into an old one.
                    ClientConnection.ItemRef tmp = Read((ClientConnection.ItemRef)null, source);
                    ProtoReader.EndSubItem(token, source);
                    lst4.Add(tmp);
                } while(source.TryReadFieldHeader(field));
                // Array.Resize on a null array creates one of the requested size. Example: list
                // holds 2 items and 3 consecutive field 1 entries arrive, so the array grows to 5
                // and the new items land at indexes 2, 3 and 4. Entries split by another field
                // arrive in separate passes, and each pass appends again.
                Array.Resize(ref tmpArr4, cnt4 + lst4.Count);
                lst4.CopyTo(tmpArr4, cnt4);
                ClientConnection.ItemRef[] tmp1 = tmpArr4;
                // After the resize tmp1 always refers to an array, so list is always replaced by
                // the grown copy.
                if (tmp1 != null)
                {
                    value.list = tmp1;
                }
            } continue;
            case 2:
            if(value == null) {
                ClientConnection.Rewards tmp = new ClientConnection.Rewards();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            int? tmp2 = value.position;
            // The int read is wrapped into the nullable field, so a present field 2 always leaves
            // position with a value, even when that value is 0.
            tmp2 = source.ReadInt32();
            value.position = tmp2;
            continue;
            default:
            if(value == null) {
                ClientConnection.Rewards tmp = new ClientConnection.Rewards();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            source.SkipField();
            break;
    	}
    	if(value == null) {
            ClientConnection.Rewards tmp = new ClientConnection.Rewards();
            ProtoReader.NoteObject(tmp, source);
            value = tmp;
        }
    	return value;
    }
    /// <summary>
    /// Writes items as repeated field 1, common as field 2 and randomRewards as repeated field 3.
    /// Null arrays, null array entries and a null common produce no bytes at all.
    /// </summary>
    private static void Write(ClientConnection.RewardSet value, ProtoWriter dest) {
        ClientConnection.ItemRef[] tmp0 = value.items;
        if(tmp0 != null) {
            for(int i = 0; i < tmp0.Length; i++) {
                ClientConnection.ItemRef tmp1 = tmp0[i];
                // As in the Rewards writer, a null entry is dropped, so the array read back can be
                // shorter than the one written.
                if(tmp1 == null) continue;
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken tmp2 = ProtoWriter.StartSubItem(tmp1, dest);
                Write(tmp1, dest);
                ProtoWriter.EndSubItem(tmp2, dest);
            }
        }
        ClientConnection.Common tmp3 = value.common;
        if(tmp3 != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken tmp4 = ProtoWriter.StartSubItem(tmp3, dest);
            Write(tmp3, dest);
            ProtoWriter.EndSubItem(tmp4, dest);
        }
        ClientConnection.RandomReward[] tmp5 = value.randomRewards;
        if(tmp5 != null) {
            for(int i = 0; i < tmp5.Length; i++) {
                ClientConnection.RandomReward tmp6 = tmp5[i];
                // Null RandomReward entries are skipped the same way, keeping only non-null
                // elements on the wire.
                if(tmp6 == null) continue;
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                SubItemToken tmp7 = ProtoWriter.StartSubItem(tmp6, dest);
                Write(tmp6, dest);
                ProtoWriter.EndSubItem(tmp7, dest);
            }
        }
    }

    private static ClientConnection.RewardSet Read(ClientConnection.RewardSet value, ProtoReader source) {
    	int field;
        while((field = source.ReadFieldHeader()) > 0) switch(field) {
            case 1: 
            {
                if(value == null) {
                    ClientConnection.RewardSet tmp = new ClientConnection.RewardSet();
                    ProtoReader.NoteObject(tmp, source);
                    value = tmp;
                }
                // Works like the Rewards list: new field 1 elements are appended after the cnt81
                // elements items already holds.
                ClientConnection.ItemRef[] tmpArr81 = value.items;
                int cnt81 = tmpArr81 == null ? 0 : tmpArr81.Length;
                List<ClientConnection.ItemRef> lst81 = new List<ClientConnection.ItemRef>();
                field = source.FieldNumber;
                do {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Each element is read into a fresh ItemRef because null is passed as the
                    // target.
                    ClientConnection.ItemRef tmp = Read((ClientConnection.ItemRef)null, source);
                    ProtoReader.EndSubItem(token, source);
                    lst81.Add(tmp);
                } while(source.TryReadFieldHeader(field));
                Array.Resize(ref tmpArr81, cnt81 + lst81.Count);
                lst81.CopyTo(tmpArr81, cnt81);
                ClientConnection.ItemRef[] tmp80 = tmpArr81;
                if (tmp80 != null)
                {
                    value.items = tmp80;
                }
            } continue;
            case 2:
            if(value == null) {
                ClientConnection.RewardSet tmp = new ClientConnection.RewardSet();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            // common is merged rather than replaced: the existing object is passed to the nested
            // Read, and a new one is created only when common was null.
            ClientConnection.Common tmp82 = value.common;
			SubItemToken token84 = ProtoReader.StartSubItem(source);
            ClientConnection.Common tmp83 = Read(tmp82, source);
            ProtoReader.EndSubItem(token84, source);
            ClientConnection.Common tmp85 = tmp83;
            if (tmp85 != null)
            {
                value.common = tmp85;
            }
            continue;
            case 3:
            {
                if(value == null) {
                    ClientConnection.RewardSet tmp = new ClientConnection.RewardSet();
                    ProtoReader.NoteObject(tmp, source);
                    value = tmp;
                }
                // Repeated field 3 follows the same append scheme, reading each RandomReward into
                // a new object and adding it after the existing randomRewards entries.
                ClientConnection.RandomReward[] tmpArr105 = value.randomRewards;
                int cnt105 = tmpArr105 == null ? 0 : tmpArr105.Length;
                List<ClientConnection.RandomReward> lst105 = new List<ClientConnection.RandomReward>();
                field = source.FieldNumber;
                do {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ClientConnection.RandomReward tmp = Read((ClientConnection.RandomReward)null, source);
                    ProtoReader.EndSubItem(token, source);
                    lst105.Add(tmp);
                } while(source.TryReadFieldHeader(field));
                // Example: randomRewards is null and two field 3 entries arrive in a row, so
                // cnt105 is 0 and a new two-element array is built.
                Array.Resize(ref tmpArr105, cnt105 + lst105.Count);
                lst105.CopyTo(tmpArr105, cnt105);
                ClientConnection.RandomReward[] tmp104 = tmpArr105;
                if (tmp104 != null)
                {
                    value.randomRewards = tmp104;
                }
            } continue;
            default:
            if(value == null) {
                ClientConnection.RewardSet tmp = new ClientConnection.RewardSet();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            source.SkipField();
            break;
    	}
    	if(value == null) {
            ClientConnection.RewardSet tmp = new ClientConnection.RewardSet();
            ProtoReader.NoteObject(tmp, source);
            value = tmp;
        }
    	return value;
    }
    /// <summary>
    /// Writes score, position and favWeaponId every time and the three nested messages only when
    /// set, keeping field numbers 1 to 6 in ascending order.
    /// </summary>
    private static void Write(ClientConnection.PositionScore value, ProtoWriter dest) {
        float val1 = value.score;
        // Fixed32 stores the float as four little-endian bytes, so header 0x0D, from (1 << 3) | 5,
        // is always followed by exactly four bytes whatever the score.
        ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(val1, dest);
        ClientConnection.Profile tmp2 = value.profile;
        if(tmp2 != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken tmp3 = ProtoWriter.StartSubItem(tmp2, dest);
            Write(tmp2, dest);
            ProtoWriter.EndSubItem(tmp3, dest);
        }
        uint val4 = value.position;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val4, dest);
        ClientConnection.HuntedAnimalMessage tmp5 = value.hunted;
        // A null hunted writes no field 4, so a receiver merging into an older object keeps its
        // previous hunted value.
        if(tmp5 != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            SubItemToken tmp6 = ProtoWriter.StartSubItem(tmp5, dest);
            Write(tmp5, dest);
            ProtoWriter.EndSubItem(tmp6, dest);
        }
        ClientConnection.LocationScoreMessage tmp7 = value.location;
        if(tmp7 != null) {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            SubItemToken tmp8 = ProtoWriter.StartSubItem(tmp7, dest);
            Write(tmp7, dest);
            ProtoWriter.EndSubItem(tmp8, dest);
        }
        int val9 = value.favWeaponId;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val9, dest);
    }

    /// <summary>
    /// Mirrors the PositionScore writer: scalars in fields 1, 3 and 6 overwrite, and the nested
    /// messages in fields 2, 4 and 5 each merge into the object already held.
    /// </summary>
    private static ClientConnection.PositionScore Read(ClientConnection.PositionScore value, ProtoReader source) {
    	int field;
        while((field = source.ReadFieldHeader()) > 0) switch(field) {
            case 1:
            if(value == null) {
                ClientConnection.PositionScore tmp = new ClientConnection.PositionScore();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            // ReadSingle expects the four-byte Fixed32 layout the writer uses for score.
            float val10 = source.ReadSingle();
            value.score = val10;
            continue;
            case 2:
            if(value == null) {
                ClientConnection.PositionScore tmp = new ClientConnection.PositionScore();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            ClientConnection.Profile tmp11 = value.profile;
			SubItemToken token13 = ProtoReader.StartSubItem(source);
            // The existing profile is passed in so its fields not present in this sub-item keep
            // their values.
            ClientConnection.Profile tmp12 = Read(tmp11, source);
            ProtoReader.EndSubItem(token13, source);
            ClientConnection.Profile tmp14 = tmp12;
            if (tmp14 != null)
            {
                value.profile = tmp14;
            }
            continue;
            case 3:
            if(value == null) {
                ClientConnection.PositionScore tmp = new ClientConnection.PositionScore();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            uint val11 = source.ReadUInt32();
            value.position = val11;
            continue;
            case 4:
            if(value == null) {
                ClientConnection.PositionScore tmp = new ClientConnection.PositionScore();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            ClientConnection.HuntedAnimalMessage tmp15 = value.hunted;
			SubItemToken token17 = ProtoReader.StartSubItem(source);
            // Same merge pattern for hunted: the nested Read fills the existing object or creates
            // one when hunted is null.
            ClientConnection.HuntedAnimalMessage tmp16 = Read(tmp15, source);
            ProtoReader.EndSubItem(token17, source);
            ClientConnection.HuntedAnimalMessage tmp18 = tmp16;
            if (tmp18 != null)
            {
                value.hunted = tmp18;
            }
            continue;
            case 5:
            if(value == null) {
                ClientConnection.PositionScore tmp = new ClientConnection.PositionScore();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            ClientConnection.LocationScoreMessage tmp19 = value.location;
			SubItemToken token21 = ProtoReader.StartSubItem(source);
            // The location sub-item is bounded by its own length prefix, so an unknown field
            // inside it is skipped by the nested Read without touching the outer fields.
            ClientConnection.LocationScoreMessage tmp20 = Read(tmp19, source);
            ProtoReader.EndSubItem(token21, source);
            ClientConnection.LocationScoreMessage tmp22 = tmp20;
            if (tmp22 != null)
            {
                value.location = tmp22;
            }
            continue;
            case 6:
            if(value == null) {
                ClientConnection.PositionScore tmp = new ClientConnection.PositionScore();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            // favWeaponId is read as a varint int32, matching the WriteInt32 the writer uses.
            int val12 = source.ReadInt32();
            value.favWeaponId = val12;
            continue;
            default:
            if(value == null) {
                ClientConnection.PositionScore tmp = new ClientConnection.PositionScore();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            source.SkipField();
            break;
    	}
    	if(value == null) {
            ClientConnection.PositionScore tmp = new ClientConnection.PositionScore();
            ProtoReader.NoteObject(tmp, source);
            value = tmp;
        }
    	return value;
    }
    /// <summary>
    /// Writes ten scalar fields every time, floats as Fixed32 and ints as varints, then
    /// personalRecords unpacked with one field 11 header per element.
    /// </summary>
    private static void Write(ClientConnection.HuntedAnimalMessage value, ProtoWriter dest) {
        int val1 = value.idAnimal;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val1, dest);
        int val2 = value.weaponId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val2, dest);
        float val3 = value.weight;
        ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(val3, dest);
        float val4 = value.distance;
        ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(val4, dest);
        float val5 = value.damage;
        ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(val5, dest);
        float val6 = value.distanceFactor;
        ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(val6, dest);
        float val7 = value.damageFactor;
        ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(val7, dest);
        float val8 = value.points;
        ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(val8, dest);
        int val9 = value.target;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val9, dest);
        float val10 = value.basePoints;
        ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(val10, dest);
        int[] tmp11 = value.personalRecords;
        if(tmp11 != null) {
            for(int i = 0; i < tmp11.Length; i++) {
                int tmp12 = tmp11[i];
                // Every element gets its own header, so records {1, 2, 3} are written as 0x58 0x01
                // 0x58 0x02 0x58 0x03, where 0x58 is (11 << 3) | 0.
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp12, dest);
            }
        }
    }

    /// <summary>
    /// Reads the scalar fields 1 to 10 by overwriting, and field 11 by appending to personalRecords
    /// in either of the two layouts protobuf allows for repeated numbers.
    /// </summary>
    private static ClientConnection.HuntedAnimalMessage Read(ClientConnection.HuntedAnimalMessage value, ProtoReader source) {
    	int field;
        while((field = source.ReadFieldHeader()) > 0) switch(field) {
            case 1:
            if(value == null) {
                ClientConnection.HuntedAnimalMessage tmp = new ClientConnection.HuntedAnimalMessage();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            int val13 = source.ReadInt32();
            value.idAnimal = val13;
            continue;
            case 2:
            if(value == null) {
                ClientConnection.HuntedAnimalMessage tmp = new ClientConnection.HuntedAnimalMessage();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            int val14 = source.ReadInt32();
            value.weaponId = val14;
            continue;
            case 3:
            if(value == null) {
                ClientConnection.HuntedAnimalMessage tmp = new ClientConnection.HuntedAnimalMessage();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            // Fields 3 through 8 and 10 are all Fixed32 floats, each read with ReadSingle in the
            // same way.
            float val15 = source.ReadSingle();
            value.weight = val15;
            continue;
            case 4:
            if(value == null) {
                ClientConnection.HuntedAnimalMessage tmp = new ClientConnection.HuntedAnimalMessage();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            float val16 = source.ReadSingle();
            value.distance = val16;
            continue;
            case 5:
            if(value == null) {
                ClientConnection.HuntedAnimalMessage tmp = new ClientConnection.HuntedAnimalMessage();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            float val17 = source.ReadSingle();
            value.damage = val17;
            continue;
            case 6:
            if(value == null) {
                ClientConnection.HuntedAnimalMessage tmp = new ClientConnection.HuntedAnimalMessage();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            float val18 = source.ReadSingle();
            value.distanceFactor = val18;
            continue;
            case 7:
            if(value == null) {
                ClientConnection.HuntedAnimalMessage tmp = new ClientConnection.HuntedAnimalMessage();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            float val19 = source.ReadSingle();
            value.damageFactor = val19;
            continue;
            case 8:
            if(value == null) {
                ClientConnection.HuntedAnimalMessage tmp = new ClientConnection.HuntedAnimalMessage();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            float val20 = source.ReadSingle();
            value.points = val20;
            continue;
            case 9:
            if(value == null) {
                ClientConnection.HuntedAnimalMessage tmp = new ClientConnection.HuntedAnimalMessage();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            int val21 = source.ReadInt32();
            value.target = val21;
            continue;
            case 10:
            if(value == null) {
                ClientConnection.HuntedAnimalMessage tmp = new ClientConnection.HuntedAnimalMessage();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            float val22 = source.ReadSingle();
            value.basePoints = val22;
            continue;
            case 11: 
            {
                if(value == null) {
                    ClientConnection.HuntedAnimalMessage tmp = new ClientConnection.HuntedAnimalMessage();
                    ProtoReader.NoteObject(tmp, source);
                    value = tmp;
                }
                int[] tmpArr206 = value.personalRecords;
                int cnt206 = tmpArr206 == null ? 0 : tmpArr206.Length;
                List<int> lst206 = new List<int>();
                // A non-String wire type means unpacked data: one element per header, gathered
                // while the same field number repeats. A String wire type means a packed block, a
                // length prefix followed by varints back to back.
                if((source.WireType != WireType.String)) {
                    field = source.FieldNumber;
                    do {
                        int tmp = source.ReadInt32();
                        lst206.Add(tmp);
                    } while(source.TryReadFieldHeader(field));
                } else {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // HasSubValue reports whether bytes remain inside the packed block, so reading
                    // stops exactly at its end: a block of length 3 holding 0x01 0x02 0x03 adds 1,
                    // 2 and 3 and then ends.
                    while(ProtoReader.HasSubValue(WireType.Variant, source)) {
                        int tmp207 = source.ReadInt32();
                        lst206.Add(tmp207);
                    }
                    ProtoReader.EndSubItem(token, source);
                }
                // Both layouts append the same way. Example: personalRecords holds {7} and a
                // packed block yields 1, 2, 3, so the array becomes {7, 1, 2, 3}.
                Array.Resize(ref tmpArr206, cnt206 + lst206.Count);
                lst206.CopyTo(tmpArr206, cnt206);
                int[] tmp208 = tmpArr206;
                if (tmp208 != null)
                {
                    value.personalRecords = tmp208;
                }
            } continue;
            default:
            if(value == null) {
                ClientConnection.HuntedAnimalMessage tmp = new ClientConnection.HuntedAnimalMessage();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            source.SkipField();
            break;
    	}
    	if(value == null) {
            ClientConnection.HuntedAnimalMessage tmp = new ClientConnection.HuntedAnimalMessage();
            ProtoReader.NoteObject(tmp, source);
            value = tmp;
        }
    	return value;
    }
    /// <summary>
    /// Writes all three fields every time, so a zero locationId, a zero weaponId and a 0 score are
    /// still sent.
    /// </summary>
    private static void Write(ClientConnection.LocationScoreMessage value, ProtoWriter dest) {
        int val1 = value.locationId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val1, dest);
        int val2 = value.weaponId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val2, dest);
        float val3 = value.score;
        ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(val3, dest);
    }

    /// <summary>
    /// Overwrites locationId, weaponId and score as they arrive; fields left out of the input keep
    /// the values value already had.
    /// </summary>
    private static ClientConnection.LocationScoreMessage Read(ClientConnection.LocationScoreMessage value, ProtoReader source) {
    	int field;
        while((field = source.ReadFieldHeader()) > 0) switch(field) {
            case 1:
            if(value == null) {
                ClientConnection.LocationScoreMessage tmp = new ClientConnection.LocationScoreMessage();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            int val29 = source.ReadInt32();
            value.locationId = val29;
            continue;
            case 2:
            if(value == null) {
                ClientConnection.LocationScoreMessage tmp = new ClientConnection.LocationScoreMessage();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            int val30 = source.ReadInt32();
            value.weaponId = val30;
            continue;
            case 3:
            if(value == null) {
                ClientConnection.LocationScoreMessage tmp = new ClientConnection.LocationScoreMessage();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            // score arrives as Fixed32, so ReadSingle consumes exactly four bytes.
            float val31 = source.ReadSingle();
            value.score = val31;
            continue;
            default:
            if(value == null) {
                ClientConnection.LocationScoreMessage tmp = new ClientConnection.LocationScoreMessage();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            source.SkipField();
            break;
    	}
    	if(value == null) {
            ClientConnection.LocationScoreMessage tmp = new ClientConnection.LocationScoreMessage();
            ProtoReader.NoteObject(tmp, source);
            value = tmp;
        }
    	return value;
    }
    /// <summary>
    /// type is always written, so even a type of 0 produces two bytes: header 0x08 and value 0x00.
    /// </summary>
    private static void Write(ClientConnection.StatsAction value, ProtoWriter dest) {
        uint val1 = value.type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val1, dest);
    }

    /// <summary>
    /// Only field 1 is known; every other field is skipped, and empty input still yields a new
    /// StatsAction.
    /// </summary>
    private static ClientConnection.StatsAction Read(ClientConnection.StatsAction value, ProtoReader source) {
    	int field;
        while((field = source.ReadFieldHeader()) > 0) switch(field) {
            case 1:
            if(value == null) {
                ClientConnection.StatsAction tmp = new ClientConnection.StatsAction();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            // The uint is read as a plain varint, so 300 arrives as 0xAC 0x02 and is stored
            // unchanged.
            uint val32 = source.ReadUInt32();
            value.type = val32;
            continue;
            default:
            if(value == null) {
                ClientConnection.StatsAction tmp = new ClientConnection.StatsAction();
                ProtoReader.NoteObject(tmp, source);
                value = tmp;
            }
            source.SkipField();
            break;
    	}
    	if(value == null) {
            ClientConnection.StatsAction tmp = new ClientConnection.StatsAction();
            ProtoReader.NoteObject(tmp, source);
            value = tmp;
        }
    	return value;
    }
    /// <summary>
    /// Writes animal as field 2 and species as field 3, each only when not null. If both are set
    /// both are written, and if neither is set the message has no bytes, which inside a parent
    /// becomes a zero-length sub-item.
    /// </summary>
    private static void Write(ClientConnection.UnlockRef value, ProtoWriter dest) {
        ClientConnection.AnimalRef tmp1 = value.animal;
        if(tmp1 != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // The AnimalRef bytes are length-prefixed through this token, and the same framing is
            // used for species below.
            SubItemToken tmp2 = ProtoWriter.StartSubItem(tmp1, dest);
            Write(tmp1, dest);
            ProtoWriter.EndSubItem(tmp2, dest);
        }
        ClientConnection.SpeciesRef tmp3 = value.species;
        if(tmp3 != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken tmp4 = ProtoWriter.StartSubItem(tmp3, dest);
            Write(tmp3, dest);
            ProtoWriter.EndSubItem(tmp4, dest);
        }
    }
}
