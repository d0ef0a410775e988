using System;
using System.Collections.Generic;
using System.Linq;
using Items;
using ClientConnection.EnumTypes;

using ModelItem = Items.Item;

namespace LocalGame.LocalModel.LocalItems.Weapons.EastAustraliaWeapons {
	/// <summary>
	/// Defines the basic shotgun: same layout as the rifle with three aiming fields of view,
	/// buckshot ammo of 10 shots and lock levels kept for a maxLevel override.
	/// </summary>
	class LocalShotgun : LocalDefinition {
		// Methods
		public LocalShotgun () {}
		
		/// <summary>
		/// Ids again come from nextId in creation order: six categories, the weapon, five scopes,
		/// ammo, then 5 muzzles and 6 each of barrels, magazines, locks and stocks.
		/// </summary>
		public override void define () {
			Category muzzleCategory;
			Category scopeCategory;
			Category barrelCategory;
			Category magazineCategory;
			Category lockCategory;
			Category stockCategory;
			
			Weapon itemModel;
			Scope[] scopeModel;
			uint scopeIndex;
			Scope itemScopeModel;
			
			Ammo buckshotsItemModel;
			
			uint muzzleIndex;
			Upgrade itemMuzzleModel;
			
			uint barrelIndex;
			Upgrade itemBarrelModel;
			
			uint magazineIndex;
			Upgrade itemMagazineModel;
			
			uint lockIndex;
			Upgrade[] lockModel;
			Upgrade itemLockModel;
			
			Upgrade[] stockModel;
			uint stockIndex;
			Upgrade itemStockModel;
			
			muzzleCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.east.australia.shotgun.1.muzzle"),
				};
			Category.Dictionary[muzzleCategory.Id] = muzzleCategory;
			
			scopeCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.east.australia.shotgun.1.scope"),
				};
			Category.Dictionary[scopeCategory.Id] = scopeCategory;
			
			barrelCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.east.australia.shotgun.1.barrel"),
				};
			Category.Dictionary[barrelCategory.Id] = barrelCategory;
			
			magazineCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.east.australia.shotgun.1.magazine"),
				};
			Category.Dictionary[magazineCategory.Id] = magazineCategory;
			
			lockCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.east.australia.shotgun.1.lock"),
				};
			Category.Dictionary[lockCategory.Id] = lockCategory;
			
			stockCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.east.australia.shotgun.1.stock"),
				};
			Category.Dictionary[stockCategory.Id] = stockCategory;
			
			// -------------------------------------------------
			
			itemModel = new Weapon()
			{
				Id = nextId++,
				Xmlid = localXmlid("item.weapon.east.australia.shotgun.1"),
				localPath = "Gfx/Items/Weapons/East_Australia_weapons/shotgun.1/prefab",
				
				Loudness = 1000f,
				AmmoCapacity = 6u,
				ReloadTimeExtra = 0f, 
				
				aimingShakeInfo = new Weapon.AimingShakeInfo () { speed = 3f, deviation = 0.1f },
				
				ShotShakeTime = 0.1f,
				ShotShakeHeight = 0.5f,
				ShotShakeBackFactor = 2f,
				
				showSingle = true,
				
				rangeInfo = new Weapon.RangeInfo () { range = new MinMax () { Min = 50f, Max = 100f }, rangeMaxFactor = 0.5f },

				spreadAngle = 60.0f,
				
				upgradable = new System.Collections.Generic.List<Category>(){
					muzzleCategory, // 0
					scopeCategory,  // 1
					barrelCategory, // 2
					magazineCategory, // 3
					lockCategory, // 4
					stockCategory // 5
				},
				
				aimingFieldsOfView = new List<float> () {
					5f, 
					10f,
					15f
				},
				
				damages = new Dictionary<ShootingTarget, MinMax> () {
					{ ShootingTarget.HEAD, new MinMax() { Min = 5000f, Max = 10000f} },
					{ ShootingTarget.HEART, new MinMax() { Min = 50, Max = 100 } },
					{ ShootingTarget.LUNG, new MinMax() { Min = 50, Max = 100 } },
					{ ShootingTarget.BODY, new MinMax() { Min = 50, Max = 100 } }
				}
				
				// infiniteAmmo in model
			}; 
			
			ModelItem.Dictionary[itemModel.Id] = itemModel;
			// Key is the region list count before adding, so this weapon's position depends on
			// which define methods ran before it.
			LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, itemModel);
			itemModel.region = LocalLocations.region;
			
			// -------------------------------------------------
			
			scopeModel = new Scope[5];
			
			// No level 0 scope is created for this weapon; the first scope entry is level 1,
			// stored in slot 0.
			for (scopeIndex = 1; scopeIndex <= 5; scopeIndex++) {
				itemScopeModel = new Scope() {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.australia.shotgun.1.scope." + scopeIndex),
					localPath = "Gfx/Items/Weapons/East_Australia_weapons/shotgun.1/upgrades/scopes/scope" + scopeIndex + "/prefab",
					localExtraIconSubdir = "../",
				
					Category = scopeCategory,
					
					level = scopeIndex,
					order=4
				};
				
				ModelItem.Dictionary[itemScopeModel.Id] = itemScopeModel;
				scopeModel[scopeIndex - 1] = itemScopeModel;
			}
			
			// -------------------------------------------------
			
			buckshotsItemModel = new Ammo(){
				Id = nextId++,
				Xmlid = localXmlid("item.ammo.shotgun.buckshots.1", "Shotgun buckshots"),
				localPath = "Gfx/Items/Weapons/Ammo/shotgun_buckshots01/prefab",
				shots = 10
			};
			ModelItem.Dictionary[buckshotsItemModel.Id] = buckshotsItemModel;
			
			// Set after the weapon is registered, since the ammo object only exists from this
			// point.
			itemModel.infiniteAmmo = buckshotsItemModel;
			
			// -------------------------------------------------
			
			for (muzzleIndex = 1; muzzleIndex <= 5; muzzleIndex++) {
				// Padded level in the folder name, e.g. level 1 gives Muzzle01.
				itemMuzzleModel = new Upgrade (){
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.australia.shotgun.1.muzzle." + muzzleIndex),
					Category = muzzleCategory,
					localPath = "Gfx/Items/Weapons/East_Australia_weapons/shotgun.1/upgrades/muzzles/Muzzle"+ muzzleIndex.ToString("00") +"/prefab",
					localExtraIconSubdir = "../",
					level = muzzleIndex,
					order=6
				};
				
				ModelItem.Dictionary[itemMuzzleModel.Id] = itemMuzzleModel;
			}
			// ---------------------------------------------
			
			for (barrelIndex = 0; barrelIndex <= 5; barrelIndex++) {
				itemBarrelModel = new Upgrade (){
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.australia.shotgun.1.barrel." + barrelIndex),
					Category = barrelCategory,
					localPath = "Gfx/Items/Weapons/East_Australia_weapons/shotgun.1/upgrades/barrels/prefab",
					level = barrelIndex,
					order=2
				};
				
				ModelItem.Dictionary[itemBarrelModel.Id] = itemBarrelModel;
			}
			// ---------------------------------------------
			
			for (magazineIndex = 0; magazineIndex <= 5; magazineIndex++) {
				itemMagazineModel = new Upgrade (){
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.australia.shotgun.1.magazine." + magazineIndex),
					Category = magazineCategory,
					localPath = "Gfx/Items/Weapons/East_Australia_weapons/shotgun.1/upgrades/magazines/prefab",
					level = magazineIndex,
					order=5
				};
				
				ModelItem.Dictionary[itemMagazineModel.Id] = itemMagazineModel;
			}
			// ---------------------------------------------
			
			lockModel = new Upgrade[6];
			// Lock levels are stored in lockModel so level 0 can get its own maxLevel below.
			for (lockIndex = 0; lockIndex <= 5; lockIndex++) {
				itemLockModel = new Upgrade (){
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.australia.shotgun.1.lock." + lockIndex),
					Category = lockCategory,
					localPath = "Gfx/Items/Weapons/East_Australia_weapons/shotgun.1/upgrades/locks/prefab",
					localExtraIconSubdir = "../",
					level = lockIndex,
					order=1
				};
				
				ModelItem.Dictionary[itemLockModel.Id] = itemLockModel;
				lockModel[lockIndex] = itemLockModel;
			}
			
			// Only level 0 of the locks gets a maxLevel; levels 1 to 5 keep the default.
			lockModel[0].maxLevel = 4;
			
			// ---------------------------------------------
			
			stockModel = new Upgrade[6];
			for (stockIndex = 0; stockIndex <= 5; stockIndex++) {
				itemStockModel = new Upgrade (){
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.australia.shotgun.1.stock." + stockIndex),
					Category = stockCategory,
					localPath = "Gfx/Items/Weapons/East_Australia_weapons/shotgun.1/upgrades/stocks/stockUPGRADE"+ stockIndex.ToString("00") +"/prefab",
					localExtraIconSubdir = "../",
					level = stockIndex,
					order=3
				};
				
				ModelItem.Dictionary[itemStockModel.Id] = itemStockModel;
				stockModel[stockIndex] = itemStockModel;
			}
			
			// Level 0 stock gets maxLevel 0 and level 5 gets none set here.
			stockModel [0].maxLevel = 0;
			stockModel [1].maxLevel = 1;
			stockModel [2].maxLevel = 4;
			stockModel [3].maxLevel = 10000;
			stockModel [4].maxLevel = 10000;
			
			stockModel[5].maxLevel = 10000;
		}
	}
}	
