using Items;
using ClientConnection.EnumTypes;
using System.Collections.Generic;
using Model;

namespace LocalGame.LocalModel.LocalItems.Weapons.HornAfricaWeapons
{
	/// <summary>
	/// Defines the premium crossbow and its bolt, a scope, and five upgrade categories with leveled
	/// parts.
	/// </summary>
	internal class LocalCrossbowPremium : LocalDefinition
	{
		public LocalCrossbowPremium() : base()
		{
		}

		/// <summary>
		/// As in the other definitions, nextId++ hands out Ids in the order of the steps, so moving
		/// a step shifts the Ids of everything after it.
		/// </summary>
		public override void define()
		{
			Category category1 = new Category();
			category1.Id = nextId++;
			category1.Xmlid = localXmlid("upgrades.rifle.premium.2.muzzle", "", "");
			Category.Dictionary[category1.Id] = category1;
			Category category2 = new Category();
			category2.Id = nextId++;
			category2.Xmlid = localXmlid("upgrades.rifle.premium.2.scope", "", "");
			Category.Dictionary[category2.Id] = category2;
			Category category17 = new Category();
			category17.Id = nextId++;
			category17.Xmlid = localXmlid("upgrades.rifle.premium.2.barrel", "", "");
			Category.Dictionary[category17.Id] = category17;
			Category category18 = new Category();
			category18.Id = nextId++;
			category18.Xmlid = localXmlid("upgrades.rifle.premium.2.magazine", "", "");
			Category.Dictionary[category18.Id] = category18;
			Category category19 = new Category();
			category19.Id = nextId++;
			category19.Xmlid = localXmlid("upgrades.rifle.premium.2.lock", "", "");
			Category.Dictionary[category19.Id] = category19;
			Category category20 = new Category();
			category20.Id = nextId++;
			category20.Xmlid = localXmlid("upgrades.rifle.premium.2.stock", "", "");
			Category.Dictionary[category20.Id] = category20;
			Weapon weapon1 = new Weapon();
			weapon1.Id = nextId++;
			weapon1.Xmlid = localXmlid("item.weapon.horn.africa.crossbow.premium.1", "", "");
			weapon1.localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/crossbow.premium.1/prefab";
			weapon1.Loudness = 1000f;
			weapon1.AmmoCapacity = 5;
			weapon1.ReloadTimeExtra = 0f;
			weapon1.aimingShakeInfo = new Weapon.AimingShakeInfo()
			{
				speed = 3f,
				deviation = 0.1f,
			};
			weapon1.ShotShakeTime = 0f;
			weapon1.ShotShakeHeight = 0f;
			weapon1.ShotShakeBackFactor = 0f;
			weapon1.showSingle = true;
			weapon1.rangeInfo = new Weapon.RangeInfo()
			{
				range = new MinMax()
				{
					Min = 50f,
					Max = 100f,
				},
				rangeMaxFactor = 0.5f,
			};
			weapon1.spreadAngle = 60f;
			// The list stays empty, so none of the six categories created above is offered on this
			// weapon.
			weapon1.upgradable = new List<Category>();
			weapon1.aimingFieldsOfView = new List<float>();
			weapon1.aimingFieldsOfView.Add(40f);
			weapon1.damages = new Dictionary<ShootingTarget, MinMax>();
			// A head hit does 5000 to 10000 damage, against 50 to 100 for heart, lung or body.
			weapon1.damages[ShootingTarget.HEAD] = new MinMax()
			{
				Min = 5000f,
				Max = 10000f,
			};
			weapon1.damages[ShootingTarget.HEART] = new MinMax()
			{
				Min = 50f,
				Max = 100f,
			};
			weapon1.damages[ShootingTarget.LUNG] = new MinMax()
			{
				Min = 50f,
				Max = 100f,
			};
			weapon1.damages[ShootingTarget.BODY] = new MinMax()
			{
				Min = 50f,
				Max = 100f,
			};
			Scope scope1 = new Scope();
			scope1.Id = nextId++;
			scope1.localExtraIconSubdir = "../";
			scope1.level = 0;
			// This level-0 scope has no Xmlid, path or category; it is reachable only through
			// sniper.
			weapon1.sniper = scope1;
			Item.Dictionary[weapon1.Id] = weapon1;
			// The key is the current count, so this weapon's key depends on how many weapons came
			// before it.
			LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, weapon1);
			weapon1.region = LocalLocations.region;
			Scope[] scopeArray1 = new Scope[5];
			// Scope levels run 1 to 5 and belong to category2; scopeArray1 is filled but not read
			// again below.
			uint scopeLevel = 1;
			while (scopeLevel <= 5)
			{
				Scope scope2 = new Scope();
				scope2.Id = nextId++;
				scope2.Xmlid = localXmlid("item.upgrade.rifle.premium.2.scope." + scopeLevel.ToString(), "", "");
				scope2.localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/scopes/ScopeL" + scopeLevel.ToString() + "/prefab";
				scope2.localExtraIconSubdir = "../";
				scope2.Category = category2;
				scope2.level = scopeLevel;
				Item.Dictionary[scope2.Id] = scope2;
				scopeArray1[scopeLevel - 1] = scope2;
				scopeLevel++;
			}
			Ammo ammo1 = new Ammo();
			ammo1.Id = nextId++;
			ammo1.Xmlid = localXmlid("item.ammo.bolt.1", "Bolt", "");
			ammo1.localPath = "Gfx/Items/Weapons/Ammo/crossbowBolt001/prefab";
			ammo1.shots = 1;
			Item.Dictionary[ammo1.Id] = ammo1;
			// The bolt is the weapon's infinite ammo and gets no shop entry here.
			weapon1.infiniteAmmo = ammo1;

