/*
 * Registers a crossbow weapon, a level-0 sniper scope, five scope parts, bolt ammo and upgrade
 * parts for muzzle, barrel, magazine, lock and stock when define runs. Ids come from nextId in
 * creation order, and each object is stored under its Id in Item.Dictionary or
 * Category.Dictionary. The six categories are registered and referenced by the upgrades, while the
 * weapon's upgradable list is created empty. The weapon is appended to
 * LocalLocations.region.Weapons and links back to that region; no shop entries are made.
 */
using Items;
using ClientConnection.EnumTypes;
using System.Collections.Generic;
using Model;

namespace LocalGame.LocalModel.LocalItems.Weapons.HornAfricaWeapons
{
	/// <summary>
	/// All of the work happens in define; the constructor only chains to the base.
	/// </summary>
	internal class LocalCrossbowPremium : LocalDefinition
	{
		public LocalCrossbowPremium() : base()
		{
		}

		public override void define()
		{
			// The six categories use rifle.premium.2 Xmlid keys and take the first six Ids of this
			// run.
			Category muzzleCategory = new Category();
			muzzleCategory.Id = nextId++;
			muzzleCategory.Xmlid = localXmlid("upgrades.rifle.premium.2.muzzle", "", "");
			Category.Dictionary[muzzleCategory.Id] = muzzleCategory;
			Category scopeCategory = new Category();
			scopeCategory.Id = nextId++;
			scopeCategory.Xmlid = localXmlid("upgrades.rifle.premium.2.scope", "", "");
			Category.Dictionary[scopeCategory.Id] = scopeCategory;
			Category barrelCategory = new Category();
			barrelCategory.Id = nextId++;
			barrelCategory.Xmlid = localXmlid("upgrades.rifle.premium.2.barrel", "", "");
			Category.Dictionary[barrelCategory.Id] = barrelCategory;
			Category magazineCategory = new Category();
			magazineCategory.Id = nextId++;
			magazineCategory.Xmlid = localXmlid("upgrades.rifle.premium.2.magazine", "", "");
			Category.Dictionary[magazineCategory.Id] = magazineCategory;
			Category lockCategory = new Category();
			lockCategory.Id = nextId++;
			lockCategory.Xmlid = localXmlid("upgrades.rifle.premium.2.lock", "", "");
			Category.Dictionary[lockCategory.Id] = lockCategory;
			Category stockCategory = new Category();
			stockCategory.Id = nextId++;
			stockCategory.Xmlid = localXmlid("upgrades.rifle.premium.2.stock", "", "");
			Category.Dictionary[stockCategory.Id] = stockCategory;
			// A plain Weapon is built, and its Id comes right after the six category Ids.
			Weapon weapon = new Weapon();
			weapon.Id = nextId++;
			weapon.Xmlid = localXmlid("item.weapon.horn.africa.crossbow.premium.1", "", "");
			weapon.localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/crossbow.premium.1/prefab";
			weapon.Loudness = 1000f;
			weapon.AmmoCapacity = 5;
			weapon.ReloadTimeExtra = 0f;
			weapon.aimingShakeInfo = new Weapon.AimingShakeInfo()
			{
				speed = 3f,
				deviation = 0.1f,
			};
			weapon.ShotShakeTime = 0f;
			weapon.ShotShakeHeight = 0f;
			weapon.ShotShakeBackFactor = 0f;
			weapon.showSingle = true;
			// Besides the 50 to 100 range, this weapon sets rangeMaxFactor 0.5 and, below,
			// spreadAngle 60, neither of which the bow sets.
			weapon.rangeInfo = new Weapon.RangeInfo()
			{
				range = new MinMax()
				{
					Min = 50f,
					Max = 100f,
				},
				rangeMaxFactor = 0.5f,
			};
			weapon.spreadAngle = 60f;
			weapon.upgradable = new List<Category>();
			weapon.aimingFieldsOfView = new List<float>();
			weapon.aimingFieldsOfView.Add(40f);
			weapon.damages = new Dictionary<ShootingTarget, MinMax>();
			// The head range is 5000 to 10000, while heart, lung and body each take 50 to 100.
			weapon.damages[ShootingTarget.HEAD] = new MinMax()
			{
				Min = 5000f,
				Max = 10000f,
			};
			weapon.damages[ShootingTarget.HEART] = new MinMax()
			{
				Min = 50f,
				Max = 100f,
			};
			weapon.damages[ShootingTarget.LUNG] = new MinMax()
			{
				Min = 50f,
				Max = 100f,
			};
			weapon.damages[ShootingTarget.BODY] = new MinMax()
			{
				Min = 50f,
				Max = 100f,
			};
			// This scope gets an Id and level 0 but no Xmlid or Category, and it is reached only
			// through weapon.sniper, not through Item.Dictionary.
			Scope sniperScope = new Scope();
			sniperScope.Id = nextId++;
			sniperScope.localExtraIconSubdir = "../";
			sniperScope.level = 0;
			weapon.sniper = sniperScope;
			Item.Dictionary[weapon.Id] = weapon;
			// The key is the current Count, so with two weapons already present the crossbow takes
			// key 2.
			LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, weapon);
			weapon.region = LocalLocations.region;
			Scope[] scopes = new Scope[5];
			// Scope levels run 1 to 5 and belong to scopeCategory; scopes is filled but not read
			// again below.
			uint scopeLevel = 1;
			while (scopeLevel <= 5)
			{
				Scope scope = new Scope();
				scope.Id = nextId++;
				scope.Xmlid = localXmlid("item.upgrade.rifle.premium.2.scope." + scopeLevel.ToString(), "", "");
				scope.localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/scopes/ScopeL" + scopeLevel.ToString() + "/prefab";
				scope.localExtraIconSubdir = "../";
				scope.Category = scopeCategory;
				scope.level = scopeLevel;
				Item.Dictionary[scope.Id] = scope;
				scopes[scopeLevel - 1] = scope;
				scopeLevel++;
			}
			// The bolt's Id comes after the five scope Ids, and the bolt is stored before it
			// becomes infiniteAmmo.
			Ammo ammo = new Ammo();
			ammo.Id = nextId++;
			ammo.Xmlid = localXmlid("item.ammo.bolt.1", "Bolt", "");
			ammo.localPath = "Gfx/Items/Weapons/Ammo/crossbowBolt001/prefab";
			ammo.shots = 1;
			Item.Dictionary[ammo.Id] = ammo;
			weapon.infiniteAmmo = ammo;

