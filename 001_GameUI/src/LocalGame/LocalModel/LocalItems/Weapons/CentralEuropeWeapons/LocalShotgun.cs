/*
 * Builds the standard shotgun's static data: two upgrade categories, the Weapon, five Scope tiers
 * and buckshot Ammo, each put into the shared Category or Item lookup, then shop entries filed
 * into new subcategories of the shared weapons and ammo shop categories. Ids come from nextId in
 * creation order, so moving a block shifts every later Id. From a start of N, the categories get N
 * and N+1, the weapon N+2, the scopes N+3 to N+7 and the ammo N+8. LocalLocations.region and both
 * shop categories are read, so they must exist before define runs.
 */
using System;
using System.Collections.Generic;
using Items;
using ClientConnection.EnumTypes;


namespace LocalGame.LocalModel.LocalItems.Weapons.CentralEuropeWeapons
{
	internal class LocalShotgun : LocalDefinition
	{
		public LocalShotgun ()
		{
		}

		public override void define ()
		{
			// scopesCategory is registered under the muzzle key and upgradesCategory under the
			// scope key. The Scope loop below files its items in upgradesCategory.
			Category scopesCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.shotgun.1.muzzle"),
				};
			Category.Dictionary[scopesCategory.Id] = scopesCategory;

			Category upgradesCategory = new Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.shotgun.1.scope"),
			};
			Category.Dictionary[upgradesCategory.Id] = upgradesCategory;

			// The Scope items below are not attached to the weapon directly. They share the
			// upgradesCategory instance that sits in this upgradable list.
			Weapon weapon = new Weapon() {
				Id = nextId++,
				Xmlid = localXmlid("item.weapon.shotgun.1"),
				localPath = "Gfx/Items/Weapons/Central_Europe_weapons/shotgun.1",
                iconBundleName = "icon.item.weapon.shotgun.1",
				bundleName="item.weapon.shotgun.1",
				Loudness = 1000,
				AmmoCapacity = 6,
				ReloadTimeExtra = 0,
				aimingShakeInfo = new Weapon.AimingShakeInfo {speed = 5f, deviation = 1f},
				ShotShakeTime = 0,
				ShotShakeHeight = 0,
                ShotShakeBackFactor = 1,
				showSingle = true,
				rangeInfo = new Weapon.RangeInfo{ range = new MinMax {Min = 70f, Max = 100f}, rangeMaxFactor = 0.5f },
				spreadAngle = 2,
				aimingInfo = new Weapon.AimingInfo {accuracy = new MinMax {Min=2.5f, Max=9f}, max2minTime = 1.2f, incOnMove = 0.05f},
				upgradable = new List<Category> { scopesCategory, upgradesCategory },
				aimingFieldsOfView = new List<float> { 40 },
	            damages = new Dictionary<ShootingTarget, MinMax>
	            {
		            { ShootingTarget.HEAD, new MinMax(){ Min = 5000, Max = 10000 } },
					{ ShootingTarget.HEART, new MinMax() { Min = 50, Max = 100 } },
					{ ShootingTarget.LUNG, new MinMax() { Min = 50, Max = 100 } },
					{ ShootingTarget.BODY, new MinMax() { Min = 50, Max = 100 } },
				},
				            };
						
			Items.Item.Dictionary [weapon.Id] = weapon;
			// The current Count is used as the key, so weapons get consecutive keys in
			// registration order. For example, the third weapon defined gets key 2.
			LocalLocations.region.Weapons.Add (LocalLocations.region.Weapons.Count, weapon);
			weapon.region = LocalLocations.region;

			Scope[] upgrades = new Scope[5];
			// Five tiers with levels 1 to 5 are stored at index i-1. The path uses the bare
			// number, so i = 3 gives .../scopes/scope3/prefab.
			for (uint i = 1; i <= 5; i++) {
				Scope upgrade = new Scope () {
					Id = nextId++,
					Xmlid = localXmlid("scope.shotgun.1.scope." + i),
				localPath = "Gfx/Items/Weapons/Central_Europe_weapons/shotgun.1/upgrades/scopes/scope"+i+"/prefab",
				localExtraIconSubdir = "../",
					Category = upgradesCategory,
					level = i,
				};
				Items.Item.Dictionary [upgrade.Id] = upgrade;
				upgrades [i - 1] = upgrade;
			}

			var bullet = new Ammo()
			{
				Id = nextId++,
				Xmlid = localXmlid("item.ammo.shotgun.buckshots.1", "Shotgun buckshots"),
                localPath = "Gfx/Items/Weapons/Ammo/shotgun_buckshots01/prefab",
                shots = 10,
				bundleName="item.ammo.shotgun.buckshots.1",
				iconBundleName = "icon.item.ammo.shotgun.buckshots.1",
			};
			Items.Item.Dictionary[bullet.Id] = bullet;
			weapon.infiniteAmmo = bullet;

			ShopItem shopWeapon = new ShopItem() {
				Item = weapon,
				Prices = { 
					new ItemRef(Items.Item.Special [Model.SpecialType.GOLD], 1), 
					new ItemRef(Items.Item.Special [Model.SpecialType.SILVER], 200) 
				},
				IsNew = true,
			};
			// The shop lookup is keyed by the item object, not by its Id.
			Items.ShopItem.Dictionary[shopWeapon.Item] = shopWeapon;

			ShopItem shopBullets = new ShopItem {
				Item = bullet,
				Prices = { 
					new ItemRef(Items.Item.Special [Model.SpecialType.GOLD], 1), 
					new ItemRef(Items.Item.Special [Model.SpecialType.SILVER], 200) 
				},
				IsNew = false,
			};
			Items.ShopItem.Dictionary[shopBullets.Item] = shopBullets;
				
			// Each shop entry lists the other as related, so the weapon and its ammo point to each
			// other.
			shopBullets.Related.Add (weapon);
			shopWeapon.Related.Add (bullet);

		    var szotgany = new ShopSubCategory
		    {
				Xmlid = LocalDefinition.localXmlid("shop.category.weapons.shotguns", "Szotgany"),
		        Items = 
		        {
		            shopWeapon, 
				},
		    };
		    // This appends to the shared category, so the subcategory's position follows the order
		    // in which definitions run.
		    LocalItems.shopWeaponsCategory.SubCategories.Add(szotgany);

		    var subShopAmmoCategory = new ShopSubCategory
		    {
                Xmlid = LocalDefinition.localXmlid("shop.category.ammo.shotgun.1", "Ammo shotguns"),
		        Items = {
		            shopBullets,
				},
		    };
		    LocalItems.shopAmmoCategory.SubCategories.Add(subShopAmmoCategory);
		}
	}
}