			uint muzzleLevel = 1;
			while (muzzleLevel <= 5)
			{
				Upgrade upgrade1 = new Upgrade();
				upgrade1.Id = nextId++;
				upgrade1.Xmlid = localXmlid("item.upgrade.rifle.premium.2.muzzle." + muzzleLevel.ToString(), "", "");
				upgrade1.Category = category1;
				upgrade1.localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/muzzles/Silencer" + muzzleLevel.ToString("00") + "/prefab";
				upgrade1.localExtraIconSubdir = "../";
				upgrade1.level = muzzleLevel;
				Item.Dictionary[upgrade1.Id] = upgrade1;
				muzzleLevel++;
			}
			// Barrel, magazine, lock and stock loops start at 0, so each makes six parts, levels 0
			// to 5, while muzzles make five.
			uint barrelLevel = 0;
			while (barrelLevel <= 5)
			{
				Upgrade upgrade3 = new Upgrade();
				upgrade3.Id = nextId++;
				upgrade3.Xmlid = localXmlid("item.upgrade.rifle.premium.2.barrel." + barrelLevel.ToString(), "", "");
				upgrade3.Category = category17;
				upgrade3.localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/barrels/prefab";
				upgrade3.level = barrelLevel;
				Item.Dictionary[upgrade3.Id] = upgrade3;
				barrelLevel++;
			}
			uint magazineLevel = 0;
			while (magazineLevel <= 5)
			{
				Upgrade upgrade5 = new Upgrade();
				upgrade5.Id = nextId++;
				upgrade5.Xmlid = localXmlid("item.upgrade.rifle.premium.2.magazine." + magazineLevel.ToString(), "", "");
				upgrade5.Category = category18;
				upgrade5.localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/magazines/prefab";
				upgrade5.level = magazineLevel;
				Item.Dictionary[upgrade5.Id] = upgrade5;
				magazineLevel++;
			}
			uint lockLevel = 0;
			while (lockLevel <= 5)
			{
				Upgrade upgrade7 = new Upgrade();
				upgrade7.Id = nextId++;
				upgrade7.Xmlid = localXmlid("item.upgrade.rifle.premium.2.lock." + lockLevel.ToString(), "", "");
				upgrade7.Category = category19;
				upgrade7.localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/locks/";
				upgrade7.level = lockLevel;
				Item.Dictionary[upgrade7.Id] = upgrade7;
				lockLevel++;
			}
			// Six slots because the stock loop runs levels 0 to 5; the index is the level itself,
			// with no minus one.
			Upgrade[] upgradeArray1 = new Upgrade[6];
			uint stockLevel = 0;
			while (stockLevel <= 5)
			{
				Upgrade upgrade9 = new Upgrade();
				upgrade9.Id = nextId++;
				upgrade9.Xmlid = localXmlid("item.upgrade.rifle.premium.2.stock." + stockLevel.ToString(), "", "");
				upgrade9.Category = category20;
				// Level 4 gives the folder stockUPGRADE04.
				upgrade9.localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + stockLevel.ToString("00") + "/prefab";
				upgrade9.localExtraIconSubdir = "../";
				upgrade9.level = stockLevel;
				Item.Dictionary[upgrade9.Id] = upgrade9;
				upgradeArray1[stockLevel] = upgrade9;
				stockLevel++;
			}
			// Only stock levels 0 and 3 get a maxLevel: 1 and 10000.
			upgradeArray1[0].maxLevel = 1;
			upgradeArray1[3].maxLevel = 10000;
		}
	}
}
