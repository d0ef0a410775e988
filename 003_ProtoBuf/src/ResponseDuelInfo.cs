/*
 * Converts a duel response, and the player descriptions and history events nested inside it, to
 * and from the protocol buffers wire format using protobuf-net's ProtoWriter and ProtoReader
 * directly. Each Write emits its fields in ascending field-number order. Nested messages go to the
 * matching Write overload inside a StartSubItem/EndSubItem pair. Each Read loops over field
 * headers, branches on the field number and reads nested messages through the matching Read
 * overload, bracketed the same way. The Read methods create their target only when the first field
 * arrives, fill an instance passed in, append to repeated fields rather than replace them, and
 * skip unknown field numbers.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PrecompiledProtos : TypeModel
{
	/// <summary>
	/// Writes a duel response as fields 1 to 16 in order. The five plain int fields (1, 2, 3, 12
	/// and 14) are always written, even when zero. The nullable ints are written only when they
	/// hold a value, so an absent value and a zero value stay distinct after a round trip. Each
	/// repeated message field becomes one length-delimited entry per non-null element. A null array
	/// writes nothing for that field.
	/// </summary>
	private static void Write(ClientConnection.ResponseDuelInfo responseDuelInfo, ProtoWriter writer)
	{
		// Field 1 is written unconditionally: an idDuel of 0 still produces a one-byte header and
		// a one-byte varint value.
		int idDuel = responseDuelInfo.idDuel;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(idDuel, writer);
		int state = responseDuelInfo.state;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(state, writer);
		int locationId = responseDuelInfo.locationId;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(locationId, writer);
		// Each non-null profile becomes its own field-4 entry. StartSubItem returns a token that
		// must reach EndSubItem before any other field is written, so the writer can close that
		// entry's length prefix. Null elements are dropped, so three profiles with a null in the
		// middle read back as an array of two.
		ClientConnection.Profile[] obsoletePlayers = responseDuelInfo.obsoletePlayers;
		// One token variable serves every repeated field below; each use is a complete Start/End
		// pair before the next begins.
		SubItemToken subItemToken;
		if (obsoletePlayers != null)
		{
			int num = obsoletePlayers.Length;
			for (int i = 0; i < num; i++)
			{
				ClientConnection.Profile profile = obsoletePlayers[i];
				if (profile != null)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					subItemToken = ProtoWriter.StartSubItem(profile, writer);
					PrecompiledProtos.Write(profile, writer);
					ProtoWriter.EndSubItem(subItemToken, writer);
				}
			}
		}
		// The local named timestamp is reused for each nullable int field that follows:
		// creationTimestamp, deadlineTimestamp, historyStart, eloRewardMin and eloRewardMax. A
		// field without a value is left out of the output. A value of 0 is still written with its
		// header.
		int? timestamp = responseDuelInfo.timestamp;
		if (timestamp != null)
		{
			int valueOrDefault = timestamp.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(valueOrDefault, writer);
		}
		timestamp = responseDuelInfo.creationTimestamp;
		if (timestamp != null)
		{
			int valueOrDefault2 = timestamp.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(valueOrDefault2, writer);
		}
		timestamp = responseDuelInfo.deadlineTimestamp;
		if (timestamp != null)
		{
			int valueOrDefault3 = timestamp.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(valueOrDefault3, writer);
		}
		// Records follow the same per-element pattern as field 4, each written through the
		// ChampionshipRecord overload as a field-8 entry.
		ClientConnection.ChampionshipRecord[] records = responseDuelInfo.records;
		if (records != null)
		{
			for (int i = 0; i < records.Length; i++)
			{
				ClientConnection.ChampionshipRecord championshipRecord = records[i];
				if (championshipRecord != null)
				{
					ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
					subItemToken = ProtoWriter.StartSubItem(championshipRecord, writer);
					PrecompiledProtos.Write(championshipRecord, writer);
					ProtoWriter.EndSubItem(subItemToken, writer);
				}
			}
		}
		// historyStart is optional like the other nullable fields, so a response without it writes
		// no field 9.
		timestamp = responseDuelInfo.historyStart;
		if (timestamp != null)
		{
			int valueOrDefault4 = timestamp.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(valueOrDefault4, writer);
		}
		// Each history event is written through the HistoryEvent overload in this class. That
		// overload in turn nests the hunted and task sub-messages inside this field-10 entry.
		ClientConnection.ResponseDuelInfo.HistoryEvent[] historyEvents = responseDuelInfo.historyEvents;
		if (historyEvents != null)
		{
			for (int i = 0; i < historyEvents.Length; i++)
			{
				ClientConnection.ResponseDuelInfo.HistoryEvent historyEvent = historyEvents[i];
				if (historyEvent != null)
				{
					ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
					subItemToken = ProtoWriter.StartSubItem(historyEvent, writer);
					PrecompiledProtos.Write(historyEvent, writer);
					ProtoWriter.EndSubItem(subItemToken, writer);
				}
			}
		}
		// Each player goes through the PlayerDescription overload in this class, which nests its
		// own profile sub-message inside this field-11 entry.
		ClientConnection.ResponseDuelInfo.PlayerDescription[] players = responseDuelInfo.players;
		if (players != null)
		{
			for (int i = 0; i < players.Length; i++)
			{
				ClientConnection.ResponseDuelInfo.PlayerDescription playerDescription = players[i];
				if (playerDescription != null)
				{
					ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
					subItemToken = ProtoWriter.StartSubItem(playerDescription, writer);
					PrecompiledProtos.Write(playerDescription, writer);
					ProtoWriter.EndSubItem(subItemToken, writer);
				}
			}
		}
		// Field 12, like field 14 below, is a plain int and is therefore always present in the
		// output.
		int eloRewardsRemainingTime = responseDuelInfo.eloRewardsRemainingTime;
		ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
		ProtoWriter.WriteInt32(eloRewardsRemainingTime, writer);
		// Rewards use the same per-element pattern, as field 13 entries written through the
		// ItemRef overload.
		ClientConnection.ItemRef[] eloRewards = responseDuelInfo.eloRewards;
		if (eloRewards != null)
		{
			for (int i = 0; i < eloRewards.Length; i++)
			{
				ClientConnection.ItemRef itemRef = eloRewards[i];
				if (itemRef != null)
				{
					ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
					subItemToken = ProtoWriter.StartSubItem(itemRef, writer);
					PrecompiledProtos.Write(itemRef, writer);
					ProtoWriter.EndSubItem(subItemToken, writer);
				}
			}
		}
		int eloRewardsProgress = responseDuelInfo.eloRewardsProgress;
		ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
		ProtoWriter.WriteInt32(eloRewardsProgress, writer);
		// The min and max bounds are checked separately, so either one can be written without the
		// other.
		timestamp = responseDuelInfo.eloRewardMin;
		if (timestamp != null)
		{
			int valueOrDefault5 = timestamp.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
			ProtoWriter.WriteInt32(valueOrDefault5, writer);
		}
		timestamp = responseDuelInfo.eloRewardMax;
		if (timestamp != null)
		{
			int valueOrDefault6 = timestamp.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
			ProtoWriter.WriteInt32(valueOrDefault6, writer);
		}
	}

	/// <summary>
	/// Reads a duel response until ReadFieldHeader returns 0 or less, which marks the end of the
	/// enclosing message or sub-item. With a null argument the instance is created when the first
	/// field arrives. With an existing instance, scalar fields present on the wire are overwritten
	/// and repeated fields are appended to. Fields absent from the wire keep their current values.
	/// The result is never null: the final check builds a default instance when nothing else did.
	/// </summary>
	private static ClientConnection.ResponseDuelInfo Read(ClientConnection.ResponseDuelInfo responseDuelInfo, ProtoReader reader)
	{
		int num;
		// The branches below appear in reverse field order. The innermost test separates field 16
		// from every unknown number, and the outermost else handles field 1.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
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
															if (num != 13)
															{
																if (num != 14)
																{
																	if (num != 15)
																	{
																		if (num != 16)
																		{
																			// An unknown field number is skipped so the reader
																			// lands on the next header. The instance is still
																			// created first, so a message holding only unknown
																			// fields yields an empty object.
																			if (responseDuelInfo == null)
																			{
																				// Every branch repeats this guard: create the
																				// instance, register it with the reader through
																				// NoteObject, and only then read the value into it.
																				ClientConnection.ResponseDuelInfo responseDuelInfo2 = new ClientConnection.ResponseDuelInfo();
																				ProtoReader.NoteObject(responseDuelInfo2, reader);
																				responseDuelInfo = responseDuelInfo2;
																			}
																			reader.SkipField();
																		}
																		else
																		{
																			if (responseDuelInfo == null)
																			{
																				ClientConnection.ResponseDuelInfo responseDuelInfo3 = new ClientConnection.ResponseDuelInfo();
																				ProtoReader.NoteObject(responseDuelInfo3, reader);
																				responseDuelInfo = responseDuelInfo3;
																			}
																			// Reading field 16 always stores a value, 0
																			// included. When the field is absent, eloRewardMax
																			// keeps whatever it held before.
																			int? num2 = new int?(reader.ReadInt32());
																			responseDuelInfo.eloRewardMax = num2;
																		}
																	}
																	else
																	{
																		if (responseDuelInfo == null)
																		{
																			ClientConnection.ResponseDuelInfo responseDuelInfo4 = new ClientConnection.ResponseDuelInfo();
																			ProtoReader.NoteObject(responseDuelInfo4, reader);
																			responseDuelInfo = responseDuelInfo4;
																		}
																		// Field 15 is read the same way as 16; a min bound
																		// arriving without a max bound leaves eloRewardMax
																		// untouched.
																		int? num2 = new int?(reader.ReadInt32());
																		responseDuelInfo.eloRewardMin = num2;
																	}
																}
																else
																{
																	if (responseDuelInfo == null)
																	{
																		ClientConnection.ResponseDuelInfo responseDuelInfo5 = new ClientConnection.ResponseDuelInfo();
																		ProtoReader.NoteObject(responseDuelInfo5, reader);
																		responseDuelInfo = responseDuelInfo5;
																	}
																	// Plain int fields such as 14 are overwritten each
																	// time they appear, so when a field repeats, the
																	// last occurrence wins.
																	int num3 = reader.ReadInt32();
																	responseDuelInfo.eloRewardsProgress = num3;
																}
															}
															else
															{
																if (responseDuelInfo == null)
																{
																	ClientConnection.ResponseDuelInfo responseDuelInfo6 = new ClientConnection.ResponseDuelInfo();
																	ProtoReader.NoteObject(responseDuelInfo6, reader);
																	responseDuelInfo = responseDuelInfo6;
																}
																// Collects every consecutive field-13 entry in one
																// pass. The loop continues while TryReadFieldHeader
																// finds the same field number next and stops at the
																// first different header, which the outer loop then
																// handles. Each element is read as a sub-item with a
																// null target, so its Read overload supplies the
																// object.
																ClientConnection.ItemRef[] array = responseDuelInfo.eloRewards;
																List<ClientConnection.ItemRef> list = new List<ClientConnection.ItemRef>();
																int fieldNumber = reader.FieldNumber;
																do
																{
																	List<ClientConnection.ItemRef> list2 = list;
																	SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
																	ClientConnection.ItemRef itemRef = PrecompiledProtos.Read((ClientConnection.ItemRef)null, reader);
																	ProtoReader.EndSubItem(subItemToken, reader);
																	list2.Add(itemRef);
																}
																while (reader.TryReadFieldHeader(fieldNumber));
																// New items are appended rather than replacing the
																// old ones. A new array is sized to the old length
																// plus the new count, with existing items copied to
																// the front and new ones after them. For example, 2
																// rewards already present and 3 read now give an
																// array of 5, with the new ones at indexes 2 to 4.
																// If field 13 shows up again after other fields,
																// this block runs again and appends again.
																ClientConnection.ItemRef[] array2 = array;
																// A null existing array counts as length 0, so only
																// the list is copied, starting at index 0.
																int arrayLength = ((array == null) ? 0 : array2.Length);
																// fieldNumber is reused to hold the old length,
																// which serves both as the guard for the first copy
																// and as the offset for the new items.
																fieldNumber = arrayLength;
																ClientConnection.ItemRef[] array3 = new ClientConnection.ItemRef[arrayLength + list.Count];
																if (fieldNumber != 0)
																{
																	array.CopyTo(array3, 0);
																}
																list.CopyTo(array3, fieldNumber);
																array = array3;
																if (array != null)
																{
																	responseDuelInfo.eloRewards = array;
																}
															}
														}
														else
														{
															if (responseDuelInfo == null)
															{
																ClientConnection.ResponseDuelInfo responseDuelInfo7 = new ClientConnection.ResponseDuelInfo();
																ProtoReader.NoteObject(responseDuelInfo7, reader);
																responseDuelInfo = responseDuelInfo7;
															}
															int num3 = reader.ReadInt32();
															// Field 12 is overwritten like the other plain int
															// fields; when it is absent, the instance keeps its
															// previous value.
															responseDuelInfo.eloRewardsRemainingTime = num3;
														}
													}
													else
													{
														if (responseDuelInfo == null)
														{
															ClientConnection.ResponseDuelInfo responseDuelInfo8 = new ClientConnection.ResponseDuelInfo();
															ProtoReader.NoteObject(responseDuelInfo8, reader);
															responseDuelInfo = responseDuelInfo8;
														}
														// Players use the same collect-then-append scheme as
														// field 13: consecutive field-11 entries are
														// gathered, then appended after any players already
														// present.
														ClientConnection.ResponseDuelInfo.PlayerDescription[] array = responseDuelInfo.players;
														List<ClientConnection.ResponseDuelInfo.PlayerDescription> list3 = new List<ClientConnection.ResponseDuelInfo.PlayerDescription>();
														int fieldNumber = reader.FieldNumber;
														do
														{
															List<ClientConnection.ResponseDuelInfo.PlayerDescription> list4 = list3;
															SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
															ClientConnection.ResponseDuelInfo.PlayerDescription playerDescription = PrecompiledProtos.Read((ClientConnection.ResponseDuelInfo.PlayerDescription)null, reader);
															ProtoReader.EndSubItem(subItemToken, reader);
															list4.Add(playerDescription);
														}
														while (reader.TryReadFieldHeader(fieldNumber));
														ClientConnection.ResponseDuelInfo.PlayerDescription[] array4 = array;
														int arrayLength = ((array == null) ? 0 : array4.Length);
														fieldNumber = arrayLength;
														ClientConnection.ResponseDuelInfo.PlayerDescription[] array5 = new ClientConnection.ResponseDuelInfo.PlayerDescription[arrayLength + list3.Count];
														if (fieldNumber != 0)
														{
															array.CopyTo(array5, 0);
														}
														list3.CopyTo(array5, fieldNumber);
														array = array5;
														if (array != null)
														{
															responseDuelInfo.players = array;
														}
													}
												}
												else
												{
													if (responseDuelInfo == null)
													{
														ClientConnection.ResponseDuelInfo responseDuelInfo9 = new ClientConnection.ResponseDuelInfo();
														ProtoReader.NoteObject(responseDuelInfo9, reader);
														responseDuelInfo = responseDuelInfo9;
													}
													// History events are gathered and appended in the
													// same way. Wire order is preserved, so events keep
													// the order in which they were written.
													ClientConnection.ResponseDuelInfo.HistoryEvent[] array = responseDuelInfo.historyEvents;
													List<ClientConnection.ResponseDuelInfo.HistoryEvent> list5 = new List<ClientConnection.ResponseDuelInfo.HistoryEvent>();
													int fieldNumber = reader.FieldNumber;
													do
													{
														List<ClientConnection.ResponseDuelInfo.HistoryEvent> list6 = list5;
														SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
														ClientConnection.ResponseDuelInfo.HistoryEvent historyEvent = PrecompiledProtos.Read((ClientConnection.ResponseDuelInfo.HistoryEvent)null, reader);
														ProtoReader.EndSubItem(subItemToken, reader);
														list6.Add(historyEvent);
													}
													while (reader.TryReadFieldHeader(fieldNumber));
													ClientConnection.ResponseDuelInfo.HistoryEvent[] array6 = array;
													int arrayLength = ((array == null) ? 0 : array6.Length);
													fieldNumber = arrayLength;
													ClientConnection.ResponseDuelInfo.HistoryEvent[] array7 = new ClientConnection.ResponseDuelInfo.HistoryEvent[arrayLength + list5.Count];
													if (fieldNumber != 0)
													{
														array.CopyTo(array7, 0);
													}
													list5.CopyTo(array7, fieldNumber);
													array = array7;
													if (array != null)
													{
														responseDuelInfo.historyEvents = array;
													}
												}
											}
											else
											{
												if (responseDuelInfo == null)
												{
													ClientConnection.ResponseDuelInfo responseDuelInfo10 = new ClientConnection.ResponseDuelInfo();
													ProtoReader.NoteObject(responseDuelInfo10, reader);
													responseDuelInfo = responseDuelInfo10;
												}
												// historyStart becomes a present value whenever
												// field 9 is on the wire, even when that value is 0.
												int? num4 = new int?(reader.ReadInt32());
												responseDuelInfo.historyStart = num4;
											}
										}
										else
										{
											if (responseDuelInfo == null)
											{
												ClientConnection.ResponseDuelInfo responseDuelInfo11 = new ClientConnection.ResponseDuelInfo();
												ProtoReader.NoteObject(responseDuelInfo11, reader);
												responseDuelInfo = responseDuelInfo11;
											}
											// Records are gathered and appended in the same way as
											// the other repeated fields, under field number 8.
											ClientConnection.ChampionshipRecord[] array = responseDuelInfo.records;
											List<ClientConnection.ChampionshipRecord> list7 = new List<ClientConnection.ChampionshipRecord>();
											int fieldNumber = reader.FieldNumber;
											do
											{
												List<ClientConnection.ChampionshipRecord> list8 = list7;
												SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
												ClientConnection.ChampionshipRecord championshipRecord = PrecompiledProtos.Read((ClientConnection.ChampionshipRecord)null, reader);
												ProtoReader.EndSubItem(subItemToken, reader);
												list8.Add(championshipRecord);
											}
											while (reader.TryReadFieldHeader(fieldNumber));
											ClientConnection.ChampionshipRecord[] array8 = array;
											int arrayLength = ((array == null) ? 0 : array8.Length);
											fieldNumber = arrayLength;
											ClientConnection.ChampionshipRecord[] array9 = new ClientConnection.ChampionshipRecord[arrayLength + list7.Count];
											if (fieldNumber != 0)
											{
												array.CopyTo(array9, 0);
											}
											list7.CopyTo(array9, fieldNumber);
											array = array9;
											if (array != null)
											{
												responseDuelInfo.records = array;
											}
										}
									}
									else
									{
										if (responseDuelInfo == null)
										{
											ClientConnection.ResponseDuelInfo responseDuelInfo12 = new ClientConnection.ResponseDuelInfo();
											ProtoReader.NoteObject(responseDuelInfo12, reader);
											responseDuelInfo = responseDuelInfo12;
										}
										// Fields 5 to 7 are nullable timestamps. Each one read
										// here becomes present, and each one missing keeps its
										// prior value.
										int? num4 = new int?(reader.ReadInt32());
										responseDuelInfo.deadlineTimestamp = num4;
									}
								}
								else
								{
									if (responseDuelInfo == null)
									{
										ClientConnection.ResponseDuelInfo responseDuelInfo13 = new ClientConnection.ResponseDuelInfo();
										ProtoReader.NoteObject(responseDuelInfo13, reader);
										responseDuelInfo = responseDuelInfo13;
									}
									int? num4 = new int?(reader.ReadInt32());
									responseDuelInfo.creationTimestamp = num4;
								}
							}
							else
							{
								if (responseDuelInfo == null)
								{
									ClientConnection.ResponseDuelInfo responseDuelInfo14 = new ClientConnection.ResponseDuelInfo();
									ProtoReader.NoteObject(responseDuelInfo14, reader);
									responseDuelInfo = responseDuelInfo14;
								}
								int? num4 = new int?(reader.ReadInt32());
								responseDuelInfo.timestamp = num4;
							}
						}
						else
						{
							if (responseDuelInfo == null)
							{
								ClientConnection.ResponseDuelInfo responseDuelInfo15 = new ClientConnection.ResponseDuelInfo();
								ProtoReader.NoteObject(responseDuelInfo15, reader);
								responseDuelInfo = responseDuelInfo15;
							}
							// Profiles under field 4 are gathered and appended like the other
							// repeated fields. Because Write dropped null elements, an array that
							// had nulls comes back shorter.
							ClientConnection.Profile[] array = responseDuelInfo.obsoletePlayers;
							List<ClientConnection.Profile> list9 = new List<ClientConnection.Profile>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								List<ClientConnection.Profile> list10 = list9;
								SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
								ClientConnection.Profile profile = PrecompiledProtos.Read((ClientConnection.Profile)null, reader);
								ProtoReader.EndSubItem(subItemToken, reader);
								list10.Add(profile);
							}
							while (reader.TryReadFieldHeader(fieldNumber));
							ClientConnection.Profile[] array10 = array;
							int arrayLength = ((array == null) ? 0 : array10.Length);
							fieldNumber = arrayLength;
							ClientConnection.Profile[] array11 = new ClientConnection.Profile[arrayLength + list9.Count];
							if (fieldNumber != 0)
							{
								array.CopyTo(array11, 0);
							}
							list9.CopyTo(array11, fieldNumber);
							array = array11;
							if (array != null)
							{
								responseDuelInfo.obsoletePlayers = array;
							}
						}
					}
					else
					{
						if (responseDuelInfo == null)
						{
							ClientConnection.ResponseDuelInfo responseDuelInfo16 = new ClientConnection.ResponseDuelInfo();
							ProtoReader.NoteObject(responseDuelInfo16, reader);
							responseDuelInfo = responseDuelInfo16;
						}
						// Fields 1 to 3 are plain ints that are overwritten whenever they appear.
						int num5 = reader.ReadInt32();
						responseDuelInfo.locationId = num5;
					}
				}
				else
				{
					if (responseDuelInfo == null)
					{
						ClientConnection.ResponseDuelInfo responseDuelInfo17 = new ClientConnection.ResponseDuelInfo();
						ProtoReader.NoteObject(responseDuelInfo17, reader);
						responseDuelInfo = responseDuelInfo17;
					}
					int num5 = reader.ReadInt32();
					responseDuelInfo.state = num5;
				}
			}
			else
			{
				if (responseDuelInfo == null)
				{
					ClientConnection.ResponseDuelInfo responseDuelInfo18 = new ClientConnection.ResponseDuelInfo();
					ProtoReader.NoteObject(responseDuelInfo18, reader);
					responseDuelInfo = responseDuelInfo18;
				}
				int num5 = reader.ReadInt32();
				responseDuelInfo.idDuel = num5;
			}
		}
		// A null target reaches this point only when the scope held no field headers at all. A
		// default instance is then created, so callers never receive null.
		if (responseDuelInfo == null)
		{
			ClientConnection.ResponseDuelInfo responseDuelInfo19 = new ClientConnection.ResponseDuelInfo();
			ProtoReader.NoteObject(responseDuelInfo19, reader);
			responseDuelInfo = responseDuelInfo19;
		}
		return responseDuelInfo;
	}

	/// <summary>
	/// Writes one player entry. Every field here is optional: a null profile, a null nullable int
	/// and a null perk array each write nothing. A description with all fields empty therefore
	/// produces a zero-length sub-item.
	/// </summary>
	private static void Write(ClientConnection.ResponseDuelInfo.PlayerDescription playerDescription, ProtoWriter writer)
	{
		// The profile is nested as a length-delimited field-1 entry through the Profile overload.
		ClientConnection.Profile profile = playerDescription.profile;
		if (profile != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken subItemToken = ProtoWriter.StartSubItem(profile, writer);
			PrecompiledProtos.Write(profile, writer);
			ProtoWriter.EndSubItem(subItemToken, writer);
		}
		// The local named idWeapon is reused for idAmmo, state and idFreeHuntBuff below. Each is
		// written only when it holds a value.
		int? idWeapon = playerDescription.idWeapon;
		if (idWeapon != null)
		{
			int valueOrDefault = idWeapon.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(valueOrDefault, writer);
		}
		idWeapon = playerDescription.idAmmo;
		if (idWeapon != null)
		{
			int valueOrDefault2 = idWeapon.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(valueOrDefault2, writer);
		}
		// Perks are written unpacked, as one field-4 header and varint per value, so [3, 7]
		// becomes two separate field-4 entries. An empty or null array writes nothing, and the
		// matching Read accepts this form as well as a packed one.
		int[] array = playerDescription.idPerks;
		if (array != null)
		{
			int num = array.Length;
			for (int i = 0; i < num; i++)
			{
				int item = array[i];
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(item, writer);
			}
		}
		idWeapon = playerDescription.state;
		if (idWeapon != null)
		{
			int valueOrDefault3 = idWeapon.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(valueOrDefault3, writer);
		}
		// The score is a float sent as a four-byte Fixed32 value rather than a varint. The reader
		// must use ReadSingle on the same field to match.
		float? score = playerDescription.score;
		if (score != null)
		{
			float valueOrDefault4 = score.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(valueOrDefault4, writer);
		}
		idWeapon = playerDescription.idFreeHuntBuff;
		if (idWeapon != null)
		{
			int valueOrDefault5 = idWeapon.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(valueOrDefault5, writer);
		}
	}

	/// <summary>
	/// Reads one player entry with the same loop, branching on fields 1 to 7 and skipping unknown
	/// numbers. Scalar fields are overwritten, perks are appended, and the result is never null.
	/// </summary>
	private static ClientConnection.ResponseDuelInfo.PlayerDescription Read(ClientConnection.ResponseDuelInfo.PlayerDescription playerDescription, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (num != 7)
									{
										if (playerDescription == null)
										{
											ClientConnection.ResponseDuelInfo.PlayerDescription playerDescription2 = new ClientConnection.ResponseDuelInfo.PlayerDescription();
											ProtoReader.NoteObject(playerDescription2, reader);
											playerDescription = playerDescription2;
										}
										// The instance is created before the unknown field is
										// skipped, so an entry made only of unknown fields still
										// returns an object.
										reader.SkipField();
									}
									else
									{
										if (playerDescription == null)
										{
											ClientConnection.ResponseDuelInfo.PlayerDescription playerDescription3 = new ClientConnection.ResponseDuelInfo.PlayerDescription();
											ProtoReader.NoteObject(playerDescription3, reader);
											playerDescription = playerDescription3;
										}
										int? num2 = new int?(reader.ReadInt32());
										playerDescription.idFreeHuntBuff = num2;
									}
								}
								else
								{
									if (playerDescription == null)
									{
										ClientConnection.ResponseDuelInfo.PlayerDescription playerDescription4 = new ClientConnection.ResponseDuelInfo.PlayerDescription();
										ProtoReader.NoteObject(playerDescription4, reader);
										playerDescription = playerDescription4;
									}
									// Field 6 must arrive as Fixed32, matching the WriteSingle
									// call on the writing side.
									float? num3 = new float?(reader.ReadSingle());
									playerDescription.score = num3;
								}
							}
							else
							{
								if (playerDescription == null)
								{
									ClientConnection.ResponseDuelInfo.PlayerDescription playerDescription5 = new ClientConnection.ResponseDuelInfo.PlayerDescription();
									ProtoReader.NoteObject(playerDescription5, reader);
									playerDescription = playerDescription5;
								}
								int? num2 = new int?(reader.ReadInt32());
								playerDescription.state = num2;
							}
						}
						else
						{
							if (playerDescription == null)
							{
								ClientConnection.ResponseDuelInfo.PlayerDescription playerDescription6 = new ClientConnection.ResponseDuelInfo.PlayerDescription();
								ProtoReader.NoteObject(playerDescription6, reader);
								playerDescription = playerDescription6;
							}
							// Perks accept two encodings. A field-4 entry that is not
							// length-delimited is a single varint, and consecutive entries are
							// gathered with TryReadFieldHeader. A length-delimited entry is a
							// packed block, read as a sub-item until HasSubValue reports no
							// further varint. Either way the values are appended to any existing
							// idPerks.
							int[] array = playerDescription.idPerks;
							List<int> list = new List<int>();
							int fieldNumber;
							if (reader.WireType != WireType.String)
							{
								fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								}
								while (reader.TryReadFieldHeader(fieldNumber));
							}
							else
							{
								// A packed block holding 3 and 7 is one field-4 entry whose
								// payload carries two varints. The loop adds both, and EndSubItem
								// closes the block before the next header is read.
								SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
								{
									list.Add(reader.ReadInt32());
								}
								ProtoReader.EndSubItem(subItemToken, reader);
							}
							int[] array2 = array;
							// Example: existing perks [1] plus [3, 7] read now give [1, 3, 7],
							// with the old length 1 as the offset for the new values.
							int arrayLength = ((array == null) ? 0 : array2.Length);
							fieldNumber = arrayLength;
							int[] array3 = new int[arrayLength + list.Count];
							if (fieldNumber != 0)
							{
								array.CopyTo(array3, 0);
							}
							list.CopyTo(array3, fieldNumber);
							array = array3;
							if (array != null)
							{
								playerDescription.idPerks = array;
							}
						}
					}
					else
					{
						if (playerDescription == null)
						{
							ClientConnection.ResponseDuelInfo.PlayerDescription playerDescription7 = new ClientConnection.ResponseDuelInfo.PlayerDescription();
							ProtoReader.NoteObject(playerDescription7, reader);
							playerDescription = playerDescription7;
						}
						// idAmmo and idWeapon below are nullable, so reading either one makes it
						// present even when its value is 0.
						int? num2 = new int?(reader.ReadInt32());
						playerDescription.idAmmo = num2;
					}
				}
				else
				{
					if (playerDescription == null)
					{
						ClientConnection.ResponseDuelInfo.PlayerDescription playerDescription8 = new ClientConnection.ResponseDuelInfo.PlayerDescription();
						ProtoReader.NoteObject(playerDescription8, reader);
						playerDescription = playerDescription8;
					}
					int? num2 = new int?(reader.ReadInt32());
					playerDescription.idWeapon = num2;
				}
			}
			else
			{
				if (playerDescription == null)
				{
					ClientConnection.ResponseDuelInfo.PlayerDescription playerDescription9 = new ClientConnection.ResponseDuelInfo.PlayerDescription();
					ProtoReader.NoteObject(playerDescription9, reader);
					playerDescription = playerDescription9;
				}
				// The current profile, which may be null, is passed as the target of the Profile
				// overload. The field is updated only when that call returns a non-null object.
				ClientConnection.Profile profile = playerDescription.profile;
				SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
				ClientConnection.Profile profile2 = PrecompiledProtos.Read(profile, reader);
				ProtoReader.EndSubItem(subItemToken, reader);
				ClientConnection.Profile profile3 = profile2;
				if (profile3 != null)
				{
					playerDescription.profile = profile3;
				}
			}
		}
		// Reached with a null target only when the entry had no fields, so an empty sub-item still
		// yields a default instance.
		if (playerDescription == null)
		{
			ClientConnection.ResponseDuelInfo.PlayerDescription playerDescription10 = new ClientConnection.ResponseDuelInfo.PlayerDescription();
			ProtoReader.NoteObject(playerDescription10, reader);
			playerDescription = playerDescription10;
		}
		return playerDescription;
	}

	/// <summary>
	/// Writes one history event. The timestamp in field 1 is always written; every other field is
	/// written only when present. The player name is a length-delimited string, and hunted and task
	/// are nested sub-messages written through their own overloads.
	/// </summary>
	private static void Write(ClientConnection.ResponseDuelInfo.HistoryEvent historyEvent, ProtoWriter writer)
	{
		int timestamp = historyEvent.timestamp;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(timestamp, writer);
		string player = historyEvent.player;
		if (player != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(player, writer);
		}
		// One token variable serves both nested fields below; each Start/End pair closes before
		// the next opens.
		ClientConnection.HuntedAnimalForSummary hunted = historyEvent.hunted;
		SubItemToken subItemToken;
		if (hunted != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			subItemToken = ProtoWriter.StartSubItem(hunted, writer);
			PrecompiledProtos.Write(hunted, writer);
			ProtoWriter.EndSubItem(subItemToken, writer);
		}
		ClientConnection.Task task = historyEvent.task;
		if (task != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			subItemToken = ProtoWriter.StartSubItem(task, writer);
			PrecompiledProtos.Write(task, writer);
			ProtoWriter.EndSubItem(subItemToken, writer);
		}
		// The local named hornPointsSum is reused for hornPoints in field 6, and each value is
		// written only when it is present.
		int? hornPointsSum = historyEvent.hornPointsSum;
		if (hornPointsSum != null)
		{
			int valueOrDefault = hornPointsSum.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(valueOrDefault, writer);
		}
		hornPointsSum = historyEvent.hornPoints;
		if (hornPointsSum != null)
		{
			int valueOrDefault2 = hornPointsSum.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(valueOrDefault2, writer);
		}
	}

	/// <summary>
	/// Reads one history event with the same loop over fields 1 to 6. This type has no repeated
	/// fields, so a field that appears twice keeps the last value read, and unknown numbers are
	/// skipped.
	/// </summary>
	private static ClientConnection.ResponseDuelInfo.HistoryEvent Read(ClientConnection.ResponseDuelInfo.HistoryEvent historyEvent, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (historyEvent == null)
									{
										ClientConnection.ResponseDuelInfo.HistoryEvent historyEvent2 = new ClientConnection.ResponseDuelInfo.HistoryEvent();
										ProtoReader.NoteObject(historyEvent2, reader);
										historyEvent = historyEvent2;
									}
									reader.SkipField();
								}
								else
								{
									if (historyEvent == null)
									{
										ClientConnection.ResponseDuelInfo.HistoryEvent historyEvent3 = new ClientConnection.ResponseDuelInfo.HistoryEvent();
										ProtoReader.NoteObject(historyEvent3, reader);
										historyEvent = historyEvent3;
									}
									int? num2 = new int?(reader.ReadInt32());
									historyEvent.hornPoints = num2;
								}
							}
							else
							{
								if (historyEvent == null)
								{
									ClientConnection.ResponseDuelInfo.HistoryEvent historyEvent4 = new ClientConnection.ResponseDuelInfo.HistoryEvent();
									ProtoReader.NoteObject(historyEvent4, reader);
									historyEvent = historyEvent4;
								}
								int? num2 = new int?(reader.ReadInt32());
								historyEvent.hornPointsSum = num2;
							}
						}
						else
						{
							if (historyEvent == null)
							{
								ClientConnection.ResponseDuelInfo.HistoryEvent historyEvent5 = new ClientConnection.ResponseDuelInfo.HistoryEvent();
								ProtoReader.NoteObject(historyEvent5, reader);
								historyEvent = historyEvent5;
							}
							// The existing task is passed as the target of the Task overload, and
							// the field changes only when that call returns a non-null object.
							ClientConnection.Task task = historyEvent.task;
							SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
							ClientConnection.Task task2 = PrecompiledProtos.Read(task, reader);
							ProtoReader.EndSubItem(subItemToken, reader);
							ClientConnection.Task task3 = task2;
							if (task3 != null)
							{
								historyEvent.task = task3;
							}
						}
					}
					else
					{
						if (historyEvent == null)
						{
							ClientConnection.ResponseDuelInfo.HistoryEvent historyEvent6 = new ClientConnection.ResponseDuelInfo.HistoryEvent();
							ProtoReader.NoteObject(historyEvent6, reader);
							historyEvent = historyEvent6;
						}
						// The hunted sub-message is handled the same way as task: the current
						// value is passed in, and only a non-null result is stored.
						ClientConnection.HuntedAnimalForSummary hunted = historyEvent.hunted;
						SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
						ClientConnection.HuntedAnimalForSummary huntedAnimalForSummary = PrecompiledProtos.Read(hunted, reader);
						ProtoReader.EndSubItem(subItemToken, reader);
						ClientConnection.HuntedAnimalForSummary huntedAnimalForSummary2 = huntedAnimalForSummary;
						if (huntedAnimalForSummary2 != null)
						{
							historyEvent.hunted = huntedAnimalForSummary2;
						}
					}
				}
				else
				{
					if (historyEvent == null)
					{
						ClientConnection.ResponseDuelInfo.HistoryEvent historyEvent7 = new ClientConnection.ResponseDuelInfo.HistoryEvent();
						ProtoReader.NoteObject(historyEvent7, reader);
						historyEvent = historyEvent7;
					}
					// The player name is replaced only when ReadString returns a non-null result.
					string text = reader.ReadString();
					if (text != null)
					{
						historyEvent.player = text;
					}
				}
			}
			else
			{
				if (historyEvent == null)
				{
					ClientConnection.ResponseDuelInfo.HistoryEvent historyEvent8 = new ClientConnection.ResponseDuelInfo.HistoryEvent();
					ProtoReader.NoteObject(historyEvent8, reader);
					historyEvent = historyEvent8;
				}
				// The timestamp is a plain int, overwritten whenever field 1 appears.
				int num3 = reader.ReadInt32();
				historyEvent.timestamp = num3;
			}
		}
		// An event with no fields still returns a new default instance, so callers of this Read
		// never get null.
		if (historyEvent == null)
		{
			ClientConnection.ResponseDuelInfo.HistoryEvent historyEvent9 = new ClientConnection.ResponseDuelInfo.HistoryEvent();
			ProtoReader.NoteObject(historyEvent9, reader);
			historyEvent = historyEvent9;
		}
		return historyEvent;
	}
}
