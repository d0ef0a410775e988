/*
 * Registers a machine gun as a Weapon with six upgrade categories, its ammo, and upgrade ladders
 * for muzzle, scope, barrel, magazine, lock and stock. Ids come from nextId by post-increment in
 * creation order, so the six categories take the first six, the weapon the seventh, and reordering
 * any block shifts every later id. The weapon is appended to LocalLocations.region, which must be
 * set when define runs. Upgrades link to the weapon only through the Category objects shared with
 * its upgradable list.
 */
using System.Collections.Generic;
using ClientConnection.EnumTypes;
using Items;
using Model;

namespace LocalGame.LocalModel.LocalItems.Weapons.SouthAmericaWeapons
{
	class LocalMachinegun : LocalDefinition
	{
		public LocalMachinegun ()
		{
		}

		/// <summary>
		/// Everything is built and registered in a single pass; the Category objects made first are
		/// reused by the weapon and every upgrade.
		/// </summary>
		public override void define ()
		{
			var upgradeMuzzle = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.north.america.rifle.premium.2.muzzle") };
			Category.Dictionary [upgradeMuzzle.Id] = upgradeMuzzle;
			var upgradeScope = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.north.america.rifle.premium.2.scope") };
			Category.Dictionary [upgradeScope.Id] = upgradeScope;
			var upgradeBarrel = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.north.america.rifle.premium.2.barrel") };
			Category.Dictionary [upgradeBarrel.Id] = upgradeBarrel;
			var upgradeMagazine = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.north.america.rifle.premium.2.magazine") };
			Category.Dictionary [upgradeMagazine.Id] = upgradeMagazine;
			var upgradeLock = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.north.america.rifle.premium.2.lock") };
			Category.Dictionary [upgradeLock.Id] = upgradeLock;
			var upgradeStock = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.north.america.rifle.premium.2.stock") };
			Category.Dictionary [upgradeStock.Id] = upgradeStock;

			//Machinegun
			var machinegun1 = new Weapon {
				Id = nextId++,
				Xmlid = localXmlid ("item.weapon.south.america.machinegun.1"),
				localPath = "Gfx/Items/Weapons/South_America_weapons/machinegun.1",
				Loudness = 1000f,
				AmmoCapacity = 30,
				ReloadTimeExtra = 0.0857f,
				aimingShakeInfo = new Weapon.AimingShakeInfo { speed = 3f, deviation = 0.1f },
				ShotShakeTime = 0.1f,
				ShotShakeHeight = 0.1f,
				ShotShakeBackFactor = 1f,
				showSingle = true,
				rangeInfo = new Weapon.RangeInfo { range = new MinMax { Min = 50f, Max = 100f }, rangeMaxFactor = 0.5f },
				spreadAngle = 60f,
				upgradable = new List<Category> { upgradeMuzzle, upgradeScope, upgradeBarrel, upgradeMagazine, upgradeLock, upgradeStock },
				aimingFieldsOfView = new List<float> { 40f },
				damages = new Dictionary<ShootingTarget, MinMax> {
					{ 
						ShootingTarget.HEAD,
						new MinMax {
							Min = 5000f,
							Max = 10000f
						}
					},
					{
						ShootingTarget.HEART,
						new MinMax {
							Min = 50f,
							Max = 100f
						}
					},
					{
						ShootingTarget.LUNG,
						new MinMax {
							Min = 50f,
							Max = 100f
						}
					},
					{
						ShootingTarget.BODY,
						new MinMax {
							Min = 50f,
							Max = 100f
						}
					}
				}
			};
			// Registered by id in the shared item table before being placed in the region.
			Item.Dictionary [machinegun1.Id] = machinegun1;
			// The key is the region's weapon count taken before the insert: with five weapons
			// present, the machine gun is stored under key 5.
			LocalLocations.region.Weapons.Add (LocalLocations.region.Weapons.Count, machinegun1);
			machinegun1.region = LocalLocations.region;

			//Upgrades
			var scopes = new Scope[5];
			// Scopes use levels 1 to 5 and an unpadded folder suffix, so i = 4 gives ScopeL4.
			for (uint i = 1; i <= 5; ++i) {
				var scope = new Scope {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.north.america.rifle.premium.2.scope." + i),
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/scopes/ScopeL" + i + "/prefab",
					localExtraIconSubdir = "../",
					Category = upgradeScope,
					level = i
				};
				Item.Dictionary [scope.Id] = scope;
				scopes [i - 1] = scope;
			}

			//Ammo
			var payload = new Ammo {
				Id = nextId++,
				Xmlid = localXmlid ("item.ammo.rifle.premium.bullets", "Rifle premium ammo"),
				localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
				shots = 1
			};
			Item.Dictionary [payload.Id] = payload;
			// One ammo item, registered and linked to the weapon; shots is 1 against an
			// AmmoCapacity of 30.
			machinegun1.infiniteAmmo = payload;

			// Muzzle levels 1 to 5 use padded folder names, e.g. i = 1 gives Silencer01.
			for (uint i = 1; i <= 5; ++i) {
				var muzzle = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.north.america.rifle.premium.2.muzzle." + i),
					Category = upgradeMuzzle,
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/muzzles/Silencer" + i.ToString ("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = i
				};
				Item.Dictionary [muzzle.Id] = muzzle;
			}

			// From here each category runs level 0 to 5, six items; barrels and magazines point
			// every level at one prefab path.
			for (uint i = 0; i <= 5; ++i) {
				var barrel = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.north.america.rifle.premium.2.barrel." + i),
					Category = upgradeBarrel,
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/barrels/prefab",
					level = i
				};
				Item.Dictionary [barrel.Id] = barrel;
			}

			for (uint i = 0; i <= 5; ++i) {
				var magazine = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.north.america.rifle.premium.2.magazine." + i),
					Category = upgradeMagazine,
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/magazines/prefab",
					level = i
				};
				Item.Dictionary [magazine.Id] = magazine;
			}

			// Lock paths end at the locks folder with no per-level entry.
			for (uint i = 0; i <= 5; ++i) {
				var lock1 = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.north.america.rifle.premium.2.lock." + i),
					Category = upgradeLock,
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/locks/",
					level = i
				};
				Item.Dictionary [lock1.Id] = lock1;
			}

			var stocks = new Upgrade[6];
			// stocks[i] holds the level-i stock, so the maxLevel writes below address levels
			// directly; i = 0 gives stockUPGRADE00.
			for (uint i = 0; i <= 5; ++i) {
				var stock = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.north.america.rifle.premium.2.stock." + i),
					Category = upgradeStock,
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + i.ToString ("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = i
				};
				Item.Dictionary [stock.Id] = stock;
				stocks [i] = stock;
			}
			// The level-0 stock gets maxLevel 1 and level 3 gets 10000; the other four stock
			// levels keep their default.
			stocks [0].maxLevel = 1;
			stocks [3].maxLevel = 10000;
		}
	}
}
