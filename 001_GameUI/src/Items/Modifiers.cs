using System.Collections.Generic;
using ClientConnection.EnumTypes;

namespace Items
{
	/// <summary>
	/// What an upgrade adds to a weapon's statistics: flat additions per damage zone, range
	/// field and accuracy field, and single additions to ammo capacity, fields of view, loudness
	/// and spread.
	/// </summary>
	public class Modifiers
	{
		public class AdditiveMod
		{
			public float add;

			public float modify(float value)
			{
				return value + add;
			}
		}

		/// <summary>
		/// Additions to a list of values: the n-th value gets the n-th addition, the values past
		/// the additions get the last one.
		/// </summary>
		public class ListMod
		{
			public List<float> values = new List<float>();

			public void modify(List<float> list)
			{
				if (values.Count == 0)
				{
					return;
				}
				for (int i = 0; i < list.Count; i++)
				{
					list[i] += values[System.Math.Min(i, values.Count - 1)];
				}
			}
		}

		public Dictionary<ShootingTarget, AdditiveMod> damageMods = new Dictionary<ShootingTarget, AdditiveMod>();
		public Dictionary<RangeModField, AdditiveMod> rangeMods = new Dictionary<RangeModField, AdditiveMod>();
		public Dictionary<AccuracyModField, AdditiveMod> accuracyMods = new Dictionary<AccuracyModField, AdditiveMod>();
		public AdditiveMod ammoCapacityMods;
		public ListMod fovMods;
		public AdditiveMod loudnessMods;
		public AdditiveMod spreadMods;

		/// <summary>
		/// Adds the other modifiers into these, field by field. The other object is not changed.
		/// </summary>
		public void sumModifiers(Modifiers other)
		{
			sumDictionary(damageMods, other.damageMods);
			sumDictionary(rangeMods, other.rangeMods);
			sumDictionary(accuracyMods, other.accuracyMods);
			ammoCapacityMods = sum(ammoCapacityMods, other.ammoCapacityMods);
			loudnessMods = sum(loudnessMods, other.loudnessMods);
			spreadMods = sum(spreadMods, other.spreadMods);

			if (other.fovMods != null)
			{
				if (fovMods == null)
				{
					fovMods = new ListMod();
				}
				for (int i = 0; i < other.fovMods.values.Count; i++)
				{
					if (i < fovMods.values.Count)
					{
						fovMods.values[i] += other.fovMods.values[i];
					}
					else
					{
						fovMods.values.Add(other.fovMods.values[i]);
					}
				}
			}
		}

		static AdditiveMod sum(AdditiveMod mine, AdditiveMod other)
		{
			if (other == null)
			{
				return mine;
			}
			return new AdditiveMod { add = (mine == null ? 0f : mine.add) + other.add };
		}

		static void sumDictionary<T>(Dictionary<T, AdditiveMod> mine, Dictionary<T, AdditiveMod> other)
		{
			foreach (var kv in other)
			{
				AdditiveMod current;
				mine.TryGetValue(kv.Key, out current);
				mine[kv.Key] = sum(current, kv.Value);
			}
		}
	}
}
