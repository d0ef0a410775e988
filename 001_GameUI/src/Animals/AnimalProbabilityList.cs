using System.Collections.Generic;

namespace Animals
{
	/// <summary>
	/// An animal of a spawn point with its weight in the random pick.
	/// </summary>
	public class AnimalProbability
	{
		public Animal animal;
		public float probability;
		public bool forceUnlocked;

		public AnimalProbability deepCopy()
		{
			return new AnimalProbability { animal = this.animal, probability = this.probability, forceUnlocked = this.forceUnlocked };
		}
	}

	/// <summary>
	/// The animals a spawn point may spawn; random picks one, each in proportion to its probability.
	/// </summary>
	public class AnimalProbabilityList : List<AnimalProbability>
	{
		public void addAnimal(Animal animal, float probability, bool forceUnlocked)
		{
			Add(new AnimalProbability { animal = animal, probability = probability, forceUnlocked = forceUnlocked });
		}

		public AnimalProbabilityList deepCopy()
		{
			var copy = new AnimalProbabilityList();
			foreach (var item in this)
			{
				copy.Add(item.deepCopy());
			}
			return copy;
		}

		/// <summary>
		/// Weighted pick: with weights 1 and 3 the second animal comes three times in four. When
		/// every weight is 0 each animal is equally likely; an empty list gives null.
		/// </summary>
		public Animal random()
		{
			if (Count == 0)
			{
				return null;
			}
			float total = 0f;
			foreach (var item in this)
			{
				total += item.probability;
			}
			if (total <= 0f)
			{
				return this[UnityEngine.Random.Range(0, Count)].animal;
			}
			float pick = UnityEngine.Random.Range(0f, total);
			foreach (var item in this)
			{
				if (pick < item.probability)
				{
					return item.animal;
				}
				pick -= item.probability;
			}
			return this[Count - 1].animal;
		}
	}
}
