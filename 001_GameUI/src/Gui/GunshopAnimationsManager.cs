/*
 * Runs the gun shop's purchase and upgrade animations by switching animator objects on the view's
 * connector on and off and chaining callbacks registered through AnimationsHelper against named
 * animation markers. A purchase plays the gun reveal, and when it reaches its end marker the
 * weapon becomes upgradable and the stored callback runs. On unfreeze, if the static animation
 * controller asks for it, the reveal replays and the bought upgrade's modifiers become a list of
 * improved stats. Each stat's green flash then plays in turn, with each flash's end marker
 * starting the next. The controller's stat list and lens flag are shared through ViewGunShop.
 */
namespace Gui
{
	using System;
	using System.Linq;
	using Items;
	using UnityEngine;
	
	public class GunshopAnimationsManager
	{
		private const string GUN_ANIMATION_END = "GunAnimationEnd";
		private const string LENS_ANIMATION_END = "LensFinish";
		private const string UPGRADE_ANIMATION_END = "UpgradeAnimEnd";
		private const string GUN_ANIMATION_TRIGGER = "gunshow";
		private const string UPGRADE_GREEN_FLASH_TRIGGER = "Upgrade";
		
		private ViewGunShop m_view;
		private ViewGunShop.OnWeaponBoughtAnimatoinFinish m_weaponBoughtCallback;
		
		/// <summary>
		/// Position in upgradedStats of the next green flash to play; reset to 0 each time the lens
		/// animation is replayed.
		/// </summary>
		private int m_nextFlashIndex;
		
		public GunshopAnimationsManager(ViewGunShop view)
		{
			m_view = view;
		}
		
		public void stopAndRewindAllAnimations()
		{
			resetAnimators();
			ViewGunShop.animationController.upgradedStats.Clear();
			// Runs any pending purchase callback even when the animations are cut short, so the
			// caller waiting on a purchase still continues.
			callWeaponBoughtCallback();
		}
		
		private void resetAnimators()
		{
			m_view.viewConnector.gunAnimator.gameObject.SetActive(false);
			m_view.viewConnector.upgradesBarFlashAnimator.gameObject.SetActive(false);
			m_view.viewConnector.wholeScreenFlashAnimator.gameObject.SetActive(false);
			m_view.viewConnector.lensAnimator.gameObject.SetActive(false);
			m_view.viewConnector.lensOutAnimator.gameObject.SetActive(false);
			m_view.viewConnector.upgradesBarFlashAnimator.gameObject.SetActive(false);
			
			m_view.weaponAnimationController.reset();
		}

		public void onWeaponBought(ViewGunShop.OnWeaponBoughtAnimatoinFinish weaponBoughtCallback)
		{
			// Overwrites any earlier callback that has not run yet; that earlier callback is then
			// never invoked.
			m_weaponBoughtCallback = weaponBoughtCallback;
			resetAnimators();
			
			m_view.viewConnector.gunAnimator.gameObject.SetActive(true);
			m_view.viewConnector.gunAnimator.SetTrigger(GUN_ANIMATION_TRIGGER);
			m_view.viewConnector.lensAnimator.gameObject.SetActive(true);
			
			AnimationsHelper.addAnimationStartCallback(m_view.viewConnector.gunAnimator, GUN_ANIMATION_END, setWeaponStateToBought);
		}
		
		private void setWeaponStateToBought()
		{
			m_view.viewConnector.lensOutAnimator.gameObject.SetActive(true);
			m_view.viewConnector.upgradesBarFlashAnimator.gameObject.SetActive(true);
			m_view.viewConnector.weaponState = ConnectorGunShop.EWeaponState.UPGRADABLE;
			callWeaponBoughtCallback();
		}
		
		private void callWeaponBoughtCallback()
		{
			if(m_weaponBoughtCallback != null)
			{
				m_weaponBoughtCallback();
				// Cleared after the call so a later stop or finish does not invoke it a second
				// time.
				m_weaponBoughtCallback = null;
			}
		}
		
