using System;
using System.Collections.Generic;
using Model;

namespace Items
{
	/// <summary>
	/// A perk card: bonuses per star against its affected species, of one type and level.
	/// </summary>
	public class Perk : Item
	{
		public int level;
		public string type;
		public float silverPerStar;
		public float expPerStar;
		public float damagePerStar;
		public float weightPerStar;
		public List<Animals.Species> affectedSpecies = new List<Animals.Species>();
		public Locations.Region region;

		/// <summary>
		/// Licence points that the perk gives; null when none.
		/// </summary>
		public ItemRef points;

		/// <summary>
		/// What a duplicate card is turned into, as the server sent it.
		/// </summary>
		public ClientConnection.ItemRef serverCompensation;

		public int countOwned()
		{
			return PlayerInfo.Get.ownedCount(this);
		}

		public ItemRef getCompensation()
		{
			return serverCompensation != null ? ItemRef.fromServer(serverCompensation) : null;
		}

		/// <summary>
		/// The animal that stands for the perk: the first animal of its first affected species.
		/// </summary>
		public Animals.Animal representative()
		{
			return affectedSpecies[0].all[0];
		}

		/// <summary>
		/// The color named in the perk's type (green when it names none).
		/// </summary>
		public EPerkColor getColor()
		{
			string lowerType = type == null ? string.Empty : type.ToLowerInvariant();
			foreach (EPerkColor color in Enum.GetValues(typeof(EPerkColor)))
			{
				if (lowerType.Contains(color.ToString()))
				{
					return color;
				}
			}
			return EPerkColor.green;
		}
	}
}
