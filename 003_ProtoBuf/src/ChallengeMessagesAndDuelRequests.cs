/*
 * Serializes and deserializes challenge, ad and duel messages for protobuf-net through static
 * Write and Read pairs, one pair per message type, kept in the TypeModel subclass
 * PrecompiledProtos. Each Write emits the type's fields in ascending field-number order, each with
 * a header carrying the number and wire type. Each Read loops over incoming field headers and
 * dispatches on the number through nested if/else chains. It creates the target object on demand
 * and skips field numbers it does not know. Nested messages are written and read by calling the
 * matching overload between StartSubItem and EndSubItem. Repeated fields that arrive in several
 * runs are appended onto whatever array the object already holds.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PrecompiledProtos : TypeModel {
	/// <summary>
	/// Field 1 fills locationId and field 2 fills taskId; any other number is skipped. obj may come
	/// in null, and every branch creates and registers a new instance before assigning to it, so
	/// the first field read always has a target.
	/// </summary>
	static ClientConnection.ChallengeGetTaskRewards Read(ClientConnection.ChallengeGetTaskRewards obj , ProtoReader source) {
		int num;
		// ReadFieldHeader yields 0 at the end of the message or the current sub-item, which ends
		// the loop; field numbers are always positive, so the test also excludes stray values.
		while (((num = source.ReadFieldHeader()) > 0))
		{
			
			if ((num != 1)) {
				
				if ((num != 2)) {
					if ((obj == null)) {
						ClientConnection.ChallengeGetTaskRewards new_object = new ClientConnection.ChallengeGetTaskRewards();
						// NoteObject registers the new instance with the reader before any field
						// is assigned; every creation site in this class does this in the same
						// order.
						ProtoReader.NoteObject(new_object, source);
						obj = new_object;
					}
					// SkipField consumes the unknown field's payload for its wire type, so the
					// next ReadFieldHeader starts on a real header and newer senders' extra fields
					// do not break decoding.
					source.SkipField();
				} else {
					if ((obj == null)) {
						ClientConnection.ChallengeGetTaskRewards new_object = new ClientConnection.ChallengeGetTaskRewards();
						ProtoReader.NoteObject(new_object, source);
						obj = new_object;
					}
					int val = source.ReadInt32();
					obj.taskId = val;
				}
			} else {
				if ((obj == null)) {
					ClientConnection.ChallengeGetTaskRewards new_object = new ClientConnection.ChallengeGetTaskRewards();
					ProtoReader.NoteObject(new_object, source);
					obj = new_object;
				}
				int val = source.ReadInt32();
				obj.locationId = val;
			}
		}
		
		// Reached when the input held no fields at all, so an empty message still returns a
		// default instance, never null.
		if ((obj == null)) {
			ClientConnection.ChallengeGetTaskRewards new_object = new ClientConnection.ChallengeGetTaskRewards();
			ProtoReader.NoteObject(new_object, source);
			obj = new_object;
		}
		
return obj;
	}

	/// <summary>
	/// locationId is written every time, even when it is 0, because nothing here suppresses default
	/// values. For locationId 5 the bytes are 0x08, the field-1 varint header (1 &lt;&lt; 3 | 0),
	/// then 0x05; a negative int32 takes ten bytes under standard protobuf varint encoding.
	/// </summary>
	static void Write(ClientConnection.ChallengeGetMilestoneRewards obj, ProtoWriter dest) {
		int val = obj.locationId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val, dest);
	}

	/// <summary>
	/// Reads only field 1 into locationId and skips all others, mirroring the single-field Write
	/// above.
	/// </summary>
	static ClientConnection.ChallengeGetMilestoneRewards Read(ClientConnection.ChallengeGetMilestoneRewards obj , ProtoReader source) {
		int num;
		while (((num = source.ReadFieldHeader()) > 0))
		{
			
			if ((num != 1)) {
				if ((obj == null)) {
					ClientConnection.ChallengeGetMilestoneRewards new_object = new ClientConnection.ChallengeGetMilestoneRewards();
					ProtoReader.NoteObject(new_object, source);
					obj = new_object;
				}
				source.SkipField();
			} else {
				if ((obj == null)) {
					ClientConnection.ChallengeGetMilestoneRewards new_object = new ClientConnection.ChallengeGetMilestoneRewards();
					ProtoReader.NoteObject(new_object, source);
					obj = new_object;
				}
				int val = source.ReadInt32();
				obj.locationId = val;
			}
		}
		
		if ((obj == null)) {
			ClientConnection.ChallengeGetMilestoneRewards new_object = new ClientConnection.ChallengeGetMilestoneRewards();
			ProtoReader.NoteObject(new_object, source);
			obj = new_object;
		}
		
return obj;
	}

	/// <summary>
	/// Same one-field layout as ChallengeGetMilestoneRewards: locationId as varint field 1, always
	/// emitted.
	/// </summary>
	static void Write(ClientConnection.ChallengeSkip obj, ProtoWriter dest) {
		int val = obj.locationId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val, dest);
	}

	/// <summary>
	/// Mirrors its Write: field 1 goes to locationId and anything else is skipped.
	/// </summary>
	static ClientConnection.ChallengeSkip Read(ClientConnection.ChallengeSkip obj , ProtoReader source) {
		int num;
		while (((num = source.ReadFieldHeader()) > 0))
		{
			
			if ((num != 1)) {
				if ((obj == null)) {
					ClientConnection.ChallengeSkip new_object = new ClientConnection.ChallengeSkip();
					ProtoReader.NoteObject(new_object, source);
					obj = new_object;
				}
				source.SkipField();
			} else {
				if ((obj == null)) {
					ClientConnection.ChallengeSkip new_object = new ClientConnection.ChallengeSkip();
					ProtoReader.NoteObject(new_object, source);
					obj = new_object;
				}
				int val = source.ReadInt32();
				obj.locationId = val;
			}
		}
		
		if ((obj == null)) {
			ClientConnection.ChallengeSkip new_object = new ClientConnection.ChallengeSkip();
			ProtoReader.NoteObject(new_object, source);
			obj = new_object;
		}
		
return obj;
	}

	/// <summary>
	/// Uses the same single-field layout again, with locationId always written as field 1.
	/// </summary>
	static void Write(ClientConnection.ChallengeActivateChallenge obj, ProtoWriter dest) {
		int val = obj.locationId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val, dest);
	}

	/// <summary>
	/// Any field number other than 1 is skipped, so the result holds only locationId, or 0 if field
	/// 1 never arrived.
	/// </summary>
	static ClientConnection.ChallengeActivateChallenge Read(ClientConnection.ChallengeActivateChallenge obj , ProtoReader source) {
		int num;
		while (((num = source.ReadFieldHeader()) > 0))
		{
			
			if ((num != 1)) {
				if ((obj == null)) {
					ClientConnection.ChallengeActivateChallenge new_object = new ClientConnection.ChallengeActivateChallenge();
					ProtoReader.NoteObject(new_object, source);
					obj = new_object;
				}
				source.SkipField();
			} else {
				if ((obj == null)) {
					ClientConnection.ChallengeActivateChallenge new_object = new ClientConnection.ChallengeActivateChallenge();
					ProtoReader.NoteObject(new_object, source);
					obj = new_object;
				}
				int val = source.ReadInt32();
				obj.locationId = val;
			}
		}
		
		if ((obj == null)) {
			ClientConnection.ChallengeActivateChallenge new_object = new ClientConnection.ChallengeActivateChallenge();
			ProtoReader.NoteObject(new_object, source);
			obj = new_object;
		}
		
return obj;
	}

	/// <summary>
	/// Writes two always-present varint fields, locationId as 1 and failPermanently as 2.
	/// WriteBoolean puts false on the wire as 0x10 0x00 rather than leaving it out.
	/// </summary>
	static void Write(ClientConnection.ChallengeReactivateChallenge obj, ProtoWriter dest) {
		int val = obj.locationId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val, dest);
		bool val1 = obj.failPermanently;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(val1, dest);
	}

	/// <summary>
	/// Field 2 is decoded with ReadBoolean into failPermanently; fields may arrive in either order,
	/// and a repeated number overwrites the earlier value.
	/// </summary>
	static ClientConnection.ChallengeReactivateChallenge Read(ClientConnection.ChallengeReactivateChallenge obj , ProtoReader source) {
		int num;
		while (((num = source.ReadFieldHeader()) > 0))
		{
			
			if ((num != 1)) {
				
				if ((num != 2)) {
					if ((obj == null)) {
						ClientConnection.ChallengeReactivateChallenge new_object = new ClientConnection.ChallengeReactivateChallenge();
						ProtoReader.NoteObject(new_object, source);
						obj = new_object;
					}
					source.SkipField();
				} else {
					if ((obj == null)) {
						ClientConnection.ChallengeReactivateChallenge new_object = new ClientConnection.ChallengeReactivateChallenge();
						ProtoReader.NoteObject(new_object, source);
						obj = new_object;
					}
					bool val1 = source.ReadBoolean();
					obj.failPermanently = val1;
				}
			} else {
				if ((obj == null)) {
					ClientConnection.ChallengeReactivateChallenge new_object = new ClientConnection.ChallengeReactivateChallenge();
					ProtoReader.NoteObject(new_object, source);
					obj = new_object;
				}
				int val = source.ReadInt32();
				obj.locationId = val;
			}
		}
		
		if ((obj == null)) {
			ClientConnection.ChallengeReactivateChallenge new_object = new ClientConnection.ChallengeReactivateChallenge();
			ProtoReader.NoteObject(new_object, source);
			obj = new_object;
		}
		
return obj;
	}

	/// <summary>
	/// The message has no fields, so its encoding is empty and its length prefix as a sub-item
	/// would be zero.
	/// </summary>
	static void Write(ClientConnection.ChallengeRefresh obj, ProtoWriter dest) {
	}

	/// <summary>
	/// Every header read here is skipped, so the result is always a blank instance whatever the
	/// input holds.
	/// </summary>
	static ClientConnection.ChallengeRefresh Read(ClientConnection.ChallengeRefresh obj , ProtoReader source) {
		int num;
		while (((num = source.ReadFieldHeader()) > 0))
		{
			
			if ((obj == null)) {
				ClientConnection.ChallengeRefresh new_object = new ClientConnection.ChallengeRefresh();
				ProtoReader.NoteObject(new_object, source);
				obj = new_object;
			}
			source.SkipField();
		}
		
		if ((obj == null)) {
			ClientConnection.ChallengeRefresh new_object = new ClientConnection.ChallengeRefresh();
			ProtoReader.NoteObject(new_object, source);
			obj = new_object;
		}
		
return obj;
	}

	/// <summary>
	/// Each non-null element of challenges becomes its own length-delimited field 1. Null elements
	/// are dropped, so [a, null, b] is sent as two entries and reads back as an array of length 2.
	/// A null array writes nothing.
	/// </summary>
	static void Write(ClientConnection.ChallengeRefreshResponse obj, ProtoWriter dest) {
		ClientConnection.ChallengeState[] loc1 = obj.challenges;
		if (loc1 != null)
		{
			ClientConnection.ChallengeState[] el = loc1;
			for (int i = 0; i < el.Length; i++)
			{
				ClientConnection.ChallengeState loc2 = el[i];
				if (loc2 != null) {
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					// StartSubItem reserves the length prefix for the nested message and
					// EndSubItem fills it in; the token must be handed back to the same writer,
					// and the pair must enclose exactly one nested Write.
					SubItemToken token = ProtoWriter.StartSubItem(loc2, dest);
					// Overload resolution picks the ChallengeState Write below, which emits that
					// message's fields inside the bracket.
					Write(loc2, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
	}

	/// <summary>
	/// Field 1 is the repeated ChallengeState entry list; the other numbers are skipped.
	/// </summary>
	static ClientConnection.ChallengeRefreshResponse Read(ClientConnection.ChallengeRefreshResponse obj , ProtoReader source) {
		int num;
		while (((num = source.ReadFieldHeader()) > 0))
		{
			
			if ((num != 1)) {
				if ((obj == null)) {
					ClientConnection.ChallengeRefreshResponse new_object = new ClientConnection.ChallengeRefreshResponse();
					ProtoReader.NoteObject(new_object, source);
					obj = new_object;
				}
				source.SkipField();
			} else {
				if ((obj == null)) {
					ClientConnection.ChallengeRefreshResponse new_object = new ClientConnection.ChallengeRefreshResponse();
					ProtoReader.NoteObject(new_object, source);
					obj = new_object;
				}
				ClientConnection.ChallengeState[] loc1 = obj.challenges;
				ClientConnection.ChallengeState[] newarr;
				List<ClientConnection.ChallengeState> loc3 = new List<ClientConnection.ChallengeState>();
				// FieldNumber is captured so that TryReadFieldHeader continues the do-while only
				// while the next header has the same number. A different header is left
				// unconsumed, and the outer loop reads it.
				int fieldNumber = source.FieldNumber;
				do {
					SubItemToken token = ProtoReader.StartSubItem(source);
					// Passing null makes the nested Read build a fresh ChallengeState for each
					// element instead of reusing one.
					ClientConnection.ChallengeState loc5 = Read((ClientConnection.ChallengeState)null, source);
					ProtoReader.EndSubItem(token, source);
					loc3.Add(loc5);
				} while (source.TryReadFieldHeader(fieldNumber));
				ClientConnection.ChallengeState[] loc4 = loc1;
				// Merge step: the old array is kept in front and the new run is appended. With two
				// existing entries and three just read, n is 2, the new array has length 5, and
				// the read items land at indexes 2 to 4.
				int n = ((loc1 == null) ? 0 : loc4.Length);
				newarr = new ClientConnection.ChallengeState[n + loc3.Count];
				if (n != 0) {
					loc1.CopyTo(newarr, 0);
				}
				loc3.CopyTo(newarr, n);
				ClientConnection.ChallengeState[] loc2 = newarr;
				if (loc2 != null) {
					obj.challenges = loc2;
				}
			}
		}
		
		if ((obj == null)) {
			ClientConnection.ChallengeRefreshResponse new_object = new ClientConnection.ChallengeRefreshResponse();
			ProtoReader.NoteObject(new_object, source);
			obj = new_object;
		}
		
return obj;
	}

	/// <summary>
	/// Fields 1 and 3 to 6 are plain ints that are always written. Field 2 holds the nested
	/// TaskStateMessage entries, with nulls dropped as in ChallengeRefreshResponse. Field 7 is the
	/// skippedMilestones list written unpacked.
	/// </summary>
	static void Write(ClientConnection.ChallengeState obj, ProtoWriter dest) {
		int val = obj.locationId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val, dest);
		ClientConnection.TaskStateMessage[] loc1 = obj.tasks;
		if (loc1 != null)
		{
			ClientConnection.TaskStateMessage[] el = loc1;
			for (int i = 0; i < el.Length; i++)
			{
				ClientConnection.TaskStateMessage loc2 = el[i];
				if (loc2 != null) {
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(loc2, dest);
					Write(loc2, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		int val1 = obj.milestone;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val1, dest);
		int val2 = obj.revealedTaskId;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val2, dest);
		int val3 = obj.challengeState;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val3, dest);
		int val4 = obj.remainingTime;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val4, dest);
		// Each bool gets its own header instead of one packed block: [true, false] becomes 0x38
		// 0x01 0x38 0x00, where 0x38 is field 7 with the varint wire type (7 << 3 | 0).
		bool[] loc3 = obj.skippedMilestones;
		if (loc3 != null)
		{
			bool[] el = loc3;
			for (int i = 0; i < el.Length; i++)
			{
				bool loc4 = el[i];
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
				ProtoWriter.WriteBoolean(loc4, dest);
			}
		}
	}

	/// <summary>
	/// Fields 1 and 3 to 6 are single ints, where the last value seen wins. Fields 2 and 7 are
	/// repeated and are appended onto the existing arrays. Unknown numbers are skipped.
	/// </summary>
	static ClientConnection.ChallengeState Read(ClientConnection.ChallengeState obj , ProtoReader source) {
		int num;
		while (((num = source.ReadFieldHeader()) > 0))
		{
			
			if ((num != 1)) {
				
				if ((num != 2)) {
					
					if ((num != 3)) {
						
						if ((num != 4)) {
							
							if ((num != 5)) {
								
								if ((num != 6)) {
									
									if ((num != 7)) {
										if ((obj == null)) {
											ClientConnection.ChallengeState new_object = new ClientConnection.ChallengeState();
											ProtoReader.NoteObject(new_object, source);
											obj = new_object;
										}
										source.SkipField();
									} else {
										if ((obj == null)) {
											ClientConnection.ChallengeState new_object = new ClientConnection.ChallengeState();
											ProtoReader.NoteObject(new_object, source);
											obj = new_object;
										}
										bool[] loc1 = obj.skippedMilestones;
										bool[] newarr;
										List<bool> loc3 = new List<bool>();
										// The reader accepts both protobuf encodings of repeated
										// bools. A varint wire type means unpacked entries, one
										// header each, read while the same number repeats. A
										// length-delimited wire type means a packed block of
										// varints.
										if ((source.WireType != WireType.String)) {
											int fieldNumber = source.FieldNumber;
											do {
												loc3.Add(source.ReadBoolean());
											} while (source.TryReadFieldHeader(fieldNumber));
										} else {
											SubItemToken token1 = ProtoReader.StartSubItem(source);
											while (true)
											{
												
												// HasSubValue becomes false once the packed block's
												// length is used up, which ends the loop before
												// EndSubItem.
												if ((!ProtoReader.HasSubValue(WireType.Variant, source))) {
													break;
												}
												loc3.Add(source.ReadBoolean());
											}
											ProtoReader.EndSubItem(token1, source);
										}
										// As with the message arrays, existing skippedMilestones
										// entries stay first. Several runs of field 7 in one
										// message, packed or not, therefore build up in arrival
										// order.
										bool[] loc4 = loc1;
										int n = ((loc1 == null) ? 0 : loc4.Length);
										newarr = new bool[n + loc3.Count];
										if (n != 0) {
											loc1.CopyTo(newarr, 0);
										}
										loc3.CopyTo(newarr, n);
										bool[] loc2 = newarr;
										if (loc2 != null) {
											obj.skippedMilestones = loc2;
										}
									}
								} else {
									if ((obj == null)) {
										ClientConnection.ChallengeState new_object = new ClientConnection.ChallengeState();
										ProtoReader.NoteObject(new_object, source);
										obj = new_object;
									}
									int val6 = source.ReadInt32();
									obj.remainingTime = val6;
								}
							} else {
								if ((obj == null)) {
									ClientConnection.ChallengeState new_object = new ClientConnection.ChallengeState();
									ProtoReader.NoteObject(new_object, source);
									obj = new_object;
								}
								int val5 = source.ReadInt32();
								obj.challengeState = val5;
							}
						} else {
							if ((obj == null)) {
								ClientConnection.ChallengeState new_object = new ClientConnection.ChallengeState();
								ProtoReader.NoteObject(new_object, source);
								obj = new_object;
							}
							int val4 = source.ReadInt32();
							obj.revealedTaskId = val4;
						}
					} else {
						if ((obj == null)) {
							ClientConnection.ChallengeState new_object = new ClientConnection.ChallengeState();
							ProtoReader.NoteObject(new_object, source);
							obj = new_object;
						}
						int val3 = source.ReadInt32();
						obj.milestone = val3;
					}
				} else {
					if ((obj == null)) {
						ClientConnection.ChallengeState new_object = new ClientConnection.ChallengeState();
						ProtoReader.NoteObject(new_object, source);
						obj = new_object;
					}
					ClientConnection.TaskStateMessage[] loc7 = obj.tasks;
					ClientConnection.TaskStateMessage[] newarr1;
					List<ClientConnection.TaskStateMessage> loc9 = new List<ClientConnection.TaskStateMessage>();
					// This capture ties the repeat loop to field 2, so a following field 3 header
					// ends the loop and is handled by the outer dispatch.
					int fieldNumber1 = source.FieldNumber;
					do {
						SubItemToken token = ProtoReader.StartSubItem(source);
						// Recursive call into the TaskStateMessage Read overload, confined to the
						// current sub-item by the StartSubItem token.
						ClientConnection.TaskStateMessage loc11 = Read((ClientConnection.TaskStateMessage)null, source);
						ProtoReader.EndSubItem(token, source);
						loc9.Add(loc11);
					} while (source.TryReadFieldHeader(fieldNumber1));
					ClientConnection.TaskStateMessage[] loc10 = loc7;
					int n1 = ((loc7 == null) ? 0 : loc10.Length);
					newarr1 = new ClientConnection.TaskStateMessage[n1 + loc9.Count];
					if (n1 != 0) {
						loc7.CopyTo(newarr1, 0);
					}
					loc9.CopyTo(newarr1, n1);
					ClientConnection.TaskStateMessage[] loc8 = newarr1;
					if (loc8 != null) {
						obj.tasks = loc8;
					}
				}
			} else {
				if ((obj == null)) {
					ClientConnection.ChallengeState new_object = new ClientConnection.ChallengeState();
					ProtoReader.NoteObject(new_object, source);
					obj = new_object;
				}
				int val2 = source.ReadInt32();
				obj.locationId = val2;
			}
		}
		
		if ((obj == null)) {
			ClientConnection.ChallengeState new_object = new ClientConnection.ChallengeState();
			ProtoReader.NoteObject(new_object, source);
			obj = new_object;
		}
		
return obj;
	}

	/// <summary>
	/// A null tag is left out entirely. An empty string is still written as field 1 with length 0,
	/// so the two read back differently.
	/// </summary>
	static void Write(ClientConnection.LastSeenAd obj, ProtoWriter dest) {
		string loc1 = obj.tag;
		if (loc1 != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(loc1, dest);
		}
	}

	static ClientConnection.LastSeenAd Read(ClientConnection.LastSeenAd obj , ProtoReader source) {
		int num;
		while (((num = source.ReadFieldHeader()) > 0))
		{
			
			if ((num != 1)) {
				if ((obj == null)) {
					ClientConnection.LastSeenAd new_object = new ClientConnection.LastSeenAd();
					ProtoReader.NoteObject(new_object, source);
					obj = new_object;
				}
				source.SkipField();
			} else {
				if ((obj == null)) {
					ClientConnection.LastSeenAd new_object = new ClientConnection.LastSeenAd();
					ProtoReader.NoteObject(new_object, source);
					obj = new_object;
				}
				// ReadString yields the decoded text, and tag is assigned only when it is
				// non-null; otherwise the instance keeps its prior tag.
				string loc = source.ReadString();
				if (loc != null) {
					obj.tag = loc;
				}
			}
		}
		
		if ((obj == null)) {
			ClientConnection.LastSeenAd new_object = new ClientConnection.LastSeenAd();
			ProtoReader.NoteObject(new_object, source);
			obj = new_object;
		}
		
return obj;
	}

	/// <summary>
	/// idDuel is nullable, and field 1 is written only when it has a value. A null idDuel therefore
	/// produces an empty message, while 0 produces 0x08 0x00, so the two cases stay distinct on the
	/// wire.
	/// </summary>
	static void Write(ClientConnection.RequestJoinDuel obj, ProtoWriter dest) {
		int? nullable = obj.idDuel;
		if (nullable.HasValue) {
			int value = nullable.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
	}

	static ClientConnection.RequestJoinDuel Read(ClientConnection.RequestJoinDuel obj , ProtoReader source) {
		int num;
		while (((num = source.ReadFieldHeader()) > 0))
		{
			
			if ((num != 1)) {
				if ((obj == null)) {
					ClientConnection.RequestJoinDuel new_object = new ClientConnection.RequestJoinDuel();
					ProtoReader.NoteObject(new_object, source);
					obj = new_object;
				}
				source.SkipField();
			} else {
				if ((obj == null)) {
					ClientConnection.RequestJoinDuel new_object = new ClientConnection.RequestJoinDuel();
					ProtoReader.NoteObject(new_object, source);
					obj = new_object;
				}
				int val = source.ReadInt32();
				// Any field 1 present sets HasValue, including a 0 on the wire. If field 1 is
				// absent, idDuel keeps the value the object had, which is null for a fresh
				// instance.
				int? nullable = val;
				obj.idDuel = nullable;
			}
		}
		
		if ((obj == null)) {
			ClientConnection.RequestJoinDuel new_object = new ClientConnection.RequestJoinDuel();
			ProtoReader.NoteObject(new_object, source);
			obj = new_object;
		}
		
return obj;
	}

	/// <summary>
	/// All four fields are optional. The three nullable ints (idDuel, historyStart, historyEnd) are
	/// written only when they hold a value, and portalId only when it is non-null. A message with
	/// everything unset encodes to zero bytes.
	/// </summary>
	static void Write(ClientConnection.RequestDuelInfo obj, ProtoWriter dest) {
		int? nullable = obj.idDuel;
		if (nullable.HasValue) {
			int value = nullable.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
		string loc1 = obj.portalId;
		if (loc1 != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(loc1, dest);
		}
		// The same nullable local is reused for each int field; it is reassigned before each
		// HasValue test, so no value carries over between fields.
		nullable = obj.historyStart;
		if (nullable.HasValue) {
			int value = nullable.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
		nullable = obj.historyEnd;
		if (nullable.HasValue) {
			int value = nullable.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
	}

	/// <summary>
	/// Fields 1, 3 and 4 become nullable ints when present, and field 2 becomes portalId. Fields
	/// that are absent leave the corresponding members untouched.
	/// </summary>
	static ClientConnection.RequestDuelInfo Read(ClientConnection.RequestDuelInfo obj , ProtoReader source) {
		int num;
		while (((num = source.ReadFieldHeader()) > 0))
		{
			// These locals are declared inside the loop and shared by the three int branches; each
			// branch assigns them before use.
			int val2;
			int? nullable;
			
			if ((num != 1)) {
				
				if ((num != 2)) {
					
					if ((num != 3)) {
						
						if ((num != 4)) {
							if ((obj == null)) {
								ClientConnection.RequestDuelInfo new_object = new ClientConnection.RequestDuelInfo();
								ProtoReader.NoteObject(new_object, source);
								obj = new_object;
							}
							source.SkipField();
						} else {
							if ((obj == null)) {
								ClientConnection.RequestDuelInfo new_object = new ClientConnection.RequestDuelInfo();
								ProtoReader.NoteObject(new_object, source);
								obj = new_object;
							}
							val2 = source.ReadInt32();
							nullable = val2;
							obj.historyEnd = nullable;
						}
					} else {
						if ((obj == null)) {
							ClientConnection.RequestDuelInfo new_object = new ClientConnection.RequestDuelInfo();
							ProtoReader.NoteObject(new_object, source);
							obj = new_object;
						}
						val2 = source.ReadInt32();
						nullable = val2;
						obj.historyStart = nullable;
					}
				} else {
					if ((obj == null)) {
						ClientConnection.RequestDuelInfo new_object = new ClientConnection.RequestDuelInfo();
						ProtoReader.NoteObject(new_object, source);
						obj = new_object;
					}
					string loc = source.ReadString();
					if (loc != null) {
						obj.portalId = loc;
					}
				}
			} else {
				if ((obj == null)) {
					ClientConnection.RequestDuelInfo new_object = new ClientConnection.RequestDuelInfo();
					ProtoReader.NoteObject(new_object, source);
					obj = new_object;
				}
				val2 = source.ReadInt32();
				nullable = val2;
				obj.idDuel = nullable;
			}
		}
		
		if ((obj == null)) {
			ClientConnection.RequestDuelInfo new_object = new ClientConnection.RequestDuelInfo();
			ProtoReader.NoteObject(new_object, source);
			obj = new_object;
		}
		
return obj;
	}

	/// <summary>
	/// Unlike the request types above, both idDuel and state are plain ints and always go out as
	/// varint fields 1 and 2, so a zero state is still sent.
	/// </summary>
	static void Write(ClientConnection.RequestSetDuelState obj, ProtoWriter dest) {
		int val = obj.idDuel;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val, dest);
		int val1 = obj.state;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val1, dest);
	}

	/// <summary>
	/// Field 1 maps to idDuel and field 2 to state; if either is missing, the member keeps its
	/// default of 0 on a fresh instance.
	/// </summary>
	static ClientConnection.RequestSetDuelState Read(ClientConnection.RequestSetDuelState obj , ProtoReader source) {
		int num;
		while (((num = source.ReadFieldHeader()) > 0))
		{
			
			if ((num != 1)) {
				
				if ((num != 2)) {
					if ((obj == null)) {
						ClientConnection.RequestSetDuelState new_object = new ClientConnection.RequestSetDuelState();
						ProtoReader.NoteObject(new_object, source);
						obj = new_object;
					}
					source.SkipField();
				} else {
					if ((obj == null)) {
						ClientConnection.RequestSetDuelState new_object = new ClientConnection.RequestSetDuelState();
						ProtoReader.NoteObject(new_object, source);
						obj = new_object;
					}
					int val1 = source.ReadInt32();
					obj.state = val1;
				}
			} else {
				if ((obj == null)) {
					ClientConnection.RequestSetDuelState new_object = new ClientConnection.RequestSetDuelState();
					ProtoReader.NoteObject(new_object, source);
					obj = new_object;
				}
				int val = source.ReadInt32();
				obj.idDuel = val;
			}
		}
		
		if ((obj == null)) {
			ClientConnection.RequestSetDuelState new_object = new ClientConnection.RequestSetDuelState();
			ProtoReader.NoteObject(new_object, source);
			obj = new_object;
		}
		
return obj;
	}
}
