using ClientConnection.EnumTypes;
using Items;
using Model;
using System.Collections.Generic;

namespace LocalGame.LocalModel.LocalItems.Weapons.HornAfricaWeapons
{
	/// <summary>
	/// Defines the machine gun and its bullets, five scope levels, and six upgrade categories with
	/// leveled parts.
	/// </summary>
	internal class LocalMachinegun : LocalDefinition
	{
		public LocalMachinegun() : base()
		{
		}

		/// <summary>
		/// Ids come from nextId++ in the order of the steps below, so reordering them changes every
		/// later Id.
		/// </summary>
		public override void define()
		{
			Category category1 = new Category();
			category1.Id = nextId++;
			// These keys use north.america, so they stay distinct from the crossbow's
			// rifle.premium.2 categories.
			category1.Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.muzzle", "", "");
			Category.Dictionary[category1.Id] = category1;
			Category category2 = new Category();
			category2.Id = nextId++;
			category2.Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.scope", "", "");
			Category.Dictionary[category2.Id] = category2;
			Category category17 = new Category();
			category17.Id = nextId++;
			category17.Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.barrel", "", "");
			Category.Dictionary[category17.Id] = category17;
			Category category18 = new Category();
			category18.Id = nextId++;
			category18.Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.magazine", "", "");
			Category.Dictionary[category18.Id] = category18;
			Category category19 = new Category();
			category19.Id = nextId++;
			category19.Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.lock", "", "");
			Category.Dictionary[category19.Id] = category19;
			Category category20 = new Category();
			category20.Id = nextId++;
			category20.Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.stock", "", "");
			Category.Dictionary[category20.Id] = category20;
			Weapon weapon1 = new Weapon();
			weapon1.Id = nextId++;
			weapon1.Xmlid = localXmlid("item.weapon.horn.africa.machinegun.1", "", "");
			weapon1.localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/machinegun.1";
			weapon1.Loudness = 1000f;
			// A magazine holds 30 rounds, with 0.093 of extra reload time.
			weapon1.AmmoCapacity = 30;
			weapon1.ReloadTimeExtra = 0.093f;
			weapon1.aimingShakeInfo = new Weapon.AimingShakeInfo()
			{
				speed = 3f,
				deviation = 0.1f,
			};
			weapon1.ShotShakeTime = 0.1f;
			weapon1.ShotShakeHeight = 0.1f;
			weapon1.ShotShakeBackFactor = 1f;
			// Unlike the crossbow, this weapon lists all six categories as upgradable.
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
			weapon1.upgradable = new List<Category>();
			weapon1.upgradable.Add(category1);
			weapon1.upgradable.Add(category2);
			weapon1.upgradable.Add(category17);
			weapon1.upgradable.Add(category18);
			weapon1.upgradable.Add(category19);
			weapon1.upgradable.Add(category20);
			weapon1.aimingFieldsOfView = new List<float>();
			weapon1.aimingFieldsOfView.Add(40f);
			weapon1.damages = new Dictionary<ShootingTarget, MinMax>();
			// Head hits do 5000 to 10000 damage; heart, lung and body do 50 to 100.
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
			Item.Dictionary[weapon1.Id] = weapon1;
			// The key is the current weapon count, so each added weapon takes the next free index.
			LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, weapon1);
			weapon1.region = LocalLocations.region;
			Scope[] scopeArray1 = new Scope[5];
			// Five scope parts, levels 1 to 5, in category2; no level-0 scope is assigned to
			// sniper here.
			uint scopeLevel = 1;
			while (scopeLevel <= 5)
			{
				Scope scope1 = new Scope();
				scope1.Id = nextId++;
				scope1.Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.scope." + scopeLevel.ToString(), "", "");
				scope1.localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/scopes/ScopeL" + scopeLevel.ToString() + "/prefab";
				scope1.localExtraIconSubdir = "../";
				scope1.Category = category2;
				scope1.level = scopeLevel;
				Item.Dictionary[scope1.Id] = scope1;
				scopeArray1[scopeLevel - 1] = scope1;
				scopeLevel++;
			}
			Ammo ammo1 = new Ammo();
			ammo1.Id = nextId++;
			// The bullets become the weapon's infinite ammo and are not listed in the shop.
			ammo1.Xmlid = localXmlid("item.ammo.rifle.premium.bullets", "Rifle premium ammo", "");
			ammo1.localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab";
			ammo1.shots = 1;
			Item.Dictionary[ammo1.Id] = ammo1;
			weapon1.infiniteAmmo = ammo1;
			uint muzzleLevel = 1;
			while (muzzleLevel <= 5)
			{
				Upgrade upgrade1 = new Upgrade();
				upgrade1.Id = nextId++;
				upgrade1.Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.muzzle." + muzzleLevel.ToString(), "", "");
				upgrade1.Category = category1;
				upgrade1.localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/muzzles/Silencer" + muzzleLevel.ToString("00") + "/prefab";
				upgrade1.localExtraIconSubdir = "../";
				upgrade1.level = muzzleLevel;
				Item.Dictionary[upgrade1.Id] = upgrade1;
				muzzleLevel++;
			}
			// Barrel, magazine, lock and stock run from level 0, giving six parts each; muzzles
			// run 1 to 5, giving five.
			uint barrelLevel = 0;
			while (barrelLevel <= 5)
			{
				Upgrade upgrade3 = new Upgrade();
				upgrade3.Id = nextId++;
				upgrade3.Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.barrel." + barrelLevel.ToString(), "", "");
				upgrade3.Category = category17;
				upgrade3.localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/barrels/prefab";
				upgrade3.level = barrelLevel;
				Item.Dictionary[upgrade3.Id] = upgrade3;
				barrelLevel++;
			}
			uint magazineLevel = 0;
			while (magazineLevel <= 5)
			{
				Upgrade upgrade5 = new Upgrade();
				upgrade5.Id = nextId++;
				upgrade5.Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.magazine." + magazineLevel.ToString(), "", "");
				upgrade5.Category = category18;
				upgrade5.localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/magazines/prefab";
				upgrade5.level = magazineLevel;
				Item.Dictionary[upgrade5.Id] = upgrade5;
				magazineLevel++;
			}
			uint lockLevel = 0;
			while (lockLevel <= 5)
			{
				Upgrade upgrade7 = new Upgrade();
				upgrade7.Id = nextId++;
				upgrade7.Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.lock." + lockLevel.ToString(), "", "");
				upgrade7.Category = category19;
				upgrade7.localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/locks/";
				upgrade7.level = lockLevel;
				Item.Dictionary[upgrade7.Id] = upgrade7;
				lockLevel++;
			}
			// Six slots hold stock levels 0 to 5, indexed by level.
			Upgrade[] upgradeArray1 = new Upgrade[6];
			uint stockLevel = 0;
			while (stockLevel <= 5)
			{
				Upgrade upgrade9 = new Upgrade();
				upgrade9.Id = nextId++;
				upgrade9.Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.stock." + stockLevel.ToString(), "", "");
				upgrade9.Category = category20;
				upgrade9.localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + stockLevel.ToString("00") + "/prefab";
				upgrade9.localExtraIconSubdir = "../";
				upgrade9.level = stockLevel;
				Item.Dictionary[upgrade9.Id] = upgrade9;
				upgradeArray1[stockLevel] = upgrade9;
				stockLevel++;
			}
			// Only stock levels 0 and 3 get maxLevel values, 1 and 10000; the others keep the
			// default.
			upgradeArray1[0].maxLevel = 1;
			upgradeArray1[3].maxLevel = 10000;
		}
	}
}
