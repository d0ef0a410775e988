/*
 * Registers a premium crossbow as a Weapon with six upgrade categories, a built-in scope, bolt
 * ammo and upgrade ladders for each category. Every id is taken from nextId by post-increment, so
 * ids follow creation order and moving a block changes every later id. The weapon is appended to
 * LocalLocations.region, which must be set before define runs. Its upgradable list is empty, so
 * the upgrades registered here point to the weapon only through nothing but their own Category
 * field. Two stock levels get an explicit maxLevel at the end.
 */
using System.Collections.Generic;
using ClientConnection.EnumTypes;
using Items;
using Model;

namespace LocalGame.LocalModel.LocalItems.Weapons.SouthAmericaWeapons
{
	class LocalCrossbowPremium : LocalDefinition
	{
		public LocalCrossbowPremium ()
		{
		}

		/// <summary>
		/// Categories come first so the upgrade items below can point at them.
		/// </summary>
		public override void define ()
		{
			var upgradeMuzzle = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.rifle.premium.2.muzzle") };
			Category.Dictionary [upgradeMuzzle.Id] = upgradeMuzzle;
			var upgradeScope = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.rifle.premium.2.scope") };
			Category.Dictionary [upgradeScope.Id] = upgradeScope;
			var upgradeBarrel = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.rifle.premium.2.barrel") };
			Category.Dictionary [upgradeBarrel.Id] = upgradeBarrel;
			var upgradeMagazine = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.rifle.premium.2.magazine") };
			Category.Dictionary [upgradeMagazine.Id] = upgradeMagazine;
			var upgradeLock = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.rifle.premium.2.lock") };
			Category.Dictionary [upgradeLock.Id] = upgradeLock;
			var upgradeStock = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.rifle.premium.2.stock") };
			Category.Dictionary [upgradeStock.Id] = upgradeStock;

			//Sniper
			Weapon sniperPremium = new Weapon {
				Id = nextId++,
				Xmlid = localXmlid ("item.weapon.south.america.crossbow.premium.1"),
				localPath = "Gfx/Items/Weapons/South_America_weapons/crossbow.premium.1",
				Loudness = 1000f,
				AmmoCapacity = 5,
				ReloadTimeExtra = 0f,
				aimingShakeInfo = new Weapon.AimingShakeInfo { speed = 3f, deviation = 0.1f },
				ShotShakeTime = 0f,
				ShotShakeHeight = 0f,
				ShotShakeBackFactor = 0f,
				showSingle = true,
				rangeInfo = new Weapon.RangeInfo { range = new MinMax { Min = 50f, Max = 100f }, rangeMaxFactor = 0.5f },
				spreadAngle = 60f,
				upgradable = new List<Category> { },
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
			// The built-in scope is created right after the weapon, so its id is the weapon's id
			// plus one; it has level 0, no Xmlid or Category, and is not added to Item.Dictionary.
			sniperPremium.sniper = new Scope { Id = nextId++, localExtraIconSubdir = "../", level = 0 };
			Item.Dictionary [sniperPremium.Id] = sniperPremium;
			// Keyed by the region's weapon count before the insert, i.e. the next free index; with
			// no weapons present the key is 0.
			LocalLocations.region.Weapons.Add (LocalLocations.region.Weapons.Count, sniperPremium);
			sniperPremium.region = LocalLocations.region;

			//Upgrades
			var scopes = new Scope[5];
			// Upgrade scopes run levels 1 to 5 and append i unpadded, so i = 2 gives ScopeL2,
			// unlike the padded names used for muzzles and stocks.
			for (uint i = 1; i <= 5; ++i) {
				var scope = new Scope {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.rifle.premium.2.scope." + i),
					localPath = "Gfx/Items/Weapons/Alaska_weapons/rifle.premium.2/upgrades/scopes/ScopeL" + i + "/prefab",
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
				Xmlid = localXmlid ("item.ammo.bolt.1", "Bolt"),
				localPath = "Gfx/Items/Weapons/Ammo/crossbowBolt001/prefab",
				shots = 1
			};
			Item.Dictionary [payload.Id] = payload;
			// Bolts are the weapon's ammo link; shots is 1 while AmmoCapacity is 5.
			sniperPremium.infiniteAmmo = payload;

			// Muzzles use levels 1 to 5 with padded folders, Silencer01 to Silencer05.
			for (uint i = 1; i <= 5; ++i) {
				var muzzle = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.rifle.premium.2.muzzle." + i),
					Category = upgradeMuzzle,
					localPath = "Gfx/Items/Weapons/Alaska_weapons/rifle.premium.2/upgrades/muzzles/Silencer" + i.ToString ("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = i
				};
				Item.Dictionary [muzzle.Id] = muzzle;
			}

			// Barrels, magazines, locks and stocks run from level 0 to 5, six items each; barrels
			// and magazines share one prefab path across levels, locks only a folder.
			for (uint i = 0; i <= 5; ++i) {
				var barrel = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.rifle.premium.2.barrel." + i),
					Category = upgradeBarrel,
					localPath = "Gfx/Items/Weapons/Alaska_weapons/rifle.premium.2/upgrades/barrels/prefab",
					level = i
				};
				Item.Dictionary [barrel.Id] = barrel;
			}

			for (uint i = 0; i <= 5; ++i) {
				var magazine = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.rifle.premium.2.magazine." + i),
					Category = upgradeMagazine,
					localPath = "Gfx/Items/Weapons/Alaska_weapons/rifle.premium.2/upgrades/magazines/prefab",
					level = i
				};
				Item.Dictionary [magazine.Id] = magazine;
			}

			for (uint i = 0; i <= 5; ++i) {
				var lock1 = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.rifle.premium.2.lock." + i),
					Category = upgradeLock,
					localPath = "Gfx/Items/Weapons/Alaska_weapons/rifle.premium.2/upgrades/locks/",
					level = i
				};
				Item.Dictionary [lock1.Id] = lock1;
			}

			var stocks = new Upgrade[6];
			// Stocks are stored by level, index equal to level because the loop starts at 0, so
			// maxLevel can be set after the loop.
			for (uint i = 0; i <= 5; ++i) {
				var stock = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.rifle.premium.2.stock." + i),
					Category = upgradeStock,
					localPath = "Gfx/Items/Weapons/Alaska_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + i.ToString ("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = i
				};
				Item.Dictionary [stock.Id] = stock;
				stocks [i] = stock;
			}
			// Only two stocks get maxLevel: level 0 gets 1 and level 3 gets 10000; levels 1, 2, 4
			// and 5 keep the default.
			stocks [0].maxLevel = 1;
			stocks [3].maxLevel = 10000;
		}
	}
}
