/*
 * Builds a premium North America crossbow along with six upgrade categories, five scopes, bolt
 * ammo, and muzzle, barrel, magazine, lock and stock parts, then adds the weapon to the current
 * region. Ids come from nextId in creation order, 43 in all, and each registered item is stored
 * under its Id in Items.Item.Dictionary or Items.Category.Dictionary. The categories and parts use
 * rifle.premium.2 keys and asset paths. The weapon's upgradable list is empty, so the parts point
 * to categories that the weapon itself does not list. At the end, only stocks 0 and 3 get maxLevel
 * caps.
 */
using System;
using System.Collections.Generic;

namespace LocalGame.LocalModel.LocalItems.Weapons.NorthAmericaWeapons {
	internal class LocalCrossbowPremium : LocalDefinition {
		public LocalCrossbowPremium() {
		}

		/// <summary>
		/// The categories are created first so that each part below can hold one of these instances
		/// as its Category.
		/// </summary>
		public override void define() {
			Items.Category muzzleCategory = new Items.Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.rifle.premium.2.muzzle", string.Empty, string.Empty)
			};
			Items.Category.Dictionary[muzzleCategory.Id] = muzzleCategory;

			Items.Category scopeCategory = new Items.Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.rifle.premium.2.scope", string.Empty, string.Empty)
			};
			Items.Category.Dictionary[scopeCategory.Id] = scopeCategory;

			Items.Category barrelCategory = new Items.Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.rifle.premium.2.barrel", string.Empty, string.Empty)
			};
			Items.Category.Dictionary[barrelCategory.Id] = barrelCategory;

			Items.Category magazineCategory = new Items.Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.rifle.premium.2.magazine", string.Empty, string.Empty)
			};
			Items.Category.Dictionary[magazineCategory.Id] = magazineCategory;

			Items.Category lockCategory = new Items.Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.rifle.premium.2.lock", string.Empty, string.Empty)
			};
			Items.Category.Dictionary[lockCategory.Id] = lockCategory;

			Items.Category stockCategory = new Items.Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.rifle.premium.2.stock", string.Empty, string.Empty)
			};
			Items.Category.Dictionary[stockCategory.Id] = stockCategory;

			// This initializer takes two Ids, assigned in member order. The weapon's own Id comes
			// first and the inline sniper scope's Id second, so with nextId at n+6 here the weapon
			// gets n+6 and the sniper gets n+7.
			Items.Weapon weapon = new Items.Weapon {
				Id = nextId++,
				Xmlid = localXmlid("item.weapon.north.america.crossbow.premium.1", string.Empty, string.Empty),
				localPath = "Gfx/Items/Weapons/North_America_weapons/crossbow.premium.1",
				Loudness = 1000f,
				AmmoCapacity = 5u,
				ReloadTimeExtra = 0f,
				aimingShakeInfo = new Items.Weapon.AimingShakeInfo {
					speed = 3f,
					deviation = 0.1f
				},
				ShotShakeTime = 0f,
				ShotShakeHeight = 0f,
				ShotShakeBackFactor = 0f,
				showSingle = true,
				rangeInfo = new Items.Weapon.RangeInfo {
					range = new MinMax {
						Min = 50f,
						Max = 100f
					},
					rangeMaxFactor = 0.5f
				},
				spreadAngle = 60f,
				upgradable = new List<Items.Category>(),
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
				},
				sniper = new Items.Scope {
					Id = nextId++,
					localExtraIconSubdir = "../",
					level = 0u
				}
			};
			// Only the weapon is stored here. Its inline sniper scope holds an Id but has no
			// Xmlid, path or Category, and it is not added to the dictionary.
			Items.Item.Dictionary[weapon.Id] = weapon;
			// The key is the number of weapons already in the region, so the crossbow goes under
			// the next index in sequence.
			LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, weapon);
			weapon.region = LocalLocations.region;

			// Level 1 goes to slot 0 and level 5 to slot 4. The path appends the level unpadded,
			// giving ScopeL1 to ScopeL5.
			Items.Scope[] scopes = new Items.Scope[5];
			for (uint level = 1u; level <= 5u; level += 1u) {
				Items.Scope scope = new Items.Scope {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.rifle.premium.2.scope." + level, string.Empty, string.Empty),
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/scopes/ScopeL" + level + "/prefab",
					localExtraIconSubdir = "../",
					Category = scopeCategory,
					level = level
				};
				Items.Item.Dictionary[scope.Id] = scope;
				scopes[(int)(level - 1u)] = scope;
			}

			// A bolt has one shot. As in the other files, ammo is the only localXmlid call here
			// with a non-empty second argument.
			Items.Ammo ammo = new Items.Ammo {
				Id = nextId++,
				Xmlid = localXmlid("item.ammo.bolt.1", "Bolt", string.Empty),
				localPath = "Gfx/Items/Weapons/Ammo/crossbowBolt001/prefab",
				shots = 1u
			};
			Items.Item.Dictionary[ammo.Id] = ammo;
			weapon.infiniteAmmo = ammo;

			// Muzzles cover levels 1 to 5 only. ToString("00") turns level 2 into Silencer02.
			for (uint level = 1u; level <= 5u; level += 1u) {
				Items.Upgrade upgrade = new Items.Upgrade {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.rifle.premium.2.muzzle." + level, string.Empty, string.Empty),
					Category = muzzleCategory,
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/muzzles/Silencer" + level.ToString("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = level
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
			}

			// Barrels, magazines and locks each run from level 0 to 5, giving six entries per
			// category. No part in this file sets order.
			for (uint level = 0u; level <= 5u; level += 1u) {
				Items.Upgrade upgrade = new Items.Upgrade {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.rifle.premium.2.barrel." + level, string.Empty, string.Empty),
					Category = barrelCategory,
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/barrels/prefab",
					level = level
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
			}

			for (uint level = 0u; level <= 5u; level += 1u) {
				Items.Upgrade upgrade = new Items.Upgrade {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.rifle.premium.2.magazine." + level, string.Empty, string.Empty),
					Category = magazineCategory,
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/magazines/prefab",
					level = level
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
			}

			// Lock parts are not kept in an array, so none of them gets a maxLevel cap.
			for (uint level = 0u; level <= 5u; level += 1u) {
				Items.Upgrade upgrade = new Items.Upgrade {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.rifle.premium.2.lock." + level, string.Empty, string.Empty),
					Category = lockCategory,
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/locks/",
					level = level
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
			}

			// Stocks are indexed by level so that individual levels can be capped after the loop.
			Items.Upgrade[] stocks = new Items.Upgrade[6];
			for (uint level = 0u; level <= 5u; level += 1u) {
				Items.Upgrade upgrade = new Items.Upgrade {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.rifle.premium.2.stock." + level, string.Empty, string.Empty),
					Category = stockCategory,
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + level.ToString("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = level
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
				stocks[(int)level] = upgrade;
			}
			// Only levels 0 and 3 are capped, level 0 at 1 and level 3 at 10000. Levels 1, 2, 4
			// and 5 keep the default from Upgrade.
			stocks[0].maxLevel = 1u;
			stocks[3].maxLevel = 10000u;
		}
	}
}
