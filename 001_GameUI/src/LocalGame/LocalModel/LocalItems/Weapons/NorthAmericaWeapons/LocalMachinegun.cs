/*
 * Builds a North America machinegun with a 30-round capacity, plus six upgrade categories, five
 * scopes, rifle premium ammo, and muzzle, barrel, magazine, lock and stock parts. Each item is
 * stored under an Id drawn in order from nextId, 42 in all. Its categories, parts and asset paths
 * use north.america.rifle.premium.2 keys. The weapon lists all six categories in upgradable, so
 * every part created below can be reached through its Category. The weapon is appended to the
 * current region's Weapons and linked back to it, and stocks 0 and 3 receive maxLevel caps at the
 * end.
 */
using System;
using System.Collections.Generic;

namespace LocalGame.LocalModel.LocalItems.Weapons.NorthAmericaWeapons {
	internal class LocalMachinegun : LocalDefinition {
		public LocalMachinegun() {
		}

		public override void define() {
			// The categories come first because both the weapon's upgradable list and each part's
			// Category refer to these instances.
			Items.Category muzzleCategory = new Items.Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.muzzle", string.Empty, string.Empty)
			};
			Items.Category.Dictionary[muzzleCategory.Id] = muzzleCategory;

			Items.Category scopeCategory = new Items.Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.scope", string.Empty, string.Empty)
			};
			Items.Category.Dictionary[scopeCategory.Id] = scopeCategory;

			Items.Category barrelCategory = new Items.Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.barrel", string.Empty, string.Empty)
			};
			Items.Category.Dictionary[barrelCategory.Id] = barrelCategory;

			Items.Category magazineCategory = new Items.Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.magazine", string.Empty, string.Empty)
			};
			Items.Category.Dictionary[magazineCategory.Id] = magazineCategory;

			Items.Category lockCategory = new Items.Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.lock", string.Empty, string.Empty)
			};
			Items.Category.Dictionary[lockCategory.Id] = lockCategory;

			Items.Category stockCategory = new Items.Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.stock", string.Empty, string.Empty)
			};
			Items.Category.Dictionary[stockCategory.Id] = stockCategory;

			// This weapon has no inline sniper scope, so it takes a single Id: n+6 if nextId was n
			// on entry.
			Items.Weapon weapon = new Items.Weapon {
				Id = nextId++,
				Xmlid = localXmlid("item.weapon.north.america.machinegun.1", string.Empty, string.Empty),
				localPath = "Gfx/Items/Weapons/North_America_weapons/machinegun.1",
				Loudness = 1000f,
				AmmoCapacity = 30u,
				ReloadTimeExtra = 0.0857f,
				aimingShakeInfo = new Items.Weapon.AimingShakeInfo {
					speed = 3f,
					deviation = 0.1f
				},
				ShotShakeTime = 0.1f,
				ShotShakeHeight = 0.1f,
				ShotShakeBackFactor = 1f,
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
					40f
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
			// Keying by the current Count places the machinegun after every weapon already in the
			// region: with two present, it goes under key 2.
			LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, weapon);
			weapon.region = LocalLocations.region;

			// Scopes fill slots 0 to 4 for levels 1 to 5, and their paths run from ScopeL1 to
			// ScopeL5.
			Items.Scope[] scopes = new Items.Scope[5];
			for (uint level = 1u; level <= 5u; level += 1u) {
				Items.Scope scope = new Items.Scope {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.scope." + level, string.Empty, string.Empty),
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/scopes/ScopeL" + level + "/prefab",
					localExtraIconSubdir = "../",
					Category = scopeCategory,
					level = level
				};
				Items.Item.Dictionary[scope.Id] = scope;
				scopes[(int)(level - 1u)] = scope;
			}

			// This ammo uses the same rifle_bullets01 prefab path as the rifle's ammo but is
			// registered under its own Xmlid and Id.
			Items.Ammo ammo = new Items.Ammo {
				Id = nextId++,
				Xmlid = localXmlid("item.ammo.rifle.premium.bullets", "Rifle premium ammo", string.Empty),
				localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
				shots = 1u
			};
			Items.Item.Dictionary[ammo.Id] = ammo;
			// The ammo is linked to the weapon only after it is in Item.Dictionary, so both point
			// to the same instance.
			weapon.infiniteAmmo = ammo;

			// Five muzzle entries for levels 1 to 5. The zero-padded level gives Silencer01 to
			// Silencer05.
			for (uint level = 1u; level <= 5u; level += 1u) {
				Items.Upgrade upgrade = new Items.Upgrade {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.muzzle." + level, string.Empty, string.Empty),
					Category = muzzleCategory,
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/muzzles/Silencer" + level.ToString("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = level
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
			}

			// Barrels include level 0, so there are six entries, and all of them share the same
			// prefab path.
			for (uint level = 0u; level <= 5u; level += 1u) {
				Items.Upgrade upgrade = new Items.Upgrade {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.barrel." + level, string.Empty, string.Empty),
					Category = barrelCategory,
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/barrels/prefab",
					level = level
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
			}

			for (uint level = 0u; level <= 5u; level += 1u) {
				Items.Upgrade upgrade = new Items.Upgrade {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.magazine." + level, string.Empty, string.Empty),
					Category = magazineCategory,
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/magazines/prefab",
					level = level
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
			}

			// Lock parts are neither kept in an array nor capped, unlike the stocks below.
			for (uint level = 0u; level <= 5u; level += 1u) {
				Items.Upgrade upgrade = new Items.Upgrade {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.lock." + level, string.Empty, string.Empty),
					Category = lockCategory,
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/locks/",
					level = level
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
			}

			// Stocks go into an array indexed by level so that the caps after the loop can reach
			// levels 0 and 3.
			Items.Upgrade[] stocks = new Items.Upgrade[6];
			for (uint level = 0u; level <= 5u; level += 1u) {
				Items.Upgrade upgrade = new Items.Upgrade {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.stock." + level, string.Empty, string.Empty),
					Category = stockCategory,
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + level.ToString("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = level
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
				stocks[(int)level] = upgrade;
			}
			// Level 0 is capped at 1 and level 3 at 10000. The other four stock levels keep the
			// default from Upgrade.
			stocks[0].maxLevel = 1u;
			stocks[3].maxLevel = 10000u;
		}
	}
}
