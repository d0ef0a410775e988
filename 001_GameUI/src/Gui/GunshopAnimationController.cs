/*
 * Plain data holder: whether to play the lens animation, the bought shop item and the upgraded
 * stat types.
 */
using UnityEngine;
using System.Collections.Generic;
using Model;

namespace Gui
{
	public class GunshopAnimationController
	{
		public bool playLensAnimation;
		public Items.ShopItem boughtItem;
		public List<WeaponUpgrades.ProgressDescription.EType> upgradedStats = new List<WeaponUpgrades.ProgressDescription.EType>();
	}
}
