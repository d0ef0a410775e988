/*
 * Builds one machine gun weapon and stores it in the shared item and category tables, with six
 * upgrade categories, five scopes, rifle ammo and sets of muzzle, barrel, magazine, lock and stock
 * upgrades. The categories, scopes and upgrades use north.america rifle.premium.2 xmlids and
 * North_America asset folders. Every object takes its id from nextId in creation order. Unlike the
 * two crossbows, the machine gun lists all six categories as upgradable and has no built-in sniper
 * scope. It is added to LocalLocations.region, which must be set before define runs.
 */
using ClientConnection.EnumTypes;
using System.Collections.Generic;

namespace LocalGame.LocalModel.LocalItems.Weapons.EastSiberiaWeapons {
	internal class LocalMachinegun : LocalDefinition {
		/// <summary>
		/// The constructor does nothing; define performs all creation and registration.
		/// </summary>
		public LocalMachinegun() {
		}

		/// <summary>
		/// Takes 42 ids, one fewer than each crossbow because there is no sniper scope. If nextId
		/// is N, the categories take N to N+5, the weapon N+6, scopes N+7 to N+11 and ammo N+12.
		/// Muzzles take N+13 to N+17, barrels N+18 to N+23, magazines N+24 to N+29, locks N+30 to
		/// N+35 and stocks N+36 to N+41.
		/// </summary>
		public override void define() {
			// The categories are created before the weapon because its upgradable list holds
			// references to all six of them.
			Items.Category muzzleCategory = new Items.Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.muzzle")
			};
			Items.Category.Dictionary[muzzleCategory.Id] = muzzleCategory;
			Items.Category scopeCategory = new Items.Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.scope")
			};
			Items.Category.Dictionary[scopeCategory.Id] = scopeCategory;
			Items.Category barrelCategory = new Items.Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.barrel")
			};
			Items.Category.Dictionary[barrelCategory.Id] = barrelCategory;
			Items.Category magazineCategory = new Items.Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.magazine")
			};
			Items.Category.Dictionary[magazineCategory.Id] = magazineCategory;
			Items.Category lockCategory = new Items.Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.lock")
			};
			Items.Category.Dictionary[lockCategory.Id] = lockCategory;
			Items.Category stockCategory = new Items.Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.stock")
			};
			Items.Category.Dictionary[stockCategory.Id] = stockCategory;
			{   // machinegun.1
				// ReloadTimeExtra is the float division 93f / 1000, which is 0.093f. Capacity is
				// 30 rounds. The shot shake fields are set (0.1, 0.1, 1), whereas the crossbows
				// leave them at 0. Damage follows the crossbows: 5000 to 10000 for the head and 50
				// to 100 for the other targets.
				Items.Weapon machinegun = new Items.Weapon() {
					Id = nextId++,
					Xmlid = localXmlid("item.weapon.east.siberia.machinegun.1"),
					localPath = @"Gfx/Items/Weapons/East_Siberia_weapons/machinegun.1",
					Loudness = 1000,
					AmmoCapacity = 30,
					ReloadTimeExtra = 93f / 1000,
					aimingShakeInfo = new Items.Weapon.AimingShakeInfo {
						speed = 3f,
						deviation = 0.1f
					},
					ShotShakeTime = 0.1f,
					ShotShakeHeight = 0.1f,
					ShotShakeBackFactor = 1,
					showSingle = true,
					rangeInfo = new Items.Weapon.RangeInfo {
						range = new MinMax { Min = 50, Max = 100 },
						rangeMaxFactor = 0.5f
					},
					spreadAngle = 60,
					upgradable = new List<Items.Category>() {
						muzzleCategory,
						scopeCategory,
						barrelCategory,
						magazineCategory,
						lockCategory,
						stockCategory,
					},
					aimingFieldsOfView = new List<float>() { 40 },
					damages = new Dictionary<ShootingTarget, MinMax>() {
						{ShootingTarget.HEAD, new MinMax { Min = 5000, Max = 10000}},
						{ShootingTarget.HEART, new MinMax { Min = 50, Max = 100 }},
						{ShootingTarget.LUNG, new MinMax { Min = 50, Max = 100 }},
						{ShootingTarget.BODY, new MinMax { Min = 50, Max = 100 }},
					},
				};
				Items.Item.Dictionary[machinegun.Id] = machinegun;
				// The key is the weapon count before the add; with two weapons already registered,
				// the machine gun gets key 2.
				LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, machinegun);
				machinegun.region = LocalLocations.region;
				// scopes.
				var scopes = new Items.Scope[5];
				// Scope levels 1 to 5 go into indices 0 to 4 and load North_America folders
				// ScopeL1 to ScopeL5.
				for (uint scopeLevel = 1; scopeLevel <= 5; ++scopeLevel) {
					var scope = new Items.Scope() {
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.north.america.rifle.premium.2.scope.{scopeLevel}"),
						localPath = $@"Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/scopes/ScopeL{scopeLevel}/prefab",
						localExtraIconSubdir = @"../",
						Category = scopeCategory,
						level = scopeLevel,
					};
					Items.Item.Dictionary[scope.Id] = scope;
					scopes[scopeLevel - 1] = scope;
				}

				// The rifle ammo is stored in the item table and then set as the machine gun's
				// infiniteAmmo, with shots set to 1.
				Items.Ammo ammo = new Items.Ammo() {
					Id = nextId++,
					Xmlid = localXmlid("item.ammo.rifle.premium.bullets", "Rifle premium ammo"),
					localPath = @"Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
					shots = 1
				};
				Items.Item.Dictionary[ammo.Id] = ammo;
				machinegun.infiniteAmmo = ammo;

				// muzzles
				for (uint itemLevel = 1; itemLevel <= 5; ++itemLevel) {
					// Muzzles run from level 1 to 5, five items, with two-digit folder names, so
					// level 4 loads Silencer04.
					Items.Upgrade upgrade = new Items.Upgrade() {
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.north.america.rifle.premium.2.muzzle.{itemLevel}"),
						Category = muzzleCategory,
						localPath = @"Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/muzzles/Silencer" + itemLevel.ToString("00") + "/prefab",
						localExtraIconSubdir = @"../",
						level = itemLevel
					};
					Items.Item.Dictionary[upgrade.Id] = upgrade;
				}
				// barrels
				for (uint itemLevel = 0; itemLevel <= 5; ++itemLevel) {
					// Barrels run from level 0 to 5; all six share one prefab path.
					Items.Upgrade upgrade = new Items.Upgrade() {
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.north.america.rifle.premium.2.barrel.{itemLevel}"),
						Category = barrelCategory,
						localPath = @"Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/barrels/prefab",
						level = itemLevel
					};
					Items.Item.Dictionary[upgrade.Id] = upgrade;
				}
				// magazines
				for (uint itemLevel = 0; itemLevel <= 5; ++itemLevel) {
					// All six magazine levels, 0 to 5, point at the same prefab.
					Items.Upgrade upgrade = new Items.Upgrade() {
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.north.america.rifle.premium.2.magazine.{itemLevel}"),
						Category = magazineCategory,
						localPath = @"Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/magazines/prefab",
						level = itemLevel
					};
					Items.Item.Dictionary[upgrade.Id] = upgrade;
				}
				// locks
				for (uint itemLevel = 0; itemLevel <= 5; ++itemLevel) {
					// Lock levels 0 to 5 share one folder path.
					Items.Upgrade upgrade = new Items.Upgrade() {
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.north.america.rifle.premium.2.lock.{itemLevel}"),
						Category = lockCategory,
						localPath = @"Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/locks/",
						level = itemLevel
					};
					Items.Item.Dictionary[upgrade.Id] = upgrade;
				}
				// stocks
				Items.Upgrade[] stocks = new Items.Upgrade[6] {
					new Items.Upgrade() {
						// The stocks are written out one by one. Level 0 uses the literal "00" and
						// the others use ToString("00"), giving stockUPGRADE00 to stockUPGRADE05
						// under North_America.
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.north.america.rifle.premium.2.stock.{0}"),
						Category = stockCategory,
						localPath = @"Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + "00" + "/prefab",
						localExtraIconSubdir = @"../",
						level = 0
					},
					new Items.Upgrade() {
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.north.america.rifle.premium.2.stock.{1}"),
						Category = stockCategory,
						localPath = @"Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + 1.ToString("00") + "/prefab",
						localExtraIconSubdir = @"../",
						level = 1
					},
					new Items.Upgrade() {
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.north.america.rifle.premium.2.stock.{2}"),
						Category = stockCategory,
						localPath = @"Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + 2.ToString("00") + "/prefab",
						localExtraIconSubdir = @"../",
						level = 2
					},
					new Items.Upgrade() {
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.north.america.rifle.premium.2.stock.{3}"),
						Category = stockCategory,
						localPath = @"Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + 3.ToString("00") + "/prefab",
						localExtraIconSubdir = @"../",
						level = 3
					},
					new Items.Upgrade() {
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.north.america.rifle.premium.2.stock.{4}"),
						Category = stockCategory,
						localPath = @"Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + 4.ToString("00") + "/prefab",
						localExtraIconSubdir = @"../",
						level = 4
					},
					new Items.Upgrade() {
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.north.america.rifle.premium.2.stock.{5}"),
						Category = stockCategory,
						localPath = @"Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + 5.ToString("00") + "/prefab",
						localExtraIconSubdir = @"../",
						level = 5
					}
				};
				// The level 0 and level 3 stocks are the only ones given a maxLevel; the rest keep
				// the type's default.
				stocks[0].maxLevel = 1;
				stocks[3].maxLevel = 10000;
				// The six stocks are stored in array order, after their maxLevel values are set.
				foreach (Items.Upgrade upgrade in stocks) {
					Items.Item.Dictionary[upgrade.Id] = upgrade;
				}
			}
		}
	}
}
