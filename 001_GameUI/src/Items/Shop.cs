using System.Collections.Generic;
using Model;

namespace Items
{
	/// <summary>
	/// The shop's catalogue: main categories, each of subcategories of shop items, in the order
	/// shown.
	/// </summary>
	public static class Shop
	{
		public static List<ShopMainCategory> Categories = new List<ShopMainCategory>();
	}

	public class ShopMainCategory : Common
	{
		public List<ShopSubCategory> SubCategories = new List<ShopSubCategory>();
	}

	public class ShopSubCategory : Common
	{
		public List<ShopItem> Items = new List<ShopItem>();
	}
}
