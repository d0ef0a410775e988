/*
 * Converts a player's full profile statistics (Profile.Full and its nested GeneralStats,
 * SpeciesStats, LocationStats, WeaponStats, AnimalStats and Trophy) and an Animal to and from the
 * protobuf wire format, using one Write and one Read overload per type. Each Write emits field
 * headers in a fixed order and wraps every nested message in StartSubItem/EndSubItem, calling the
 * Write overload for the nested type. Each Read loops over field headers until ReadFieldHeader
 * returns 0, branches on the field number, creates its target lazily and registers it with
 * NoteObject, and skips numbers it does not know. Repeated fields are gathered into a list while
 * TryReadFieldHeader keeps matching the same number, then appended after the elements already in
 * the target's array. Field numbers and wire types in each Write must stay paired with the
 * branches of the matching Read, or values will land in the wrong members or be skipped.
 */
using ClientConnection;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class PrecompiledProtos : TypeModel
{
	/// <summary>
	/// Writes up to six fields in fixed order: stats as field 1, then each element of speciesStats,
	/// locationStats, weaponStats, badges and trophies as fields 2 to 6. Every entry is
	/// length-delimited (WireType.String), and a null field or null element is left out entirely,
	/// so it simply does not appear on the wire.
	/// </summary>
	private static void Write(Profile.Full obj, ProtoWriter writer)
	{
		Profile.Full.GeneralStats generalStats = obj.stats;
		// One token variable serves every sub-item. That works only because each StartSubItem is
		// closed by its own EndSubItem before the next field header is written. Interleaving two
		// sub-items would pass the wrong token.
		SubItemToken value;
		if (generalStats != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			value = ProtoWriter.StartSubItem(generalStats, writer);
			PrecompiledProtos.Write(generalStats, writer);
			ProtoWriter.EndSubItem(value, writer);
		}
		Profile.Full.SpeciesStats[] speciesStats = obj.speciesStats;
		if (speciesStats != null)
		{
			// Repeated fields are not packed: each element gets its own field-2 header. Null
			// elements are dropped, so an array [a, null, b] is written as two entries and reads
			// back as a two-element array with no gap.
			for (int i = 0; i < speciesStats.Length; i++)
			{
				Profile.Full.SpeciesStats speciesStats2 = speciesStats[i];
				if (speciesStats2 != null)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					value = ProtoWriter.StartSubItem(speciesStats2, writer);
					PrecompiledProtos.Write(speciesStats2, writer);
					ProtoWriter.EndSubItem(value, writer);
				}
			}
		}
		Profile.Full.LocationStats[] locationStats = obj.locationStats;
		if (locationStats != null)
		{
			for (int j = 0; j < locationStats.Length; j++)
			{
				Profile.Full.LocationStats locationStats2 = locationStats[j];
				if (locationStats2 != null)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					value = ProtoWriter.StartSubItem(locationStats2, writer);
					PrecompiledProtos.Write(locationStats2, writer);
					ProtoWriter.EndSubItem(value, writer);
				}
			}
		}
		Profile.Full.WeaponStats[] weaponStats = obj.weaponStats;
		if (weaponStats != null)
		{
			for (int k = 0; k < weaponStats.Length; k++)
			{
				Profile.Full.WeaponStats weaponStats2 = weaponStats[k];
				if (weaponStats2 != null)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					value = ProtoWriter.StartSubItem(weaponStats2, writer);
					PrecompiledProtos.Write(weaponStats2, writer);
					ProtoWriter.EndSubItem(value, writer);
				}
			}
		}
		// Badges are ItemRef values rather than a nested Profile.Full type, and they are written
		// as repeated field 5 through the ItemRef overload of Write.
		ItemRef[] badges = obj.badges;
		if (badges != null)
		{
			for (int l = 0; l < badges.Length; l++)
			{
				ItemRef itemRef = badges[l];
				if (itemRef != null)
				{
					ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
					value = ProtoWriter.StartSubItem(itemRef, writer);
					PrecompiledProtos.Write(itemRef, writer);
					ProtoWriter.EndSubItem(value, writer);
				}
			}
		}
		// Trophies go out as repeated field 6. The Trophy overload of Write below emits no fields,
		// so each non-null trophy becomes an empty length-delimited entry, which still counts as
		// one element when read back.
		Profile.Full.Trophy[] trophies = obj.trophies;
		if (trophies != null)
		{
			for (int m = 0; m < trophies.Length; m++)
			{
				Profile.Full.Trophy trophy = trophies[m];
				if (trophy != null)
				{
					ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
					value = ProtoWriter.StartSubItem(trophy, writer);
					PrecompiledProtos.Write(trophy, writer);
					ProtoWriter.EndSubItem(value, writer);
				}
			}
		}
	}

	/// <summary>
	/// Merges protobuf data into obj (or into a new Profile.Full if obj is null) and returns it. The
	/// result is never null: empty input still yields a fresh object registered with NoteObject.
	/// Repeated fields 2-6 are appended to any array already on obj, not swapped in for it.
	/// </summary>
	private static Profile.Full Read(Profile.Full obj, ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, and that ends
		// the loop. Fields may arrive in any order; the nested ifs only select the branch for
		// numbers 1 to 6.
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
									// An unknown field number still forces obj into existence.
									// SkipField then consumes the value according to its wire
									// type, so messages that carry extra fields still parse.
									if (obj == null)
									{
										Profile.Full full = new Profile.Full();
										ProtoReader.NoteObject(full, reader);
										obj = full;
									}
									reader.SkipField();
								}
								else
								{
									if (obj == null)
									{
										Profile.Full full2 = new Profile.Full();
										ProtoReader.NoteObject(full2, reader);
										obj = full2;
									}
									// The current array is read before any new elements are
									// collected, so its existing entries are kept in front of the
									// new ones.
									Profile.Full.Trophy[] trophies = obj.trophies;
									List<Profile.Full.Trophy> list = new List<Profile.Full.Trophy>();
									// fieldNumber is 6 here. TryReadFieldHeader continues the
									// do-loop only while the next header is also field 6; any
									// other header stays unread for the outer while.
									int fieldNumber = reader.FieldNumber;
									do
									{
										List<Profile.Full.Trophy> dest = list;
										SubItemToken token = ProtoReader.StartSubItem(reader);
										// Each element is read into a fresh object because null is
										// passed in. New data is never merged into an element that
										// is already in the array.
										Profile.Full.Trophy item = PrecompiledProtos.Read((Profile.Full.Trophy)null, reader);
										ProtoReader.EndSubItem(token, reader);
										dest.Add(item);
									}
									while (reader.TryReadFieldHeader(fieldNumber));
									Profile.Full.Trophy[] array = trophies;
									int num2;
									if (trophies == null)
									{
										num2 = 0;
									}
									else
									{
										num2 = array.Length;
									}
									// From here on, fieldNumber holds the old array length, which
									// is also the offset for the new elements. Example: 2 stored
									// trophies and 3 read produce a 5-element array, with the old
									// ones at 0 to 1 and the new ones at 2 to 4.
									fieldNumber = num2;
									Profile.Full.Trophy[] array2 = new Profile.Full.Trophy[num2 + list.Count];
									// The copy is skipped when the old array is null (its length
									// was taken as 0), so a missing array is never dereferenced.
									if (fieldNumber != 0)
									{
										trophies.CopyTo(array2, 0);
									}
									list.CopyTo(array2, fieldNumber);
									trophies = array2;
									if (trophies != null)
									{
										obj.trophies = trophies;
									}
								}
							}
							else
							{
								if (obj == null)
								{
									Profile.Full full3 = new Profile.Full();
									ProtoReader.NoteObject(full3, reader);
									obj = full3;
								}
								// Field 5 follows the same collect-then-append steps as the trophy
								// branch, here for ItemRef badges.
								ItemRef[] badges = obj.badges;
								List<ItemRef> list2 = new List<ItemRef>();
								int fieldNumber = reader.FieldNumber;
								do
								{
									List<ItemRef> dest2 = list2;
									SubItemToken token2 = ProtoReader.StartSubItem(reader);
									ItemRef item2 = PrecompiledProtos.Read((ItemRef)null, reader);
									ProtoReader.EndSubItem(token2, reader);
									dest2.Add(item2);
								}
								while (reader.TryReadFieldHeader(fieldNumber));
								ItemRef[] array3 = badges;
								int num2;
								if (badges == null)
								{
									num2 = 0;
								}
								else
								{
									num2 = array3.Length;
								}
								fieldNumber = num2;
								// Example: no badges stored and one field-5 entry read gives num2
								// = 0, so the result is a one-element array and the old-array copy
								// is skipped.
								ItemRef[] array4 = new ItemRef[num2 + list2.Count];
								if (fieldNumber != 0)
								{
									badges.CopyTo(array4, 0);
								}
								list2.CopyTo(array4, fieldNumber);
								badges = array4;
								if (badges != null)
								{
									obj.badges = badges;
								}
							}
						}
						else
						{
							if (obj == null)
							{
								Profile.Full full4 = new Profile.Full();
								ProtoReader.NoteObject(full4, reader);
								obj = full4;
							}
							Profile.Full.WeaponStats[] weaponStats = obj.weaponStats;
							List<Profile.Full.WeaponStats> list3 = new List<Profile.Full.WeaponStats>();
							// Consecutive field-4 entries are read in one pass of the do-loop.
							// Field-4 entries separated by other fields take separate passes, and
							// each pass appends again to the array built so far.
							int fieldNumber = reader.FieldNumber;
							do
							{
								List<Profile.Full.WeaponStats> dest3 = list3;
								SubItemToken token3 = ProtoReader.StartSubItem(reader);
								Profile.Full.WeaponStats item3 = PrecompiledProtos.Read((Profile.Full.WeaponStats)null, reader);
								ProtoReader.EndSubItem(token3, reader);
								dest3.Add(item3);
							}
							while (reader.TryReadFieldHeader(fieldNumber));
							Profile.Full.WeaponStats[] array5 = weaponStats;
							int num2;
							if (weaponStats == null)
							{
								num2 = 0;
							}
							else
							{
								num2 = array5.Length;
							}
							fieldNumber = num2;
							Profile.Full.WeaponStats[] array6 = new Profile.Full.WeaponStats[num2 + list3.Count];
							if (fieldNumber != 0)
							{
								weaponStats.CopyTo(array6, 0);
							}
							list3.CopyTo(array6, fieldNumber);
							weaponStats = array6;
							if (weaponStats != null)
							{
								obj.weaponStats = weaponStats;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							Profile.Full full5 = new Profile.Full();
							ProtoReader.NoteObject(full5, reader);
							obj = full5;
						}
						Profile.Full.LocationStats[] locationStats = obj.locationStats;
						List<Profile.Full.LocationStats> list4 = new List<Profile.Full.LocationStats>();
						// Each LocationStats element is read with its own sub-item bounds, so its
						// nested animalStats list cannot read past the end of that element.
						int fieldNumber = reader.FieldNumber;
						do
						{
							List<Profile.Full.LocationStats> dest4 = list4;
							SubItemToken token4 = ProtoReader.StartSubItem(reader);
							Profile.Full.LocationStats item4 = PrecompiledProtos.Read((Profile.Full.LocationStats)null, reader);
							ProtoReader.EndSubItem(token4, reader);
							dest4.Add(item4);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
						Profile.Full.LocationStats[] array7 = locationStats;
						int num2;
						if (locationStats == null)
						{
							num2 = 0;
						}
						else
						{
							num2 = array7.Length;
						}
						fieldNumber = num2;
						Profile.Full.LocationStats[] array8 = new Profile.Full.LocationStats[num2 + list4.Count];
						if (fieldNumber != 0)
						{
							locationStats.CopyTo(array8, 0);
						}
						list4.CopyTo(array8, fieldNumber);
						locationStats = array8;
						if (locationStats != null)
						{
							obj.locationStats = locationStats;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						Profile.Full full6 = new Profile.Full();
						ProtoReader.NoteObject(full6, reader);
						obj = full6;
					}
					Profile.Full.SpeciesStats[] speciesStats = obj.speciesStats;
					List<Profile.Full.SpeciesStats> list5 = new List<Profile.Full.SpeciesStats>();
					// Species entries are appended in wire order. No check is made for duplicate
					// idSpecies values, so two entries with the same id both end up in the array.
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<Profile.Full.SpeciesStats> dest5 = list5;
						SubItemToken token5 = ProtoReader.StartSubItem(reader);
						Profile.Full.SpeciesStats item5 = PrecompiledProtos.Read((Profile.Full.SpeciesStats)null, reader);
						ProtoReader.EndSubItem(token5, reader);
						dest5.Add(item5);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					Profile.Full.SpeciesStats[] array9 = speciesStats;
					int num2;
					if (speciesStats == null)
					{
						num2 = 0;
					}
					else
					{
						num2 = array9.Length;
					}
					fieldNumber = num2;
					Profile.Full.SpeciesStats[] array10 = new Profile.Full.SpeciesStats[num2 + list5.Count];
					if (fieldNumber != 0)
					{
						speciesStats.CopyTo(array10, 0);
					}
					list5.CopyTo(array10, fieldNumber);
					speciesStats = array10;
					if (speciesStats != null)
					{
						obj.speciesStats = speciesStats;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					Profile.Full full7 = new Profile.Full();
					ProtoReader.NoteObject(full7, reader);
					obj = full7;
				}
				// Unlike the repeated fields, field 1 merges. The existing stats object is passed
				// to Read, so values present in this sub-message overwrite its members and absent
				// ones keep their old values. A new GeneralStats is created only when obj.stats
				// was null.
				Profile.Full.GeneralStats generalStats = obj.stats;
				// StartSubItem limits the nested Read to the bytes of this sub-message. EndSubItem
				// must receive the same token before the outer loop reads the next header.
				SubItemToken token6 = ProtoReader.StartSubItem(reader);
				Profile.Full.GeneralStats generalStats2 = PrecompiledProtos.Read(generalStats, reader);
				ProtoReader.EndSubItem(token6, reader);
				Profile.Full.GeneralStats x = generalStats2;
				if (x != null)
				{
					obj.stats = x;
				}
			}
		}
		if (obj == null)
		{
			Profile.Full full8 = new Profile.Full();
			ProtoReader.NoteObject(full8, reader);
			obj = full8;
		}
		return obj;
	}

	/// <summary>
	/// Both uint fields are always written as varints, even when zero, so every written
	/// GeneralStats contains fields 1 and 2. A value of 0 takes one byte and 300 takes two.
	/// </summary>
	private static void Write(Profile.Full.GeneralStats obj, ProtoWriter writer)
	{
		uint playedTime = obj.playedTime;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(playedTime, writer);
		uint timeToEnergyIncreasing = obj.timeToEnergyIncreasing;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(timeToEnergyIncreasing, writer);
	}

	/// <summary>
	/// A scalar field that arrives twice is overwritten, so the later value wins. A caller-supplied
	/// obj is updated in place and returned, and fields not present in the data keep whatever the
	/// object already held.
	/// </summary>
	private static Profile.Full.GeneralStats Read(Profile.Full.GeneralStats obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						Profile.Full.GeneralStats generalStats = new Profile.Full.GeneralStats();
						ProtoReader.NoteObject(generalStats, reader);
						obj = generalStats;
					}
					reader.SkipField();
				}
				else
				{
					if (obj == null)
					{
						Profile.Full.GeneralStats generalStats2 = new Profile.Full.GeneralStats();
						ProtoReader.NoteObject(generalStats2, reader);
						obj = generalStats2;
					}
					// ReadUInt32 matches the WriteUInt32 varint used for field 2 in Write.
					uint timeToEnergyIncreasing = reader.ReadUInt32();
					obj.timeToEnergyIncreasing = timeToEnergyIncreasing;
				}
			}
			else
			{
				if (obj == null)
				{
					Profile.Full.GeneralStats generalStats3 = new Profile.Full.GeneralStats();
					ProtoReader.NoteObject(generalStats3, reader);
					obj = generalStats3;
				}
				uint playedTime = reader.ReadUInt32();
				obj.playedTime = playedTime;
			}
		}
		if (obj == null)
		{
			Profile.Full.GeneralStats generalStats4 = new Profile.Full.GeneralStats();
			ProtoReader.NoteObject(generalStats4, reader);
			obj = generalStats4;
		}
		return obj;
	}

	/// <summary>
	/// Field numbers here are 1, 2, 4, 5, 6 and 7, with no field 3; Read treats an incoming field 3
	/// as unknown and skips it. idSpecies goes through WriteInt32, so a negative id is
	/// sign-extended and takes ten bytes as a varint.
	/// </summary>
	private static void Write(Profile.Full.SpeciesStats obj, ProtoWriter writer)
	{
		int idSpecies = obj.idSpecies;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(idSpecies, writer);
		uint hunted = obj.hunted;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(hunted, writer);
		uint noticed = obj.noticed;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(noticed, writer);
		// maxPts and maxWeight are floats written with Fixed32, so each always takes four bytes
		// regardless of its value.
		float maxPts = obj.maxPts;
		ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
		ProtoWriter.WriteSingle(maxPts, writer);
		float maxWeight = obj.maxWeight;
		ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
		ProtoWriter.WriteSingle(maxWeight, writer);
		uint maxStars = obj.maxStars;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(maxStars, writer);
	}

	/// <summary>
	/// Each branch uses the reader that matches the writer for that field: ReadInt32 for 1,
	/// ReadUInt32 for 2, 4 and 7, and ReadSingle for the Fixed32 floats 5 and 6.
	/// </summary>
	private static Profile.Full.SpeciesStats Read(Profile.Full.SpeciesStats obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 4)
					{
						if (num != 5)
						{
							if (num != 6)
							{
								if (num != 7)
								{
									if (obj == null)
									{
										Profile.Full.SpeciesStats speciesStats = new Profile.Full.SpeciesStats();
										ProtoReader.NoteObject(speciesStats, reader);
										obj = speciesStats;
									}
									// Field 3 and any number above 7 end up here and are skipped,
									// while obj is still created.
									reader.SkipField();
								}
								else
								{
									if (obj == null)
									{
										Profile.Full.SpeciesStats speciesStats2 = new Profile.Full.SpeciesStats();
										ProtoReader.NoteObject(speciesStats2, reader);
										obj = speciesStats2;
									}
									uint maxStars = reader.ReadUInt32();
									obj.maxStars = maxStars;
								}
							}
							else
							{
								if (obj == null)
								{
									Profile.Full.SpeciesStats speciesStats3 = new Profile.Full.SpeciesStats();
									ProtoReader.NoteObject(speciesStats3, reader);
									obj = speciesStats3;
								}
								float maxWeight = reader.ReadSingle();
								obj.maxWeight = maxWeight;
							}
						}
						else
						{
							if (obj == null)
							{
								Profile.Full.SpeciesStats speciesStats4 = new Profile.Full.SpeciesStats();
								ProtoReader.NoteObject(speciesStats4, reader);
								obj = speciesStats4;
							}
							float maxPts = reader.ReadSingle();
							obj.maxPts = maxPts;
						}
					}
					else
					{
						if (obj == null)
						{
							Profile.Full.SpeciesStats speciesStats5 = new Profile.Full.SpeciesStats();
							ProtoReader.NoteObject(speciesStats5, reader);
							obj = speciesStats5;
						}
						uint noticed = reader.ReadUInt32();
						obj.noticed = noticed;
					}
				}
				else
				{
					if (obj == null)
					{
						Profile.Full.SpeciesStats speciesStats6 = new Profile.Full.SpeciesStats();
						ProtoReader.NoteObject(speciesStats6, reader);
						obj = speciesStats6;
					}
					uint hunted = reader.ReadUInt32();
					obj.hunted = hunted;
				}
			}
			else
			{
				if (obj == null)
				{
					Profile.Full.SpeciesStats speciesStats7 = new Profile.Full.SpeciesStats();
					ProtoReader.NoteObject(speciesStats7, reader);
					obj = speciesStats7;
				}
				int idSpecies = reader.ReadInt32();
				obj.idSpecies = idSpecies;
			}
		}
		if (obj == null)
		{
			Profile.Full.SpeciesStats speciesStats8 = new Profile.Full.SpeciesStats();
			ProtoReader.NoteObject(speciesStats8, reader);
			obj = speciesStats8;
		}
		return obj;
	}

	/// <summary>
	/// idLocation is always written as field 1, even when 0. The animalStats elements follow as
	/// repeated field 2, with null elements dropped as in the profile arrays.
	/// </summary>
	private static void Write(Profile.Full.LocationStats obj, ProtoWriter writer)
	{
		int idLocation = obj.idLocation;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(idLocation, writer);
		Profile.Full.AnimalStats[] animalStats = obj.animalStats;
		if (animalStats != null)
		{
			for (int i = 0; i < animalStats.Length; i++)
			{
				Profile.Full.AnimalStats animalStats2 = animalStats[i];
				if (animalStats2 != null)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken value = ProtoWriter.StartSubItem(animalStats2, writer);
					PrecompiledProtos.Write(animalStats2, writer);
					ProtoWriter.EndSubItem(value, writer);
				}
			}
		}
	}

	/// <summary>
	/// Field 1 sets idLocation, and field 2 appends AnimalStats entries. A LocationStats passed in
	/// keeps its earlier animals ahead of those read here.
	/// </summary>
	private static Profile.Full.LocationStats Read(Profile.Full.LocationStats obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						Profile.Full.LocationStats locationStats = new Profile.Full.LocationStats();
						ProtoReader.NoteObject(locationStats, reader);
						obj = locationStats;
					}
					reader.SkipField();
				}
				else
				{
					if (obj == null)
					{
						Profile.Full.LocationStats locationStats2 = new Profile.Full.LocationStats();
						ProtoReader.NoteObject(locationStats2, reader);
						obj = locationStats2;
					}
					// Appends to any animalStats already on obj, the same way the profile arrays do.
					Profile.Full.AnimalStats[] animalStats = obj.animalStats;
					List<Profile.Full.AnimalStats> list = new List<Profile.Full.AnimalStats>();
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<Profile.Full.AnimalStats> dest = list;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						Profile.Full.AnimalStats item = PrecompiledProtos.Read((Profile.Full.AnimalStats)null, reader);
						ProtoReader.EndSubItem(token, reader);
						dest.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					Profile.Full.AnimalStats[] array = animalStats;
					int num2;
					if (animalStats == null)
					{
						num2 = 0;
					}
					else
					{
						num2 = array.Length;
					}
					fieldNumber = num2;
					Profile.Full.AnimalStats[] array2 = new Profile.Full.AnimalStats[num2 + list.Count];
					if (fieldNumber != 0)
					{
						animalStats.CopyTo(array2, 0);
					}
					list.CopyTo(array2, fieldNumber);
					animalStats = array2;
					if (animalStats != null)
					{
						obj.animalStats = animalStats;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					Profile.Full.LocationStats locationStats3 = new Profile.Full.LocationStats();
					ProtoReader.NoteObject(locationStats3, reader);
					obj = locationStats3;
				}
				// If field 1 appears more than once, the last idLocation read is kept.
				int idLocation = reader.ReadInt32();
				obj.idLocation = idLocation;
			}
		}
		if (obj == null)
		{
			Profile.Full.LocationStats locationStats4 = new Profile.Full.LocationStats();
			ProtoReader.NoteObject(locationStats4, reader);
			obj = locationStats4;
		}
		return obj;
	}

	/// <summary>
	/// All five fields are always written in order 1 to 5: idWeapon as an Int32 varint, shots, hits
	/// and hunted as UInt32 varints, and maxDistance as a four-byte Fixed32 float. Write applies no
	/// relation between shots and hits; each is stored as given.
	/// </summary>
	private static void Write(Profile.Full.WeaponStats obj, ProtoWriter writer)
	{
		int idWeapon = obj.idWeapon;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(idWeapon, writer);
		uint shots = obj.shots;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(shots, writer);
		uint hits = obj.hits;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(hits, writer);
		uint hunted = obj.hunted;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(hunted, writer);
		float maxDistance = obj.maxDistance;
		ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
		ProtoWriter.WriteSingle(maxDistance, writer);
	}

	/// <summary>
	/// Field numbers match Write one to one. Any other number is skipped after obj is created, so
	/// the result is never null.
	/// </summary>
	private static Profile.Full.WeaponStats Read(Profile.Full.WeaponStats obj, ProtoReader reader)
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
								if (obj == null)
								{
									Profile.Full.WeaponStats weaponStats = new Profile.Full.WeaponStats();
									ProtoReader.NoteObject(weaponStats, reader);
									obj = weaponStats;
								}
								reader.SkipField();
							}
							else
							{
								if (obj == null)
								{
									Profile.Full.WeaponStats weaponStats2 = new Profile.Full.WeaponStats();
									ProtoReader.NoteObject(weaponStats2, reader);
									obj = weaponStats2;
								}
								// ReadSingle pairs with the Fixed32 WriteSingle used for
								// maxDistance.
								float maxDistance = reader.ReadSingle();
								obj.maxDistance = maxDistance;
							}
						}
						else
						{
							if (obj == null)
							{
								Profile.Full.WeaponStats weaponStats3 = new Profile.Full.WeaponStats();
								ProtoReader.NoteObject(weaponStats3, reader);
								obj = weaponStats3;
							}
							uint hunted = reader.ReadUInt32();
							obj.hunted = hunted;
						}
					}
					else
					{
						if (obj == null)
						{
							Profile.Full.WeaponStats weaponStats4 = new Profile.Full.WeaponStats();
							ProtoReader.NoteObject(weaponStats4, reader);
							obj = weaponStats4;
						}
						uint hits = reader.ReadUInt32();
						obj.hits = hits;
					}
				}
				else
				{
					if (obj == null)
					{
						Profile.Full.WeaponStats weaponStats5 = new Profile.Full.WeaponStats();
						ProtoReader.NoteObject(weaponStats5, reader);
						obj = weaponStats5;
					}
					uint shots = reader.ReadUInt32();
					obj.shots = shots;
				}
			}
			else
			{
				if (obj == null)
				{
					Profile.Full.WeaponStats weaponStats6 = new Profile.Full.WeaponStats();
					ProtoReader.NoteObject(weaponStats6, reader);
					obj = weaponStats6;
				}
				int idWeapon = reader.ReadInt32();
				obj.idWeapon = idWeapon;
			}
		}
		if (obj == null)
		{
			Profile.Full.WeaponStats weaponStats7 = new Profile.Full.WeaponStats();
			ProtoReader.NoteObject(weaponStats7, reader);
			obj = weaponStats7;
		}
		return obj;
	}

	/// <summary>
	/// Two fields are always written: idAnimal as an Int32 varint under field 1 and hunted as a
	/// UInt32 varint under field 2.
	/// </summary>
	private static void Write(Profile.Full.AnimalStats obj, ProtoWriter writer)
	{
		int idAnimal = obj.idAnimal;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(idAnimal, writer);
		uint hunted = obj.hunted;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(hunted, writer);
	}

	/// <summary>
	/// Reads the sub-message written by the AnimalStats Write. Field 1 sets idAnimal, field 2 sets
	/// hunted, and any other number is skipped.
	/// </summary>
	private static Profile.Full.AnimalStats Read(Profile.Full.AnimalStats obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						Profile.Full.AnimalStats animalStats = new Profile.Full.AnimalStats();
						ProtoReader.NoteObject(animalStats, reader);
						obj = animalStats;
					}
					reader.SkipField();
				}
				else
				{
					if (obj == null)
					{
						Profile.Full.AnimalStats animalStats2 = new Profile.Full.AnimalStats();
						ProtoReader.NoteObject(animalStats2, reader);
						obj = animalStats2;
					}
					uint hunted = reader.ReadUInt32();
					obj.hunted = hunted;
				}
			}
			else
			{
				if (obj == null)
				{
					Profile.Full.AnimalStats animalStats3 = new Profile.Full.AnimalStats();
					ProtoReader.NoteObject(animalStats3, reader);
					obj = animalStats3;
				}
				int idAnimal = reader.ReadInt32();
				obj.idAnimal = idAnimal;
			}
		}
		if (obj == null)
		{
			Profile.Full.AnimalStats animalStats4 = new Profile.Full.AnimalStats();
			ProtoReader.NoteObject(animalStats4, reader);
			obj = animalStats4;
		}
		return obj;
	}

	private static void Write(Profile.Full.Trophy obj, ProtoWriter writer)
	{
	}

	/// <summary>
	/// No field number is recognised here, so every field in the sub-message is skipped and no
	/// member is set. The result is the obj passed in, or else a new default Trophy registered with
	/// NoteObject.
	/// </summary>
	private static Profile.Full.Trophy Read(Profile.Full.Trophy obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				Profile.Full.Trophy trophy = new Profile.Full.Trophy();
				ProtoReader.NoteObject(trophy, reader);
				obj = trophy;
			}
			reader.SkipField();
		}
		if (obj == null)
		{
			Profile.Full.Trophy trophy2 = new Profile.Full.Trophy();
			ProtoReader.NoteObject(trophy2, reader);
			obj = trophy2;
		}
		return obj;
	}

	/// <summary>
	/// Writes four optional sub-messages: common, animal, bundle and cervidae as fields 1 to 4. A
	/// null member is left out. Each present member is framed by StartSubItem/EndSubItem and
	/// written by the Write overload for its type, reusing one token as in the profile Write.
	/// </summary>
	private static void Write(Animal obj, ProtoWriter writer)
	{
		Common common = obj.common;
		SubItemToken value;
		if (common != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			value = ProtoWriter.StartSubItem(common, writer);
			PrecompiledProtos.Write(common, writer);
			ProtoWriter.EndSubItem(value, writer);
		}
		Animal.CommonAnimal animal = obj.animal;
		if (animal != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			value = ProtoWriter.StartSubItem(animal, writer);
			PrecompiledProtos.Write(animal, writer);
			ProtoWriter.EndSubItem(value, writer);
		}
		AssetBundle bundle = obj.bundle;
		if (bundle != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			value = ProtoWriter.StartSubItem(bundle, writer);
			PrecompiledProtos.Write(bundle, writer);
			ProtoWriter.EndSubItem(value, writer);
		}
		Animal.Cervidae cervidae = obj.cervidae;
		if (cervidae != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			value = ProtoWriter.StartSubItem(cervidae, writer);
			PrecompiledProtos.Write(cervidae, writer);
			ProtoWriter.EndSubItem(value, writer);
		}
	}
}
