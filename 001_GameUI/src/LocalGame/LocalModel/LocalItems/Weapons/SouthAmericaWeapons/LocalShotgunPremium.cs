/*
 * Builds a premium shotgun and its upgrade items and records them, in the same order as the
 * premium rifles: six categories, the weapon, five scopes, the ammo, then muzzle, barrel,
 * magazine, lock and stock upgrades. The weapon holds 10 rounds, its ammo has shots set to 10, and
 * its upgrade assets are loaded from under Central_Europe_weapons. With no sniper the call takes
 * 42 ids from nextId, and LocalLocations.region must already be set.
 */
using System.Collections.Generic;

namespace LocalGame.LocalModel.LocalItems.Weapons.SouthAmericaWeapons
{
	internal class LocalShotgunPremium : LocalDefinition
	{
		public override void define()
		{
			// These six categories use upgrades.shotgun.premium.1 Xmlid strings, so they stay
			// apart from the rifle categories; each is stored under its id before the weapon
			// refers to them.
			Items.Category muzzleCategory = new Items.Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.shotgun.premium.1.muzzle")
			};
			Items.Category.Dictionary[muzzleCategory.Id] = muzzleCategory;
			Items.Category scopeCategory = new Items.Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.shotgun.premium.1.scope")
			};
			Items.Category.Dictionary[scopeCategory.Id] = scopeCategory;
			Items.Category barrelCategory = new Items.Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.shotgun.premium.1.barrel")
			};
			Items.Category.Dictionary[barrelCategory.Id] = barrelCategory;
			Items.Category magazineCategory = new Items.Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.shotgun.premium.1.magazine")
			};
			Items.Category.Dictionary[magazineCategory.Id] = magazineCategory;
			Items.Category lockCategory = new Items.Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.shotgun.premium.1.lock")
			};
			Items.Category.Dictionary[lockCategory.Id] = lockCategory;
			Items.Category stockCategory = new Items.Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.shotgun.premium.1.stock")
			};
			Items.Category.Dictionary[stockCategory.Id] = stockCategory;
			// No sniper is set, unlike the rifles, so every scope for this weapon is a level 1 to
			// 5 upgrade in scopeCategory.
			Items.Weapon weapon = new Items.Weapon
			{
				Id = nextId++,
				Xmlid = localXmlid("item.weapon.south.america.shotgun.premium.1"),
				localPath = "Gfx/Items/Weapons/South_America_weapons/shotgun.premium.1",
				Loudness = 1000f,
				AmmoCapacity = 10u,
				ReloadTimeExtra = 0f,
				aimingShakeInfo = new Items.Weapon.AimingShakeInfo
				{
					speed = 3f,
					deviation = 0.1f
				},
				ShotShakeTime = 0.1f,
				ShotShakeHeight = 0.5f,
				ShotShakeBackFactor = 2f,
				showSingle = true,
				rangeInfo = new Items.Weapon.RangeInfo
				{
					range = new MinMax
					{
						Min = 50f,
						Max = 100f
					},
					rangeMaxFactor = 0.5f
				},
				spreadAngle = 60f,
				upgradable = new List<Items.Category>
				{
					muzzleCategory,
					scopeCategory,
					barrelCategory,
					magazineCategory,
					lockCategory,
					stockCategory
				},
				aimingFieldsOfView = new List<float>
				{
					40f
				},
				damages = new Dictionary<ClientConnection.EnumTypes.ShootingTarget, MinMax>
				{
					{
						ClientConnection.EnumTypes.ShootingTarget.HEAD,
						new MinMax
						{
							Min = 5000f,
							Max = 10000f
						}
					},
					{
						ClientConnection.EnumTypes.ShootingTarget.HEART,
						new MinMax
						{
							Min = 50f,
							Max = 100f
						}
					},
					{
						ClientConnection.EnumTypes.ShootingTarget.LUNG,
						new MinMax
						{
							Min = 50f,
							Max = 100f
						}
					},
					{
						ClientConnection.EnumTypes.ShootingTarget.BODY,
						new MinMax
						{
							Min = 50f,
							Max = 100f
						}
					}
				}
			};
			// The weapon is keyed in the region by the weapon count before this add, so its key
			// depends on how many weapon definitions ran earlier.
			Items.Item.Dictionary[weapon.Id] = weapon;
			LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, weapon);
			weapon.region = LocalLocations.region;
			// Five scopes fill slots 0 to 4 for levels 1 to 5. The path suffix is padded: level 1
			// loads premiumSHOTGAN01_scope_LV01.
			Items.Scope[] scopes = new Items.Scope[5];
			for (uint level = 1u; level <= 5; level++)
			{
				Items.Scope scope = new Items.Scope
				{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.shotgun.premium.1.scope." + level),
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/shotgun.premium.1/upgrades/scopes/premiumSHOTGAN01_scope_LV" + level.ToString("00") + "/prefab",
					localExtraIconSubdir = "../",
					Category = scopeCategory,
					level = level
				};
				Items.Item.Dictionary[scope.Id] = scope;
				scopes[level - 1] = scope;
			}
			// shots is 10 here against 1 for the rifle ammo; the ammo is recorded as an item and
			// set as the weapon's infiniteAmmo.
			Items.Ammo ammo = new Items.Ammo
			{
				Id = nextId++,
				Xmlid = localXmlid("item.ammo.shotgun.premium.bullets", "Shotgun premium ammo"),
				localPath = "Gfx/Items/Weapons/Ammo/shotgun_buckshots01/prefab",
				shots = 10u
			};
			Items.Item.Dictionary[ammo.Id] = ammo;
			weapon.infiniteAmmo = ammo;
			// Muzzle levels start at 1, and ToString("00") pads them: level 3 loads
			// shotgunPREMIUM_Muzzle03.
			for (uint level = 1u; level <= 5; level++)
			{
				Items.Upgrade upgrade = new Items.Upgrade
				{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.shotgun.premium.1.muzzle." + level),
					Category = muzzleCategory,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/shotgun.premium.1/upgrades/muzzles/shotgunPREMIUM_Muzzle" + level.ToString("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = level
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
			}
			// All six barrel levels share one prefab path; nothing but Id, Xmlid and level varies.
			for (uint level = 0u; level <= 5; level++)
			{
				Items.Upgrade upgrade = new Items.Upgrade
				{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.shotgun.premium.1.barrel." + level),
					Category = barrelCategory,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/shotgun.premium.1/upgrades/barrels/prefab",
					level = level
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
			}
			// Magazine upgrades point at a folder path, not a prefab, and set no icon
			// subdirectory.
			for (uint level = 0u; level <= 5; level++)
			{
				Items.Upgrade upgrade = new Items.Upgrade
				{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.shotgun.premium.1.magazine." + level),
					Category = magazineCategory,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/shotgun.premium.1/upgrades/magazines/",
					level = level
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
			}
			// Lock upgrades follow the magazine pattern: one folder path for all six levels.
			for (uint level = 0u; level <= 5; level++)
			{
				Items.Upgrade upgrade = new Items.Upgrade
				{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.shotgun.premium.1.lock." + level),
					Category = lockCategory,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/shotgun.premium.1/upgrades/locks/",
					level = level
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
			}
			// Indexed by level 0 to 5 so the stock levels can be reached after the loop.
			Items.Upgrade[] stocks = new Items.Upgrade[6];
			for (uint level = 0u; level <= 5; level++)
			{
				Items.Upgrade upgrade = new Items.Upgrade
				{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.shotgun.premium.1.stock." + level),
					Category = stockCategory,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/shotgun.premium.1/upgrades/stocks/stockUPGRADE" + level.ToString("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = level
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
				stocks[level] = upgrade;
			}
			// Levels 3, 4 and 5 all get maxLevel 10000, where the rifles set level 3 to 4 and
			// leave level 5 alone; levels 0 to 2 keep the default.
			stocks[3].maxLevel = 10000u;
			stocks[4].maxLevel = 10000u;
			stocks[5].maxLevel = 10000u;
		}
	}
}
