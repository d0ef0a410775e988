/*
 * Builds a second crossbow and stores it in the shared item and category tables, with its own six
 * upgrade categories, five scopes, bolt ammo and sets of muzzle, barrel, magazine, lock and stock
 * upgrades. The category, scope, ammo and upgrade xmlids are the same strings LocalCrossbowPremium
 * uses, but every object here gets a fresh id from nextId in creation order. Only the weapon's
 * xmlid and asset path differ. The weapon is added to LocalLocations.region and points back to it,
 * so the region must be set before define runs.
 */
using ClientConnection.EnumTypes;
using System.Collections.Generic;

namespace LocalGame.LocalModel.LocalItems.Weapons.EastSiberiaWeapons {
	internal class LocalCrossbowPremium2 : LocalDefinition {
		/// <summary>
		/// Nothing is registered on construction; define does all the work.
		/// </summary>
		public LocalCrossbowPremium2() {
		}

		/// <summary>
		/// Takes 43 ids. If nextId is N on entry, the categories take N to N+5 and the weapon N+6.
		/// The sniper scope takes N+7, scopes N+8 to N+12, ammo N+13 and muzzles N+14 to N+18.
		/// Barrels take N+19 to N+24, magazines N+25 to N+30, locks N+31 to N+36 and stocks N+37 to
		/// N+42.
		/// </summary>
		public override void define() {
			// The categories must exist before the upgrades, because each upgrade keeps a
			// reference to its category.
			Items.Category muzzleCategory = new Items.Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.rifle.premium.2.muzzle")
			};
			Items.Category.Dictionary[muzzleCategory.Id] = muzzleCategory;
			Items.Category scopeCategory = new Items.Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.rifle.premium.2.scope")
			};
			Items.Category.Dictionary[scopeCategory.Id] = scopeCategory;
			Items.Category barrelCategory = new Items.Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.rifle.premium.2.barrel")
			};
			Items.Category.Dictionary[barrelCategory.Id] = barrelCategory;
			Items.Category magazineCategory = new Items.Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.rifle.premium.2.magazine")
			};
			Items.Category.Dictionary[magazineCategory.Id] = magazineCategory;
			Items.Category lockCategory = new Items.Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.rifle.premium.2.lock")
			};
			Items.Category.Dictionary[lockCategory.Id] = lockCategory;
			Items.Category stockCategory = new Items.Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.rifle.premium.2.stock")
			};
			Items.Category.Dictionary[stockCategory.Id] = stockCategory;
			{   // crossbow.premium.2
				// The sniper scope inside the initializer is evaluated after the weapon's Id, so
				// it takes the next id. The sniper scope is never stored in the item table. Head
				// hits deal 5000 to 10000; heart, lung and body share 50 to 100.
				Items.Weapon crossbow = new Items.Weapon() {
					Id = nextId++,
					Xmlid = localXmlid("item.weapon.east.siberia.crossbow.premium.2"),
					localPath = @"Gfx/Items/Weapons/East_Siberia_weapons/crossbow.premium.2",
					Loudness = 1000,
					AmmoCapacity = 5,
					ReloadTimeExtra = 0,
					aimingShakeInfo = new Items.Weapon.AimingShakeInfo {
						speed = 3f,
						deviation = 0.1f
					},
					ShotShakeTime = 0,
					ShotShakeHeight = 0,
					ShotShakeBackFactor = 0,
					showSingle = true,
					rangeInfo = new Items.Weapon.RangeInfo {
						range = new MinMax { Min = 50, Max = 100 },
						rangeMaxFactor = 0.5f
					},
					spreadAngle = 60,
					upgradable = new List<Items.Category>(),
					aimingFieldsOfView = new List<float>() { 40 },
					damages = new Dictionary<ShootingTarget, MinMax>() {
						{ShootingTarget.HEAD, new MinMax { Min = 5000, Max = 10000}},
						{ShootingTarget.HEART, new MinMax { Min = 50, Max = 100 }},
						{ShootingTarget.LUNG, new MinMax { Min = 50, Max = 100 }},
						{ShootingTarget.BODY, new MinMax { Min = 50, Max = 100 }},
					},
					sniper = new Items.Scope {
						Id = nextId++,
						localExtraIconSubdir = @"../",
						level = 0
					}
				};
				Items.Item.Dictionary[crossbow.Id] = crossbow;
				// The weapon count before the add becomes the key, so keys follow the order
				// weapons are added. A region holding four weapons gives this crossbow key 4.
				LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, crossbow);
				crossbow.region = LocalLocations.region;
				// scopes.
				var scopes = new Items.Scope[5];
				// A scope at level L is placed at scopes[L - 1], covering indices 0 to 4, and its
				// prefab folder is ScopeL followed by L, for example ScopeL5.
				for (uint scopeLevel = 1; scopeLevel <= 5; ++scopeLevel) {
					var scope = new Items.Scope() {
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.rifle.premium.2.scope.{scopeLevel}"),
						localPath = $@"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/scopes/ScopeL{scopeLevel}/prefab",
						localExtraIconSubdir = @"../",
						Category = scopeCategory,
						level = scopeLevel,
					};
					Items.Item.Dictionary[scope.Id] = scope;
					scopes[scopeLevel - 1] = scope;
				}

				// The ammo is stored first and then set as the crossbow's infiniteAmmo.
				Items.Ammo ammo = new Items.Ammo() {
					Id = nextId++,
					Xmlid = localXmlid("item.ammo.bolt.1", @"Bolt"),
					localPath = @"Gfx/Items/Weapons/Ammo/crossbowBolt001/prefab",
					shots = 1
				};
				Items.Item.Dictionary[ammo.Id] = ammo;
				crossbow.infiniteAmmo = ammo;

				// muzzles
				for (uint itemLevel = 1; itemLevel <= 5; ++itemLevel) {
					// Muzzle levels are 1 to 5, five items in all, and their folders are padded to
					// two digits, for example level 2 loads Silencer02.
					Items.Upgrade upgrade = new Items.Upgrade() {
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.rifle.premium.2.muzzle.{itemLevel}"),
						Category = muzzleCategory,
						localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/muzzles/Silencer" + itemLevel.ToString("00") + "/prefab",
						localExtraIconSubdir = @"../",
						level = itemLevel
					};
					Items.Item.Dictionary[upgrade.Id] = upgrade;
				}
				// barrels
				for (uint itemLevel = 0; itemLevel <= 5; ++itemLevel) {
					// Barrels cover levels 0 to 5, six items that all point at one prefab path.
					Items.Upgrade upgrade = new Items.Upgrade() {
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.rifle.premium.2.barrel.{itemLevel}"),
						Category = barrelCategory,
						localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/barrels/prefab",
						level = itemLevel
					};
					Items.Item.Dictionary[upgrade.Id] = upgrade;
				}
				// magazines
				for (uint itemLevel = 0; itemLevel <= 5; ++itemLevel) {
					// Magazines cover levels 0 to 5 and share a single prefab path.
					Items.Upgrade upgrade = new Items.Upgrade() {
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.rifle.premium.2.magazine.{itemLevel}"),
						Category = magazineCategory,
						localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/magazines/prefab",
						level = itemLevel
					};
					Items.Item.Dictionary[upgrade.Id] = upgrade;
				}
				// locks
				for (uint itemLevel = 0; itemLevel <= 5; ++itemLevel) {
					// Locks cover levels 0 to 5 and share a single path.
					Items.Upgrade upgrade = new Items.Upgrade() {
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.rifle.premium.2.lock.{itemLevel}"),
						Category = lockCategory,
						localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/locks/",
						level = itemLevel
					};
					Items.Item.Dictionary[upgrade.Id] = upgrade;
				}
				// stocks
				Items.Upgrade[] stocks = new Items.Upgrade[6] {
					new Items.Upgrade() {
						// The six stocks are listed explicitly, level 0 to 5, and the literal "00"
						// for level 0 matches the two-digit form that the other entries build with
						// ToString("00").
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.rifle.premium.2.stock.{0}"),
						Category = stockCategory,
						localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + "00" + "/prefab",
						localExtraIconSubdir = @"../",
						level = 0
					},
					new Items.Upgrade() {
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.rifle.premium.2.stock.{1}"),
						Category = stockCategory,
						localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + 1.ToString("00") + "/prefab",
						localExtraIconSubdir = @"../",
						level = 1
					},
					new Items.Upgrade() {
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.rifle.premium.2.stock.{2}"),
						Category = stockCategory,
						localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + 2.ToString("00") + "/prefab",
						localExtraIconSubdir = @"../",
						level = 2
					},
					new Items.Upgrade() {
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.rifle.premium.2.stock.{3}"),
						Category = stockCategory,
						localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + 3.ToString("00") + "/prefab",
						localExtraIconSubdir = @"../",
						level = 3
					},
					new Items.Upgrade() {
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.rifle.premium.2.stock.{4}"),
						Category = stockCategory,
						localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + 4.ToString("00") + "/prefab",
						localExtraIconSubdir = @"../",
						level = 4
					},
					new Items.Upgrade() {
						Id = nextId++,
						Xmlid = localXmlid($"item.upgrade.rifle.premium.2.stock.{5}"),
						Category = stockCategory,
						localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + 5.ToString("00") + "/prefab",
						localExtraIconSubdir = @"../",
						level = 5
					}
				};
				// Index 0 is the level 0 stock and index 3 is the level 3 stock; these two are the
				// only stocks given a maxLevel here.
				stocks[0].maxLevel = 1;
				stocks[3].maxLevel = 10000;
				// The stocks go into the item table in index order once maxLevel has been set on
				// both.
				foreach (Items.Upgrade upgrade in stocks) {
					Items.Item.Dictionary[upgrade.Id] = upgrade;
				}
			}
		}
	}
}
