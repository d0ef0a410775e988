using System;
using System.Collections.Generic;

namespace LocalGame.LocalModel.LocalItems.Weapons.EastAustraliaWeapons {
	/// <summary>
	/// Defines one shotgun entry: six upgrade categories, the weapon, five scopes, default ammo and
	/// levelled muzzle, barrel, magazine, lock and stock upgrades.
	/// </summary>
	internal class LocalShotgunPremium2 : LocalDefinition {
		public LocalShotgunPremium2() {
		}

		/// <summary>
		/// Every object takes its Id from nextId++, so the order of creation fixes the Ids; moving
		/// or adding a block shifts every later Id.
		/// </summary>
		public override void define() {
			Items.Category muzzleCategory = new Items.Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.australia.shotgun.1.muzzle", string.Empty, string.Empty)
			};
			Items.Category.Dictionary[muzzleCategory.Id] = muzzleCategory;

			Items.Category scopeCategory = new Items.Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.australia.shotgun.1.scope", string.Empty, string.Empty)
			};
			Items.Category.Dictionary[scopeCategory.Id] = scopeCategory;

			Items.Category barrelCategory = new Items.Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.australia.shotgun.1.barrel", string.Empty, string.Empty)
			};
			Items.Category.Dictionary[barrelCategory.Id] = barrelCategory;

			Items.Category magazineCategory = new Items.Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.australia.shotgun.1.magazine", string.Empty, string.Empty)
			};
			Items.Category.Dictionary[magazineCategory.Id] = magazineCategory;

			Items.Category lockCategory = new Items.Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.australia.shotgun.1.lock", string.Empty, string.Empty)
			};
			Items.Category.Dictionary[lockCategory.Id] = lockCategory;

			Items.Category stockCategory = new Items.Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.australia.shotgun.1.stock", string.Empty, string.Empty)
			};
			Items.Category.Dictionary[stockCategory.Id] = stockCategory;

			Items.Weapon weapon = new Items.Weapon {
				Id = nextId++,
				Xmlid = localXmlid("item.weapon.east.australia.shotgun.premium.2", string.Empty, string.Empty),
				localPath = "Gfx/Items/Weapons/East_Australia_weapons/shotgun.premium.2/prefab",
				Loudness = 1000f,
				AmmoCapacity = 6u,
				ReloadTimeExtra = 0f,
				aimingShakeInfo = new Items.Weapon.AimingShakeInfo {
					speed = 3f,
					deviation = 0.1f
				},
				ShotShakeTime = 0.1f,
				ShotShakeHeight = 0.5f,
				ShotShakeBackFactor = 2f,
				showSingle = true,
				rangeInfo = new Items.Weapon.RangeInfo {
					range = new MinMax {
						Min = 50f,
						Max = 100f
					},
					rangeMaxFactor = 0.5f
				},
				spreadAngle = 60f,
				upgradable = new List<Items.Category> {
					muzzleCategory,
					scopeCategory,
					barrelCategory,
					magazineCategory,
					lockCategory,
					stockCategory
				},
				aimingFieldsOfView = new List<float> {
					5f,
					10f,
					15f
				},
				damages = new Dictionary<ClientConnection.EnumTypes.ShootingTarget, MinMax> {
					{
						ClientConnection.EnumTypes.ShootingTarget.HEAD,
						new MinMax {
							Min = 5000f,
							Max = 10000f
						}
					},
					{
						ClientConnection.EnumTypes.ShootingTarget.HEART,
						new MinMax {
							Min = 50f,
							Max = 100f
						}
					},
					{
						ClientConnection.EnumTypes.ShootingTarget.LUNG,
						new MinMax {
							Min = 50f,
							Max = 100f
						}
					},
					{
						ClientConnection.EnumTypes.ShootingTarget.BODY,
						new MinMax {
							Min = 50f,
							Max = 100f
						}
					}
				}
			};
			Items.Item.Dictionary[weapon.Id] = weapon;
			// The region key is the current Count, so weapons are numbered 0, 1, 2 in registration
			// order; a second run would add a second entry.
			LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, weapon);
			weapon.region = LocalLocations.region;

			// Scope levels start at 1, so level n is stored at index n - 1 (level 5 at index 4).
			Items.Scope[] scopes = new Items.Scope[5];
			for (uint level = 1u; level <= 5u; level += 1u) {
				Items.Scope scope = new Items.Scope {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.australia.shotgun.1.scope." + level, string.Empty, string.Empty),
					localPath = "Gfx/Items/Weapons/East_Australia_weapons/shotgun.1/upgrades/scopes/scope" + level + "/prefab",
					localExtraIconSubdir = "../",
					Category = scopeCategory,
					level = level,
					order = 4u
				};
				Items.Item.Dictionary[scope.Id] = scope;
				scopes[(int)(level - 1u)] = scope;
			}

			Items.Ammo ammo = new Items.Ammo {
				Id = nextId++,
				Xmlid = localXmlid("item.ammo.shotgun.buckshots.1", "Shotgun buckshots", string.Empty),
				localPath = "Gfx/Items/Weapons/Ammo/shotgun_buckshots01/prefab",
				shots = 10u
			};
			Items.Item.Dictionary[ammo.Id] = ammo;
			// The buckshot ammo is created only here and set as the weapon's infinite ammo after
			// the weapon is already registered.
			weapon.infiniteAmmo = ammo;

			for (uint level = 1u; level <= 5u; level += 1u) {
				Items.Upgrade upgrade = new Items.Upgrade {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.australia.shotgun.1.muzzle." + level, string.Empty, string.Empty),
					Category = muzzleCategory,
					localPath = "Gfx/Items/Weapons/East_Australia_weapons/shotgun.1/upgrades/muzzles/Muzzle" + level.ToString("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = level,
					order = 6u
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
			}

			// Barrel, magazine, lock and stock loops run from level 0 to 5, six items each, while
			// muzzles and scopes run from 1 to 5.
			for (uint level = 0u; level <= 5u; level += 1u) {
				Items.Upgrade upgrade = new Items.Upgrade {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.australia.shotgun.1.barrel." + level, string.Empty, string.Empty),
					Category = barrelCategory,
					localPath = "Gfx/Items/Weapons/East_Australia_weapons/shotgun.1/upgrades/barrels/prefab",
					level = level,
					order = 2u
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
			}

			for (uint level = 0u; level <= 5u; level += 1u) {
				Items.Upgrade upgrade = new Items.Upgrade {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.australia.shotgun.1.magazine." + level, string.Empty, string.Empty),
					Category = magazineCategory,
					localPath = "Gfx/Items/Weapons/East_Australia_weapons/shotgun.1/upgrades/magazines/prefab",
					level = level,
					order = 5u
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
			}

			// Lock upgrades are kept by level so a cap can be set afterwards; index equals level
			// here because the loop starts at 0.
			Items.Upgrade[] locks = new Items.Upgrade[6];
			for (uint level = 0u; level <= 5u; level += 1u) {
				Items.Upgrade upgrade = new Items.Upgrade {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.australia.shotgun.1.lock." + level, string.Empty, string.Empty),
					Category = lockCategory,
					localPath = "Gfx/Items/Weapons/East_Australia_weapons/shotgun.1/upgrades/locks/prefab",
					localExtraIconSubdir = "../",
					level = level,
					order = 1u
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
				locks[(int)level] = upgrade;
			}
			// Only the level 0 lock gets a maxLevel; the other locks keep whatever the type's
			// default is.
			locks[0].maxLevel = 4u;

			Items.Upgrade[] stocks = new Items.Upgrade[6];
			for (uint level = 0u; level <= 5u; level += 1u) {
				Items.Upgrade upgrade = new Items.Upgrade {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.australia.shotgun.1.stock." + level, string.Empty, string.Empty),
					Category = stockCategory,
					localPath = "Gfx/Items/Weapons/East_Australia_weapons/shotgun.1/upgrades/stocks/stockUPGRADE" + level.ToString("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = level,
					order = 3u
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
				stocks[(int)level] = upgrade;
			}
			// Stock caps by level: 0 gets 0, 1 gets 1, 2 gets 4, 3 and 4 get 10000; level 5 is not
			// assigned.
			stocks[0].maxLevel = 0u;
			stocks[1].maxLevel = 1u;
			stocks[2].maxLevel = 4u;
			stocks[3].maxLevel = 10000u;
			stocks[4].maxLevel = 10000u;
			stocks[5].maxLevel = 10000u;
		}
	}
}
