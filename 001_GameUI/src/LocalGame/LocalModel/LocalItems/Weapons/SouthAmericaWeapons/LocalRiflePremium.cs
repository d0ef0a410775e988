/*
 * Builds one premium rifle and all of its upgrade items, then records each object in the shared
 * lookup tables. define first creates six upgrade categories, then the weapon that lists them as
 * upgradable, then scope, ammo, muzzle, barrel, magazine, lock and stock items that each point
 * back to one category. The weapon is added to LocalLocations.region, so LocalLocations.define
 * must already have set that field; a null region throws at the Weapons access. Ids come from
 * nextId++ in creation order, 43 per call, so moving any step renumbers everything after it.
 */
using System.Collections.Generic;

namespace LocalGame.LocalModel.LocalItems.Weapons.SouthAmericaWeapons
{
	internal class LocalRiflePremium : LocalDefinition
	{
		public override void define()
		{
			// Each category takes the next id and is stored under it before the weapon exists,
			// because the weapon's upgradable list and every upgrade below hold references to
			// these same objects.
			Items.Category muzzleCategory = new Items.Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.muzzle")
			};
			Items.Category.Dictionary[muzzleCategory.Id] = muzzleCategory;
			Items.Category scopeCategory = new Items.Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.scope")
			};
			Items.Category.Dictionary[scopeCategory.Id] = scopeCategory;
			Items.Category barrelCategory = new Items.Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.barrel")
			};
			Items.Category.Dictionary[barrelCategory.Id] = barrelCategory;
			Items.Category magazineCategory = new Items.Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.magazine")
			};
			Items.Category.Dictionary[magazineCategory.Id] = magazineCategory;
			Items.Category lockCategory = new Items.Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.lock")
			};
			Items.Category.Dictionary[lockCategory.Id] = lockCategory;
			Items.Category stockCategory = new Items.Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.stock")
			};
			Items.Category.Dictionary[stockCategory.Id] = stockCategory;
			// Object initializers run in written order, so the weapon takes its id before the
			// nested sniper scope: if nextId is 106 here, the weapon gets 106 and the sniper 107.
			// HEAD damage of 5000 to 10000 is 100 times the 50 to 100 given to HEART, LUNG and
			// BODY.
			Items.Weapon weapon = new Items.Weapon
			{
				Id = nextId++,
				Xmlid = localXmlid("item.weapon.south.america.rifle.premium.1"),
				localPath = "Gfx/Items/Weapons/South_America_weapons/rifle.premium.1",
				Loudness = 1000f,
				AmmoCapacity = 6u,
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
				},
				sniper = new Items.Scope
				{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.scope.0"),
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/scopes/ScopeL0/prefab",
					localExtraIconSubdir = "../",
					level = 0u
				}
			};
			Items.Item.Dictionary[weapon.Id] = weapon;
			// Keys the weapon by how many weapons the region already holds, so weapons defined one
			// after another get keys 0, 1, 2 and so on in call order.
			LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, weapon);
			weapon.region = LocalLocations.region;
			// Levels 1 to 5 fill slots 0 to 4, so level 5 lands at index 4. Level 0 is the sniper
			// built inside the weapon without a Category, while these carry scopeCategory. The
			// path is not padded: level 3 loads ScopeL3.
			Items.Scope[] scopes = new Items.Scope[5];
			for (uint level = 1u; level <= 5; level++)
			{
				Items.Scope scope = new Items.Scope
				{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.scope." + level),
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/scopes/ScopeL" + level + "/prefab",
					localExtraIconSubdir = "../",
					Category = scopeCategory,
					level = level
				};
				Items.Item.Dictionary[scope.Id] = scope;
				scopes[level - 1] = scope;
			}
			// The ammo is recorded as an item and then set as the weapon's infiniteAmmo; shots is
			// 1 here, against 10 for the shotgun.
			Items.Ammo ammo = new Items.Ammo
			{
				Id = nextId++,
				Xmlid = localXmlid("item.ammo.rifle.premium.bullets", "Rifle premium ammo"),
				localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
				shots = 1u
			};
			Items.Item.Dictionary[ammo.Id] = ammo;
			weapon.infiniteAmmo = ammo;
			// Muzzle levels start at 1, so this category gets five items against six for each
			// later one. ToString("00") pads the level to two digits: level 2 loads Silencer02.
			for (uint level = 1u; level <= 5; level++)
			{
				Items.Upgrade upgrade = new Items.Upgrade
				{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.muzzle." + level),
					Category = muzzleCategory,
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/muzzles/Silencer" + level.ToString("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = level
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
			}
			// Every barrel level shares one prefab path and sets no icon subdirectory; only Id,
			// Xmlid and level change. The magazine loop follows the same shape.
			for (uint level = 0u; level <= 5; level++)
			{
				Items.Upgrade upgrade = new Items.Upgrade
				{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.barrel." + level),
					Category = barrelCategory,
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/barrels/prefab",
					level = level
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
			}
			for (uint level = 0u; level <= 5; level++)
			{
				Items.Upgrade upgrade = new Items.Upgrade
				{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.magazine." + level),
					Category = magazineCategory,
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/magazines/prefab",
					level = level
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
			}
			// The lock path ends in a folder rather than a prefab and, like barrel and magazine,
			// sets no localExtraIconSubdir.
			for (uint level = 0u; level <= 5; level++)
			{
				Items.Upgrade upgrade = new Items.Upgrade
				{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.lock." + level),
					Category = lockCategory,
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/locks/",
					level = level
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
			}
			// Indexed by level 0 to 5, this array lets the stock levels be reached after the loop
			// to set maxLevel.
			Items.Upgrade[] stocks = new Items.Upgrade[6];
			for (uint level = 0u; level <= 5; level++)
			{
				Items.Upgrade upgrade = new Items.Upgrade
				{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.stock." + level),
					Category = stockCategory,
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/stocks/stockUPGRADE" + level.ToString("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = level
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
				stocks[level] = upgrade;
			}
			// Only levels 3 and 4 get a maxLevel; levels 0, 1, 2 and 5 keep whatever Items.Upgrade
			// gives them by default.
			stocks[3].maxLevel = 4u;
			stocks[4].maxLevel = 10000u;
		}
	}
}
