/*
 * Builds the premium rifle's catalogue entries with the same creation order, and so the same 43-id
 * layout, as the other rifles. All keys and most paths use rifle.premium.1. This version has no
 * extra reload time and offers a single aiming field of view. Its scope folders are named
 * ScopeL{level}, and the ammo has its own key but uses the shared rifle_bullets01 prefab. Locks
 * are created without an array and without maxLevel values. Stock maxLevel is set only for levels
 * 0 to 4.
 */
using System;
using System.Collections.Generic;

using Items;
using System.Linq;
using ClientConnection.EnumTypes;

namespace LocalGame.LocalModel.LocalItems.Weapons.EastSiberiaWeapons
{
	class LocalRiflePremium : LocalDefinition
	{
		public LocalRiflePremium () {
		}

		public override void define() {
			// Category keys here carry the premium.1 segment, so they do not share keys with the
			// standard rifles' categories.
			var upgrades = new Items.Category () {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.muzzle","")
			};
			Items.Category.Dictionary [upgrades.Id] = upgrades;

			var scopes = new Items.Category () {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.scope","")
			};
			Items.Category.Dictionary [scopes.Id] = scopes;

			var barrels = new Items.Category () {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.barrel","")
			};
			Items.Category.Dictionary [barrels.Id] = barrels;


			var magazines = new Items.Category () {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.magazine","")
			};
			Items.Category.Dictionary [magazines.Id] = magazines;


			var locks = new Items.Category () {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.lock","")
			};
			Items.Category.Dictionary [locks.Id] = locks;


			var stock = new Items.Category () {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.stock","")
			};
			Items.Category.Dictionary [stock.Id] = stock;

			Items.Weapon item = new Items.Weapon ();
			item.Id = nextId++;
			item.Xmlid = localXmlid ("item.weapon.east.siberia.rifle.premium.1","");
			item.localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1";

			item.Loudness = 1000;
			item.AmmoCapacity = 6;
			// ReloadTimeExtra is 0 here, where the standard rifles use 0.5.
			item.ReloadTimeExtra = 0.0f;
			item.aimingShakeInfo = new Items.Weapon.AimingShakeInfo { speed = 3,deviation = 0.1f};

			item.ShotShakeTime = 0.1f;
			item.ShotShakeHeight = 0.5f;
			item.ShotShakeBackFactor = 2f;
			item.showSingle = true;
			item.rangeInfo = new Items.Weapon.RangeInfo {range = new MinMax{Min=50,Max=100},rangeMaxFactor = 0.5f};
			item.spreadAngle = 60;

			item.upgradable = new List<Items.Category> () { upgrades, scopes, barrels, magazines, locks, stock };

			// The list has one entry, 40, where the standard rifles list 5, 10 and 15.
			item.aimingFieldsOfView = new List<float>(){ 40 };

			item.damages = new Dictionary<ClientConnection.EnumTypes.ShootingTarget, MinMax> ();
			item.damages [ClientConnection.EnumTypes.ShootingTarget.HEAD] = new MinMax{ Min = 5000, Max = 10000 };
			item.damages [ClientConnection.EnumTypes.ShootingTarget.HEART] = new MinMax{ Min = 50, Max = 100 };
			item.damages [ClientConnection.EnumTypes.ShootingTarget.LUNG] = new MinMax{ Min = 50, Max = 100 };
			item.damages [ClientConnection.EnumTypes.ShootingTarget.BODY] = new MinMax{ Min = 50, Max = 100 };

			// The fitted scope loads ScopeL0 from the premium folder.
			item.sniper = new Items.Scope () {
				Id = nextId++,
				Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.scope.0",""),
				localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/scopes/ScopeL0/prefab",
				localExtraIconSubdir = "../",
				Category = scopes,
				level = 0,
				order = 4
			};

			Items.Item.Dictionary [item.Id] = item;
			LocalLocations.region.Weapons.Add (LocalLocations.region.Weapons.Count, item);
			item.region = LocalLocations.region;

			Items.Scope[] scopesArr = new Items.Scope[5];
			// Scope paths append the bare level to ScopeL, so level 2 loads scopes/ScopeL2/prefab.
			for (uint i = 1; i <= 5;++i) {
				var local = new Items.Scope () {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.scope." + i,""),
					localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/scopes/ScopeL" + i + "/prefab",
					localExtraIconSubdir = "../",
					Category = scopes,
					level = i,
					order = 4
				};
				Items.Item.Dictionary [local.Id] = local;
				scopesArr [i-1] = local;
			}

			// The ammo has its own premium key and second string but points to the same
			// rifle_bullets01 prefab as the standard rifles.
			var ammo = new Items.Ammo () {
				Id = nextId++,
				Xmlid = localXmlid("item.ammo.rifle.premium.bullets", "Rifle premium ammo"),
				localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
				shots = 1
			};
			Items.Item.Dictionary [ammo.Id] = ammo;

			item.infiniteAmmo = ammo;


			for (uint i = 1; i <= 5; ++i) {
				// Muzzle levels 1 to 5 map to the padded Silencer01 to Silencer05 folders under
				// the premium path.
				var local = new Items.Upgrade () {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.muzzle." + i,""),
					Category = upgrades,
					localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/muzzles/Silencer" + i.ToString ("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = i,
					order = 6
				};

				Items.Item.Dictionary [local.Id] = local;
			}

			for (uint i = 0; i <= 5; ++i) {
				var local = new Items.Upgrade () {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.barrel." + i,""),
					Category = barrels,
					localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/barrels/prefab",
					level = i,
					order = 2

				};

				Items.Item.Dictionary [local.Id] = local;
			}

			for (uint i = 0; i <= 5; ++i) {
				var local = new Items.Upgrade () {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.magazine." + i, ""),
					Category = magazines,
					localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/magazines/prefab",
					level = i,
					order = 5
				};

				Items.Item.Dictionary [local.Id] = local;
			}

			// Every lock level shares the bare locks/ folder path and sets no
			// localExtraIconSubdir. The locks are not kept in an array, so none of them gets a
			// maxLevel here.
			for (uint i = 0; i <= 5; ++i) {
				var local = new Items.Upgrade () {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.lock." + i,""),
					Category = locks,
					localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/locks/",
					level = i,
					order = 1
				};

				Items.Item.Dictionary [local.Id] = local;
			}

			Items.Upgrade[] stockArr = new Items.Upgrade[6];
			for (uint i = 0; i <= 5; ++i) {
				var local = new Items.Upgrade () {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.stock." + i,""),
					Category = stock,
					localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/stocks/stockUPGRADE" + i.ToString("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = i,
					order = 3
				};

				Items.Item.Dictionary [local.Id] = local;
				stockArr[i] = local;
			}

			// Only indexes 0 to 4 are assigned: level 0 gets 1, level 2 gets 2, and levels 1, 3
			// and 4 get 10000. stockArr[5] is not assigned a maxLevel.
			stockArr[0].maxLevel = 1;
			stockArr[1].maxLevel = 10000;
			stockArr[2].maxLevel = 2;
			stockArr[3].maxLevel = 10000;
			stockArr[4].maxLevel = 10000;
		}
	}
}
