/*
 * Registers one bow, its arrow ammo, two shop entries and thirty upgrade items in shared static
 * registries when define runs. Every object takes its Id from nextId, incremented once per object,
 * so the creation order fixes the Ids: six categories first, then the bow, the arrow, and
 * five-level runs for cams, limbs, riser, sight, stabilizer and strings. The bow is appended to
 * LocalLocations.region.Weapons and points back to that region, so the region must exist before
 * define is called. The arrow's shop entry links back to the bow through Related.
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
	internal class LocalBow : LocalDefinition
	{
		public LocalBow() : base()
		{
		}

		public override void define()
		{
			// Each category gets an Id and Xmlid and goes into Category.Dictionary before the bow
			// lists it in upgradable and the upgrades point to it through Category.
			Category camsCategory = new Category();
			camsCategory.Id = nextId++;
			camsCategory.Xmlid = localXmlid("upgrades.bow.1.cams", "", "");
			Category.Dictionary[camsCategory.Id] = camsCategory;
			Category limbsCategory = new Category();
			limbsCategory.Id = nextId++;
			limbsCategory.Xmlid = localXmlid("upgrades.bow.1.limbs", "", "");
			Category.Dictionary[limbsCategory.Id] = limbsCategory;
			Category riserCategory = new Category();
			riserCategory.Id = nextId++;
			riserCategory.Xmlid = localXmlid("upgrades.bow.1.riser", "", "");
			Category.Dictionary[riserCategory.Id] = riserCategory;
			Category sightCategory = new Category();
			sightCategory.Id = nextId++;
			sightCategory.Xmlid = localXmlid("upgrades.bow.1.sight", "", "");
			Category.Dictionary[sightCategory.Id] = sightCategory;
			Category stabilizerCategory = new Category();
			stabilizerCategory.Id = nextId++;
			stabilizerCategory.Xmlid = localXmlid("upgrades.bow.1.stabilizer", "", "");
			Category.Dictionary[stabilizerCategory.Id] = stabilizerCategory;
			Category stringsCategory = new Category();
			stringsCategory.Id = nextId++;
			stringsCategory.Xmlid = localXmlid("upgrades.bow.1.strings", "", "");
			Category.Dictionary[stringsCategory.Id] = stringsCategory;
			// The bow's Id follows the six category Ids: with nextId at n on entry, the categories
			// take n to n+5 and the bow takes n+6.
			Bow bow = new Bow();
			bow.Id = nextId++;
			bow.Xmlid = localXmlid("item.weapon.horn.africa.bow.1", "Bow", "");
			bow.localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/bow.1";
			bow.Loudness = 0f;
			bow.AmmoCapacity = 1;
			bow.ReloadTimeExtra = 0f;
			bow.aimingShakeInfo = new Weapon.AimingShakeInfo()
			{
				speed = 3f,
				deviation = 0.1f,
			};
			bow.ShotShakeTime = 0f;
			bow.ShotShakeHeight = 0f;
			bow.ShotShakeBackFactor = 1f;
			bow.showSingle = true;
			// One field-of-view value, 40, is the only aiming entry for the bow.
			bow.aimingFieldsOfView = new List<float>();
			bow.aimingFieldsOfView.Add(40f);
			bow.rangeInfo = new Weapon.RangeInfo()
			{
				range = new MinMax()
				{
					Min = 50f,
					Max = 100f,
				},
			};
			// All four target zones share the same 5 to 10 damage range.
			bow.damages = new Dictionary<ShootingTarget, MinMax>();
			bow.damages[ShootingTarget.HEAD] = new MinMax()
			{
				Min = 5f,
				Max = 10f,
			};
			bow.damages[ShootingTarget.HEART] = new MinMax()
			{
				Min = 5f,
				Max = 10f,
			};
			bow.damages[ShootingTarget.LUNG] = new MinMax()
			{
				Min = 5f,
				Max = 10f,
			};
			bow.damages[ShootingTarget.BODY] = new MinMax()
			{
				Min = 5f,
				Max = 10f,
			};
			// The order of this list is the order in which the six categories are attached to the
			// bow.
			bow.upgradable = new List<Category>();
			bow.upgradable.Add(camsCategory);
			bow.upgradable.Add(limbsCategory);
			bow.upgradable.Add(riserCategory);
			bow.upgradable.Add(sightCategory);
			bow.upgradable.Add(stabilizerCategory);
			bow.upgradable.Add(stringsCategory);
			Item.Dictionary[bow.Id] = bow;
			// Weapons is keyed by its current Count, so the bow takes the next index: an empty
			// collection gives key 0, and one already holding three weapons gives key 3.
			LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, bow);
			bow.region = LocalLocations.region;
			Ammo arrow = new Ammo();
			arrow.Id = nextId++;
			arrow.Xmlid = localXmlid("item.ammo.arrow.1", "Arrow", "");
			arrow.localPath = "Gfx/Items/Weapons/Ammo/arrow01/prefab";
			arrow.shots = 1;
			Item.Dictionary[arrow.Id] = arrow;
			// The arrow is attached as infiniteAmmo only after it is in Item.Dictionary under its
			// own Id.
			bow.infiniteAmmo = arrow;
			ShopItem shopBow = new ShopItem();
			shopBow.Item = bow;
			// Prices read the GOLD and SILVER entries from Item.Special, so those special items
			// must be defined before define runs; each price pairs one of them with an amount.
			shopBow.Prices.Add(new ItemRef(Item.Special[SpecialType.GOLD], 1));
			shopBow.Prices.Add(new ItemRef(Item.Special[SpecialType.SILVER], 200));
			shopBow.IsNew = true;
			ShopItem.Dictionary[shopBow.Item] = shopBow;
			ShopItem shopBowArrow = new ShopItem();
			shopBowArrow.Item = arrow;
			shopBowArrow.Prices.Add(new ItemRef(Item.Special[SpecialType.GOLD], 1));
			shopBowArrow.Prices.Add(new ItemRef(Item.Special[SpecialType.SILVER], 200));
			shopBowArrow.IsNew = false;
			ShopItem.Dictionary[shopBowArrow.Item] = shopBowArrow;
			// Only the arrow's entry gets a Related item, the bow; the bow's own entry has none.
			shopBowArrow.Related.Add(bow);
			// Levels 1 to 5 inclusive give five cams upgrades, all sharing one localPath folder
			// with no per-level suffix.
			uint camsLevel = 1;
			while (camsLevel <= 5)
			{
				Upgrade upgrade = new Upgrade();
				upgrade.Id = nextId++;
				upgrade.Xmlid = localXmlid("item.upgrade.bow.1.cams." + camsLevel.ToString(), "", "");
				upgrade.Category = camsCategory;
				upgrade.localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/bow.1/upgrades/cams/";
				upgrade.level = camsLevel;
				Item.Dictionary[upgrade.Id] = upgrade;
				camsLevel++;
			}
			uint limbsLevel = 1;
			while (limbsLevel <= 5)
			{
				Upgrade upgrade = new Upgrade();
				upgrade.Id = nextId++;
				upgrade.Xmlid = localXmlid("item.upgrade.bow.1.limbs." + limbsLevel.ToString(), "", "");
				upgrade.Category = limbsCategory;
				upgrade.localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/bow.1/upgrades/limbs/";
				upgrade.level = limbsLevel;
				Item.Dictionary[upgrade.Id] = upgrade;
				limbsLevel++;
			}
			// The array holds the riser upgrades so maxLevel can be set after the loop; the index
			// is level minus 1, so level 1 lands in risers[0].
			Upgrade[] risers = new Upgrade[5];
			uint riserLevel = 1;
			while (riserLevel <= 5)
			{
				Upgrade upgrade = new Upgrade();
				upgrade.Id = nextId++;
				upgrade.Xmlid = localXmlid("item.upgrade.bow.1.riser." + riserLevel.ToString(), "", "");
				upgrade.Category = riserCategory;
				// ToString("00") pads the level to two digits, so level 3 yields
				// Riser_upgradeLV03/prefab.
				upgrade.localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/bow.1/upgrades/risers/Riser_upgradeLV" + riserLevel.ToString("00") + "/prefab";
				upgrade.level = riserLevel;
				// The riser, sight and stabilizer parts, whose paths end in a per-level prefab
				// folder, get the "../" icon subdirectory; cams, limbs and strings do not.
				upgrade.localExtraIconSubdir = "../";
				Item.Dictionary[upgrade.Id] = upgrade;
				risers[riserLevel - 1] = upgrade;
				riserLevel++;
			}
			// Each riser gets its own maxLevel once all five exist: 2, 3 and 4 for levels 1 to 3,
			// and 1000 for levels 4 and 5.
			risers[0].maxLevel = 2;
			risers[1].maxLevel = 3;
			risers[2].maxLevel = 4;
			risers[3].maxLevel = 1000;
			risers[4].maxLevel = 1000;
			uint sightLevel = 1;
			while (sightLevel <= 5)
			{
				Upgrade upgrade = new Upgrade();
				upgrade.Id = nextId++;
				upgrade.Xmlid = localXmlid("item.upgrade.bow.1.sight." + sightLevel.ToString(), "", "");
				upgrade.Category = sightCategory;
				upgrade.localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/bow.1/upgrades/sights/SIGHT_upgradeLV" + sightLevel.ToString("00") + "/prefab";
				upgrade.level = sightLevel;
				upgrade.localExtraIconSubdir = "../";
				Item.Dictionary[upgrade.Id] = upgrade;
				// Every sight level gets maxLevel 1000, set inside the loop, so no array is
				// needed.
				upgrade.maxLevel = 1000;
				sightLevel++;
			}
			uint stabilizerLevel = 1;
			while (stabilizerLevel <= 5)
			{
				Upgrade upgrade = new Upgrade();
				upgrade.Id = nextId++;
				upgrade.Xmlid = localXmlid("item.upgrade.bow.1.stabilizer." + stabilizerLevel.ToString(), "", "");
				upgrade.Category = stabilizerCategory;
				upgrade.localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/bow.1/upgrades/stabilizers/STABILIZER_upgradeLV" + stabilizerLevel.ToString("00") + "/prefab";
				upgrade.level = stabilizerLevel;
				upgrade.localExtraIconSubdir = "../";
				Item.Dictionary[upgrade.Id] = upgrade;
				upgrade.maxLevel = 1000;
				stabilizerLevel++;
			}
			uint stringsLevel = 1;
			while (stringsLevel <= 5)
			{
				Upgrade upgrade = new Upgrade();
				upgrade.Id = nextId++;
				upgrade.Xmlid = localXmlid("item.upgrade.bow.1.strings." + stringsLevel.ToString(), "", "");
				upgrade.Category = stringsCategory;
				// As with cams and limbs, the strings path is only a folder and has no per-level
				// prefab name.
				upgrade.localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/bow.1/upgrades/strings/";
				upgrade.level = stringsLevel;
				Item.Dictionary[upgrade.Id] = upgrade;
				stringsLevel++;
			}
		}
	}
}
