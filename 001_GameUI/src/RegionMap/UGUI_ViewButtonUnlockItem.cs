/*
 * Unlock-location button subclass that adds only a public ShopItem field.
 */
using UnityEngine;
using UGUI;
using Items;

namespace RegionMap
{
	public class UGUI_ViewButtonUnlockItem : UGUI_ButtonUnlockLocation
	{
		public ShopItem m_shopItem;

		public UGUI_ViewButtonUnlockItem():base()
		{
		}
	}
}
