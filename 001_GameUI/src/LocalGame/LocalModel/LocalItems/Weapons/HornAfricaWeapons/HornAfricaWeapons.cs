/*
 * Builds two weapon models, a premium rifle and a shotgun, each from six upgrade categories, one
 * Weapon, its scopes, one ammo item and per-level muzzle, barrel, magazine, lock and stock
 * upgrades. Every object takes its Id from nextId++, so the order of construction inside define
 * fixes every Id, and moving or inserting a block renumbers everything built after it. Categories
 * go into Category.Dictionary and all other objects into ModelItem.Dictionary, keyed by those Ids.
 * The categories are built first because the weapon's upgradable list and every upgrade's Category
 * refer to the same instances. The weapon is appended to LocalLocations.region.Weapons and linked
 * back through its region field, and its infiniteAmmo is set only once the ammo exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Items;
using ClientConnection.EnumTypes;

using ModelItem = Items.Item;

namespace LocalGame.LocalModel.LocalItems.Weapons.HornAfricaWeapons {
	/// <summary>
	/// The weapon's own xmlid and prefab path use horn.africa names, while its categories, scopes,
	/// muzzles and other upgrades use east.siberia rifle.premium.1 xmlids and asset paths.
	/// </summary>
	class LocalRiflePremium2 : LocalDefinition {
		// Methods
		public LocalRiflePremium2 () {}
		
		/// <summary>
		/// If nextId is N on entry, the categories take N to N+5 and the weapon N+6. The sniper
		/// scope inside the weapon initializer takes N+7, because the initializer sets the weapon's
		/// Id before it builds that scope. Scopes 1 to 5 take N+8 to N+12, ammo N+13 and muzzles
		/// N+14 to N+18. Barrels, magazines, locks and stocks then take six Ids each, ending at
		/// N+42, so 43 Ids in all.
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
			
			Ammo bulletsItemModel;
			
			uint muzzleIndex;
			Upgrade itemMuzzleModel;
			
			uint barrelIndex;
			Upgrade itemBarrelModel;
			
			uint magazineIndex;
			Upgrade itemMagazineModel;
			
			uint lockIndex;
			Upgrade itemLockModel;
			
			Upgrade[] stockModel;
			uint stockIndex;
			Upgrade itemStockModel;
			
			// Each category is put into Category.Dictionary right after it is created, under the
			// Id it was just given.
			muzzleCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.muzzle"),
				};
			Category.Dictionary[muzzleCategory.Id] = muzzleCategory;
			
			scopeCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.scope"),
				};
			Category.Dictionary[scopeCategory.Id] = scopeCategory;
			
			barrelCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.barrel"),
				};
			Category.Dictionary[barrelCategory.Id] = barrelCategory;
			
			magazineCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.magazine"),
				};
			Category.Dictionary[magazineCategory.Id] = magazineCategory;
			
			lockCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.lock"),
				};
			Category.Dictionary[lockCategory.Id] = lockCategory;
			
			stockCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.stock"),
				};
			Category.Dictionary[stockCategory.Id] = stockCategory;
			
			// -------------------------------------------------
			
			itemModel = new Weapon()
			{
				Id = nextId++,
				Xmlid = localXmlid("item.weapon.horn.africa.rifle.premium.2"),
				localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/rifle.premium.2/prefab",
				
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
				
				aimingFieldsOfView = new System.Collections.Generic.List<float> () {
					40f
				},
				
				damages = new Dictionary<ShootingTarget, MinMax>() {
					{ ShootingTarget.HEAD, new MinMax() { Min = 5000f, Max = 10000f} },
					{ ShootingTarget.HEART, new MinMax() { Min = 50, Max = 100 } },
					{ ShootingTarget.LUNG, new MinMax() { Min = 50, Max = 100 } },
					{ ShootingTarget.BODY, new MinMax() { Min = 50, Max = 100 } }
				},

				sniper = new Scope() {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.scope.0"),
					localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/scopes/ScopeL0/prefab",
					localExtraIconSubdir = "../",
	
					Category = scopeCategory,
					
					level = 0,
					order=4
				}
				// infiniteAmmo in model
			}; 
			
			// The weapon is stored under the Id taken at construction, which is N+6 in the trace
			// on define.
			ModelItem.Dictionary[itemModel.Id] = itemModel;
			// The key is the region's current count, so if the region already holds keys 0 to 2,
			// this weapon goes in under 3. Keys stay dense only while every entry is added this
			// way.
			LocalLocations.region.Weapons.Add( LocalLocations.region.Weapons.Count, itemModel);
			// This back-link lets the weapon reach the region it was just listed in.
			itemModel.region = LocalLocations.region;
			
			// -------------------------------------------------
			
			scopeModel = new Scope[5];
			
			// The uint loop runs over levels 1 to 5, because level 0 is the sniper scope already
			// set on the weapon. Level k goes into slot k - 1, so level 3 lands in scopeModel[2],
			// and the unpadded path gives ScopeL3, matching ScopeL0 on the sniper.
			for (scopeIndex = 1; scopeIndex <= 5; scopeIndex++) {
				itemScopeModel = new Scope() {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.scope." + scopeIndex),
					localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/scopes/ScopeL" + scopeIndex + "/prefab",
					localExtraIconSubdir = "../",
				
					Category = scopeCategory,
					
					level = scopeIndex,
					order=4
				};
				
				ModelItem.Dictionary[itemScopeModel.Id] = itemScopeModel;
				scopeModel[scopeIndex - 1] = itemScopeModel;
			}
			
			// -------------------------------------------------
			
			bulletsItemModel = new Ammo(){
				Id = nextId++,
				Xmlid = localXmlid("item.ammo.rifle.premium.bullets", "Rifle premium ammo"),
				localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
				shots = 1
			};
			ModelItem.Dictionary[bulletsItemModel.Id] = bulletsItemModel;
			
			// The ammo is built after the weapon, so it is attached here rather than in the weapon
			// initializer. Creating it earlier would shift the Ids of the weapon and the scopes.
			itemModel.infiniteAmmo = bulletsItemModel;
			
			// -------------------------------------------------
			
			for (muzzleIndex = 1; muzzleIndex <= 5; muzzleIndex++) {
				// Muzzle levels run 1 to 5 with no level 0. ToString("00") pads the level, so
				// level 1 uses the Silencer01 prefab folder. Across the upgrade loops, order is 1
				// for locks, 2 for barrels, 3 for stocks, 4 for scopes, 5 for magazines and 6 for
				// muzzles.
				itemMuzzleModel = new Upgrade (){
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.muzzle." + muzzleIndex),
					Category = muzzleCategory,
					localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/muzzles/Silencer"+ muzzleIndex.ToString("00") +"/prefab",
					localExtraIconSubdir = "../",
					level = muzzleIndex,
					order=6
				};
				
				ModelItem.Dictionary[itemMuzzleModel.Id] = itemMuzzleModel;
			}
			// ---------------------------------------------
			
			for (barrelIndex = 0; barrelIndex <= 5; barrelIndex++) {
				// Barrels take levels 0 to 5, which makes six upgrades. All of them share one
				// barrels prefab path and set no localExtraIconSubdir.
				itemBarrelModel = new Upgrade (){
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.barrel." + barrelIndex),
					Category = barrelCategory,
					localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/barrels/prefab",
					level = barrelIndex,
					order=2
				};
				
				ModelItem.Dictionary[itemBarrelModel.Id] = itemBarrelModel;
			}
			// ---------------------------------------------
			
			for (magazineIndex = 0; magazineIndex <= 5; magazineIndex++) {
				// Magazines also take levels 0 to 5 and share a single magazines prefab path.
				itemMagazineModel = new Upgrade (){
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.magazine." + magazineIndex),
					Category = magazineCategory,
					localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/magazines/prefab",
					level = magazineIndex,
					order=5
				};
				
				ModelItem.Dictionary[itemMagazineModel.Id] = itemMagazineModel;
			}
			// ---------------------------------------------
			
			for (lockIndex = 0; lockIndex <= 5; lockIndex++) {
				// Locks take levels 0 to 5. Every level gets the same path, which ends at the
				// locks folder.
				itemLockModel = new Upgrade (){
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.lock." + lockIndex),
					Category = lockCategory,
					localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/locks/",
					level = lockIndex,
					order=1
				};
				
				ModelItem.Dictionary[itemLockModel.Id] = itemLockModel;
			}
			
			// ---------------------------------------------
			
			stockModel = new Upgrade[6];
			// Unlike the barrel, magazine and lock loops, this loop keeps each stock in stockModel
			// so that maxLevel can be set per level afterwards. stockModel[k] holds level k.
			for (stockIndex = 0; stockIndex <= 5; stockIndex++) {
				itemStockModel = new Upgrade (){
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.stock." + stockIndex),
					Category = stockCategory,
					localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/stocks/stockUPGRADE"+ stockIndex.ToString("00") +"/prefab",
					localExtraIconSubdir = "../",
					level = stockIndex,
					order=3
				};
				
				ModelItem.Dictionary[itemStockModel.Id] = itemStockModel;
				stockModel[stockIndex] = itemStockModel;
			}
			
			// These assignments need the filled array, so they come after the loop. Level 0 gets
			// maxLevel 1, level 2 gets 2, and levels 1, 3 and 4 get 10000. The level-5 stock is
			// not given a maxLevel here.
			stockModel [0].maxLevel = 1;
			stockModel [1].maxLevel = 10000;
			stockModel [2].maxLevel = 2;
			stockModel [3].maxLevel = 10000;
			stockModel [4].maxLevel = 10000;
		}
	}
}	

namespace LocalGame.LocalModel.LocalItems.Weapons.HornAfricaWeapons {
	/// <summary>
	/// Follows the same construction sequence with horn.africa shotgun.1 xmlids and asset paths
	/// throughout. It differs in three aiming fields of view, ammo with shots = 10, no scope built
	/// inside the weapon, and lock upgrades kept in an array for a per-level cap.
	/// </summary>
	class LocalShotgun : LocalDefinition {
		// Methods
		public LocalShotgun () {}
		
		/// <summary>
		/// If nextId is N on entry, the categories take N to N+5, the weapon N+6, scopes N+7 to
		/// N+11 and ammo N+12. Muzzles take N+13 to N+17, then barrels, magazines, locks and stocks
		/// take six Ids each, ending at N+41. That is 42 Ids, one fewer than the rifle, since no
		/// sniper scope is built here.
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
			
			// The six categories must exist before the weapon, whose upgradable list refers to
			// them in the index order shown in its comments.
			muzzleCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.horn.africa.shotgun.1.muzzle"),
				};
			Category.Dictionary[muzzleCategory.Id] = muzzleCategory;
			
			scopeCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.horn.africa.shotgun.1.scope"),
				};
			Category.Dictionary[scopeCategory.Id] = scopeCategory;
			
			barrelCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.horn.africa.shotgun.1.barrel"),
				};
			Category.Dictionary[barrelCategory.Id] = barrelCategory;
			
			magazineCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.horn.africa.shotgun.1.magazine"),
				};
			Category.Dictionary[magazineCategory.Id] = magazineCategory;
			
			lockCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.horn.africa.shotgun.1.lock"),
				};
			Category.Dictionary[lockCategory.Id] = lockCategory;
			
			stockCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.horn.africa.shotgun.1.stock"),
				};
			Category.Dictionary[stockCategory.Id] = stockCategory;
			
			// -------------------------------------------------
			
			itemModel = new Weapon()
			{
				Id = nextId++,
				Xmlid = localXmlid("item.weapon.horn.africa.shotgun.1"),
				localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/shotgun.1/prefab",
				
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
			// The weapon is appended under a key equal to the region's current count, as with the
			// rifle.
			LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, itemModel);
			itemModel.region = LocalLocations.region;
			
			// -------------------------------------------------
			
			scopeModel = new Scope[5];
			
			// Scope levels run 1 to 5, with level k stored in slot k - 1. For example, level 2
			// uses the scope2 prefab folder and lands in scopeModel[1].
			for (scopeIndex = 1; scopeIndex <= 5; scopeIndex++) {
				itemScopeModel = new Scope() {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.horn.africa.shotgun.1.scope." + scopeIndex),
					localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/shotgun.1/upgrades/scopes/scope" + scopeIndex + "/prefab",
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
			
			// The buckshot ammo is built after the weapon, so it is attached here.
			itemModel.infiniteAmmo = buckshotsItemModel;
			
			// -------------------------------------------------
			
			for (muzzleIndex = 1; muzzleIndex <= 5; muzzleIndex++) {
				// Muzzle levels run 1 to 5 with no level 0, and padding gives folders Muzzle01 to
				// Muzzle05.
				itemMuzzleModel = new Upgrade (){
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.horn.africa.shotgun.1.muzzle." + muzzleIndex),
					Category = muzzleCategory,
					localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/shotgun.1/upgrades/muzzles/Muzzle"+ muzzleIndex.ToString("00") +"/prefab",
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
					Xmlid = localXmlid("item.upgrade.horn.africa.shotgun.1.barrel." + barrelIndex),
					Category = barrelCategory,
					localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/shotgun.1/upgrades/barrels/prefab",
					level = barrelIndex,
					order=2
				};
				
				ModelItem.Dictionary[itemBarrelModel.Id] = itemBarrelModel;
			}
			// ---------------------------------------------
			
			for (magazineIndex = 0; magazineIndex <= 5; magazineIndex++) {
				itemMagazineModel = new Upgrade (){
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.horn.africa.shotgun.1.magazine." + magazineIndex),
					Category = magazineCategory,
					localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/shotgun.1/upgrades/magazines/prefab",
					level = magazineIndex,
					order=5
				};
				
				ModelItem.Dictionary[itemMagazineModel.Id] = itemMagazineModel;
			}
			// ---------------------------------------------
			
			lockModel = new Upgrade[6];
			// Locks are kept in lockModel so that, once all six exist, the level-0 lock can be
			// given maxLevel 4. Levels 1 to 5 get no maxLevel in this method.
			for (lockIndex = 0; lockIndex <= 5; lockIndex++) {
				itemLockModel = new Upgrade (){
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.horn.africa.shotgun.1.lock." + lockIndex),
					Category = lockCategory,
					localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/shotgun.1/upgrades/locks/prefab",
					localExtraIconSubdir = "../",
					level = lockIndex,
					order=1
				};
				
				ModelItem.Dictionary[itemLockModel.Id] = itemLockModel;
				lockModel[lockIndex] = itemLockModel;
			}
			
			lockModel[0].maxLevel = 4;
			
			// ---------------------------------------------
			
			stockModel = new Upgrade[6];
			// stockModel[k] holds stock level k, so the caps below can be set by level.
			for (stockIndex = 0; stockIndex <= 5; stockIndex++) {
				itemStockModel = new Upgrade (){
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.horn.africa.shotgun.1.stock." + stockIndex),
					Category = stockCategory,
					localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/shotgun.1/upgrades/stocks/stockUPGRADE"+ stockIndex.ToString("00") +"/prefab",
					localExtraIconSubdir = "../",
					level = stockIndex,
					order=3
				};
				
				ModelItem.Dictionary[itemStockModel.Id] = itemStockModel;
				stockModel[stockIndex] = itemStockModel;
			}
			
			// Level 0 gets maxLevel 0, level 1 gets 1, level 2 gets 4, and levels 3 to 5 get
			// 10000.
			stockModel [0].maxLevel = 0;
			stockModel [1].maxLevel = 1;
			stockModel [2].maxLevel = 4;
			stockModel [3].maxLevel = 10000;
			stockModel [4].maxLevel = 10000;
			
			stockModel[5].maxLevel = 10000;
		}
	}
}	
