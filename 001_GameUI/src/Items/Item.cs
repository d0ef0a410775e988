using System;
using System.Collections.Generic;
using UnityEngine;
using Model;

namespace Items
{
	/// <summary>
	/// Layer that an instantiated item's game objects are put on.
	/// </summary>
	public enum ItemLayer
	{
		Default,
		PlayerOnTop,
		PlayerOnTopAmmo
	}

	/// <summary>
	/// Sounds an item's bundle may carry; the asset of each is named as the value.
	/// </summary>
	public enum ItemSound
	{
		Shoot,
		Reload,
		ReloadStart,
		ReloadEnd,
		Aim,
		UnAim,
		Show,
		Hide,
		HitAnimal,
		HitDirt,
		HitStone,
		HitWater,
		HitWood,
		BuffStart,
		BuffStop
	}

	/// <summary>
	/// An item of the game model, registered by id in Dictionary; the special currencies are
	/// also kept in Special.
	/// </summary>
	public class Item : CommonBundle
	{
		public static Dictionary<int, Item> Dictionary = new Dictionary<int, Item>();
		public static Dictionary<SpecialType, Item> Special = new Dictionary<SpecialType, Item>();

		public Category Category;
		public uint order;
		public bool showSingle;

		/// <summary>
		/// Contents of a package item: what buying it gives.
		/// </summary>
		public List<ItemRef> Package = new List<ItemRef>();

		/// <summary>
		/// Categories of the upgrades that fit this item.
		/// </summary>
		public List<Category> upgradable = new List<Category>();

		public Dictionary<ItemSound, AudioClip> sounds = new Dictionary<ItemSound, AudioClip>();

		public bool owned
		{
			get { return PlayerInfo.Get.ownedCount(this) > 0; }
		}

		/// <summary>
		/// The price in the currency item; null when the item is not sold for it.
		/// </summary>
		public uint? price(Item currency)
		{
			var shopItem = ShopItem.findByItem(this);
			if (shopItem == null)
			{
				return null;
			}
			var price = shopItem.Price(currency);
			return price != null ? (uint?)price.Amount : null;
		}

		public uint? price(SpecialType currency)
		{
			return price(Item.Special[currency]);
		}

		/// <summary>
		/// Null when no item has the xmlid.
		/// </summary>
		public static Item findItemByXmlid(string xmlid)
		{
			foreach (var item in Dictionary.Values)
			{
				if (item.Xmlid == xmlid)
				{
					return item;
				}
			}
			return null;
		}

		/// <summary>
		/// The first equipment buff of the type, or null.
		/// </summary>
		public static EquipmentBuff findEquipmentBuff(ClientConnection.EnumTypes.EquipmentBuffType type)
		{
			foreach (var item in Dictionary.Values)
			{
				var buff = item as EquipmentBuff;
				if (buff != null && buff.type == type)
				{
					return buff;
				}
			}
			return null;
		}

		public static CategoryItemsEnumerator getCategoryEnumerator(Category category)
		{
			return new CategoryItemsEnumerator(category);
		}

		/// <summary>
		/// The items of Dictionary that are in the category, in dictionary order.
		/// </summary>
		public class CategoryItemsEnumerator : IEnumerable<Item>
		{
			private Category m_category;

			public CategoryItemsEnumerator(Category category)
			{
				m_category = category;
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{ return GetEnumerator(); }

			public IEnumerator<Item> GetEnumerator()
			{
				foreach (var item in Dictionary.Values)
				{
					if (item.Category == m_category)
					{
						yield return item;
					}
				}
			}
		}

		/// <summary>
		/// A copy of the item's template, with its name and layer set.
		/// </summary>
		public GameObject instantiate(ItemLayer layer)
		{
			GameObject retVal = UnityEngine.Object.Instantiate(Template);
			retVal.name = Xmlid;
			switch (layer)
			{
			case ItemLayer.PlayerOnTop:
				PhysicsUtils.recursivelySetLayerPlayerOnTop(Xmlid, retVal);
				break;
			case ItemLayer.PlayerOnTopAmmo:
				PhysicsUtils.recursivelySetLayerPlayerOnTopAmmo(Xmlid, retVal);
				break;
			}
			return retVal;
		}

		/// <summary>
		/// Also takes the item's sounds from its bundle: each ItemSound found by its name.
		/// </summary>
		public override void LoadBundle(GameObject template, AssetBundle assetBundle)
		{
			sounds.Clear();
			if (hasBundle)
			{
				foreach (ItemSound itemSound in Enum.GetValues(typeof(ItemSound)))
				{
					AudioClip clip = Load<AudioClip>(assetBundle, itemSound.ToString(), true, "Sounds/");
					if (clip != null)
					{
						sounds[itemSound] = clip;
					}
				}
			}
			base.LoadBundle(template, assetBundle);
		}

		protected PathInAssetBundle getPathToIcon(string asset)
		{
			return new PathInAssetBundle
			{
				m_bundle = iconBundleName,
				m_asset = asset,
				m_localPath = localPath,
				m_localPrefix = localExtraIconSubdir + "Icons/",
				m_placeholder = PlaceholderIcon() + "Icons/"
			};
		}

		public PathInAssetBundle getPathToMainIcon() { return getPathToIcon("MainIcon"); }
		public PathInAssetBundle getPathToIcon50x50() { return getPathToIcon("Icon_50x50"); }
		public PathInAssetBundle getPathToIcon110x110() { return getPathToIcon("Icon_110x110"); }
		public PathInAssetBundle getPathToIconSlot() { return getPathToIcon("IconSlot"); }
		public PathInAssetBundle getPathToIconSlotHuge() { return getPathToIcon("IconSlotHuge"); }
		public PathInAssetBundle getPathToIconShopList() { return getPathToIcon("IconShopList"); }
		public PathInAssetBundle getPathToIconReward() { return getPathToIcon("IconReward"); }
		public PathInAssetBundle getPathToIconRewardMissing() { return getPathToIcon("IconRewardMissing"); }
	}
}
