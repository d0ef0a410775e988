using System.Collections.Generic;
using Model;

namespace Items
{
	/// <summary>
	/// An amount of one item: a stack in the storehouse, a price, a reward.
	/// </summary>
	public class ItemRef
	{
		public Item Item;
		public int Amount;

		public ItemRef(Item item, int amount)
		{
			Item = item;
			Amount = amount;
		}

		public ItemRef(Item item, uint amount)
			: this(item, (int)amount)
		{
		}

		public string Name
		{
			get { return Item.Name; }
		}

		public void add(int amount)
		{
			Amount += amount;
		}

		/// <summary>
		/// The item must already be in Item.Dictionary. A missing amount counts as one.
		/// </summary>
		public static ItemRef fromServer(ClientConnection.ItemRef serverRef)
		{
			return new ItemRef(Item.Dictionary[serverRef.idItem], serverRef.amount.HasValue ? serverRef.amount.Value : 1u);
		}

		/// <summary>
		/// One reference per server entry, in the server's order; null gives an empty list.
		/// </summary>
		public static List<ItemRef> arrayFromServer(ClientConnection.ItemRef[] serverRefs)
		{
			var result = new List<ItemRef>();
			if (serverRefs != null)
			{
				foreach (var serverRef in serverRefs)
				{
					result.Add(fromServer(serverRef));
				}
			}
			return result;
		}

		/// <summary>
		/// The prizes every summary shows: silver and experience are added with amount 0 when the
		/// list lacks them. The list passed in is changed and returned.
		/// </summary>
		public static List<ItemRef> fillMissingPrizes(List<ItemRef> prizes)
		{
			foreach (var specialType in new[] { SpecialType.SILVER, SpecialType.EXPERIENCE })
			{
				Item special;
				if (!Item.Special.TryGetValue(specialType, out special))
				{
					continue;
				}
				if (!prizes.Exists(p => p.Item == special))
				{
					prizes.Add(new ItemRef(special, 0));
				}
			}
			return prizes;
		}
	}

	/// <summary>
	/// Order in which prizes are shown: the special currencies first (gold, silver, experience,
	/// energy, horn points), then the other items by their order and id.
	/// </summary>
	public static class PrizesSortHelper
	{
		static int rank(Item item)
		{
			foreach (var kv in Item.Special)
			{
				if (kv.Value == item)
				{
					return (int)kv.Key;
				}
			}
			return int.MaxValue;
		}

		public static int compareItems(ItemRef x, ItemRef y)
		{
			int r = rank(x.Item).CompareTo(rank(y.Item));
			if (r != 0)
			{
				return r;
			}
			r = x.Item.order.CompareTo(y.Item.order);
			if (r != 0)
			{
				return r;
			}
			return x.Item.Id.CompareTo(y.Item.Id);
		}
	}
}
