/*
 * Registers one bow, its arrow ammo, their shop entries and thirty upgrade items into shared
 * static registries. define() takes every id from LocalDefinition.nextId, so the order of creation
 * fixes the ids: six categories first, then the bow, the arrow and the upgrades. Categories are
 * built before the bow lists them as upgradable and before each upgrade points at one. The bow
 * also joins the current LocalLocations.region, and the arrow's shop entry lists the bow as
 * related.
 */
using System;
using System.Collections.Generic;
using Model;
using Items;
using UnityEngine;


namespace LocalGame.LocalModel.LocalItems.Weapons
{
	namespace EastSiberiaWeapons
	{
		/// <summary>
		/// A LocalDefinition whose only work is done in define(); the constructor does nothing.
		/// </summary>
		internal class LocalBow : LocalDefinition
		{
			#region implemented abstract members of LocalDefinition

			public LocalBow()
			{
			}

			/// <summary>
			/// Each call takes 38 ids from nextId: 6 categories, the bow, the arrow and 30
			/// upgrades. A second call would register a separate bow with fresh ids and add it to
			/// the region again.
			/// </summary>
			public override void define()
			{
				Category bowCamsCategory = new Category() { Id = LocalDefinition.nextId++,
					Xmlid = LocalDefinition.localXmlid("upgrades.bow.1.cams", string.Empty, string.Empty) };
				// Each category is stored under its own id; the five below follow the same
				// pattern.
				Category.Dictionary[bowCamsCategory.Id] = bowCamsCategory;
				
				Category bowLimbsCategory = new Category() { Id = LocalDefinition.nextId++,
					Xmlid = LocalDefinition.localXmlid("upgrades.bow.1.limbs", string.Empty, string.Empty) };
				Category.Dictionary[bowLimbsCategory.Id] = bowLimbsCategory;
				
				Category bowRiserCategory = new Category() { Id = LocalDefinition.nextId++,
					Xmlid = LocalDefinition.localXmlid("upgrades.bow.1.riser", string.Empty, string.Empty) };
				Category.Dictionary[bowRiserCategory.Id] = bowRiserCategory;
				
				Category bowSightCategory = new Category() { Id = LocalDefinition.nextId++,
					Xmlid = LocalDefinition.localXmlid("upgrades.bow.1.sight", string.Empty, string.Empty) };
				Category.Dictionary[bowSightCategory.Id] = bowSightCategory;
				
				Category bowStabilizerCategory = new Category() { Id = LocalDefinition.nextId++,
					Xmlid = LocalDefinition.localXmlid("upgrades.bow.1.stabilizer", string.Empty, string.Empty) };
				Category.Dictionary[bowStabilizerCategory.Id] = bowStabilizerCategory;
				
				Category bowStringsCategory = new Category() { Id = LocalDefinition.nextId++,
					Xmlid = LocalDefinition.localXmlid("upgrades.bow.1.strings", string.Empty, string.Empty) };
				Category.Dictionary[bowStringsCategory.Id] = bowStringsCategory;

				Bow bow = new Bow();
				// The bow's id comes after the six categories. If nextId was 100 on entry, the
				// categories get 100 to 105 and the bow gets 106.
				bow.Id = LocalDefinition.nextId++;
				bow.Xmlid = LocalDefinition.localXmlid("item.weapon.east.siberia.bow.1", "Bow", string.Empty);
				bow.localPath = "Gfx/Items/Weapons/East_Siberia_weapons/bow.1";
				bow.Loudness = 0;
				bow.AmmoCapacity = 1;
				bow.ReloadTimeExtra = 0f;
				bow.aimingShakeInfo = new Weapon.AimingShakeInfo() { speed = 3f, deviation = 0.1f };
				bow.ShotShakeTime = 0f;
				bow.ShotShakeHeight = 0f;
				bow.ShotShakeBackFactor = 1f;
				bow.showSingle = true;
				bow.aimingFieldsOfView = new List<float>() { 40f };
				bow.rangeInfo = new Weapon.RangeInfo() { range = new MinMax() { Min = 50, Max = 100 } };
				// Every listed target gets the same 5 to 10 range, so the hit location does not
				// change the damage bounds here.
				bow.damages = new Dictionary<ClientConnection.EnumTypes.ShootingTarget, MinMax>()
				{
					{ClientConnection.EnumTypes.ShootingTarget.HEAD,new MinMax() { Min = 5, Max = 10 }},
					{ClientConnection.EnumTypes.ShootingTarget.HEART,new MinMax() { Min = 5, Max = 10 }},
					{ClientConnection.EnumTypes.ShootingTarget.LUNG,new MinMax() { Min = 5, Max = 10 }},
					{ClientConnection.EnumTypes.ShootingTarget.BODY,new MinMax() { Min = 5, Max = 10 }},
				};
				// The categories are listed in the same order they were created.
				bow.upgradable = new List<Category>()
				{
					bowCamsCategory,
					bowLimbsCategory,
					bowRiserCategory,
					bowSightCategory,
					bowStabilizerCategory,
					bowStringsCategory
				};
				Item.Dictionary[bow.Id] = bow;
				// The key is the current count. If the existing keys are 0 to n-1, the bow lands
				// at n; with two weapons already present, it gets key 2.
				LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, bow);
				bow.region = LocalLocations.region;

