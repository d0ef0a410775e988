using Items;
using ClientConnection.EnumTypes;
using System.Collections.Generic;
using Model;

namespace LocalGame.LocalModel.LocalItems.Weapons.HornAfricaWeapons
{
	/// <summary>
	/// Defines the bow, its arrow, their shop entries and six upgrade categories with leveled
	/// parts, all registered in the shared static dictionaries.
	/// </summary>
	internal class LocalBow : LocalDefinition
	{
		public LocalBow() : base()
		{
		}

		/// <summary>
		/// Every Id comes from nextId++, so the order of the steps below fixes which Id each
		/// category, item and upgrade gets; reordering them renumbers everything defined after that
		/// point.
		/// </summary>
		public override void define()
		{
			Category category1 = new Category();
			category1.Id = nextId++;
			category1.Xmlid = localXmlid("upgrades.bow.1.cams", "", "");
			Category.Dictionary[category1.Id] = category1;
			Category category2 = new Category();
			category2.Id = nextId++;
			category2.Xmlid = localXmlid("upgrades.bow.1.limbs", "", "");
			Category.Dictionary[category2.Id] = category2;
			Category category17 = new Category();
			category17.Id = nextId++;
			category17.Xmlid = localXmlid("upgrades.bow.1.riser", "", "");
			Category.Dictionary[category17.Id] = category17;
			Category category18 = new Category();
			category18.Id = nextId++;
			category18.Xmlid = localXmlid("upgrades.bow.1.sight", "", "");
			Category.Dictionary[category18.Id] = category18;
			Category category19 = new Category();
			category19.Id = nextId++;
			category19.Xmlid = localXmlid("upgrades.bow.1.stabilizer", "", "");
			Category.Dictionary[category19.Id] = category19;
			Category category20 = new Category();
			category20.Id = nextId++;
			category20.Xmlid = localXmlid("upgrades.bow.1.strings", "", "");
			Category.Dictionary[category20.Id] = category20;
			// Categories are created first so they already hold Ids when the bow lists them in
			// upgradable.
			Bow bow1 = new Bow();
			bow1.Id = nextId++;
			bow1.Xmlid = localXmlid("item.weapon.horn.africa.bow.1", "Bow", "");
			bow1.localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/bow.1";
			bow1.Loudness = 0f;
			bow1.AmmoCapacity = 1;
			bow1.ReloadTimeExtra = 0f;
			bow1.aimingShakeInfo = new Weapon.AimingShakeInfo()
			{
				speed = 3f,
				deviation = 0.1f,
			};
			bow1.ShotShakeTime = 0f;
			bow1.ShotShakeHeight = 0f;
			bow1.ShotShakeBackFactor = 1f;
			bow1.showSingle = true;
			bow1.aimingFieldsOfView = new List<float>();
			bow1.aimingFieldsOfView.Add(40f);
			bow1.rangeInfo = new Weapon.RangeInfo()
			{
				range = new MinMax()
				{
					Min = 50f,
					Max = 100f,
				},
			};
			bow1.damages = new Dictionary<ShootingTarget, MinMax>();
			bow1.damages[ShootingTarget.HEAD] = new MinMax()
			{
				Min = 5f,
				Max = 10f,
			};
			bow1.damages[ShootingTarget.HEART] = new MinMax()
			{
				Min = 5f,
				Max = 10f,
			};
			bow1.damages[ShootingTarget.LUNG] = new MinMax()
			{
				Min = 5f,
				Max = 10f,
			};
			bow1.damages[ShootingTarget.BODY] = new MinMax()
			{
				Min = 5f,
				Max = 10f,
			};
			bow1.upgradable = new List<Category>();
			bow1.upgradable.Add(category1);
			bow1.upgradable.Add(category2);
			bow1.upgradable.Add(category17);
			bow1.upgradable.Add(category18);
			bow1.upgradable.Add(category19);
			bow1.upgradable.Add(category20);
			Item.Dictionary[bow1.Id] = bow1;
			// The key is the current count, so with no other removals weapons get keys 0, 1, 2… in
			// the order the definitions run.
			LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, bow1);
			bow1.region = LocalLocations.region;
			Ammo ammo1 = new Ammo();
			ammo1.Id = nextId++;
			ammo1.Xmlid = localXmlid("item.ammo.arrow.1", "Arrow", "");
			ammo1.localPath = "Gfx/Items/Weapons/Ammo/arrow01/prefab";
			ammo1.shots = 1;
			Item.Dictionary[ammo1.Id] = ammo1;
			// The bow never loads from inventory; the arrow defined here is its infinite ammo.
			bow1.infiniteAmmo = ammo1;
			ShopItem item1 = new ShopItem();
			item1.Item = bow1;
			// The bow costs 1 gold and 200 silver; the arrow below is priced the same.
			item1.Prices.Add(new ItemRef(Item.Special[SpecialType.GOLD], 1));
			item1.Prices.Add(new ItemRef(Item.Special[SpecialType.SILVER], 200));
			item1.IsNew = true;
			// Keyed by item, so a later shop entry for the same bow would replace this one.
			ShopItem.Dictionary[item1.Item] = item1;
			ShopItem item3 = new ShopItem();
			item3.Item = ammo1;
			item3.Prices.Add(new ItemRef(Item.Special[SpecialType.GOLD], 1));
			item3.Prices.Add(new ItemRef(Item.Special[SpecialType.SILVER], 200));
			item3.IsNew = false;
			ShopItem.Dictionary[item3.Item] = item3;
			// Links the arrow's shop entry back to the bow it is fired from.
			item3.Related.Add(bow1);
			// Each category's loop makes five parts, levels 1 to 5, each with its own Id.
			uint camsLevel = 1;
			while (camsLevel <= 5)
			{
				Upgrade upgrade1 = new Upgrade();
				upgrade1.Id = nextId++;
				upgrade1.Xmlid = localXmlid("item.upgrade.bow.1.cams." + camsLevel.ToString(), "", "");
				upgrade1.Category = category1;
				upgrade1.localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/bow.1/upgrades/cams/";
				upgrade1.level = camsLevel;
				Item.Dictionary[upgrade1.Id] = upgrade1;
				camsLevel++;
			}
			uint limbsLevel = 1;
			while (limbsLevel <= 5)
			{
				Upgrade upgrade3 = new Upgrade();
				upgrade3.Id = nextId++;
				upgrade3.Xmlid = localXmlid("item.upgrade.bow.1.limbs." + limbsLevel.ToString(), "", "");
				upgrade3.Category = category2;
				upgrade3.localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/bow.1/upgrades/limbs/";
				upgrade3.level = limbsLevel;
				Item.Dictionary[upgrade3.Id] = upgrade3;
				limbsLevel++;
			}
			// The riser parts are kept in this array only so their maxLevel can be set after the
			// loop.
			Upgrade[] upgradeArray1 = new Upgrade[5];
			uint riserLevel = 1;
			while (riserLevel <= 5)
			{
				Upgrade upgrade5 = new Upgrade();
				upgrade5.Id = nextId++;
				upgrade5.Xmlid = localXmlid("item.upgrade.bow.1.riser." + riserLevel.ToString(), "", "");
				upgrade5.Category = category17;
				// ToString("00") pads the level, so level 3 gives the folder Riser_upgradeLV03.
				upgrade5.localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/bow.1/upgrades/risers/Riser_upgradeLV" + riserLevel.ToString("00") + "/prefab";
				upgrade5.level = riserLevel;
				upgrade5.localExtraIconSubdir = "../";
				Item.Dictionary[upgrade5.Id] = upgrade5;
				upgradeArray1[riserLevel - 1] = upgrade5;
				riserLevel++;
			}
			// Riser levels 1 to 5 get maxLevel 2, 3, 4, 1000 and 1000, by array index 0 to 4.
			upgradeArray1[0].maxLevel = 2;
			upgradeArray1[1].maxLevel = 3;
			upgradeArray1[2].maxLevel = 4;
			upgradeArray1[3].maxLevel = 1000;
			upgradeArray1[4].maxLevel = 1000;
			uint sightLevel = 1;
			while (sightLevel <= 5)
			{
				Upgrade upgrade7 = new Upgrade();
				upgrade7.Id = nextId++;
				upgrade7.Xmlid = localXmlid("item.upgrade.bow.1.sight." + sightLevel.ToString(), "", "");
				upgrade7.Category = category18;
				upgrade7.localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/bow.1/upgrades/sights/SIGHT_upgradeLV" + sightLevel.ToString("00") + "/prefab";
				upgrade7.level = sightLevel;
				upgrade7.localExtraIconSubdir = "../";
				Item.Dictionary[upgrade7.Id] = upgrade7;
				// Every sight part gets maxLevel 1000.
				upgrade7.maxLevel = 1000;
				sightLevel++;
			}
			uint stabilizerLevel = 1;
			while (stabilizerLevel <= 5)
			{
				Upgrade upgrade9 = new Upgrade();
				upgrade9.Id = nextId++;
				upgrade9.Xmlid = localXmlid("item.upgrade.bow.1.stabilizer." + stabilizerLevel.ToString(), "", "");
				upgrade9.Category = category19;
				upgrade9.localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/bow.1/upgrades/stabilizers/STABILIZER_upgradeLV" + stabilizerLevel.ToString("00") + "/prefab";
				upgrade9.level = stabilizerLevel;
				upgrade9.localExtraIconSubdir = "../";
				Item.Dictionary[upgrade9.Id] = upgrade9;
				// Every stabilizer part gets maxLevel 1000.
				upgrade9.maxLevel = 1000;
				stabilizerLevel++;
			}
			uint stringsLevel = 1;
			while (stringsLevel <= 5)
			{
				Upgrade upgrade11 = new Upgrade();
				upgrade11.Id = nextId++;
				upgrade11.Xmlid = localXmlid("item.upgrade.bow.1.strings." + stringsLevel.ToString(), "", "");
				upgrade11.Category = category20;
				upgrade11.localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/bow.1/upgrades/strings/";
				upgrade11.level = stringsLevel;
				Item.Dictionary[upgrade11.Id] = upgrade11;
				stringsLevel++;
			}
		}
	}
}
