/*
 * Registers a premium shotgun in the shared static item tables: six upgrade categories, the
 * weapon, five scopes, one ammo type, and the muzzle, barrel, magazine, lock and stock upgrades.
 * Each Id is taken from nextId with a post-increment, so ids follow the order in which define
 * builds the objects, and moving a block shifts every later id. The weapon lists the six
 * categories as upgradable, and each upgrade points back to one of them through Category. The
 * weapon is also added to LocalLocations.region and bound to its ammo through infiniteAmmo.
 */
using System.Collections.Generic;
using System.Linq;
using ClientConnection.EnumTypes;
using LocalGame.LocalModel.LocalItems;
using UnityEngine;
using Items;

namespace LocalGame.LocalModel.LocalItems.Weapons.AlaskaWeapons
{
	class LocalShotgunPremium : LocalDefinition
	{
		public LocalShotgunPremium()
		{
		}
		public override void define()
		{
			// The categories have to exist before the weapon, because its upgradable list holds
			// these same objects; muzzle is built first, so it gets the lowest id of the six.
			Category muzzleCat = new Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.shotgun.premium.1.muzzle")
			};
			Category.Dictionary[muzzleCat.Id] = muzzleCat;
			Category scopeCat = new Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.shotgun.premium.1.scope")
			};
			Category.Dictionary[scopeCat.Id] = scopeCat;
			Category barrelCat = new Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.shotgun.premium.1.barrel")
			};
			Category.Dictionary[barrelCat.Id] = barrelCat;
			Category magazineCat = new Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.shotgun.premium.1.magazine")
			};
			Category.Dictionary[magazineCat.Id] = magazineCat;
			Category lockCat = new Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.shotgun.premium.1.lock")
			};
			Category.Dictionary[lockCat.Id] = lockCat;
			Category stockCat = new Category
			{
				Id = nextId++,
				Xmlid = localXmlid("upgrades.shotgun.premium.1.stock")
			};
			Category.Dictionary[stockCat.Id] = stockCat;
			
			// Head damage of 5000–10000 is a hundred times the 50–100 used for heart, lung and
			// body; spreadAngle and rangeMaxFactor are set here but not on the bows.
			Weapon weapon = new Weapon
			{
				Id = nextId++,
				Xmlid = localXmlid("item.weapon.alaska.shotgun.premium.1"),
				localPath = "Gfx/Items/Weapons/Alaska_weapons/shotgun.premium.1",
				Loudness = 1000,
				AmmoCapacity = 10,
				ReloadTimeExtra = 0,
				aimingShakeInfo = new Weapon.AimingShakeInfo { speed = 3, deviation = 0.1f },
				ShotShakeTime = 0.1f,
				ShotShakeHeight = 0.5f,
				ShotShakeBackFactor = 2,
				showSingle = true,
				rangeInfo = new Weapon.RangeInfo{
					range = new MinMax {
						Min = 50,
						Max = 100
					},
					rangeMaxFactor = 0.5f
				},
				spreadAngle = 60f,
				upgradable = new List<Items.Category> () {
					muzzleCat,
					scopeCat,
					barrelCat,
					magazineCat,
					lockCat,
					stockCat
				},
				aimingFieldsOfView = new List<float>() { 40 },
				damages = new Dictionary<ClientConnection.EnumTypes.ShootingTarget, MinMax> () {
					{ ShootingTarget.HEAD, new MinMax () {
							Min = 5000,
							Max = 10000
						} },
					{ ShootingTarget.HEART, new MinMax () {
							Min = 50,
							Max = 100
						} },
					{ ShootingTarget.LUNG, new MinMax () {
							Min = 50,
							Max = 100
						} },
					{ ShootingTarget.BODY, new MinMax () {
							Min = 50,
							Max = 100
						} }
				}
			};
			Weapon.Dictionary[weapon.Id] = weapon;
			// The key is the collection's count before insertion, so with keys 0 and 1 already
			// present this weapon is stored under 2; the weapon then keeps a reference to that
			// region.
			LocalLocations.region.Weapons.Add (LocalLocations.region.Weapons.Count, weapon);
			weapon.region = LocalLocations.region;

			// Scopes are stored at level - 1 because levels run 1 to 5 while the array starts at
			// 0, so level 3 lands in slot 2.
			Items.Scope[] scopes = new Items.Scope[5];
			for(uint level = 1; level <= 5; level++) {
				// ToString("00") pads the level to two digits, so level 3 builds a path ending in
				// "_scope_LV03/prefab".
				Items.Scope scope = new Items.Scope {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.shotgun.premium.1.scope."+level),
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/shotgun.premium.1/upgrades/scopes/premiumSHOTGAN01_scope_LV"+level.ToString("00")+"/prefab",
					localExtraIconSubdir = "../",
					Category = scopeCat,
					level = level
				};
				Items.Scope.Dictionary[scope.Id] = scope;
				scopes[level - 1] = scope;
			}
			
			// The ammo is built after the weapon, so its id is higher, and it can only be attached
			// as infiniteAmmo once both objects exist.
			Ammo ammo = new Ammo{
				Id = nextId++,
				Xmlid = localXmlid("item.ammo.shotgun.premium.bullets", "Shotgun premium ammo"),
				localPath = "Gfx/Items/Weapons/Ammo/shotgun_buckshots01/prefab",
				shots = 10,
			};
			Ammo.Dictionary[ammo.Id] = ammo;
			weapon.infiniteAmmo = ammo;

			// Muzzles run from level 1 to 5, while the barrel, magazine, lock and stock loops
			// below start at 0 and make six entries each.
			for(uint level = 1; level <= 5; level++) {
				Upgrade upg = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.shotgun.premium.1.muzzle."+level),
					Category =  muzzleCat,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/shotgun.premium.1/upgrades/muzzles/shotgunPREMIUM_Muzzle"+level.ToString("00")+"/prefab",
					localExtraIconSubdir = "../",
					level = level
				};
				Upgrade.Dictionary[upg.Id] = upg;
			}
			// Barrel, magazine and lock upgrades use one path for every level of their category
			// and set no localExtraIconSubdir, unlike the per-level prefab paths of scopes,
			// muzzles and stocks.
			for(uint level = 0; level <= 5; level++) {
				Upgrade upg = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.shotgun.premium.1.barrel."+level),
					Category =  barrelCat,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/shotgun.premium.1/upgrades/barrels/prefab",
					level = level,
				};
				Upgrade.Dictionary[upg.Id] = upg;
			}
			for(uint level = 0; level <= 5; level++) {
				Upgrade upg = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.shotgun.premium.1.magazine."+level),
					Category =  magazineCat,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/shotgun.premium.1/upgrades/magazines/",
					level = level,
				};
				Upgrade.Dictionary[upg.Id] = upg;
			}
			for(uint level = 0; level <= 5; level++) {
				Upgrade upg = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.shotgun.premium.1.lock."+level),
					Category =  lockCat,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/shotgun.premium.1/upgrades/locks/",
					level = level,
				};
				Upgrade.Dictionary[upg.Id] = upg;
			}
			// Unlike the scopes, stocks are stored at their level directly because level 0 exists,
			// so the six slots hold levels 0 through 5.
			Upgrade[] stocks = new Upgrade[6];
			for(uint level = 0; level <= 5; level++) {
				Upgrade upg = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.shotgun.premium.1.stock."+level),
					Category =  stockCat,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/shotgun.premium.1/upgrades/stocks/stockUPGRADE"+level.ToString("00")+"/prefab",
					localExtraIconSubdir = "../",
					level = level,
				};
				Upgrade.Dictionary[upg.Id] = upg;
				stocks[level] = upg;
			}
			// Only stock levels 3, 4 and 5 get a maxLevel of 10000; levels 0 to 2 keep whatever
			// value an Upgrade starts with.
			stocks [3].maxLevel = 10000;
			stocks [4].maxLevel = 10000;
			stocks [5].maxLevel = 10000;
		}
	}
}