				// The arrow takes the next id after the bow, 107 in the example above.
				Ammo bowBullets = new Ammo(){Id = LocalDefinition.nextId++,
					Xmlid = LocalDefinition.localXmlid("item.ammo.arrow.1", "Arrow", string.Empty),
					localPath = "Gfx/Items/Weapons/Ammo/arrow01/prefab",
					shots = 1
				};
				Item.Dictionary[bowBullets.Id] = bowBullets;
				// The bow's infiniteAmmo points at the same Ammo object that was just registered.
				bow.infiniteAmmo = bowBullets;

				// Prices = { ... } has no new, so it adds to the collection the ShopItem already
				// holds; that collection must exist after construction.
				ShopItem shopBow = new ShopItem()
				{
					Item = bow,
					Prices = { new ItemRef(Item.Special[SpecialType.GOLD], 1), new ItemRef(Item.Special[SpecialType.SILVER], 200) },
					IsNew = true
				};
				// Shop entries are keyed by the item object itself, not by its id.
				ShopItem.Dictionary[shopBow.Item] = shopBow;

				ShopItem shopBowArrow = new ShopItem() 
				{
					Item = bowBullets,
					Prices = { new ItemRef(Item.Special[SpecialType.GOLD], 1), new ItemRef(Item.Special[SpecialType.SILVER], 200) },
					IsNew = false
				};
				ShopItem.Dictionary[shopBowArrow.Item] = shopBowArrow;
				// The arrow's entry lists the bow as related; the bow's own entry is given no
				// related items.
				shopBowArrow.Related.Add(bow);

				//========================================================================
				// CREATING UPGRADES
				//========================================================================
				for (uint i = 1; i <= 5; i++)
				{
					// Cams upgrades share one folder for all five levels and set no
					// localExtraIconSubdir. Limbs and strings below are built the same way.
					Upgrade upgrade = new Upgrade() { Id = LocalDefinition.nextId++,
						Xmlid = LocalDefinition.localXmlid("item.upgrade.bow.1.cams." + i, string.Empty, string.Empty),
						Category = bowCamsCategory,
						localPath = "Gfx/Items/Weapons/East_Siberia_weapons/bow.1/upgrades/cams/",
						level = i
					};
					
					Item.Dictionary[upgrade.Id] = upgrade;
				}
				
