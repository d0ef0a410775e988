/*
 * Registers one premium shotgun in the shared item tables: six upgrade categories, the weapon
 * itself, its ammo, and a ladder of upgrade items for each category. Every id is taken from nextId
 * with a post-increment, so ids run consecutively in the order objects are built here, and moving
 * a block shifts the id of every later object. The weapon is added to LocalLocations.region, which
 * must already be set when define runs. Upgrades reach the weapon only through their Category, the
 * same objects listed in the weapon's upgradable list.
 */
using System.Collections.Generic;
using ClientConnection.EnumTypes;
using Items;
using Model;

namespace LocalGame.LocalModel.LocalItems.Weapons.NorthAmericaWeapons
{
	/// <summary>
	/// Definition class whose only work happens in define; the constructor keeps no state.
	/// </summary>
	class LocalShotgunPremium : LocalDefinition
	{
		public LocalShotgunPremium ()
		{
		}

		/// <summary>
		/// Categories are created first because the weapon's upgradable list and every upgrade item
		/// below refer to these same Category objects.
		/// </summary>
		public override void define ()
		{
			// Category ids come first: if nextId is 100 on entry, the six categories get 100 to
			// 105 and the weapon gets 106.
			var upgradeMuzzle = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.north.america.shotgun.premium.1.muzzle") };
			Category.Dictionary [upgradeMuzzle.Id] = upgradeMuzzle;
			var upgradeScope = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.north.america.shotgun.premium.1.scope") };
			Category.Dictionary [upgradeScope.Id] = upgradeScope;
			var upgradeBarrel = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.north.america.shotgun.premium.1.barrel") };
			Category.Dictionary [upgradeBarrel.Id] = upgradeBarrel;
			var upgradeMagazine = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.north.america.shotgun.premium.1.magazine") };
			Category.Dictionary [upgradeMagazine.Id] = upgradeMagazine;
			var upgradeLock = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.north.america.shotgun.premium.1.lock") };
			Category.Dictionary [upgradeLock.Id] = upgradeLock;
			var upgradeStock = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.north.america.shotgun.premium.1.stock") };
			Category.Dictionary [upgradeStock.Id] = upgradeStock;

			//Shotgun
			Weapon shotgunPremium = new Weapon {
				Id = nextId++,
				Xmlid = localXmlid ("item.weapon.north.america.shotgun.premium.1"),
				localPath = "Gfx/Items/Weapons/North_America_weapons/shotgun.premium.1/prefab",
				Loudness = 1000f,
				AmmoCapacity = 10,
				ReloadTimeExtra = 0f,
				aimingShakeInfo = new Weapon.AimingShakeInfo { speed = 3f, deviation = 0.1f },
				ShotShakeTime = 0.1f,
				ShotShakeHeight = 0.5f,
				ShotShakeBackFactor = 2f,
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
			Item.Dictionary [shotgunPremium.Id] = shotgunPremium;
			// The key is the region's weapon count before the insert, so with three weapons
			// already present this shotgun goes in under key 3; keys stay a dense 0-based run only
			// while nothing is removed.
			LocalLocations.region.Weapons.Add (LocalLocations.region.Weapons.Count, shotgunPremium);
			// Back-link from the weapon to the region it was just added to.
			shotgunPremium.region = LocalLocations.region;

			//Upgrades
			var scopes = new Scope[5];
			// Scope upgrades run levels 1 to 5; i.ToString("00") pads the level, so i = 3 builds
			// the folder suffix LV03.
			for (uint i = 1; i <= 5; ++i) {
				var scope = new Scope {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.north.america.shotgun.premium.1.scope." + i),
					localPath = "Gfx/Items/Weapons/North_America_weapons/shotgun.premium.1/upgrades/scopes/premiumSHOTGAN01_scope_LV" + i.ToString ("00") + "/prefab",
					localExtraIconSubdir = "../",
					Category = upgradeScope,
					level = i
				};
				// Scopes, like every upgrade below, are registered in Item.Dictionary by id but
				// not attached to the weapon directly.
				Item.Dictionary [scope.Id] = scope;
				scopes [i - 1] = scope;
			}

			//Ammo
			var payload = new Ammo {
				Id = nextId++,
				Xmlid = localXmlid ("item.ammo.shotgun.premium.bullets", "Shotgun premium ammo"),
				localPath = "Gfx/Items/Weapons/Ammo/shotgun_buckshots01/prefab",
				shots = 10
			};
			Item.Dictionary [payload.Id] = payload;
			// The single ammo item is linked to the weapon here; its id falls between the last
			// scope and the first muzzle.
			shotgunPremium.infiniteAmmo = payload;

			// Muzzles also use levels 1 to 5 with a padded folder name per level.
			for (uint i = 1; i <= 5; ++i) {
				var muzzle = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.north.america.shotgun.premium.1.muzzle." + i),
					Category = upgradeMuzzle,
					localPath = "Gfx/Items/Weapons/North_America_weapons/shotgun.premium.1/upgrades/muzzles/shotgunPREMIUM_Muzzle" + i.ToString ("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = i
				};
				Item.Dictionary [muzzle.Id] = muzzle;
			}

			// Barrels, magazines, locks and stocks run from level 0 to 5, six items each, unlike
			// the scope and muzzle ladders that start at 1; every barrel level shares one prefab
			// path.
			for (uint i = 0; i <= 5; ++i) {
				var barrel = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.north.america.shotgun.premium.1.barrel." + i),
					Category = upgradeBarrel,
					localPath = "Gfx/Items/Weapons/North_America_weapons/shotgun.premium.1/upgrades/barrels/prefab",
					level = i
				};
				Item.Dictionary [barrel.Id] = barrel;
			}

			// Magazine and lock paths end at a folder, with no per-level name or prefab suffix.
			for (uint i = 0; i <= 5; ++i) {
				var magazine = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.north.america.shotgun.premium.1.magazine." + i),
					Category = upgradeMagazine,
					localPath = "Gfx/Items/Weapons/North_America_weapons/shotgun.premium.1/upgrades/magazines/",
					level = i
				};
				Item.Dictionary [magazine.Id] = magazine;
			}

			for (uint i = 0; i <= 5; ++i) {
				var lock1 = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.north.america.shotgun.premium.1.lock." + i),
					Category = upgradeLock,
					localPath = "Gfx/Items/Weapons/North_America_weapons/shotgun.premium.1/upgrades/locks/",
					level = i
				};
				Item.Dictionary [lock1.Id] = lock1;
			}

			var stocks = new Upgrade[6];
			// Stocks use a padded per-level folder, so level 0 maps to stockUPGRADE00, and each is
			// kept in stocks at the index equal to its level.
			for (uint i = 0; i <= 5; ++i) {
				var stock = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.north.america.shotgun.premium.1.stock." + i),
					Category = upgradeStock,
					localPath = "Gfx/Items/Weapons/North_America_weapons/shotgun.premium.1/upgrades/stocks/stockUPGRADE" + i.ToString ("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = i
				};
				Item.Dictionary [stock.Id] = stock;
				stocks [i] = stock;
			}
		}
	}
}