		public void onUnfreeze()
		{
			if(ViewGunShop.animationController.playLensAnimation)
			{
				resetAnimators();
				
				// The flag is consumed here, so one request produces one replay.
				ViewGunShop.animationController.playLensAnimation = false;
				m_nextFlashIndex = 0;
				
				m_view.viewConnector.lensAnimator.gameObject.SetActive(true);
				m_view.viewConnector.gunAnimator.gameObject.SetActive(true);
				m_view.viewConnector.gunAnimator.SetTrigger(GUN_ANIMATION_TRIGGER);
				
				// Null when nothing was bought or no view upgrade has a matching Id; the stat list
				// is then left as it is.
				Items.Upgrade upgrade = getUpgradeForItem(ViewGunShop.animationController.boughtItem);
				if(upgrade != null)
				{
					Modifiers mods = upgrade.modifiers;
					// Each matching modifier appends one stat, in the order damage, range,
					// accuracy, clip. For example, damage and clip modifiers give the list
					// PRIMARY_DAMAGE, PRIMARY_CLIP, and the flashes play in that order.
					if(mods.damageMods.ContainsKey(ClientConnection.EnumTypes.ShootingTarget.BODY))
					{
						ViewGunShop.animationController.upgradedStats.Add(WeaponUpgrades.ProgressDescription.EType.PRIMARY_DAMAGE);
					}
					if(mods.rangeMods.ContainsKey(ClientConnection.EnumTypes.RangeModField.R2))
					{
						ViewGunShop.animationController.upgradedStats.Add(WeaponUpgrades.ProgressDescription.EType.PRIMARY_RANGE);
					}
					if(mods.accuracyMods.ContainsKey(ClientConnection.EnumTypes.AccuracyModField.MIN))
					{
						ViewGunShop.animationController.upgradedStats.Add(WeaponUpgrades.ProgressDescription.EType.PRIMARY_ACCURACY);
					}
					if(mods.ammoCapacityMods != null && mods.ammoCapacityMods.add > 0)
					{
						ViewGunShop.animationController.upgradedStats.Add(WeaponUpgrades.ProgressDescription.EType.PRIMARY_CLIP);
					}
				}
				
				AnimationsHelper.addAnimationStartCallback(m_view.viewConnector.gunAnimator, GUN_ANIMATION_END, playNextGreenFlash);
			}
		}
		
		private void onGunAnimationFinish()
		{
			m_view.viewConnector.lensOutAnimator.gameObject.SetActive(false);
		}
		
		private void playNextGreenFlash()
		{
			Animator animtor = null;
			// With two stats: the first call picks stat 0, sets the index to 1 and chains itself.
			// The second call picks stat 1, sets the index to 2, clears the list and triggers the
			// last flash.
			if(m_nextFlashIndex < System.Linq.Enumerable.Count(ViewGunShop.animationController.upgradedStats))
			{
				var stat = ViewGunShop.animationController.upgradedStats[m_nextFlashIndex];
				animtor = m_view.upgradeProgresses[stat].greenFlashAnimator;
			}
			
			m_nextFlashIndex ++;
			if(m_nextFlashIndex < ViewGunShop.animationController.upgradedStats.Count() && animtor != null)
			{
				// The next step is registered before this flash is triggered below.
				AnimationsHelper.addAnimationStartCallback(animtor, UPGRADE_ANIMATION_END, playNextGreenFlash);
			}
			else
			{
				ViewGunShop.animationController.upgradedStats.Clear();
			}
			
			if(animtor != null)
			{
				animtor.SetTrigger(UPGRADE_GREEN_FLASH_TRIGGER);
			}
		}
		
		/// <summary>
		/// Linear search returning the first view upgrade whose Id equals the shop item's Id.
		/// </summary>
		private Upgrade getUpgradeForItem(ShopItem shopItem)
		{
			if(shopItem != null)
			{
				foreach(var upgrade in m_view.upgrades)
				{
					if(upgrade.upgrade.Id == shopItem.Item.Id)
					{
						return upgrade.upgrade;
					}
				}
			}
			return null;
		}
	}
}
