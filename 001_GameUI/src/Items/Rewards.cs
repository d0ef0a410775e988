using System.Collections.Generic;
using UnityEngine;
using Model;

namespace Items
{
	/// <summary>
	/// The rewards for one position (of a ranking, a championship, a challenge).
	/// </summary>
	public class Rewards
	{
		public List<ItemRef> list = new List<ItemRef>();
		public int position;
	}

	/// <summary>
	/// A named set of rewards: fixed items and random ones.
	/// </summary>
	public class RewardSet : Common
	{
		public List<ItemRef> list = new List<ItemRef>();
		public List<RandomReward> randomRewards = new List<RandomReward>();

		public void addReward(ItemRef reward)
		{
			list.Add(reward);
		}
	}

	/// <summary>
	/// A reward drawn at random when given: a quantity of cards of one type. Types that are perk
	/// colors (EPerkColor) are perk cards; the others are weapon part cards.
	/// </summary>
	public class RandomReward
	{
		public int m_type;
		public int m_quantity;

		public static RandomReward fromServer(ClientConnection.RandomReward serverReward)
		{
			return new RandomReward { m_type = serverReward.type, m_quantity = serverReward.quantity };
		}

		public Sprite getSprite()
		{
			if (System.Enum.IsDefined(typeof(EPerkColor), m_type))
			{
				return Utils.ResourcesLoad<Sprite>("guiImages/Common/" + ((EPerkColor)m_type).ToString() + "_perk_random", false);
			}
			return Utils.ResourcesLoad<Sprite>("guiImages/Common/weapon_card_random", false);
		}
	}

	/// <summary>
	/// Rewards of a run hunt, with the reason they were given.
	/// </summary>
	public class QuestRewardWithType
	{
		/// <summary>
		/// Same numbers as the server's reward types.
		/// </summary>
		public enum RewardType
		{
			HUNTED_ANIMAL,
			ANIMAL_HIT_IN_SPECIAL_SPOT,
			QUEST_ENDED
		}

		public RewardType type;
		public ItemRef[] itemRefs = new ItemRef[0];
	}

	/// <summary>
	/// A package of silver sold for gold.
	/// </summary>
	public class SilverPack : Item
	{
		public uint silver;
		public uint percent;
		public uint oldPrice;
		public bool best;
		public bool popular;
	}

	/// <summary>
	/// A licence point, or the item that unlocks a licence.
	/// </summary>
	public class LicenceItem : Item
	{
		public bool isPoint;
		public int unlockLicenceId;
	}
}
