using ClientConnection;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class PrecompiledProtos : TypeModel
{
	/// <summary>
	/// Writes a Profile.Full as protobuf fields 1-6. A null stats object or null array writes
	/// nothing for its field. Null elements inside an array are dropped, so a three-element array
	/// with one null reads back as two elements.
	/// </summary>
	private static void Write(Profile.Full a, ProtoWriter b)
	{
		Profile.Full.GeneralStats generalStats = a.stats;
		SubItemToken value;
		if (generalStats != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			value = ProtoWriter.StartSubItem(generalStats, b);
			PrecompiledProtos.Write(generalStats, b);
			ProtoWriter.EndSubItem(value, b);
		}
		Profile.Full.SpeciesStats[] speciesStats = a.speciesStats;
		if (speciesStats != null)
		{
			for (int i = 0; i < speciesStats.Length; i++)
			{
				Profile.Full.SpeciesStats speciesStats2 = speciesStats[i];
				if (speciesStats2 != null)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, b);
					value = ProtoWriter.StartSubItem(speciesStats2, b);
					PrecompiledProtos.Write(speciesStats2, b);
					ProtoWriter.EndSubItem(value, b);
				}
			}
		}
		Profile.Full.LocationStats[] locationStats = a.locationStats;
		if (locationStats != null)
		{
			for (int j = 0; j < locationStats.Length; j++)
			{
				Profile.Full.LocationStats locationStats2 = locationStats[j];
				if (locationStats2 != null)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, b);
					value = ProtoWriter.StartSubItem(locationStats2, b);
					PrecompiledProtos.Write(locationStats2, b);
					ProtoWriter.EndSubItem(value, b);
				}
			}
		}
		Profile.Full.WeaponStats[] weaponStats = a.weaponStats;
		if (weaponStats != null)
		{
			for (int k = 0; k < weaponStats.Length; k++)
			{
				Profile.Full.WeaponStats weaponStats2 = weaponStats[k];
				if (weaponStats2 != null)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, b);
					value = ProtoWriter.StartSubItem(weaponStats2, b);
					PrecompiledProtos.Write(weaponStats2, b);
					ProtoWriter.EndSubItem(value, b);
				}
			}
		}
		ItemRef[] badges = a.badges;
		if (badges != null)
		{
			for (int l = 0; l < badges.Length; l++)
			{
				ItemRef itemRef = badges[l];
				if (itemRef != null)
				{
					ProtoWriter.WriteFieldHeader(5, WireType.String, b);
					value = ProtoWriter.StartSubItem(itemRef, b);
					PrecompiledProtos.Write(itemRef, b);
					ProtoWriter.EndSubItem(value, b);
				}
			}
		}
		Profile.Full.Trophy[] trophies = a.trophies;
		if (trophies != null)
		{
			for (int m = 0; m < trophies.Length; m++)
			{
				Profile.Full.Trophy trophy = trophies[m];
				if (trophy != null)
				{
					ProtoWriter.WriteFieldHeader(6, WireType.String, b);
					value = ProtoWriter.StartSubItem(trophy, b);
					PrecompiledProtos.Write(trophy, b);
					ProtoWriter.EndSubItem(value, b);
				}
			}
		}
	}

	/// <summary>
	/// Merges protobuf data into a (or into a new Profile.Full if a is null) and returns it. The
	/// result is never null: empty input still yields a fresh object registered with NoteObject.
	/// Repeated fields 2-6 are appended to any array already on a, not swapped in for it.
	/// </summary>
	private static Profile.Full Read(Profile.Full a, ProtoReader b)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop.
		while ((num = b.ReadFieldHeader()) > 0)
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
									// Unknown field numbers are skipped rather than rejected, so
									// data holding newer fields still reads. The object is still
									// created first, so the return value is never null.
									if (a == null)
									{
										Profile.Full full = new Profile.Full();
										ProtoReader.NoteObject(full, b);
										a = full;
									}
									b.SkipField();
								}
								else
								{
									if (a == null)
									{
										Profile.Full full2 = new Profile.Full();
										ProtoReader.NoteObject(full2, b);
										a = full2;
									}
									Profile.Full.Trophy[] trophies = a.trophies;
									List<Profile.Full.Trophy> list = new List<Profile.Full.Trophy>();
									// The field number is kept so TryReadFieldHeader can take in
									// every following element of the same field in one run.
									// Non-adjacent runs of field 6 come through separate passes
									// and are each appended.
									int fieldNumber = b.FieldNumber;
									do
									{
										List<Profile.Full.Trophy> dest = list;
										SubItemToken token = ProtoReader.StartSubItem(b);
										Profile.Full.Trophy item = PrecompiledProtos.Read((Profile.Full.Trophy)null, b);
										ProtoReader.EndSubItem(token, b);
										dest.Add(item);
									}
									while (b.TryReadFieldHeader(fieldNumber));
									// Grows the array by appending. With 2 trophies already
									// present and 3 read, the result has 5, with the old ones
									// first at indexes 0-1.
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
									// fieldNumber is reused here as the count of existing
									// elements, which is also the offset where the new items
									// start.
									fieldNumber = num2;
									Profile.Full.Trophy[] array2 = new Profile.Full.Trophy[num2 + list.Count];
									if (fieldNumber != 0)
									{
										trophies.CopyTo(array2, 0);
									}
									list.CopyTo(array2, fieldNumber);
									trophies = array2;
									// array2 was just allocated, so this test always holds.
									if (trophies != null)
									{
										a.trophies = trophies;
									}
								}
							}
							else
							{
								if (a == null)
								{
									Profile.Full full3 = new Profile.Full();
									ProtoReader.NoteObject(full3, b);
									a = full3;
								}
								ItemRef[] badges = a.badges;
								List<ItemRef> list2 = new List<ItemRef>();
								// Same append pattern as trophies. Existing badges stay in front
								// and newly read ones follow.
								int fieldNumber = b.FieldNumber;
								do
								{
									List<ItemRef> dest2 = list2;
									SubItemToken token2 = ProtoReader.StartSubItem(b);
									ItemRef item2 = PrecompiledProtos.Read((ItemRef)null, b);
									ProtoReader.EndSubItem(token2, b);
									dest2.Add(item2);
								}
								while (b.TryReadFieldHeader(fieldNumber));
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
								ItemRef[] array4 = new ItemRef[num2 + list2.Count];
								if (fieldNumber != 0)
								{
									badges.CopyTo(array4, 0);
								}
								list2.CopyTo(array4, fieldNumber);
								badges = array4;
								if (badges != null)
								{
									a.badges = badges;
								}
							}
						}
						else
						{
							if (a == null)
							{
								Profile.Full full4 = new Profile.Full();
								ProtoReader.NoteObject(full4, b);
								a = full4;
							}
							Profile.Full.WeaponStats[] weaponStats = a.weaponStats;
							List<Profile.Full.WeaponStats> list3 = new List<Profile.Full.WeaponStats>();
							// Same append pattern. Weapon entries are not merged by idWeapon, so
							// the same weapon can appear twice.
							int fieldNumber = b.FieldNumber;
							do
							{
								List<Profile.Full.WeaponStats> dest3 = list3;
								SubItemToken token3 = ProtoReader.StartSubItem(b);
								Profile.Full.WeaponStats item3 = PrecompiledProtos.Read((Profile.Full.WeaponStats)null, b);
								ProtoReader.EndSubItem(token3, b);
								dest3.Add(item3);
							}
							while (b.TryReadFieldHeader(fieldNumber));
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
								a.weaponStats = weaponStats;
							}
						}
					}
					else
					{
						if (a == null)
						{
							Profile.Full full5 = new Profile.Full();
							ProtoReader.NoteObject(full5, b);
							a = full5;
						}
						Profile.Full.LocationStats[] locationStats = a.locationStats;
						List<Profile.Full.LocationStats> list4 = new List<Profile.Full.LocationStats>();
						// Same append pattern. Location entries are not merged by idLocation.
						int fieldNumber = b.FieldNumber;
						do
						{
							List<Profile.Full.LocationStats> dest4 = list4;
							SubItemToken token4 = ProtoReader.StartSubItem(b);
							Profile.Full.LocationStats item4 = PrecompiledProtos.Read((Profile.Full.LocationStats)null, b);
							ProtoReader.EndSubItem(token4, b);
							dest4.Add(item4);
						}
						while (b.TryReadFieldHeader(fieldNumber));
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
							a.locationStats = locationStats;
						}
					}
				}
				else
				{
					if (a == null)
					{
						Profile.Full full6 = new Profile.Full();
						ProtoReader.NoteObject(full6, b);
						a = full6;
					}
					Profile.Full.SpeciesStats[] speciesStats = a.speciesStats;
					List<Profile.Full.SpeciesStats> list5 = new List<Profile.Full.SpeciesStats>();
					// Same append pattern. Species entries are not merged by idSpecies.
					int fieldNumber = b.FieldNumber;
					do
					{
						List<Profile.Full.SpeciesStats> dest5 = list5;
						SubItemToken token5 = ProtoReader.StartSubItem(b);
						Profile.Full.SpeciesStats item5 = PrecompiledProtos.Read((Profile.Full.SpeciesStats)null, b);
						ProtoReader.EndSubItem(token5, b);
						dest5.Add(item5);
					}
					while (b.TryReadFieldHeader(fieldNumber));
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
						a.speciesStats = speciesStats;
					}
				}
			}
			else
			{
				if (a == null)
				{
					Profile.Full full7 = new Profile.Full();
					ProtoReader.NoteObject(full7, b);
					a = full7;
				}
				// Field 1 is a single message, so a repeat merges into the existing stats object
				// instead of replacing it. Only the fields present in the later chunk are
				// overwritten.
				Profile.Full.GeneralStats generalStats = a.stats;
				SubItemToken token6 = ProtoReader.StartSubItem(b);
				Profile.Full.GeneralStats generalStats2 = PrecompiledProtos.Read(generalStats, b);
				ProtoReader.EndSubItem(token6, b);
				Profile.Full.GeneralStats x = generalStats2;
				// Read never returns null, so stats is always set once field 1 appears.
				if (x != null)
				{
					a.stats = x;
				}
			}
		}
		if (a == null)
		{
			Profile.Full full8 = new Profile.Full();
			ProtoReader.NoteObject(full8, b);
			a = full8;
		}
		return a;
	}

	/// <summary>
	/// Both values are always written, even when zero, so a zero on the wire cannot be told apart
	/// from a value that was explicitly set.
	/// </summary>
	private static void Write(Profile.Full.GeneralStats a, ProtoWriter b)
	{
		uint playedTime = a.playedTime;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteUInt32(playedTime, b);
		uint timeToEnergyIncreasing = a.timeToEnergyIncreasing;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteUInt32(timeToEnergyIncreasing, b);
	}

	/// <summary>
	/// Fields missing from the input keep whatever value a already holds, or the type's defaults if
	/// a new object is created.
	/// </summary>
	private static Profile.Full.GeneralStats Read(Profile.Full.GeneralStats a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (a == null)
					{
						Profile.Full.GeneralStats generalStats = new Profile.Full.GeneralStats();
						ProtoReader.NoteObject(generalStats, b);
						a = generalStats;
					}
					b.SkipField();
				}
				else
				{
					if (a == null)
					{
						Profile.Full.GeneralStats generalStats2 = new Profile.Full.GeneralStats();
						ProtoReader.NoteObject(generalStats2, b);
						a = generalStats2;
					}
					uint timeToEnergyIncreasing = b.ReadUInt32();
					a.timeToEnergyIncreasing = timeToEnergyIncreasing;
				}
			}
			else
			{
				if (a == null)
				{
					Profile.Full.GeneralStats generalStats3 = new Profile.Full.GeneralStats();
					ProtoReader.NoteObject(generalStats3, b);
					a = generalStats3;
				}
				uint playedTime = b.ReadUInt32();
				a.playedTime = playedTime;
			}
		}
		if (a == null)
		{
			Profile.Full.GeneralStats generalStats4 = new Profile.Full.GeneralStats();
			ProtoReader.NoteObject(generalStats4, b);
			a = generalStats4;
		}
		return a;
	}

	/// <summary>
	/// Field number 3 is never written, and the reader skips it as unknown. The float fields use
	/// Fixed32, 4 bytes each, while the integers use varints.
	/// </summary>
	private static void Write(Profile.Full.SpeciesStats a, ProtoWriter b)
	{
		int idSpecies = a.idSpecies;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		// WriteInt32 on a negative id produces a 10-byte varint, while an id of 0-127 takes one
		// byte.
		ProtoWriter.WriteInt32(idSpecies, b);
		uint hunted = a.hunted;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteUInt32(hunted, b);
		uint noticed = a.noticed;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
		ProtoWriter.WriteUInt32(noticed, b);
		float maxPts = a.maxPts;
		ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, b);
		ProtoWriter.WriteSingle(maxPts, b);
		float maxWeight = a.maxWeight;
		ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, b);
		ProtoWriter.WriteSingle(maxWeight, b);
		uint maxStars = a.maxStars;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
		ProtoWriter.WriteUInt32(maxStars, b);
	}

	/// <summary>
	/// The field numbers accepted here must match the writer: 1, 2, 4, 5, 6 and 7. Any other
	/// number, including 3, is skipped.
	/// </summary>
	private static Profile.Full.SpeciesStats Read(Profile.Full.SpeciesStats a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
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
									if (a == null)
									{
										Profile.Full.SpeciesStats speciesStats = new Profile.Full.SpeciesStats();
										ProtoReader.NoteObject(speciesStats, b);
										a = speciesStats;
									}
									b.SkipField();
								}
								else
								{
									if (a == null)
									{
										Profile.Full.SpeciesStats speciesStats2 = new Profile.Full.SpeciesStats();
										ProtoReader.NoteObject(speciesStats2, b);
										a = speciesStats2;
									}
									uint maxStars = b.ReadUInt32();
									a.maxStars = maxStars;
								}
							}
							else
							{
								if (a == null)
								{
									Profile.Full.SpeciesStats speciesStats3 = new Profile.Full.SpeciesStats();
									ProtoReader.NoteObject(speciesStats3, b);
									a = speciesStats3;
								}
								// ReadSingle expects Fixed32, matching the writer. Changing either
								// side alone breaks the wire type.
								float maxWeight = b.ReadSingle();
								a.maxWeight = maxWeight;
							}
						}
						else
						{
							if (a == null)
							{
								Profile.Full.SpeciesStats speciesStats4 = new Profile.Full.SpeciesStats();
								ProtoReader.NoteObject(speciesStats4, b);
								a = speciesStats4;
							}
							float maxPts = b.ReadSingle();
							a.maxPts = maxPts;
						}
					}
					else
					{
						if (a == null)
						{
							Profile.Full.SpeciesStats speciesStats5 = new Profile.Full.SpeciesStats();
							ProtoReader.NoteObject(speciesStats5, b);
							a = speciesStats5;
						}
						uint noticed = b.ReadUInt32();
						a.noticed = noticed;
					}
				}
				else
				{
					if (a == null)
					{
						Profile.Full.SpeciesStats speciesStats6 = new Profile.Full.SpeciesStats();
						ProtoReader.NoteObject(speciesStats6, b);
						a = speciesStats6;
					}
					uint hunted = b.ReadUInt32();
					a.hunted = hunted;
				}
			}
			else
			{
				if (a == null)
				{
					Profile.Full.SpeciesStats speciesStats7 = new Profile.Full.SpeciesStats();
					ProtoReader.NoteObject(speciesStats7, b);
					a = speciesStats7;
				}
				int idSpecies = b.ReadInt32();
				a.idSpecies = idSpecies;
			}
		}
		if (a == null)
		{
			Profile.Full.SpeciesStats speciesStats8 = new Profile.Full.SpeciesStats();
			ProtoReader.NoteObject(speciesStats8, b);
			a = speciesStats8;
		}
		return a;
	}

	/// <summary>
	/// idLocation is always written. Animal entries go out as repeated field 2, and null entries
	/// are dropped.
	/// </summary>
	private static void Write(Profile.Full.LocationStats a, ProtoWriter b)
	{
		int idLocation = a.idLocation;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(idLocation, b);
		Profile.Full.AnimalStats[] animalStats = a.animalStats;
		if (animalStats != null)
		{
			for (int i = 0; i < animalStats.Length; i++)
			{
				Profile.Full.AnimalStats animalStats2 = animalStats[i];
				if (animalStats2 != null)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, b);
					SubItemToken value = ProtoWriter.StartSubItem(animalStats2, b);
					PrecompiledProtos.Write(animalStats2, b);
					ProtoWriter.EndSubItem(value, b);
				}
			}
		}
	}

	private static Profile.Full.LocationStats Read(Profile.Full.LocationStats a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (a == null)
					{
						Profile.Full.LocationStats locationStats = new Profile.Full.LocationStats();
						ProtoReader.NoteObject(locationStats, b);
						a = locationStats;
					}
					b.SkipField();
				}
				else
				{
					if (a == null)
					{
						Profile.Full.LocationStats locationStats2 = new Profile.Full.LocationStats();
						ProtoReader.NoteObject(locationStats2, b);
						a = locationStats2;
					}
					// Appends to any animalStats already on a, the same way the profile arrays do.
					Profile.Full.AnimalStats[] animalStats = a.animalStats;
					List<Profile.Full.AnimalStats> list = new List<Profile.Full.AnimalStats>();
					int fieldNumber = b.FieldNumber;
					do
					{
						List<Profile.Full.AnimalStats> dest = list;
						SubItemToken token = ProtoReader.StartSubItem(b);
						Profile.Full.AnimalStats item = PrecompiledProtos.Read((Profile.Full.AnimalStats)null, b);
						ProtoReader.EndSubItem(token, b);
						dest.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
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
						a.animalStats = animalStats;
					}
				}
			}
			else
			{
				if (a == null)
				{
					Profile.Full.LocationStats locationStats3 = new Profile.Full.LocationStats();
					ProtoReader.NoteObject(locationStats3, b);
					a = locationStats3;
				}
				int idLocation = b.ReadInt32();
				a.idLocation = idLocation;
			}
		}
		if (a == null)
		{
			Profile.Full.LocationStats locationStats4 = new Profile.Full.LocationStats();
			ProtoReader.NoteObject(locationStats4, b);
			a = locationStats4;
		}
		return a;
	}

	/// <summary>
	/// All five fields are always written. The shots/hits/hunted counters are unsigned 32-bit, so
	/// values stay within 0 to 4294967295 once read.
	/// </summary>
	private static void Write(Profile.Full.WeaponStats a, ProtoWriter b)
	{
		int idWeapon = a.idWeapon;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(idWeapon, b);
		uint shots = a.shots;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteUInt32(shots, b);
		uint hits = a.hits;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		ProtoWriter.WriteUInt32(hits, b);
		uint hunted = a.hunted;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
		ProtoWriter.WriteUInt32(hunted, b);
		float maxDistance = a.maxDistance;
		ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, b);
		ProtoWriter.WriteSingle(maxDistance, b);
	}

	/// <summary>
	/// Field 5 is read as Fixed32, matching maxDistance in the writer.
	/// </summary>
	private static Profile.Full.WeaponStats Read(Profile.Full.WeaponStats a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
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
								if (a == null)
								{
									Profile.Full.WeaponStats weaponStats = new Profile.Full.WeaponStats();
									ProtoReader.NoteObject(weaponStats, b);
									a = weaponStats;
								}
								b.SkipField();
							}
							else
							{
								if (a == null)
								{
									Profile.Full.WeaponStats weaponStats2 = new Profile.Full.WeaponStats();
									ProtoReader.NoteObject(weaponStats2, b);
									a = weaponStats2;
								}
								float maxDistance = b.ReadSingle();
								a.maxDistance = maxDistance;
							}
						}
						else
						{
							if (a == null)
							{
								Profile.Full.WeaponStats weaponStats3 = new Profile.Full.WeaponStats();
								ProtoReader.NoteObject(weaponStats3, b);
								a = weaponStats3;
							}
							uint hunted = b.ReadUInt32();
							a.hunted = hunted;
						}
					}
					else
					{
						if (a == null)
						{
							Profile.Full.WeaponStats weaponStats4 = new Profile.Full.WeaponStats();
							ProtoReader.NoteObject(weaponStats4, b);
							a = weaponStats4;
						}
						uint hits = b.ReadUInt32();
						a.hits = hits;
					}
				}
				else
				{
					if (a == null)
					{
						Profile.Full.WeaponStats weaponStats5 = new Profile.Full.WeaponStats();
						ProtoReader.NoteObject(weaponStats5, b);
						a = weaponStats5;
					}
					uint shots = b.ReadUInt32();
					a.shots = shots;
				}
			}
			else
			{
				if (a == null)
				{
					Profile.Full.WeaponStats weaponStats6 = new Profile.Full.WeaponStats();
					ProtoReader.NoteObject(weaponStats6, b);
					a = weaponStats6;
				}
				int idWeapon = b.ReadInt32();
				a.idWeapon = idWeapon;
			}
		}
		if (a == null)
		{
			Profile.Full.WeaponStats weaponStats7 = new Profile.Full.WeaponStats();
			ProtoReader.NoteObject(weaponStats7, b);
			a = weaponStats7;
		}
		return a;
	}

	/// <summary>
	/// Always writes idAnimal (field 1) and hunted (field 2).
	/// </summary>
	private static void Write(Profile.Full.AnimalStats a, ProtoWriter b)
	{
		int idAnimal = a.idAnimal;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(idAnimal, b);
		uint hunted = a.hunted;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteUInt32(hunted, b);
	}

	private static Profile.Full.AnimalStats Read(Profile.Full.AnimalStats a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (a == null)
					{
						Profile.Full.AnimalStats animalStats = new Profile.Full.AnimalStats();
						ProtoReader.NoteObject(animalStats, b);
						a = animalStats;
					}
					b.SkipField();
				}
				else
				{
					if (a == null)
					{
						Profile.Full.AnimalStats animalStats2 = new Profile.Full.AnimalStats();
						ProtoReader.NoteObject(animalStats2, b);
						a = animalStats2;
					}
					uint hunted = b.ReadUInt32();
					a.hunted = hunted;
				}
			}
			else
			{
				if (a == null)
				{
					Profile.Full.AnimalStats animalStats3 = new Profile.Full.AnimalStats();
					ProtoReader.NoteObject(animalStats3, b);
					a = animalStats3;
				}
				int idAnimal = b.ReadInt32();
				a.idAnimal = idAnimal;
			}
		}
		if (a == null)
		{
			Profile.Full.AnimalStats animalStats4 = new Profile.Full.AnimalStats();
			ProtoReader.NoteObject(animalStats4, b);
			a = animalStats4;
		}
		return a;
	}

	/// <summary>
	/// Trophy has no fields on the wire, so each trophy is encoded as an empty length-prefixed
	/// sub-item.
	/// </summary>
	private static void Write(Profile.Full.Trophy a, ProtoWriter b)
	{
	}

	/// <summary>
	/// Every field inside a trophy is skipped, so reading always gives a default Trophy. The number
	/// of trophies still survives because each one takes its own field-6 entry.
	/// </summary>
	private static Profile.Full.Trophy Read(Profile.Full.Trophy a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (a == null)
			{
				Profile.Full.Trophy trophy = new Profile.Full.Trophy();
				ProtoReader.NoteObject(trophy, b);
				a = trophy;
			}
			b.SkipField();
		}
		if (a == null)
		{
			Profile.Full.Trophy trophy2 = new Profile.Full.Trophy();
			ProtoReader.NoteObject(trophy2, b);
			a = trophy2;
		}
		return a;
	}

	/// <summary>
	/// Writes an Animal as up to four sub-messages, fields 1-4. Each is left out when null.
	/// </summary>
	private static void Write(Animal a, ProtoWriter b)
	{
		Common common = a.common;
		SubItemToken value;
		if (common != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			value = ProtoWriter.StartSubItem(common, b);
			PrecompiledProtos.Write(common, b);
			ProtoWriter.EndSubItem(value, b);
		}
		Animal.CommonAnimal animal = a.animal;
		if (animal != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			value = ProtoWriter.StartSubItem(animal, b);
			PrecompiledProtos.Write(animal, b);
			ProtoWriter.EndSubItem(value, b);
		}
		AssetBundle bundle = a.bundle;
		if (bundle != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, b);
			value = ProtoWriter.StartSubItem(bundle, b);
			PrecompiledProtos.Write(bundle, b);
			ProtoWriter.EndSubItem(value, b);
		}
		Animal.Cervidae cervidae = a.cervidae;
		if (cervidae != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, b);
			value = ProtoWriter.StartSubItem(cervidae, b);
			PrecompiledProtos.Write(cervidae, b);
			ProtoWriter.EndSubItem(value, b);
		}
	}
}
