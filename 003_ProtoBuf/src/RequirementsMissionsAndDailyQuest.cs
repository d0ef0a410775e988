/*
 * Hand-written protobuf-net serializers turn requirement, mission and daily-quest objects into
 * protocol-buffer fields and back. Each Write overload emits an object's fields in ascending
 * field-number order and leaves out null references and empty nullables. Nested objects go out as
 * length-delimited sub-messages through the matching overload, wrapped in StartSubItem/EndSubItem.
 * Each Read overload loops over field headers and creates its object on the first field it meets,
 * so a caller can pass an existing instance to merge into. Repeated fields are appended to any
 * array already present. Unknown field numbers are skipped.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ClientConnection;
using System;
using ProtoBuf;

public sealed partial class PrecompiledProtos : TypeModel
{
	/// <summary>
	/// Writes fields 1 to 7. The two nullable ints go out as varints only when they hold a value,
	/// and the five ReqField sub-messages go out only when they are non-null. An item with every
	/// member null writes no bytes at all, and Read turns that back into an empty instance.
	/// </summary>
	private static void Write(Requirements.ReqItem obj, ProtoWriter writer)
	{
		int? idItem = obj.idItem;
		if (idItem != null)
		{
			// The null check above guarantees a value, so GetValueOrDefault returns the stored
			// number and never the default.
			var value = idItem.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value, writer);
		}
		int? idCategory = obj.idCategory;
		if (idCategory != null)
		{
			var value2 = idCategory.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value2, writer);
		}
		Requirements.ReqField weaponDamage = obj.weaponDamage;
		if (weaponDamage != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			// The token from StartSubItem has to reach the matching EndSubItem after the nested
			// Write. That bracket is what lets the writer close the length-delimited sub-message,
			// so the three calls must stay together and in this order.
			SubItemToken token = ProtoWriter.StartSubItem(weaponDamage, writer);
			Write(weaponDamage, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		Requirements.ReqField weaponRange = obj.weaponRange;
		if (weaponRange != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			SubItemToken token2 = ProtoWriter.StartSubItem(weaponRange, writer);
			Write(weaponRange, writer);
			ProtoWriter.EndSubItem(token2, writer);
		}
		Requirements.ReqField weaponAccuracy = obj.weaponAccuracy;
		if (weaponAccuracy != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			SubItemToken token3 = ProtoWriter.StartSubItem(weaponAccuracy, writer);
			Write(weaponAccuracy, writer);
			ProtoWriter.EndSubItem(token3, writer);
		}
		Requirements.ReqField weaponFov = obj.weaponFov;
		if (weaponFov != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			SubItemToken token4 = ProtoWriter.StartSubItem(weaponFov, writer);
			Write(weaponFov, writer);
			ProtoWriter.EndSubItem(token4, writer);
		}
		// The last optional field uses an early return instead of an if block, so any field
		// appended after field 7 would have to come before this return or be restructured.
		Requirements.ReqField weaponAmmoCapacity = obj.weaponAmmoCapacity;
		if (weaponAmmoCapacity == null)
		{
			return;
		}
		ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
		SubItemToken token5 = ProtoWriter.StartSubItem(weaponAmmoCapacity, writer);
		Write(weaponAmmoCapacity, writer);
		ProtoWriter.EndSubItem(token5, writer);
	}

	/// <summary>
	/// Decodes a ReqItem. When obj is null, a new instance is created only once the first field
	/// arrives. When obj is not null, fields found on the wire overwrite or merge into it, and
	/// fields absent from the wire keep their current values.
	/// </summary>
	private static Requirements.ReqItem Read(Requirements.ReqItem obj, ProtoReader reader)
	{

		int? value;
		while (true)
		{
			// Returns the next field number, or zero or less once the current message or sub-item
			// is exhausted, which ends the loop.
			int num = reader.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			if (num == 1)
			{
				// Every branch repeats this create-if-null guard, so the object exists before any
				// member is assigned, whichever field number comes first.
				if (obj == null)
				{
					var item = new Requirements.ReqItem();
					ProtoReader.NoteObject(item, reader);
					obj = item;
				}
				// The result is stored into a nullable int, so even a wire value of 0 leaves
				// idItem non-null and keeps the fact that the field was present.
				value = reader.ReadInt32();
				obj.idItem = value;
			}
			else
			{
				if (num == 2)
				{
					if (obj == null)
					{
						var item2 = new Requirements.ReqItem();
						ProtoReader.NoteObject(item2, reader);
						obj = item2;
					}
					value = reader.ReadInt32();
					obj.idCategory = value;
				}
				else
				{
					if (num == 3)
					{
						if (obj == null)
						{
							var item3 = new Requirements.ReqItem();
							ProtoReader.NoteObject(item3, reader);
							obj = item3;
						}
						// The current weaponDamage is passed in so that a second field-3 entry
						// merges into the same ReqField instead of replacing it.
						Requirements.ReqField weaponDamage = obj.weaponDamage;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						Requirements.ReqField reqField = Read(weaponDamage, reader);
						ProtoReader.EndSubItem(token, reader);
						Requirements.ReqField reqField2 = reqField;
						// Read(ReqField) ends by creating an instance when none exists, so this
						// result is never null and the assignment always happens.
						if (reqField2 != null)
						{
							obj.weaponDamage = reqField2;
						}
					}
					else
					{
						if (num == 4)
						{
							if (obj == null)
							{
								var item4 = new Requirements.ReqItem();
								ProtoReader.NoteObject(item4, reader);
								obj = item4;
							}
							Requirements.ReqField weaponRange = obj.weaponRange;
							SubItemToken token2 = ProtoReader.StartSubItem(reader);
							Requirements.ReqField reqField3 = Read(weaponRange, reader);
							ProtoReader.EndSubItem(token2, reader);
							Requirements.ReqField reqField4 = reqField3;
							if (reqField4 != null)
							{
								obj.weaponRange = reqField4;
							}
						}
						else
						{
							if (num == 5)
							{
								if (obj == null)
								{
									var item5 = new Requirements.ReqItem();
									ProtoReader.NoteObject(item5, reader);
									obj = item5;
								}
								Requirements.ReqField weaponAccuracy = obj.weaponAccuracy;
								SubItemToken token3 = ProtoReader.StartSubItem(reader);
								Requirements.ReqField reqField5 = Read(weaponAccuracy, reader);
								ProtoReader.EndSubItem(token3, reader);
								Requirements.ReqField reqField6 = reqField5;
								if (reqField6 != null)
								{
									obj.weaponAccuracy = reqField6;
								}
							}
							else
							{
								if (num == 6)
								{
									if (obj == null)
									{
										var item6 = new Requirements.ReqItem();
										ProtoReader.NoteObject(item6, reader);
										obj = item6;
									}
									Requirements.ReqField weaponFov = obj.weaponFov;
									SubItemToken token4 = ProtoReader.StartSubItem(reader);
									Requirements.ReqField reqField7 = Read(weaponFov, reader);
									ProtoReader.EndSubItem(token4, reader);
									Requirements.ReqField reqField8 = reqField7;
									if (reqField8 != null)
									{
										obj.weaponFov = reqField8;
									}
								}
								else
								{
									// The test is inverted: any number other than 1 to 7 is
									// skipped here, and field 7 falls through to the block below.
									if (num != 7)
									{
										if (obj == null)
										{
											var item7 = new Requirements.ReqItem();
											ProtoReader.NoteObject(item7, reader);
											obj = item7;
										}
										// Consumes the unknown field's payload according to its
										// wire type, so the next ReadFieldHeader starts at a real
										// header.
										reader.SkipField();
										continue;
									}
									if (obj == null)
									{
										var item8 = new Requirements.ReqItem();
										ProtoReader.NoteObject(item8, reader);
										obj = item8;
									}
									Requirements.ReqField weaponAmmoCapacity = obj.weaponAmmoCapacity;
									SubItemToken token5 = ProtoReader.StartSubItem(reader);
									Requirements.ReqField reqField9 = Read(weaponAmmoCapacity, reader);
									ProtoReader.EndSubItem(token5, reader);
									Requirements.ReqField reqField10 = reqField9;
									if (reqField10 != null)
									{
										obj.weaponAmmoCapacity = reqField10;
									}
								}
							}
						}
					}
				}
			}
		}
		// A message with no fields still yields a fresh, registered instance, so callers never
		// receive null from this method.
		if (obj == null)
		{
			var item9 = new Requirements.ReqItem();
			ProtoReader.NoteObject(item9, reader);
			obj = item9;
		}
		return obj;
	}

	/// <summary>
	/// Field 1 is written even when it is 0, so it is always present on the wire. The condition is
	/// written only when non-null, through the MinMaxOptionals overload.
	/// </summary>
	private static void Write(Requirements.ReqField obj, ProtoWriter writer)
	{
		uint value = obj.field;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(value, writer);
		MinMaxOptionals condition = obj.condition;
		if (condition == null)
		{
			return;
		}
		ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
		SubItemToken token = ProtoWriter.StartSubItem(condition, writer);
		Write(condition, writer);
		ProtoWriter.EndSubItem(token, writer);
	}

	/// <summary>
	/// Follows the same loop as the ReqItem reader. It reads field 1 as an unsigned varint, merges
	/// field 2 into the existing condition, and skips anything else.
	/// </summary>
	private static Requirements.ReqField Read(Requirements.ReqField obj, ProtoReader reader)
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
				if (obj == null)
				{
					var item = new Requirements.ReqField();
					ProtoReader.NoteObject(item, reader);
					obj = item;
				}
				uint num3 = reader.ReadUInt32();
				obj.field = num3;
			}
			else
			{
				if (num != 2)
				{
					if (obj == null)
					{
						var item2 = new Requirements.ReqField();
						ProtoReader.NoteObject(item2, reader);
						obj = item2;
					}
					reader.SkipField();
					continue;
				}
				if (obj == null)
				{
					var item3 = new Requirements.ReqField();
					ProtoReader.NoteObject(item3, reader);
					obj = item3;
				}
				// The existing condition is handed to Read so that repeated field-2 entries merge
				// into one MinMaxOptionals.
				MinMaxOptionals condition = obj.condition;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				MinMaxOptionals minMaxOptionals = Read(condition, reader);
				ProtoReader.EndSubItem(token, reader);
				MinMaxOptionals minMaxOptionals2 = minMaxOptionals;
				if (minMaxOptionals2 != null)
				{
					obj.condition = minMaxOptionals2;
				}
			}
		}
		if (obj == null)
		{
			var item4 = new Requirements.ReqField();
			ProtoReader.NoteObject(item4, reader);
			obj = item4;
		}
		return obj;
	}

	/// <summary>
	/// Both fields are always written. For example, id 3 and level 2 encode as the bytes 08 03 10
	/// 02, because a varint header is the field number shifted left by 3, giving 8 for field 1 and
	/// 16 (0x10) for field 2.
	/// </summary>
	private static void Write(Requirements.ReqLicence obj, ProtoWriter writer)
	{
		uint id = obj.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(id, writer);
		uint level = obj.level;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(level, writer);
	}

	/// <summary>
	/// Fields missing from the input keep whatever value the instance already holds, or its
	/// constructor's value when the instance is created here.
	/// </summary>
	private static Requirements.ReqLicence Read(Requirements.ReqLicence obj, ProtoReader reader)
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
				if (obj == null)
				{
					var item = new Requirements.ReqLicence();
					ProtoReader.NoteObject(item, reader);
					obj = item;
				}
				uint num3 = reader.ReadUInt32();
				obj.id = num3;
			}
			else
			{
				if (num == 2)
				{
					if (obj == null)
					{
						var item2 = new Requirements.ReqLicence();
						ProtoReader.NoteObject(item2, reader);
						obj = item2;
					}
					uint num4 = reader.ReadUInt32();
					obj.level = num4;
				}
				else
				{
					if (obj == null)
					{
						var item3 = new Requirements.ReqLicence();
						ProtoReader.NoteObject(item3, reader);
						obj = item3;
					}
					reader.SkipField();
				}
			}
		}
		if (obj == null)
		{
			var item4 = new Requirements.ReqLicence();
			ProtoReader.NoteObject(item4, reader);
			obj = item4;
		}
		return obj;
	}

	/// <summary>
	/// Uses field numbers 1, 2, 3 and 5. Number 4 is never written by this method.
	/// </summary>
	private static void Write(Mission obj, ProtoWriter writer)
	{
		Common common = obj.common;
		if (common != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(common, writer);
			Write(common, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		Quest[] quests = obj.quests;
		if (quests != null)
		{
			// Each non-null quest goes out as its own field-2 entry, and null elements are
			// dropped. An array like [q0, null, q2] therefore reads back as two quests.
			for (int i = 0; i < quests.Length; i++)
			{
				Quest quest = quests[i];
				if (quest != null)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token2 = ProtoWriter.StartSubItem(quest, writer);
					Write(quest, writer);
					ProtoWriter.EndSubItem(token2, writer);
				}
			}
		}
		AssetBundle bundle = obj.bundle;
		if (bundle != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken token3 = ProtoWriter.StartSubItem(bundle, writer);
			Write(bundle, writer);
			ProtoWriter.EndSubItem(token3, writer);
		}
		int? idLocation = obj.idLocation;
		// idLocation is the last field, so an early return replaces the usual if block.
		if (idLocation == null)
		{
			return;
		}
		var value = idLocation.GetValueOrDefault();
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value, writer);
	}

	/// <summary>
	/// Decodes a Mission. It merges common and bundle into any instances already present, appends
	/// quests, and reads idLocation from field 5.
	/// </summary>
	private static Mission Read(Mission obj, ProtoReader reader)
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
				if (obj == null)
				{
					var item = new Mission();
					ProtoReader.NoteObject(item, reader);
					obj = item;
				}
				Common common = obj.common;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				Common common2 = Read(common, reader);
				ProtoReader.EndSubItem(token, reader);
				Common common3 = common2;
				if (common3 != null)
				{
					obj.common = common3;
				}
			}
			else
			{
				if (num == 2)
				{
					if (obj == null)
					{
						var item2 = new Mission();
						ProtoReader.NoteObject(item2, reader);
						obj = item2;
					}
					Quest[] quests = obj.quests;
					List<Quest> list = new List<Quest>();
					// The field number is kept so TryReadFieldHeader only consumes further entries
					// with the same number. A different header is left for the outer loop to
					// handle.
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<Quest> list2 = list;
						SubItemToken token2 = ProtoReader.StartSubItem(reader);
						// Passing null makes every entry a new Quest instead of merging entries
						// into one object.
						Quest item3 = Read((Quest)null, reader);
						ProtoReader.EndSubItem(token2, reader);
						list2.Add(item3);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					Quest[] array = quests;
					int num2;
					if (quests == null)
					{
						num2 = 0;
					}
					else
					{
						num2 = array.Length;
					}
					// The field-number variable is reused here as the count of quests already
					// present, which is also the offset where new entries begin.
					fieldNumber = num2;
					// Appends rather than replaces. For example, 2 existing quests plus 3 read
					// gives an array of 5, with the old ones at indexes 0–1 and the new ones at
					// 2–4.
					Quest[] array2 = new Quest[num2 + list.Count];
					if (fieldNumber != 0)
					{
						quests.CopyTo(array2, 0);
					}
					list.CopyTo(array2, fieldNumber);
					Quest[] array3 = array2;
					// The array was just allocated, so this check always passes and obj.quests is
					// always replaced by the combined array.
					if (array3 != null)
					{
						obj.quests = array3;
					}
				}
				else
				{
					if (num == 3)
					{
						if (obj == null)
						{
							var item4 = new Mission();
							ProtoReader.NoteObject(item4, reader);
							obj = item4;
						}
						AssetBundle bundle = obj.bundle;
						SubItemToken token3 = ProtoReader.StartSubItem(reader);
						AssetBundle assetBundle = Read(bundle, reader);
						ProtoReader.EndSubItem(token3, reader);
						AssetBundle assetBundle2 = assetBundle;
						if (assetBundle2 != null)
						{
							obj.bundle = assetBundle2;
						}
					}
					else
					{
						if (num == 5)
						{
							if (obj == null)
							{
								var item5 = new Mission();
								ProtoReader.NoteObject(item5, reader);
								obj = item5;
							}
							int? num3 = reader.ReadInt32();
							obj.idLocation = num3;
						}
						else
						{
							if (obj == null)
							{
								var item6 = new Mission();
								ProtoReader.NoteObject(item6, reader);
								obj = item6;
							}
							// Field 4 and every other unlisted number end up here and are skipped.
							reader.SkipField();
						}
					}
				}
			}
		}
		if (obj == null)
		{
			var item7 = new Mission();
			ProtoReader.NoteObject(item7, reader);
			obj = item7;
		}
		return obj;
	}

	/// <summary>
	/// Writes two repeated message fields: tasks as field 1 and rewards as field 2. Null array
	/// elements are left out, so they do not survive a round trip.
	/// </summary>
	private static void Write(ClientConnection.DailyQuest obj, ProtoWriter writer)
	{
		Task[] tasks = obj.tasks;
		if (tasks != null)
		{
			for (int i = 0; i < tasks.Length; i++)
			{
				Task task = tasks[i];
				if (task != null)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(task, writer);
					Write(task, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		RewardSet[] rewards = obj.rewards;
		if (rewards == null)
		{
			return;
		}
		for (int j = 0; j < rewards.Length; j++)
		{
			RewardSet rewardSet = rewards[j];
			if (rewardSet != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token2 = ProtoWriter.StartSubItem(rewardSet, writer);
				Write(rewardSet, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
		}
	}

	/// <summary>
	/// Decodes a DailyQuest. Consecutive field-1 and field-2 entries are gathered into lists, then
	/// appended to the tasks and rewards arrays already on the object.
	/// </summary>
	private static ClientConnection.DailyQuest Read(ClientConnection.DailyQuest obj, ProtoReader reader)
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
				if (obj == null)
				{
					var item = new ClientConnection.DailyQuest();
					ProtoReader.NoteObject(item, reader);
					obj = item;
				}
				Task[] tasks = obj.tasks;
				List<Task> list = new List<Task>();
				// Consecutive field-1 entries are collected in a single pass, and
				// TryReadFieldHeader stops at the first header with a different number.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<Task> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					Task item2 = Read((Task)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list2.Add(item2);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				Task[] array = tasks;
				int num2;
				if (tasks == null)
				{
					num2 = 0;
				}
				else
				{
					num2 = array.Length;
				}
				// Existing tasks are copied first and the new ones follow them. With no existing
				// array the offset is 0, so the result is just the list.
				fieldNumber = num2;
				Task[] array2 = new Task[num2 + list.Count];
				if (fieldNumber != 0)
				{
					tasks.CopyTo(array2, 0);
				}
				list.CopyTo(array2, fieldNumber);
				Task[] array3 = array2;
				if (array3 != null)
				{
					obj.tasks = array3;
				}
			}
			else
			{
				if (num == 2)
				{
					if (obj == null)
					{
						var item3 = new ClientConnection.DailyQuest();
						ProtoReader.NoteObject(item3, reader);
						obj = item3;
					}
					RewardSet[] rewards = obj.rewards;
					List<RewardSet> list3 = new List<RewardSet>();
					// The rewards field uses the same gathering loop as tasks, with its own
					// field-number copy so the two loops do not interfere.
					int fieldNumber2 = reader.FieldNumber;
					do
					{
						List<RewardSet> list4 = list3;
						SubItemToken token2 = ProtoReader.StartSubItem(reader);
						RewardSet item4 = Read((RewardSet)null, reader);
						ProtoReader.EndSubItem(token2, reader);
						list4.Add(item4);
					}
					while (reader.TryReadFieldHeader(fieldNumber2));
					RewardSet[] array4 = rewards;
					int num3;
					if (rewards == null)
					{
						num3 = 0;
					}
					else
					{
						num3 = array4.Length;
					}
					// The existing rewards count becomes the copy offset. For example, 1 existing
					// reward plus 2 read gives 3, with the new ones at indexes 1 and 2.
					fieldNumber2 = num3;
					RewardSet[] array5 = new RewardSet[num3 + list3.Count];
					if (fieldNumber2 != 0)
					{
						rewards.CopyTo(array5, 0);
					}
					list3.CopyTo(array5, fieldNumber2);
					RewardSet[] array6 = array5;
					if (array6 != null)
					{
						obj.rewards = array6;
					}
				}
				else
				{
					if (obj == null)
					{
						var item5 = new ClientConnection.DailyQuest();
						ProtoReader.NoteObject(item5, reader);
						obj = item5;
					}
					// Any field number other than 1 or 2 is skipped, after the instance has been
					// created.
					reader.SkipField();
				}
			}
		}
		if (obj == null)
		{
			var item6 = new ClientConnection.DailyQuest();
			ProtoReader.NoteObject(item6, reader);
			obj = item6;
		}
		return obj;
	}

	/// <summary>
	/// Writes Task fields 1 through 27 in ascending order. type and actionsRequired are always
	/// written, even when they are 0, while every other member is written only when it is non-null
	/// or has a value. Sub-messages reuse the overloads for Common, Rewards, Requirements,
	/// AssetBundle and the nested Task types.
	/// </summary>
	private static void Write(Task obj, ProtoWriter writer)
	{
		Common common = obj.common;
		if (common != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(common, writer);
			Write(common, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		uint type = obj.type;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(type, writer);
		uint actionsRequired = obj.actionsRequired;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(actionsRequired, writer);
		Task.TaskAnimal animal = obj.animal;
		if (animal != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			SubItemToken token2 = ProtoWriter.StartSubItem(animal, writer);
			Write(animal, writer);
			ProtoWriter.EndSubItem(token2, writer);
		}
		Task.TaskGeneral general = obj.general;
		if (general != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			SubItemToken token3 = ProtoWriter.StartSubItem(general, writer);
			Write(general, writer);
			ProtoWriter.EndSubItem(token3, writer);
		}
		Task.TaskHunting hunting = obj.hunting;
		if (hunting != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			SubItemToken token4 = ProtoWriter.StartSubItem(hunting, writer);
			Write(hunting, writer);
			ProtoWriter.EndSubItem(token4, writer);
		}
		Task.TaskNoticing noticing = obj.noticing;
		if (noticing != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			SubItemToken token5 = ProtoWriter.StartSubItem(noticing, writer);
			Write(noticing, writer);
			ProtoWriter.EndSubItem(token5, writer);
		}
		// The timeLimit local is reassigned for every later nullable uint field: hornPoints,
		// freezeDuration, tutorialMode, order, extEventPts and limit. Each block reads its own
		// member just before testing it, so the pairs must not be split or reordered.
		uint? timeLimit = obj.timeLimit;
		if (timeLimit != null)
		{
			var value = timeLimit.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(value, writer);
		}
		timeLimit = obj.hornPoints;
		if (timeLimit != null)
		{
			var value2 = timeLimit.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(value2, writer);
		}
		// A null string is omitted. Otherwise it is written as length-delimited text under field
		// 10.
		string icon = obj.icon;
		if (icon != null)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
			ProtoWriter.WriteString(icon, writer);
		}
		timeLimit = obj.freezeDuration;
		if (timeLimit != null)
		{
			var value3 = timeLimit.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(value3, writer);
		}
		Rewards rewards = obj.rewards;
		if (rewards != null)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
			SubItemToken token6 = ProtoWriter.StartSubItem(rewards, writer);
			Write(rewards, writer);
			ProtoWriter.EndSubItem(token6, writer);
		}
		Requirements requirements = obj.requirements;
		if (requirements != null)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
			SubItemToken token7 = ProtoWriter.StartSubItem(requirements, writer);
			Write(requirements, writer);
			ProtoWriter.EndSubItem(token7, writer);
		}
		timeLimit = obj.tutorialMode;
		if (timeLimit != null)
		{
			var value4 = timeLimit.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(value4, writer);
		}
		AssetBundle bundle = obj.bundle;
		if (bundle != null)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
			SubItemToken token8 = ProtoWriter.StartSubItem(bundle, writer);
			Write(bundle, writer);
			ProtoWriter.EndSubItem(token8, writer);
		}
		// The sessionOnly local is likewise reused for each nullable bool field. A stored false is
		// still written, because only null is left out.
		bool? sessionOnly = obj.sessionOnly;
		if (sessionOnly != null)
		{
			bool value5 = sessionOnly.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(value5, writer);
		}
		sessionOnly = obj.showRankingOnFinish;
		if (sessionOnly != null)
		{
			bool value6 = sessionOnly.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(value6, writer);
		}
		sessionOnly = obj.uninterrupted;
		if (sessionOnly != null)
		{
			bool value7 = sessionOnly.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(value7, writer);
		}
		timeLimit = obj.order;
		if (timeLimit != null)
		{
			var value8 = timeLimit.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(value8, writer);
		}
		sessionOnly = obj.duel;
		if (sessionOnly != null)
		{
			bool value9 = sessionOnly.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(value9, writer);
		}
		Task.TaskDuel taskDuel = obj.taskDuel;
		if (taskDuel != null)
		{
			ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
			SubItemToken token9 = ProtoWriter.StartSubItem(taskDuel, writer);
			Write(taskDuel, writer);
			ProtoWriter.EndSubItem(token9, writer);
		}
		timeLimit = obj.extEventPts;
		if (timeLimit != null)
		{
			var value10 = timeLimit.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(value10, writer);
		}
		string regionXmlId = obj.regionXmlId;
		if (regionXmlId != null)
		{
			ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
			ProtoWriter.WriteString(regionXmlId, writer);
		}
		Task.TaskCommission taskCommission = obj.taskCommission;
		if (taskCommission != null)
		{
			ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
			SubItemToken token10 = ProtoWriter.StartSubItem(taskCommission, writer);
			Write(taskCommission, writer);
			ProtoWriter.EndSubItem(token10, writer);
		}
		// Each non-null random reward goes out as a separate field-25 entry, and null elements are
		// dropped.
		RandomReward[] randomRewards = obj.randomRewards;
		if (randomRewards != null)
		{
			for (int i = 0; i < randomRewards.Length; i++)
			{
				RandomReward randomReward = randomRewards[i];
				if (randomReward != null)
				{
					ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
					SubItemToken token11 = ProtoWriter.StartSubItem(randomReward, writer);
					Write(randomReward, writer);
					ProtoWriter.EndSubItem(token11, writer);
				}
			}
		}
		timeLimit = obj.limit;
		if (timeLimit != null)
		{
			var value11 = timeLimit.GetValueOrDefault();
			ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(value11, writer);
		}
		// ptsFromAnimalScore is the final field, so the method returns early when it has no value.
		sessionOnly = obj.ptsFromAnimalScore;
		if (sessionOnly == null)
		{
			return;
		}
		bool value12 = sessionOnly.GetValueOrDefault();
		ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(value12, writer);
	}
}
