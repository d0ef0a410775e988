/*
 * Serializes and deserializes region, location, gate, licence and adventure state messages in the
 * protocol buffers wire format, as hand-written overloads on a protobuf-net TypeModel partial
 * class. Each Write emits fields in ascending field-number order and writes scalars every time. It
 * writes reference fields only when they are non-null, and wraps nested messages in
 * StartSubItem/EndSubItem around the matching Write overload. Each Read loops over field headers
 * and creates its target on first need, registering it with the reader through NoteObject. It
 * merges into any object passed in: scalars overwrite, nested messages are read into the existing
 * instance, and repeated fields are appended to the existing array. LocationStateMessage nests
 * GateStateMessage and AdventureStateMessage, which in turn hold GateItemMessage and
 * TaskStateMessage elements.
 */
using ProtoBuf.Meta;
using global::ProtoBuf;

public sealed partial class PrecompiledProtos : TypeModel
	{
		// Complex type RegionStateResponse.AttachedPerks
		private static ClientConnection.RegionStateResponse.AttachedPerks Read(ClientConnection.RegionStateResponse.AttachedPerks obj, ProtoBuf.ProtoReader reader)
		{
			// Reads fields until ReadFieldHeader returns zero, which marks the end of the
			// enclosing sub-item or stream. Field 1 is weaponId, field 2 is perkIds, and any other
			// number is skipped.
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				int num2;
				if (num != 1)
				{
					if (num != 2)
					{
						// For an unknown field the object is still created, so a message holding
						// only unknown fields yields an instance. SkipField then consumes the
						// value whatever its wire type, so extra fields from a newer sender do not
						// stop the read.
						if (obj == null)
						{
							ClientConnection.RegionStateResponse.AttachedPerks objectValue = new ClientConnection.RegionStateResponse.AttachedPerks();
							ProtoBuf.ProtoReader.NoteObject(objectValue, reader);
							obj = objectValue;
						}
						reader.SkipField();
					}
					else
					{
						if (obj == null)
						{
							ClientConnection.RegionStateResponse.AttachedPerks objectValue2 = new ClientConnection.RegionStateResponse.AttachedPerks();
							ProtoBuf.ProtoReader.NoteObject(objectValue2, reader);
							obj = objectValue2;
						}
						// perkIds is merged, not replaced: values read now are appended after any
						// the object already holds. Those may come from a caller-supplied instance
						// or from an earlier field-2 run in the same message.
						int[] array = obj.perkIds;
						int[] array2;
						System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
						// Both encodings of a repeated int are accepted. In unpacked form each
						// value has its own Variant header, and the do-while reads the value for
						// the header already consumed. TryReadFieldHeader then consumes the next
						// header only if it has the same number, so headers 2,2,2 followed by 1
						// yield three values and leave field 1 for the outer loop.
						if (reader.WireType != ProtoBuf.WireType.String)
						{
							num2 = reader.FieldNumber;
							do
							{
								list.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(num2));
						}
						else
						{
							// In packed form one length-delimited header wraps all the varints,
							// and HasSubValue stays true while bytes remain inside that length. A
							// packed block of 4, 8 and 15 therefore adds three entries. EndSubItem
							// must follow to restore the outer message's limit.
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
							{
								list.Add(reader.ReadInt32());
							}
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
						}
						int[] array3 = array;
						int num3;
						// The existing length counts as zero when the field was never set.
						// Example: obj.perkIds is [3, 5] and list holds [7, 9]. Then num3 is 2 and
						// array2 has length 4; the old values fill indexes 0–1 and the list fills
						// 2–3, giving [3, 5, 7, 9].
						if (array == null)
						{
							num3 = 0;
						}
						else
						{
							num3 = array3.Length;
						}
						num2 = num3;
						array2 = new int[num3 + list.Count];
						// Copying the old values is skipped when there are none, which also keeps
						// CopyTo from being called on a null array.
						if (num2 != 0)
						{
							array.CopyTo(array2, 0);
						}
						list.CopyTo(array2, num2);
						if (array2 != null)
						{
							obj.perkIds = array2;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						ClientConnection.RegionStateResponse.AttachedPerks objectValue3 = new ClientConnection.RegionStateResponse.AttachedPerks();
						ProtoBuf.ProtoReader.NoteObject(objectValue3, reader);
						obj = objectValue3;
					}
					// Field 1 overwrites weaponId; if it occurs more than once in a message, the
					// last value read wins.
					num2 = reader.ReadInt32();
					obj.weaponId = num2;
				}
			}
			// A message with no fields still returns a new, registered instance, so a caller that
			// passed null never gets null back.
			if (obj == null)
			{
				ClientConnection.RegionStateResponse.AttachedPerks objectValue4 = new ClientConnection.RegionStateResponse.AttachedPerks();
				ProtoBuf.ProtoReader.NoteObject(objectValue4, reader);
				obj = objectValue4;
			}
			return obj;
		}

		// Complex type RegionStateResponse.LocationStateMessage
		private static void Write(ClientConnection.RegionStateResponse.LocationStateMessage obj, ProtoBuf.ProtoWriter writer)
		{
			// obj must be non-null because it is dereferenced at once. Scalars in fields 1, 2, 7
			// and 9 are written every time, even when they are 0 or false.
			int num = obj.idLocation;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			bool flag = obj.locked;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
			// Nested messages are length-delimited. StartSubItem opens the frame and EndSubItem
			// closes it after the matching Write overload has emitted the child's fields, so the
			// two calls must stay paired around that Write.
			ClientConnection.LocationMissionStateMessage locationMission = obj.locationMission;
			if (locationMission != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(locationMission, writer);
				Write(locationMission, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			// Repeated ints are written unpacked, one Variant header per element, so [10, 20]
			// produces two field-4 entries. An empty array writes nothing, so on read the field
			// keeps whatever value the target already had.
			int[] unlockedAnimalsIds = obj.unlockedAnimalsIds;
			if (unlockedAnimalsIds != null)
			{
				foreach (int num2 in unlockedAnimalsIds)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
				}
			}
			// bossIds is written the same unpacked way under field 5; the reader accepts this or a
			// packed block.
			int[] bossIds = obj.bossIds;
			if (bossIds != null)
			{
				foreach (int num3 in bossIds)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
				}
			}
			// A null icon is omitted entirely; the Read then leaves freeHuntIcon as it was on the
			// target.
			string freeHuntIcon = obj.freeHuntIcon;
			if (freeHuntIcon != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(freeHuntIcon, writer);
			}
			bool freeHuntLocked = obj.freeHuntLocked;
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(freeHuntLocked, writer);
			// gateState is framed like locationMission and encoded by the GateStateMessage Write
			// overload below.
			ClientConnection.RegionStateResponse.GateStateMessage gateState = obj.gateState;
			if (gateState != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(gateState, writer);
				Write(gateState, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
			}
			bool runHuntLocked = obj.runHuntLocked;
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(runHuntLocked, writer);
			// validFreeHuntBuffs uses field 10, unpacked like the other int arrays.
			int[] validFreeHuntBuffs = obj.validFreeHuntBuffs;
			if (validFreeHuntBuffs != null)
			{
				foreach (int num4 in validFreeHuntBuffs)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
				}
			}
			// adventureState goes out as field 11 through the AdventureStateMessage Write at the
			// end of the class.
			ClientConnection.AdventureStateMessage adventureState = obj.adventureState;
			if (adventureState != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(adventureState, writer);
				Write(adventureState, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
			}
			// challenge is field 12, the last field written for a location.
			ClientConnection.ChallengeState challenge = obj.challenge;
			if (challenge != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoWriter.StartSubItem(challenge, writer);
				Write(challenge, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
			}
		}

		// Complex type RegionStateResponse.LocationStateMessage
		private static ClientConnection.RegionStateResponse.LocationStateMessage Read(ClientConnection.RegionStateResponse.LocationStateMessage obj, ProtoBuf.ProtoReader reader)
		{
			// Uses the same loop and dispatch as the other Read methods, across twelve fields.
			// They are 1 idLocation, 2 locked, 3 locationMission, 4 unlockedAnimalsIds, 5 bossIds,
			// 6 freeHuntIcon, 7 freeHuntLocked, 8 gateState, 9 runHuntLocked, 10
			// validFreeHuntBuffs, 11 adventureState and 12 challenge. These must match the numbers
			// used by the Write above.
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				int num2;
				if (num != 1)
				{
					bool flag;
					if (num != 2)
					{
						if (num != 3)
						{
							int[] array;
							System.Collections.Generic.List<int> list2;
							if (num != 4)
							{
								if (num != 5)
								{
									if (num != 6)
									{
										if (num != 7)
										{
											if (num != 8)
											{
												if (num != 9)
												{
													if (num != 10)
													{
														if (num != 11)
														{
															if (num != 12)
															{
																// Any other field number creates the object if
																// needed and is skipped.
																if (obj == null)
																{
																	ClientConnection.RegionStateResponse.LocationStateMessage objectValue = new ClientConnection.RegionStateResponse.LocationStateMessage();
																	ProtoBuf.ProtoReader.NoteObject(objectValue, reader);
																	obj = objectValue;
																}
																reader.SkipField();
															}
															else
															{
																if (obj == null)
																{
																	ClientConnection.RegionStateResponse.LocationStateMessage objectValue2 = new ClientConnection.RegionStateResponse.LocationStateMessage();
																	ProtoBuf.ProtoReader.NoteObject(objectValue2, reader);
																	obj = objectValue2;
																}
																// The current challenge is passed to its Read, so
																// incoming fields merge into the existing instance
																// instead of replacing it, and a second field-12
																// entry updates that same object. The result is
																// stored only when it is non-null; otherwise the old
																// value stays.
																ClientConnection.ChallengeState challenge = obj.challenge;
																ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
																ClientConnection.ChallengeState value = Read(challenge, reader);
																ProtoBuf.ProtoReader.EndSubItem(token, reader);
																ClientConnection.ChallengeState challenge2 = value;
																if (challenge2 != null)
																{
																	obj.challenge = challenge2;
																}
															}
														}
														else
														{
															if (obj == null)
															{
																ClientConnection.RegionStateResponse.LocationStateMessage objectValue3 = new ClientConnection.RegionStateResponse.LocationStateMessage();
																ProtoBuf.ProtoReader.NoteObject(objectValue3, reader);
																obj = objectValue3;
															}
															// adventureState follows the same
															// merge-into-existing pattern through the
															// AdventureStateMessage Read. That Read returns a
															// new instance when given null, so a first
															// occurrence always sets the field.
															ClientConnection.AdventureStateMessage adventureState = obj.adventureState;
															ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
															ClientConnection.AdventureStateMessage value2 = Read(adventureState, reader);
															ProtoBuf.ProtoReader.EndSubItem(token2, reader);
															ClientConnection.AdventureStateMessage adventureState2 = value2;
															if (adventureState2 != null)
															{
																obj.adventureState = adventureState2;
															}
														}
													}
													else
													{
														if (obj == null)
														{
															ClientConnection.RegionStateResponse.LocationStateMessage objectValue4 = new ClientConnection.RegionStateResponse.LocationStateMessage();
															ProtoBuf.ProtoReader.NoteObject(objectValue4, reader);
															obj = objectValue4;
														}
														// validFreeHuntBuffs accepts both unpacked and
														// packed encodings and appends to any existing
														// array, as the perkIds read in AttachedPerks does.
														array = obj.validFreeHuntBuffs;
														list2 = new System.Collections.Generic.List<int>();
														if (reader.WireType != ProtoBuf.WireType.String)
														{
															num2 = reader.FieldNumber;
															do
															{
																list2.Add(reader.ReadInt32());
															}
															while (reader.TryReadFieldHeader(num2));
														}
														else
														{
															ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(reader);
															while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
															{
																list2.Add(reader.ReadInt32());
															}
															ProtoBuf.ProtoReader.EndSubItem(token3, reader);
														}
														int[] array2 = array;
														int num3;
														if (array == null)
														{
															num3 = 0;
														}
														else
														{
															num3 = array2.Length;
														}
														num2 = num3;
														// The new array has the existing length plus the
														// count just read, with old values first.
														int[] array3 = new int[num3 + list2.Count];
														if (num2 != 0)
														{
															array.CopyTo(array3, 0);
														}
														list2.CopyTo(array3, num2);
														if (array3 != null)
														{
															obj.validFreeHuntBuffs = array3;
														}
													}
												}
												else
												{
													if (obj == null)
													{
														ClientConnection.RegionStateResponse.LocationStateMessage objectValue5 = new ClientConnection.RegionStateResponse.LocationStateMessage();
														ProtoBuf.ProtoReader.NoteObject(objectValue5, reader);
														obj = objectValue5;
													}
													// The writer sends field 9 unconditionally, so when
													// it is present it overwrites any value on a reused
													// object.
													bool value3 = reader.ReadBoolean();
													obj.runHuntLocked = value3;
												}
											}
											else
											{
												if (obj == null)
												{
													ClientConnection.RegionStateResponse.LocationStateMessage objectValue6 = new ClientConnection.RegionStateResponse.LocationStateMessage();
													ProtoBuf.ProtoReader.NoteObject(objectValue6, reader);
													obj = objectValue6;
												}
												// gateState is read into the existing instance
												// through the GateStateMessage Read, so items and
												// spammedFriends there append rather than reset.
												ClientConnection.RegionStateResponse.GateStateMessage gateState = obj.gateState;
												ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(reader);
												ClientConnection.RegionStateResponse.GateStateMessage value4 = Read(gateState, reader);
												ProtoBuf.ProtoReader.EndSubItem(token4, reader);
												ClientConnection.RegionStateResponse.GateStateMessage gateState2 = value4;
												if (gateState2 != null)
												{
													obj.gateState = gateState2;
												}
											}
										}
										else
										{
											if (obj == null)
											{
												ClientConnection.RegionStateResponse.LocationStateMessage objectValue7 = new ClientConnection.RegionStateResponse.LocationStateMessage();
												ProtoBuf.ProtoReader.NoteObject(objectValue7, reader);
												obj = objectValue7;
											}
											bool value5 = reader.ReadBoolean();
											// Field 7 sets freeHuntLocked; a repeated entry leaves
											// the last value read.
											obj.freeHuntLocked = value5;
										}
									}
									else
									{
										if (obj == null)
										{
											ClientConnection.RegionStateResponse.LocationStateMessage objectValue8 = new ClientConnection.RegionStateResponse.LocationStateMessage();
											ProtoBuf.ProtoReader.NoteObject(objectValue8, reader);
											obj = objectValue8;
										}
										// Only a non-null string replaces freeHuntIcon.
										string text = reader.ReadString();
										if (text != null)
										{
											obj.freeHuntIcon = text;
										}
									}
								}
								else
								{
									if (obj == null)
									{
										ClientConnection.RegionStateResponse.LocationStateMessage objectValue9 = new ClientConnection.RegionStateResponse.LocationStateMessage();
										ProtoBuf.ProtoReader.NoteObject(objectValue9, reader);
										obj = objectValue9;
									}
									// bossIds, under field 5, is read with the same dual-encoding
									// and append logic as field 10.
									array = obj.bossIds;
									list2 = new System.Collections.Generic.List<int>();
									if (reader.WireType != ProtoBuf.WireType.String)
									{
										num2 = reader.FieldNumber;
										do
										{
											list2.Add(reader.ReadInt32());
										}
										while (reader.TryReadFieldHeader(num2));
									}
									else
									{
										ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(reader);
										while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
										{
											list2.Add(reader.ReadInt32());
										}
										ProtoBuf.ProtoReader.EndSubItem(token5, reader);
									}
									int[] array4 = array;
									int num3;
									if (array == null)
									{
										num3 = 0;
									}
									else
									{
										num3 = array4.Length;
									}
									num2 = num3;
									int[] array5 = new int[num3 + list2.Count];
									if (num2 != 0)
									{
										array.CopyTo(array5, 0);
									}
									list2.CopyTo(array5, num2);
									if (array5 != null)
									{
										obj.bossIds = array5;
									}
								}
							}
							else
							{
								if (obj == null)
								{
									ClientConnection.RegionStateResponse.LocationStateMessage objectValue10 = new ClientConnection.RegionStateResponse.LocationStateMessage();
									ProtoBuf.ProtoReader.NoteObject(objectValue10, reader);
									obj = objectValue10;
								}
								// unlockedAnimalsIds, under field 4, follows the same pattern.
								// Example: a target holding [1] and a packed block of [2, 3] ends
								// with [1, 2, 3].
								array = obj.unlockedAnimalsIds;
								list2 = new System.Collections.Generic.List<int>();
								if (reader.WireType != ProtoBuf.WireType.String)
								{
									num2 = reader.FieldNumber;
									do
									{
										list2.Add(reader.ReadInt32());
									}
									while (reader.TryReadFieldHeader(num2));
								}
								else
								{
									ProtoBuf.SubItemToken token6 = ProtoBuf.ProtoReader.StartSubItem(reader);
									while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
									{
										list2.Add(reader.ReadInt32());
									}
									ProtoBuf.ProtoReader.EndSubItem(token6, reader);
								}
								int[] array6 = array;
								int num3;
								if (array == null)
								{
									num3 = 0;
								}
								else
								{
									num3 = array6.Length;
								}
								num2 = num3;
								int[] array7 = new int[num3 + list2.Count];
								if (num2 != 0)
								{
									array.CopyTo(array7, 0);
								}
								list2.CopyTo(array7, num2);
								if (array7 != null)
								{
									obj.unlockedAnimalsIds = array7;
								}
							}
						}
						else
						{
							if (obj == null)
							{
								ClientConnection.RegionStateResponse.LocationStateMessage objectValue11 = new ClientConnection.RegionStateResponse.LocationStateMessage();
								ProtoBuf.ProtoReader.NoteObject(objectValue11, reader);
								obj = objectValue11;
							}
							// locationMission, under field 3, is merged into the current instance
							// and kept only when the nested Read returns non-null.
							ClientConnection.LocationMissionStateMessage locationMission = obj.locationMission;
							ProtoBuf.SubItemToken token7 = ProtoBuf.ProtoReader.StartSubItem(reader);
							ClientConnection.LocationMissionStateMessage value6 = Read(locationMission, reader);
							ProtoBuf.ProtoReader.EndSubItem(token7, reader);
							ClientConnection.LocationMissionStateMessage locationMission2 = value6;
							if (locationMission2 != null)
							{
								obj.locationMission = locationMission2;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							ClientConnection.RegionStateResponse.LocationStateMessage objectValue12 = new ClientConnection.RegionStateResponse.LocationStateMessage();
							ProtoBuf.ProtoReader.NoteObject(objectValue12, reader);
							obj = objectValue12;
						}
						// Field 2 is locked.
						flag = reader.ReadBoolean();
						obj.locked = flag;
					}
				}
				else
				{
					if (obj == null)
					{
						ClientConnection.RegionStateResponse.LocationStateMessage objectValue13 = new ClientConnection.RegionStateResponse.LocationStateMessage();
						ProtoBuf.ProtoReader.NoteObject(objectValue13, reader);
						obj = objectValue13;
					}
					// Field 1 is idLocation.
					num2 = reader.ReadInt32();
					obj.idLocation = num2;
				}
			}
			// A location message with no fields still yields a new, registered instance.
			if (obj == null)
			{
				ClientConnection.RegionStateResponse.LocationStateMessage objectValue14 = new ClientConnection.RegionStateResponse.LocationStateMessage();
				ProtoBuf.ProtoReader.NoteObject(objectValue14, reader);
				obj = objectValue14;
			}
			return obj;
		}

		// Complex type RegionStateResponse.GateStateMessage
		private static void Write(ClientConnection.RegionStateResponse.GateStateMessage obj, ProtoBuf.ProtoWriter writer)
		{
			// Writes requiredGateItems, items, locked, goldNeeded and spammedFriends as fields 1
			// through 5. Fields 1, 3 and 4 are written even when zero or false.
			int num = obj.requiredGateItems;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			// Each non-null item becomes its own length-delimited field-2 entry, and null elements
			// are skipped. An array [a, null, b] therefore reads back as two items, with b moving
			// from index 2 to index 1.
			ClientConnection.RegionStateResponse.GateItemMessage[] items = obj.items;
			if (items != null)
			{
				foreach (ClientConnection.RegionStateResponse.GateItemMessage gateItemMessage in items)
				{
					if (gateItemMessage != null)
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(gateItemMessage, writer);
						Write(gateItemMessage, writer);
						ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
			bool flag = obj.locked;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
			int goldNeeded = obj.goldNeeded;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(goldNeeded, writer);
			// Each non-null string gets its own length-delimited field-5 header, and null entries
			// are dropped as with items.
			string[] spammedFriends = obj.spammedFriends;
			if (spammedFriends != null)
			{
				foreach (string text in spammedFriends)
				{
					if (text != null)
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
						ProtoBuf.ProtoWriter.WriteString(text, writer);
					}
				}
			}
		}

		// Complex type RegionStateResponse.GateStateMessage
		private static ClientConnection.RegionStateResponse.GateStateMessage Read(ClientConnection.RegionStateResponse.GateStateMessage obj, ProtoBuf.ProtoReader reader)
		{
			// Loops over field headers until zero: 1 requiredGateItems, 2 items, 3 locked, 4
			// goldNeeded, 5 spammedFriends. Any other number is skipped.
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				int num2;
				if (num != 1)
				{
					bool flag;
					ClientConnection.RegionStateResponse.GateItemMessage[] array;
					System.Collections.Generic.List<ClientConnection.RegionStateResponse.GateItemMessage> list;
					string[] array2;
					System.Collections.Generic.List<string> list2;
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								if (num != 5)
								{
									// An unknown field still forces creation of the object before
									// SkipField consumes its value.
									if (obj == null)
									{
										ClientConnection.RegionStateResponse.GateStateMessage objectValue = new ClientConnection.RegionStateResponse.GateStateMessage();
										ProtoBuf.ProtoReader.NoteObject(objectValue, reader);
										obj = objectValue;
									}
									reader.SkipField();
								}
								else
								{
									if (obj == null)
									{
										ClientConnection.RegionStateResponse.GateStateMessage objectValue2 = new ClientConnection.RegionStateResponse.GateStateMessage();
										ProtoBuf.ProtoReader.NoteObject(objectValue2, reader);
										obj = objectValue2;
									}
									// Strings are only read in unpacked form, since each value is
									// length-delimited under its own header. The do-while collects
									// a run of consecutive field-5 entries, then appends them
									// after the existing array.
									array2 = obj.spammedFriends;
									list2 = new System.Collections.Generic.List<string>();
									num2 = reader.FieldNumber;
									do
									{
										list2.Add(reader.ReadString());
									}
									while (reader.TryReadFieldHeader(num2));
									string[] array3 = array2;
									int num3;
									if (array2 == null)
									{
										num3 = 0;
									}
									else
									{
										num3 = array3.Length;
									}
									num2 = num3;
									// Example: spammedFriends holds one name and two more are
									// read, giving a three-element array with the old name at
									// index 0.
									string[] array4 = new string[num3 + list2.Count];
									if (num2 != 0)
									{
										array2.CopyTo(array4, 0);
									}
									list2.CopyTo(array4, num2);
									if (array4 != null)
									{
										obj.spammedFriends = array4;
									}
								}
							}
							else
							{
								if (obj == null)
								{
									ClientConnection.RegionStateResponse.GateStateMessage objectValue3 = new ClientConnection.RegionStateResponse.GateStateMessage();
									ProtoBuf.ProtoReader.NoteObject(objectValue3, reader);
									obj = objectValue3;
								}
								// Field 4 overwrites goldNeeded.
								num2 = reader.ReadInt32();
								obj.goldNeeded = num2;
							}
						}
						else
						{
							if (obj == null)
							{
								ClientConnection.RegionStateResponse.GateStateMessage objectValue4 = new ClientConnection.RegionStateResponse.GateStateMessage();
								ProtoBuf.ProtoReader.NoteObject(objectValue4, reader);
								obj = objectValue4;
							}
							// Field 3 overwrites locked.
							flag = reader.ReadBoolean();
							obj.locked = flag;
						}
					}
					else
					{
						if (obj == null)
						{
							ClientConnection.RegionStateResponse.GateStateMessage objectValue5 = new ClientConnection.RegionStateResponse.GateStateMessage();
							ProtoBuf.ProtoReader.NoteObject(objectValue5, reader);
							obj = objectValue5;
						}
						// Each item is read with a null target, so it becomes a new
						// GateItemMessage and is never merged into an existing element. The run is
						// then appended after the existing items, so two field-2 runs of one item
						// each leave two items.
						array = obj.items;
						list = new System.Collections.Generic.List<ClientConnection.RegionStateResponse.GateItemMessage>();
						num2 = reader.FieldNumber;
						do
						{
							System.Collections.Generic.List<ClientConnection.RegionStateResponse.GateItemMessage> list3 = list;
							// Each element is framed by its own StartSubItem/EndSubItem pair,
							// which limits the nested Read to that element's bytes.
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							ClientConnection.RegionStateResponse.GateItemMessage value = Read((ClientConnection.RegionStateResponse.GateItemMessage)null, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							list3.Add(value);
						}
						while (reader.TryReadFieldHeader(num2));
						ClientConnection.RegionStateResponse.GateItemMessage[] array5 = array;
						int num3;
						if (array == null)
						{
							num3 = 0;
						}
						else
						{
							num3 = array5.Length;
						}
						num2 = num3;
						ClientConnection.RegionStateResponse.GateItemMessage[] array6 = new ClientConnection.RegionStateResponse.GateItemMessage[num3 + list.Count];
						if (num2 != 0)
						{
							array.CopyTo(array6, 0);
						}
						list.CopyTo(array6, num2);
						if (array6 != null)
						{
							obj.items = array6;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						ClientConnection.RegionStateResponse.GateStateMessage objectValue6 = new ClientConnection.RegionStateResponse.GateStateMessage();
						ProtoBuf.ProtoReader.NoteObject(objectValue6, reader);
						obj = objectValue6;
					}
					// Field 1 overwrites requiredGateItems.
					num2 = reader.ReadInt32();
					obj.requiredGateItems = num2;
				}
			}
			// An empty gate message still yields a new instance, so the merge in
			// LocationStateMessage always gets a value back.
			if (obj == null)
			{
				ClientConnection.RegionStateResponse.GateStateMessage objectValue7 = new ClientConnection.RegionStateResponse.GateStateMessage();
				ProtoBuf.ProtoReader.NoteObject(objectValue7, reader);
				obj = objectValue7;
			}
			return obj;
		}

		// Complex type RegionStateResponse.GateItemMessage
		private static void Write(ClientConnection.RegionStateResponse.GateItemMessage obj, ProtoBuf.ProtoWriter writer)
		{
			// type is always written as field 1, and protalId as field 2 only when non-null.
			int num = obj.type;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			string protalId = obj.protalId;
			if (protalId != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(protalId, writer);
			}
		}

		// Complex type RegionStateResponse.GateItemMessage
		private static ClientConnection.RegionStateResponse.GateItemMessage Read(ClientConnection.RegionStateResponse.GateItemMessage obj, ProtoBuf.ProtoReader reader)
		{
			// Field 1 sets type and field 2 sets protalId when the string read is non-null; other
			// fields are skipped. Items are always read with a null target from the gate Read, so
			// each call builds a new instance.
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (obj == null)
						{
							ClientConnection.RegionStateResponse.GateItemMessage objectValue = new ClientConnection.RegionStateResponse.GateItemMessage();
							ProtoBuf.ProtoReader.NoteObject(objectValue, reader);
							obj = objectValue;
						}
						reader.SkipField();
					}
					else
					{
						if (obj == null)
						{
							ClientConnection.RegionStateResponse.GateItemMessage objectValue2 = new ClientConnection.RegionStateResponse.GateItemMessage();
							ProtoBuf.ProtoReader.NoteObject(objectValue2, reader);
							obj = objectValue2;
						}
						string text = reader.ReadString();
						if (text != null)
						{
							obj.protalId = text;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						ClientConnection.RegionStateResponse.GateItemMessage objectValue3 = new ClientConnection.RegionStateResponse.GateItemMessage();
						ProtoBuf.ProtoReader.NoteObject(objectValue3, reader);
						obj = objectValue3;
					}
					int num2 = reader.ReadInt32();
					obj.type = num2;
				}
			}
			// Returns a new, registered instance when no fields were present.
			if (obj == null)
			{
				ClientConnection.RegionStateResponse.GateItemMessage objectValue4 = new ClientConnection.RegionStateResponse.GateItemMessage();
				ProtoBuf.ProtoReader.NoteObject(objectValue4, reader);
				obj = objectValue4;
			}
			return obj;
		}

		// Complex type RegionStateResponse.LicenceState
		private static void Write(ClientConnection.RegionStateResponse.LicenceState obj, ProtoBuf.ProtoWriter writer)
		{
			// Writes id, points and level as fields 1, 2 and 3, each every time even when zero, so
			// a reader always receives all three.
			int id = obj.id;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(id, writer);
			int points = obj.points;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(points, writer);
			int level = obj.level;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(level, writer);
		}

		// Complex type RegionStateResponse.LicenceState
		private static ClientConnection.RegionStateResponse.LicenceState Read(ClientConnection.RegionStateResponse.LicenceState obj, ProtoBuf.ProtoReader reader)
		{
			// Field 1 sets id, 2 sets points and 3 sets level; later entries overwrite earlier
			// ones and any other number is skipped.
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				int num2;
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (obj == null)
							{
								ClientConnection.RegionStateResponse.LicenceState objectValue = new ClientConnection.RegionStateResponse.LicenceState();
								ProtoBuf.ProtoReader.NoteObject(objectValue, reader);
								obj = objectValue;
							}
							reader.SkipField();
						}
						else
						{
							if (obj == null)
							{
								ClientConnection.RegionStateResponse.LicenceState objectValue2 = new ClientConnection.RegionStateResponse.LicenceState();
								ProtoBuf.ProtoReader.NoteObject(objectValue2, reader);
								obj = objectValue2;
							}
							num2 = reader.ReadInt32();
							obj.level = num2;
						}
					}
					else
					{
						if (obj == null)
						{
							ClientConnection.RegionStateResponse.LicenceState objectValue3 = new ClientConnection.RegionStateResponse.LicenceState();
							ProtoBuf.ProtoReader.NoteObject(objectValue3, reader);
							obj = objectValue3;
						}
						num2 = reader.ReadInt32();
						obj.points = num2;
					}
				}
				else
				{
					if (obj == null)
					{
						ClientConnection.RegionStateResponse.LicenceState objectValue4 = new ClientConnection.RegionStateResponse.LicenceState();
						ProtoBuf.ProtoReader.NoteObject(objectValue4, reader);
						obj = objectValue4;
					}
					num2 = reader.ReadInt32();
					obj.id = num2;
				}
			}
			// A licence message with no fields still returns a new instance with its fields at
			// their defaults.
			if (obj == null)
			{
				ClientConnection.RegionStateResponse.LicenceState objectValue5 = new ClientConnection.RegionStateResponse.LicenceState();
				ProtoBuf.ProtoReader.NoteObject(objectValue5, reader);
				obj = objectValue5;
			}
			return obj;
		}

		// Complex type AdventureStateMessage
		private static void Write(ClientConnection.AdventureStateMessage obj, ProtoBuf.ProtoWriter writer)
		{
			// Writes idAdventure, state and prizesToCollect as fields 1 to 3 every time.
			// taskStates follows as repeated field 4, one length-delimited entry per non-null
			// element.
			int num = obj.idAdventure;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			// state is a uint written with WriteUInt32, so a value above int.MaxValue, such as
			// 3000000000, stays one unsigned varint. The Read uses ReadUInt32 to match.
			uint num2 = obj.state;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num2, writer);
			bool flag = obj.prizesToCollect;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
			ClientConnection.TaskStateMessage[] taskStates = obj.taskStates;
			if (taskStates != null)
			{
				foreach (ClientConnection.TaskStateMessage taskStateMessage in taskStates)
				{
					// Null task entries are dropped, so the array read back can be shorter than
					// the one written.
					if (taskStateMessage != null)
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(taskStateMessage, writer);
						Write(taskStateMessage, writer);
						ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		// Complex type AdventureStateMessage
		private static ClientConnection.AdventureStateMessage Read(ClientConnection.AdventureStateMessage obj, ProtoBuf.ProtoReader reader)
		{
			// Loops over field headers until zero: 1 idAdventure, 2 state, 3 prizesToCollect, 4
			// taskStates. Any other number is skipped.
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				int num2;
				if (num != 1)
				{
					bool flag;
					if (num != 2)
					{
						if (num != 3)
						{
							ClientConnection.TaskStateMessage[] array;
							System.Collections.Generic.List<ClientConnection.TaskStateMessage> list;
							if (num != 4)
							{
								if (obj == null)
								{
									ClientConnection.AdventureStateMessage objectValue = new ClientConnection.AdventureStateMessage();
									ProtoBuf.ProtoReader.NoteObject(objectValue, reader);
									obj = objectValue;
								}
								reader.SkipField();
							}
							else
							{
								if (obj == null)
								{
									ClientConnection.AdventureStateMessage objectValue2 = new ClientConnection.AdventureStateMessage();
									ProtoBuf.ProtoReader.NoteObject(objectValue2, reader);
									obj = objectValue2;
								}
								// Each task element is read with a null target and its own
								// sub-item frame, so each one is a new TaskStateMessage. The run
								// is appended after any tasks the target already held.
								array = obj.taskStates;
								list = new System.Collections.Generic.List<ClientConnection.TaskStateMessage>();
								num2 = reader.FieldNumber;
								do
								{
									System.Collections.Generic.List<ClientConnection.TaskStateMessage> list2 = list;
									ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
									ClientConnection.TaskStateMessage value = Read((ClientConnection.TaskStateMessage)null, reader);
									ProtoBuf.ProtoReader.EndSubItem(token, reader);
									list2.Add(value);
								}
								while (reader.TryReadFieldHeader(num2));
								ClientConnection.TaskStateMessage[] array2 = array;
								int num3;
								if (array == null)
								{
									num3 = 0;
								}
								else
								{
									num3 = array2.Length;
								}
								num2 = num3;
								// Example: a target with one task and a run of two new tasks ends
								// with three, the old one first.
								ClientConnection.TaskStateMessage[] array3 = new ClientConnection.TaskStateMessage[num3 + list.Count];
								if (num2 != 0)
								{
									array.CopyTo(array3, 0);
								}
								list.CopyTo(array3, num2);
								if (array3 != null)
								{
									obj.taskStates = array3;
								}
							}
						}
						else
						{
							if (obj == null)
							{
								ClientConnection.AdventureStateMessage objectValue3 = new ClientConnection.AdventureStateMessage();
								ProtoBuf.ProtoReader.NoteObject(objectValue3, reader);
								obj = objectValue3;
							}
							// Field 3 overwrites prizesToCollect.
							flag = reader.ReadBoolean();
							obj.prizesToCollect = flag;
						}
					}
					else
					{
						if (obj == null)
						{
							ClientConnection.AdventureStateMessage objectValue4 = new ClientConnection.AdventureStateMessage();
							ProtoBuf.ProtoReader.NoteObject(objectValue4, reader);
							obj = objectValue4;
						}
						// Reading state as unsigned keeps it symmetric with the writer's
						// WriteUInt32.
						uint num4 = reader.ReadUInt32();
						obj.state = num4;
					}
				}
				else
				{
					if (obj == null)
					{
						ClientConnection.AdventureStateMessage objectValue5 = new ClientConnection.AdventureStateMessage();
						ProtoBuf.ProtoReader.NoteObject(objectValue5, reader);
						obj = objectValue5;
					}
					// Field 1 overwrites idAdventure.
					num2 = reader.ReadInt32();
					obj.idAdventure = num2;
				}
			}
			// An empty adventure message still returns a new instance, which the location Read
			// then stores as adventureState.
			if (obj == null)
			{
				ClientConnection.AdventureStateMessage objectValue6 = new ClientConnection.AdventureStateMessage();
				ProtoBuf.ProtoReader.NoteObject(objectValue6, reader);
				obj = objectValue6;
			}
			return obj;
		}
	}
