/*
 * Registers a machinegun weapon, its rifle ammo, five scope parts and upgrade parts for muzzle,
 * barrel, magazine, lock and stock when define runs. Each object draws its Id from nextId in
 * creation order and is stored under it in Item.Dictionary or Category.Dictionary. Unlike the
 * crossbow, all six categories are attached to the weapon's upgradable list, and no sniper scope
 * is set. The weapon is appended to LocalLocations.region.Weapons and links back to that region,
 * so the region must exist first.
 */
using ClientConnection.EnumTypes;
using Items;
using Model;
using System.Collections.Generic;

namespace LocalGame.LocalModel.LocalItems.Weapons.HornAfricaWeapons
{
	/// <summary>
	/// All of the work happens in define; the constructor only chains to the base.
	/// </summary>
	internal class LocalMachinegun : LocalDefinition
	{
		public LocalMachinegun() : base()
		{
		}

		public override void define()
		{
			// The categories use north.america rifle.premium.2 Xmlid keys and are created in the
			// same order in which they are later added to upgradable.
			Category muzzleCategory = new Category();
			muzzleCategory.Id = nextId++;
			muzzleCategory.Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.muzzle", "", "");
			Category.Dictionary[muzzleCategory.Id] = muzzleCategory;
			Category scopeCategory = new Category();
			scopeCategory.Id = nextId++;
			scopeCategory.Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.scope", "", "");
			Category.Dictionary[scopeCategory.Id] = scopeCategory;
			Category barrelCategory = new Category();
			barrelCategory.Id = nextId++;
			barrelCategory.Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.barrel", "", "");
			Category.Dictionary[barrelCategory.Id] = barrelCategory;
			Category magazineCategory = new Category();
			magazineCategory.Id = nextId++;
			magazineCategory.Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.magazine", "", "");
			Category.Dictionary[magazineCategory.Id] = magazineCategory;
			Category lockCategory = new Category();
			lockCategory.Id = nextId++;
			lockCategory.Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.lock", "", "");
			Category.Dictionary[lockCategory.Id] = lockCategory;
			Category stockCategory = new Category();
			stockCategory.Id = nextId++;
			stockCategory.Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.stock", "", "");
			Category.Dictionary[stockCategory.Id] = stockCategory;
			// The weapon holds 30 rounds and adds 0.093 to reload time, where the bow and crossbow
			// add 0.
			Weapon weapon = new Weapon();
			weapon.Id = nextId++;
			weapon.Xmlid = localXmlid("item.weapon.horn.africa.machinegun.1", "", "");
			weapon.localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/machinegun.1";
			weapon.Loudness = 1000f;
			weapon.AmmoCapacity = 30;
			weapon.ReloadTimeExtra = 0.093f;
			weapon.aimingShakeInfo = new Weapon.AimingShakeInfo()
			{
				speed = 3f,
				deviation = 0.1f,
			};
			// Shot shake time and height are both 0.1 with a back factor of 1; the crossbow sets
			// all three to 0.
			weapon.ShotShakeTime = 0.1f;
			weapon.ShotShakeHeight = 0.1f;
			weapon.ShotShakeBackFactor = 1f;
			weapon.showSingle = true;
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
			// The six categories are added in creation order: muzzle, scope, barrel, magazine,
			// lock, stock.
			weapon.upgradable = new List<Category>();
			weapon.upgradable.Add(muzzleCategory);
			weapon.upgradable.Add(scopeCategory);
			weapon.upgradable.Add(barrelCategory);
			weapon.upgradable.Add(magazineCategory);
			weapon.upgradable.Add(lockCategory);
			weapon.upgradable.Add(stockCategory);
			weapon.aimingFieldsOfView = new List<float>();
			weapon.aimingFieldsOfView.Add(40f);
			weapon.damages = new Dictionary<ShootingTarget, MinMax>();
			// The head range is 5000 to 10000, while the other three zones take 50 to 100.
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
			Item.Dictionary[weapon.Id] = weapon;
			// The key is the current Count, so the machinegun takes the next free index after any
			// weapons defined before it.
			LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, weapon);
			weapon.region = LocalLocations.region;
			Scope[] scopes = new Scope[5];
			// Five scope parts, levels 1 to 5, in scopeCategory; no level-0 scope is assigned to
			// sniper here.
			uint scopeLevel = 1;
			while (scopeLevel <= 5)
			{
				Scope scope = new Scope();
				scope.Id = nextId++;
				scope.Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.scope." + scopeLevel.ToString(), "", "");
				scope.localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/scopes/ScopeL" + scopeLevel.ToString() + "/prefab";
				scope.localExtraIconSubdir = "../";
				scope.Category = scopeCategory;
				scope.level = scopeLevel;
				Item.Dictionary[scope.Id] = scope;
				scopes[scopeLevel - 1] = scope;
				scopeLevel++;
			}
			// The ammo's Id follows the five scope Ids, and the ammo is stored in Item.Dictionary
			// before it becomes infiniteAmmo.
			Ammo ammo = new Ammo();
			ammo.Id = nextId++;
			ammo.Xmlid = localXmlid("item.ammo.rifle.premium.bullets", "Rifle premium ammo", "");
			ammo.localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab";
			ammo.shots = 1;
			Item.Dictionary[ammo.Id] = ammo;
			weapon.infiniteAmmo = ammo;
			// Muzzle levels 1 to 5 give five upgrades with padded names Silencer01 to Silencer05.
			uint muzzleLevel = 1;
			while (muzzleLevel <= 5)
			{
				Upgrade upgrade = new Upgrade();
				upgrade.Id = nextId++;
				upgrade.Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.muzzle." + muzzleLevel.ToString(), "", "");
				upgrade.Category = muzzleCategory;
				upgrade.localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/muzzles/Silencer" + muzzleLevel.ToString("00") + "/prefab";
				upgrade.localExtraIconSubdir = "../";
				upgrade.level = muzzleLevel;
				Item.Dictionary[upgrade.Id] = upgrade;
				muzzleLevel++;
			}
			// Barrel, magazine, lock and stock start at 0, so each yields six upgrades, levels 0
			// to 5.
			uint barrelLevel = 0;
			while (barrelLevel <= 5)
			{
				Upgrade upgrade = new Upgrade();
				upgrade.Id = nextId++;
				upgrade.Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.barrel." + barrelLevel.ToString(), "", "");
				upgrade.Category = barrelCategory;
				upgrade.localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/barrels/prefab";
				upgrade.level = barrelLevel;
				Item.Dictionary[upgrade.Id] = upgrade;
				barrelLevel++;
			}
			uint magazineLevel = 0;
			while (magazineLevel <= 5)
			{
				Upgrade upgrade = new Upgrade();
				upgrade.Id = nextId++;
				upgrade.Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.magazine." + magazineLevel.ToString(), "", "");
				upgrade.Category = magazineCategory;
				upgrade.localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/magazines/prefab";
				upgrade.level = magazineLevel;
				Item.Dictionary[upgrade.Id] = upgrade;
				magazineLevel++;
			}
			uint lockLevel = 0;
			while (lockLevel <= 5)
			{
				Upgrade upgrade = new Upgrade();
				upgrade.Id = nextId++;
				upgrade.Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.lock." + lockLevel.ToString(), "", "");
				upgrade.Category = lockCategory;
				// The lock path is a folder only, shared by all six levels.
				upgrade.localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/locks/";
				upgrade.level = lockLevel;
				Item.Dictionary[upgrade.Id] = upgrade;
				lockLevel++;
			}
			// Six slots indexed by level, so stocks[0] is level 0 and stocks[5] is level 5.
			Upgrade[] stocks = new Upgrade[6];
			uint stockLevel = 0;
			while (stockLevel <= 5)
			{
				Upgrade upgrade = new Upgrade();
				upgrade.Id = nextId++;
				upgrade.Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.stock." + stockLevel.ToString(), "", "");
				upgrade.Category = stockCategory;
				// Padding gives stockUPGRADE00/prefab for level 0 through stockUPGRADE05/prefab
				// for level 5.
				upgrade.localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + stockLevel.ToString("00") + "/prefab";
				upgrade.localExtraIconSubdir = "../";
				upgrade.level = stockLevel;
				Item.Dictionary[upgrade.Id] = upgrade;
				stocks[stockLevel] = upgrade;
				stockLevel++;
			}
			// Only levels 0 and 3 get maxLevel values, 1 and 10000; the other four keep the value
			// a new Upgrade starts with.
			stocks[0].maxLevel = 1;
			stocks[3].maxLevel = 10000;
		}
	}
}
