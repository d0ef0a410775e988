/*
 * Builds a second rifle by the same steps and in the same id order as LocalRifle, so it also
 * consumes 43 ids from nextId. Only the weapon's Xmlid and localPath name rifle.2. Its six
 * categories, scopes, ammo and upgrades reuse the rifle.1 keys and asset paths, but they are new
 * objects with new ids. As a result, Items.Category.Dictionary holds two distinct category objects
 * for each rifle.1 category key.
 */
using System;
using System.Collections.Generic;

using Items;
using System.Linq;
using ClientConnection.EnumTypes;

namespace LocalGame.LocalModel.LocalItems.Weapons.EastSiberiaWeapons
{
	class LocalRifle2 : LocalDefinition
	{
		public LocalRifle2 () {
		}

		public override void define() {
			// These categories reuse the rifle.1 keys, yet each gets a fresh id. Upgrades created
			// below compare equal to this rifle's categories only by reference, not to the first
			// rifle's.
			var upgrades = new Items.Category () {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.siberia.rifle.1.muzzle","")
			};
			Items.Category.Dictionary [upgrades.Id] = upgrades;

			var scopes = new Items.Category () {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.siberia.rifle.1.scope","")
			};
			Items.Category.Dictionary [scopes.Id] = scopes;

			var barrels = new Items.Category () {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.siberia.rifle.1.barrel","")
			};
			Items.Category.Dictionary [barrels.Id] = barrels;


			var magazines = new Items.Category () {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.siberia.rifle.1.magazine","")
			};
			Items.Category.Dictionary [magazines.Id] = magazines;


			var locks = new Items.Category () {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.siberia.rifle.1.lock","")
			};
			Items.Category.Dictionary [locks.Id] = locks;


			var stock = new Items.Category () {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.siberia.rifle.1.stock","")
			};
			Items.Category.Dictionary [stock.Id] = stock;

			Items.Weapon item = new Items.Weapon ();
			item.Id = nextId++;
			// The weapon is the only object here whose key and graphics folder name rifle.2.
			item.Xmlid = localXmlid ("item.weapon.east.siberia.rifle.2","");
			item.localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.2";

			item.Loudness = 1000;
			item.AmmoCapacity = 6;
			item.ReloadTimeExtra = 0.5f;
			item.aimingShakeInfo = new Items.Weapon.AimingShakeInfo { speed = 3,deviation = 0.1f};

			item.ShotShakeTime = 0.1f;
			item.ShotShakeHeight = 0.5f;
			item.ShotShakeBackFactor = 2f;
			item.showSingle = true;
			// The range is given as a 50–100 MinMax together with a factor of 0.5. These are the
			// same values the first rifle uses.
			item.rangeInfo = new Items.Weapon.RangeInfo {range = new MinMax{Min=50,Max=100},rangeMaxFactor = 0.5f};
			item.spreadAngle = 60;

			item.upgradable = new List<Items.Category> () { upgrades, scopes, barrels, magazines, locks, stock };

			item.aimingFieldsOfView = new List<float>(){ 5, 10, 15 }; 
			item.damages = new Dictionary<ClientConnection.EnumTypes.ShootingTarget, MinMax> ();
			// The damage table has four entries. Any target outside HEAD, HEART, LUNG and BODY has
			// no key in this dictionary.
			item.damages [ClientConnection.EnumTypes.ShootingTarget.HEAD] = new MinMax{ Min = 5000, Max = 10000 };
			item.damages [ClientConnection.EnumTypes.ShootingTarget.HEART] = new MinMax{ Min = 50, Max = 100 };
			item.damages [ClientConnection.EnumTypes.ShootingTarget.LUNG] = new MinMax{ Min = 50, Max = 100 };
			item.damages [ClientConnection.EnumTypes.ShootingTarget.BODY] = new MinMax{ Min = 50, Max = 100 };

			// The fitted scope takes its prefab from the rifle.1 folder, as do all upgrades below.
			item.sniper = new Items.Scope () {
				Id = nextId++,
				Xmlid = localXmlid("item.upgrade.east.siberia.rifle.1.scope.0",""),
				localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.1/upgrades/scopes/scope0/prefab",
				localExtraIconSubdir = "../",
				Category = scopes,
				level = 0,
				order = 4
			};

			Items.Item.Dictionary [item.Id] = item;
			// This weapon lands one key after whichever weapon was added before it, so running the
			// definitions in a different order changes the keys.
			LocalLocations.region.Weapons.Add (LocalLocations.region.Weapons.Count, item);
			item.region = LocalLocations.region;

			Items.Scope[] scopesArr = new Items.Scope[5];
			// scopesArr collects scopes 1–5 at index i-1, so level 1 sits at index 0.
			for (uint i = 1; i <= 5;++i) {
				var local = new Items.Scope () {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.siberia.rifle.1.scope." + i,""),
					localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.1/upgrades/scopes/scope" + i + "/prefab",
					localExtraIconSubdir = "../",
					Category = scopes,
					level = i,
					order = 4
				};
				Items.Item.Dictionary [local.Id] = local;
				scopesArr [i-1] = local;
			}

			// The ammo is the only object in this method whose localXmlid call passes a non-empty
			// second string. It is stored in infiniteAmmo and in the item dictionary.
			var ammo = new Items.Ammo () {
				Id = nextId++,
				Xmlid = localXmlid("item.ammo.rifle.bullets.1", "Rifle ammo"),
				localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
				shots = 1
			};
			Items.Item.Dictionary [ammo.Id] = ammo;

			item.infiniteAmmo = ammo;


			// Each muzzle level from 1 to 5 pairs with the padded Silencer01 to Silencer05
			// folders.
			for (uint i = 1; i <= 5; ++i) {
				var local = new Items.Upgrade () {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.siberia.rifle.1.muzzle." + i,""),
					Category = upgrades,
					localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.1/upgrades/muzzles/Silencer" + i.ToString ("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = i,
					order = 6
				};

				Items.Item.Dictionary [local.Id] = local;
			}

			for (uint i = 0; i <= 5; ++i) {
				var local = new Items.Upgrade () {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.siberia.rifle.1.barrel." + i,""),
					Category = barrels,
					localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.1/upgrades/barrels/prefab",
					level = i,
					order = 2

				};

				Items.Item.Dictionary [local.Id] = local;
			}

			for (uint i = 0; i <= 5; ++i) {
				var local = new Items.Upgrade () {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.siberia.rifle.1.magazine." + i, ""),
					Category = magazines,
					localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.1/upgrades/magazines/prefab",
					level = i,
					order = 5
				};

				Items.Item.Dictionary [local.Id] = local;
			}

			Items.Upgrade[] lockArr = new Items.Upgrade[6];
			for (uint i = 0; i <= 5; ++i) {
				var local = new Items.Upgrade () {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.siberia.rifle.1.lock." + i,""),
					Category = locks,
					localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.1/upgrades/locks/locksUPGRADE" + i.ToString("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = i,
					order = 1
				};

				Items.Item.Dictionary [local.Id] = local;
				lockArr[i] = local;
			}

			// The level-0 lock gets maxLevel 4. The other lock levels are not assigned one here.
			lockArr[0].maxLevel = 4;

			Items.Upgrade[] stockArr = new Items.Upgrade[6];
			for (uint i = 0; i <= 5; ++i) {
				var local = new Items.Upgrade () {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.siberia.rifle.1.stock." + i,""),
					Category = stock,
					localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.1/upgrades/stocks/stockUPGRADE" + i.ToString("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = i,
					order = 3
				};

				Items.Item.Dictionary [local.Id] = local;
				stockArr[i] = local;
			}

			// Stock maxLevel values are 0, 1 and 2 for the first three levels and 10000 for levels
			// 3 to 5.
			stockArr[0].maxLevel = 0;
			stockArr[1].maxLevel = 1;
			stockArr[2].maxLevel = 2;
			stockArr[3].maxLevel = 10000;
			stockArr[4].maxLevel = 10000;
			stockArr[5].maxLevel = 10000;
		}
	}
}
