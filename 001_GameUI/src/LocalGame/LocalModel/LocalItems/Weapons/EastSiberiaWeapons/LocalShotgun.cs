/*
 * Registers one shotgun with its six upgrade categories, five scopes, buckshot ammo and its
 * muzzle, barrel, magazine, lock and stock upgrades when define() runs. Each object draws its Id
 * from the inherited nextId counter in creation order, so the ids form one consecutive block.
 * Categories come first because the weapon's upgradable list and every upgrade's Category field
 * refer to them. The weapon is filed in Item.Dictionary and in the region's weapon collection,
 * while scopes, ammo and upgrades are filed in Item.Dictionary only. Lock and stock items are kept
 * in arrays so their maxLevel values can be set after creation.
 */
using UnityEngine;
using System.Collections.Generic;

using Items;

using ClientConnection.EnumTypes;


namespace LocalGame.LocalModel.LocalItems.Weapons.EastSiberiaWeapons
{
    /// <summary>
    /// Declares no fields; it relies on inherited nextId and localXmlid and on static tables.
    /// </summary>
    class LocalShotgun : LocalDefinition
    {
        public LocalShotgun()
        {
        }

        /// <summary>
        /// If nextId is N on entry, the categories take N..N+5, the weapon N+6, scopes N+7..N+11,
        /// the ammo N+12, muzzles N+13..N+17, and barrels, magazines, locks and stocks six each
        /// through N+41. That is 42 ids, one fewer than the premium rifle, because no inline scope
        /// is built here.
        /// </summary>
        public override void define()
        {
            Category upgradesMuzzle = new Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.siberia.shotgun.1.muzzle", string.Empty, string.Empty)
			};
			Category.Dictionary[upgradesMuzzle.Id] = upgradesMuzzle;

            Category upgradesScope = new Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.siberia.shotgun.1.scope", string.Empty, string.Empty)
			};
			Category.Dictionary[upgradesScope.Id] = upgradesScope;

