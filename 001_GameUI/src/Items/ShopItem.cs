using System.Collections.Generic;
using Model;

namespace Items
{
	/// <summary>
	/// An item on sale: its prices (one entry per currency), the items shown beside it and the
	/// shop's terms. One entry per item, kept in Dictionary under the item.
	/// </summary>
	public class ShopItem
	{
		public static Dictionary<Item, ShopItem> Dictionary = new Dictionary<Item, ShopItem>();

		public Item Item;
		public List<ItemRef> Prices = new List<ItemRef>();
		public List<Item> Related = new List<Item>();
		public bool IsNew;
		public uint requiredLevel;
		public uint limit;
		public bool sellable;

		/// <summary>
		/// Null when the item is not on sale.
		/// </summary>
		public static ShopItem findByItem(Item item)
		{
			ShopItem shopItem;
			if (item != null && Dictionary.TryGetValue(item, out shopItem))
			{
				return shopItem;
			}
			return null;
		}

		/// <summary>
		/// The shop entry of an item that must be on sale; throws otherwise.
		/// </summary>
		public static ShopItem ByItem(Item item)
		{
			return Dictionary[item];
		}

		public static ShopItem findByItemId(int itemId)
		{
			foreach (var shopItem in Dictionary.Values)
			{
				if (shopItem.Item.Id == itemId)
				{
					return shopItem;
				}
			}
			return null;
		}

		/// <summary>
		/// The shop entries whose item is a package holding the given item.
		/// </summary>
		public static List<ShopItem> findPackagesOf(Item item)
		{
			var result = new List<ShopItem>();
			foreach (var shopItem in Dictionary.Values)
			{
				if (shopItem.Item.Package.Exists(p => p.Item == item))
				{
					result.Add(shopItem);
				}
			}
			return result;
		}

		/// <summary>
		/// The first shop entry whose package holds the item, or null.
		/// </summary>
		public static ShopItem findPackageContaining(Item item)
		{
			var packages = findPackagesOf(item);
			return packages.Count > 0 ? packages[0] : null;
		}

		/// <summary>
		/// The price in the given currency item, or null when it is not sold for it.
		/// </summary>
		public ItemRef Price(Item currency)
		{
			foreach (var price in Prices)
			{
				if (price.Item == currency)
				{
					return price;
				}
			}
			return null;
		}

		public ItemRef Price(SpecialType currency)
		{
			return Price(Item.Special[currency]);
		}
	}
}