			// Muzzle levels 1 to 5 give five upgrades; padding maps level 2 to Silencer02/prefab.
			uint muzzleLevel = 1;
			while (muzzleLevel <= 5)
			{
				Upgrade upgrade = new Upgrade();
				upgrade.Id = nextId++;
				upgrade.Xmlid = localXmlid("item.upgrade.rifle.premium.2.muzzle." + muzzleLevel.ToString(), "", "");
				upgrade.Category = muzzleCategory;
				upgrade.localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/muzzles/Silencer" + muzzleLevel.ToString("00") + "/prefab";
				upgrade.localExtraIconSubdir = "../";
				upgrade.level = muzzleLevel;
				Item.Dictionary[upgrade.Id] = upgrade;
				muzzleLevel++;
			}
			// Barrel, magazine, lock and stock start at level 0, so 0 to 5 inclusive gives six
			// upgrades each, against five for muzzle and scope.
			uint barrelLevel = 0;
			while (barrelLevel <= 5)
			{
				Upgrade upgrade = new Upgrade();
				upgrade.Id = nextId++;
				upgrade.Xmlid = localXmlid("item.upgrade.rifle.premium.2.barrel." + barrelLevel.ToString(), "", "");
				upgrade.Category = barrelCategory;
				upgrade.localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/barrels/prefab";
				upgrade.level = barrelLevel;
				Item.Dictionary[upgrade.Id] = upgrade;
				barrelLevel++;
			}
			uint magazineLevel = 0;
			while (magazineLevel <= 5)
			{
				Upgrade upgrade = new Upgrade();
				upgrade.Id = nextId++;
				upgrade.Xmlid = localXmlid("item.upgrade.rifle.premium.2.magazine." + magazineLevel.ToString(), "", "");
				upgrade.Category = magazineCategory;
				upgrade.localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/magazines/prefab";
				upgrade.level = magazineLevel;
				Item.Dictionary[upgrade.Id] = upgrade;
				magazineLevel++;
			}
			uint lockLevel = 0;
			while (lockLevel <= 5)
			{
				Upgrade upgrade = new Upgrade();
				upgrade.Id = nextId++;
				upgrade.Xmlid = localXmlid("item.upgrade.rifle.premium.2.lock." + lockLevel.ToString(), "", "");
				upgrade.Category = lockCategory;
				upgrade.localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/locks/";
				upgrade.level = lockLevel;
				Item.Dictionary[upgrade.Id] = upgrade;
				lockLevel++;
			}
			// The array has six slots indexed directly by level, level 0 in stocks[0] and level 5
			// in stocks[5], since the loop starts at 0.
			Upgrade[] stocks = new Upgrade[6];
			uint stockLevel = 0;
			while (stockLevel <= 5)
			{
				Upgrade upgrade = new Upgrade();
				upgrade.Id = nextId++;
				upgrade.Xmlid = localXmlid("item.upgrade.rifle.premium.2.stock." + stockLevel.ToString(), "", "");
				upgrade.Category = stockCategory;
				// Padding maps level 0 to stockUPGRADE00/prefab and level 5 to
				// stockUPGRADE05/prefab.
				upgrade.localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + stockLevel.ToString("00") + "/prefab";
				upgrade.localExtraIconSubdir = "../";
				upgrade.level = stockLevel;
				Item.Dictionary[upgrade.Id] = upgrade;
				stocks[stockLevel] = upgrade;
				stockLevel++;
			}
			// Only stocks 0 and 3 get a maxLevel, 1 and 10000; the other four keep whatever value
			// a new Upgrade holds.
			stocks[0].maxLevel = 1;
			stocks[3].maxLevel = 10000;
		}
	}
}