            Category upgradesBarrel = new Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.siberia.shotgun.1.barrel", string.Empty, string.Empty)
			};
			Category.Dictionary[upgradesBarrel.Id] = upgradesBarrel;

            Category upgradesMagazine = new Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.siberia.shotgun.1.magazine", string.Empty, string.Empty)
			};
			Category.Dictionary[upgradesMagazine.Id] = upgradesMagazine;

            Category upgradesLock = new Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.siberia.shotgun.1.lock", string.Empty, string.Empty)
			};
			Category.Dictionary[upgradesLock.Id] = upgradesLock;

			Category upgradesStock = new Category{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.siberia.shotgun.1.stock", string.Empty, string.Empty)
			};
			Category.Dictionary[upgradesStock.Id] = upgradesStock;

			// The local is named Rifle but holds this file's weapon. It has three aiming fields of
			// view (5, 10, 15) where the other two weapons have a single entry, and no sniper
			// scope is set.
			var Rifle = new Weapon
			{
				Id = nextId++,
				Xmlid = localXmlid("item.weapon.east.siberia.shotgun.1", string.Empty, string.Empty),
				localPath = "Gfx/Items/Weapons/East_Siberia_weapons/shotgun.1",
				Loudness = 1000.0f,
				AmmoCapacity = 6,
				ReloadTimeExtra = 0.0f,
				aimingShakeInfo = new Weapon.AimingShakeInfo{
					speed = 3.0f,
					deviation = 0.1f,
				},
				ShotShakeTime = 0.1f,
				ShotShakeHeight = 0.5f,
				ShotShakeBackFactor = 2.0f,
				showSingle = true,
			    rangeInfo = new Weapon.RangeInfo {
			        range = new MinMax{ Min = 50.0f, Max = 100.0f },
			        rangeMaxFactor = 0.5f
			    },
				spreadAngle = 60.0f,
				upgradable = new List<Category>{
					upgradesMuzzle,
					upgradesScope,
                    upgradesBarrel,
                    upgradesMagazine,
                    upgradesLock,
					upgradesStock},
				aimingFieldsOfView = new List<float>{5.0f, 10.0f, 15.0f},
				damages = new Dictionary<ShootingTarget, MinMax>{
					{ ShootingTarget.HEAD, new MinMax{ Min = 5000.0f, Max = 10000.0f } },
					{ ShootingTarget.HEART, new MinMax{ Min = 50.0f, Max = 100.0f } },
					{ ShootingTarget.LUNG, new MinMax{ Min = 50.0f, Max = 100.0f } },
					{ ShootingTarget.BODY, new MinMax{ Min = 50.0f, Max = 100.0f } }
				}
			};
			Item.Dictionary[Rifle.Id] = Rifle;
			// The key is the collection's size read before Add runs, so the first weapon added
			// anywhere gets key 0. LocalLocations.region must already be set.
			LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, Rifle);
			Rifle.region = LocalLocations.region;
		
			// Slot m-1 holds level m; there is no level-0 scope.
			Scope[] Scopes = new Scope[5];
			for (uint m = 1; m <= 5; m++)
			{
				// The path appends m unpadded, so level 2 gives scope2.
				var i = new Scope
				{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.siberia.shotgun.1.scope." + m, string.Empty, string.Empty),
					localPath = "Gfx/Items/Weapons/East_Siberia_weapons/shotgun.1/upgrades/scopes/scope" + m + "/prefab",
					localExtraIconSubdir = "../",
					Category = upgradesScope,
					level = m,
					order = 4
				};
				Item.Dictionary[i.Id] = i;
				Scopes[m-1] = i;
			};

			// Each shot fires ten pellets (shots = 10), compared with one for the rifle ammo. Set
			// as infiniteAmmo, so the weapon reaches it without going through a category.
			var Ammos = new Ammo
			{
				Id = nextId++,
				Xmlid = localXmlid("item.ammo.shotgun.buckshots.1", "Shotgun buckshots"),
				localPath = "Gfx/Items/Weapons/Ammo/shotgun_buckshots01/prefab",
				shots = 10
			};
			Item.Dictionary[Ammos.Id] = Ammos;
			Rifle.infiniteAmmo = Ammos;

            // Muzzles run from level 1, giving five items; the loops below start at 0 and give six
            // each.
            for (uint m = 1; m <= 5; m++)
            {
                // Level 3 pads to Muzzle03 through ToString("00").
                var muzzle = new Upgrade
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.east.siberia.shotgun.1.muzzle." + m, string.Empty, string.Empty),
                    Category = upgradesMuzzle,
                    localPath = "Gfx/Items/Weapons/East_Siberia_weapons/shotgun.1/upgrades/muzzles/Muzzle" + m.ToString("00") + "/prefab",
                    localExtraIconSubdir = "../",
                    level = m,
                    order = 6
                };
                Item.Dictionary[muzzle.Id] = muzzle;
            }

            // Every barrel and magazine level points at one shared prefab path; only Id, Xmlid and
            // level vary.
            for (uint m = 0; m <= 5; m++)
            {
                var barrel = new Upgrade
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.east.siberia.shotgun.1.barrel." + m, string.Empty, string.Empty),
                    Category = upgradesBarrel,
                    localPath = "Gfx/Items/Weapons/East_Siberia_weapons/shotgun.1/upgrades/barrels/prefab",
                    level = m,
                    order = 2
                };
                Item.Dictionary[barrel.Id] = barrel;
            }

            for (uint m = 0; m <= 5; m++)
            {
                var magazine = new Upgrade
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.east.siberia.shotgun.1.magazine." + m, string.Empty, string.Empty),
                    Category = upgradesMagazine,
                    localPath = "Gfx/Items/Weapons/East_Siberia_weapons/shotgun.1/upgrades/magazines/prefab",
                    level = m,
                    order = 5
                };
                Item.Dictionary[magazine.Id] = magazine;
            }

            // Locks are stored by level so one of them can be adjusted after the loop.
            var locks = new Upgrade[6];
            for (uint m = 0; m <= 5; m++)
            {
                var lockItem = new Upgrade
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.east.siberia.shotgun.1.lock." + m, string.Empty, string.Empty),
                    Category = upgradesLock,
                    localPath = "Gfx/Items/Weapons/East_Siberia_weapons/shotgun.1/upgrades/locks/prefab",
                    localExtraIconSubdir = "../",
                    level = m,
                    order = 1
                };
                Item.Dictionary[lockItem.Id] = lockItem;
                locks[m] = lockItem;
            }
            // Only lock level 0 gets an explicit maxLevel; levels 1–5 keep the Upgrade default.
            locks[0].maxLevel = 4;

            // Index equals level, so stocks[m] is the stock with level m.
            var stocks = new Upgrade[6];
            for (uint m = 0; m <= 5; m++)
            {
                var i = new Upgrade
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.east.siberia.shotgun.1.stock." + m, string.Empty, string.Empty),
                    Category = upgradesStock,
                    localPath = "Gfx/Items/Weapons/East_Siberia_weapons/shotgun.1/upgrades/stocks/stockUPGRADE" + m.ToString("00") + "/prefab",
                    localExtraIconSubdir = "../",
                    level = m,
                    order = 3
                };
                Item.Dictionary[i.Id] = i;
                stocks[m] = i;
            }
            // All six stocks get a maxLevel here, starting from 0 for stock level 0. The premium
            // rifle sets only five of its stocks.
            stocks[0].maxLevel = 0;
            stocks[1].maxLevel = 1;
            stocks[2].maxLevel = 4;
            stocks[3].maxLevel = 10000;
            stocks[4].maxLevel = 10000;
            stocks[5].maxLevel = 10000;
        }

    }

}
