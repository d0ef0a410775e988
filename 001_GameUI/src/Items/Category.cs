/*
 * An item category with a shared dictionary keyed by int. It counts as owned when the player owns
 * at least one item in it.
 */
using System.Collections.Generic;
using Model;


namespace Items
{
    public class Category : Common
    {

        public string openGraphId;

        public static Dictionary<int, Category> Dictionary = new Dictionary<int, Category>();

		public bool owned 
		{ 
			get { return PlayerInfo.Get.ownedCountInCategory(this) > 0; } 
		}
    }
}