				for (uint i = 1; i <= 5; i++)
				{
					Upgrade upgrade = new Upgrade() { Id = LocalDefinition.nextId++,
						Xmlid = LocalDefinition.localXmlid("item.upgrade.bow.1.limbs." + i, string.Empty, string.Empty),
						Category = bowLimbsCategory,
						localPath = "Gfx/Items/Weapons/East_Siberia_weapons/bow.1/upgrades/limbs/",
						level = i
					};
					
					Item.Dictionary[upgrade.Id] = upgrade;
				}

				// The risers are kept in this array so that maxLevel can be set per level after
				// the loop; index i-1 puts level 1 in slot 0.
				Upgrade[] riserUpgradeLevels = new Upgrade[5];
				for (uint i = 1; i <= 5; i++)
				{
					Upgrade upgrade = new Upgrade() { Id = LocalDefinition.nextId++,
						Xmlid = LocalDefinition.localXmlid("item.upgrade.bow.1.riser." + i, string.Empty, string.Empty),
						Category = bowRiserCategory,
						localPath = "Gfx/Items/Weapons/East_Siberia_weapons/bow.1/upgrades/risers/Riser_upgradeLV" + i.ToString("00") + "/prefab",
						level = i,
						localExtraIconSubdir = "../"
					};

					Item.Dictionary[upgrade.Id] = upgrade;
					riserUpgradeLevels[i-1] = upgrade;
				}
				// Riser levels 1 to 3 get maxLevel 2, 3 and 4; levels 4 and 5 both get 1000.
				riserUpgradeLevels[0].maxLevel = 2;
				riserUpgradeLevels[1].maxLevel = 3;
				riserUpgradeLevels[2].maxLevel = 4;
				riserUpgradeLevels[3].maxLevel = 1000;
				riserUpgradeLevels[4].maxLevel = 1000;

				for (uint i = 1; i <= 5; i++)
				{
					Upgrade upgrade = new Upgrade() { Id = LocalDefinition.nextId++,
								Xmlid = LocalDefinition.localXmlid("item.upgrade.bow.1.sight." + i, string.Empty, string.Empty),
								Category = bowSightCategory,
								localPath = "Gfx/Items/Weapons/East_Siberia_weapons/bow.1/upgrades/sights/SIGHT_upgradeLV" + i.ToString("00") + "/prefab",
								level = i,
								localExtraIconSubdir = "../"
							};
					Item.Dictionary[upgrade.Id] = upgrade;
					// maxLevel is set after registration on the same object, so the dictionary
					// entry carries the value. Every sight level gets 1000.
					upgrade.maxLevel = 1000;
				}
				
				for (uint i = 1; i <= 5; i++)
				{
					Upgrade upgrade = new Upgrade() { Id = LocalDefinition.nextId++,
								Xmlid = LocalDefinition.localXmlid("item.upgrade.bow.1.stabilizer." + i, string.Empty, string.Empty),
								Category = bowStabilizerCategory,
								localPath = "Gfx/Items/Weapons/East_Siberia_weapons/bow.1/upgrades/stabilizers/STABILIZER_upgradeLV" + i.ToString("00") + "/prefab",
								level = i,
								localExtraIconSubdir = "../"
							};
					Item.Dictionary[upgrade.Id] = upgrade;
					// As with sights, every stabilizer level gets maxLevel 1000.
					upgrade.maxLevel = 1000;
				}
				
				for (uint i = 1; i <= 5; i++)
				{
					// Strings use one shared folder with no per-level prefab, as cams and limbs
					// do; maxLevel is left unset.
					Upgrade upgrade = new Upgrade() { Id = LocalDefinition.nextId++,
						Xmlid = LocalDefinition.localXmlid("item.upgrade.bow.1.strings." + i, string.Empty, string.Empty),
						Category = bowStringsCategory,
						localPath = "Gfx/Items/Weapons/East_Siberia_weapons/bow.1/upgrades/strings/",
						level = i
					};
					
					Item.Dictionary[upgrade.Id] = upgrade;
				}
			}

			#endregion
		}
	}
}
