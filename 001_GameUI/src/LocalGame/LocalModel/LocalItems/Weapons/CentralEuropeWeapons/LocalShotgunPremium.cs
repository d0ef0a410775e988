/*
 * Builds the premium shotgun's static data: six upgrade categories, a Weapon listing all six as
 * upgradable, five Scope tiers, its Ammo, five muzzle tiers, and six tiers each of barrel,
 * magazine, lock and stock. Every object takes the next nextId value in creation order and goes
 * into the shared Category or Item lookup, 42 Ids in all. From a start of N, the weapon gets N+6,
 * the ammo N+12 and the last stock N+41. Upgrades are tied to the weapon through the Category
 * instance they carry, which also sits in its upgradable list. No shop entries are made in this
 * method.
 */
using System;
using System.Collections.Generic;
using Items;
using ClientConnection.EnumTypes;


namespace LocalGame.LocalModel.LocalItems.Weapons.CentralEuropeWeapons
{
	internal class LocalShotgunPremium : LocalDefinition
	{
		public LocalShotgunPremium ()
		{
		}

		public override void define ()
		{
			// scopesCategory holds the muzzle key and is the category the muzzle loop uses.
			// upgradesCategory holds the scope key and is used by the Scope loop.
			Category scopesCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.shotgun.premium.1.muzzle"),
				};
			Category.Dictionary[scopesCategory.Id] = scopesCategory;

			Category upgradesCategory = new Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.shotgun.premium.1.scope"),
			};
			Category.Dictionary[upgradesCategory.Id] = upgradesCategory;

			Category barrelCategory = new Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.shotgun.premium.1.barrel"),
			};
			Category.Dictionary[barrelCategory.Id] = barrelCategory;

			Category magazineCategory = new Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.shotgun.premium.1.magazine"),
			};
			Category.Dictionary[magazineCategory.Id] = magazineCategory;

			Category lockCategory = new Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.shotgun.premium.1.lock"),
			};
			Category.Dictionary[lockCategory.Id] = lockCategory;

			Category stockCategory = new Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.shotgun.premium.1.stock"),
			};
			Category.Dictionary[stockCategory.Id] = stockCategory;


			// Compared with the standard shotgun, this weapon has spreadAngle 60 instead of 2, a
			// capacity of 10 and nonzero shot shake. It sets no aimingInfo, bundleName or
			// iconBundleName, so those keep Weapon's defaults.
			Weapon weapon = new Weapon() {
				Id = nextId++,
				Xmlid = localXmlid("item.weapon.shotgun.premium.1"),
				localPath = "Gfx/Items/Weapons/Central_Europe_weapons/shotgun.premium.1",
				Loudness = 1000,
				AmmoCapacity = 10,
				ReloadTimeExtra = 0,
				aimingShakeInfo = new Weapon.AimingShakeInfo {speed = 3f, deviation = 0.1f},
				ShotShakeTime = 0.1f,
				ShotShakeHeight = 0.5f,
                ShotShakeBackFactor = 2,
				showSingle = true,
				rangeInfo = new Weapon.RangeInfo{ range = new MinMax {Min = 50, Max = 100}, rangeMaxFactor = 0.5f },
				spreadAngle = 60,
				upgradable = new List<Category> {scopesCategory, upgradesCategory, barrelCategory, magazineCategory, lockCategory, stockCategory },
				            
				aimingFieldsOfView = new List<float> { 40 },
	            damages = new Dictionary<ShootingTarget, MinMax>
	            {
		            { ShootingTarget.HEAD, new MinMax(){ Min = 5000, Max = 10000 } },
					{ ShootingTarget.HEART, new MinMax() { Min = 50, Max = 100 } },
					{ ShootingTarget.LUNG, new MinMax() { Min = 50, Max = 100 } },
					{ ShootingTarget.BODY, new MinMax() { Min = 50, Max = 100 } },
				},
				            };
						
			// The weapon is stored in the item lookup before the region entry is added, and region
			// is set on the weapon last.
			Items.Item.Dictionary [weapon.Id] = weapon;
			LocalLocations.region.Weapons.Add (LocalLocations.region.Weapons.Count, weapon);
			weapon.region = LocalLocations.region;

			#region scope
			Scope[] upgrades = new Scope[5];
			// Levels run 1 to 5 with a two-digit path suffix, so i = 3 gives
			// premiumSHOTGAN01_scope_LV03.
			for (uint i = 1; i <= 5; i++) {
				Scope upgrade = new Scope () {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.shotgun.premium.1.scope." + i),
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/shotgun.premium.1/upgrades/scopes/premiumSHOTGAN01_scope_LV"+i.ToString("00")+"/prefab",
					localExtraIconSubdir = "../",
                    Category = upgradesCategory,
					level = i,
				};
				Items.Item.Dictionary [upgrade.Id] = upgrade;
				upgrades [i - 1] = upgrade;
			}
			#endregion 
			// The ammo uses the same prefab as the standard buckshot, but it is a separate Ammo
			// with its own Id and Xmlid.
			var bullet = new Ammo()
			{
				Id = nextId++,
				Xmlid = localXmlid("item.ammo.shotgun.premium.bullets", "Shotgun premium ammo"),
				localPath = "Gfx/Items/Weapons/Ammo/shotgun_buckshots01/prefab",
				shots = 10
			};
			Items.Item.Dictionary[bullet.Id] = bullet;
			weapon.infiniteAmmo = bullet;

			#region muzzle
            //muzzle
			for (uint i = 1; i <= 5; i++)
            {
                // Muzzle tiers run levels 1 to 5 under scopesCategory. Like the scopes, they use a
                // two-digit folder suffix and set localExtraIconSubdir.
                var upgrade = new Upgrade()
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.shotgun.premium.1.muzzle." + i),
					Category = scopesCategory,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/shotgun.premium.1/upgrades/muzzles/shotgunPREMIUM_Muzzle"+i.ToString("00")+"/prefab",
					localExtraIconSubdir = "../",
                    level = i
                };
                Items.Item.Dictionary[upgrade.Id] = upgrade;
            }
			#endregion

			#region barrel
            //barrel
            for (uint i = 0; i <= 5; i++)
            {
                // The barrel, magazine and lock loops each run i from 0 to 5, which gives six
                // tiers including a level 0. Every tier within a loop shares one localPath and
                // differs only in Id, Xmlid and level.
                var upgrade = new Upgrade()
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.shotgun.premium.1.barrel." + i),
					Category = barrelCategory,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/shotgun.premium.1/upgrades/barrels/prefab",
                    level = i
                };
                Items.Item.Dictionary[upgrade.Id] = upgrade;
            }
			#endregion

			#region magazine
            //magazine
            for (uint i = 0; i <= 5; i++)
            {
                var upgrade = new Upgrade()
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.shotgun.premium.1.magazine." + i),
					Category = magazineCategory,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/shotgun.premium.1/upgrades/magazines/",
                    level = i
                };
                Items.Item.Dictionary[upgrade.Id] = upgrade;
            }
			#endregion

            #region lock
            //lock
            for (uint i = 0; i <= 5; i++)
            {
                var upgrade = new Upgrade()
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.shotgun.premium.1.lock." + i),
					Category = lockCategory,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/shotgun.premium.1/upgrades/locks/",
                    level = i
                };
                Items.Item.Dictionary[upgrade.Id] = upgrade;
            }
			#endregion

			#region stock
			//stock
			Upgrade[] upgradess = new Upgrade[6];
            // upgradess is indexed by i directly because levels start at 0 here, so index 3 holds
            // the level 3 stock.
            for (uint i = 0; i <= 5; i++)
            {
                var upgrade = new Upgrade()
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.shotgun.premium.1.stock." + i),
					Category = stockCategory,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/shotgun.premium.1/upgrades/stocks/stockUPGRADE"+i.ToString("00")+"/prefab",
					localExtraIconSubdir = "../",
                    level = i
                };
                Items.Item.Dictionary[upgrade.Id] = upgrade;
				upgradess[i] = upgrade;
            }
			// Stock levels 3, 4 and 5 get maxLevel 10000. Levels 0 to 2 keep whatever value
			// Upgrade gives them.
			upgradess[3].maxLevel = 10000;
            upgradess[4].maxLevel = 10000;
            upgradess[5].maxLevel = 10000;
			#endregion

		}
	}
}
