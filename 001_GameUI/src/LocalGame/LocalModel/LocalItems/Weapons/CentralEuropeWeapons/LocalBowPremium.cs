/*
 * Registers the compound bow with the same structure and numbers as the basic bow, under its own
 * bow.premium.1 Xmlids and asset folders. It builds six categories, the Bow, an arrow with shop
 * entries, and five upgrade levels per category, each taking its Id from a post-increment of
 * nextId in build order. The categories come first because the Bow's upgradable list holds them.
 * The arrow's shop entry refers back to this bow through Related.
 */
using System.Collections.Generic;
using LocalGame.LocalModel.LocalItems;
using UnityEngine;
using Items;
using Model;

namespace LocalGame.LocalModel.LocalItems.Weapons.CentralEuropeWeapons
{
	class LocalBowPremium : LocalDefinition
	{
		public LocalBowPremium()
		{
		}
		public override void define ()
		{
			Category camsCat = new Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.bow.premium.1.cams")
			};
			Category.Dictionary[camsCat.Id] = camsCat;

			Category limbsCat = new Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.bow.premium.1.limbs")
			};
			Category.Dictionary[limbsCat.Id] = limbsCat;

			Category riserCat = new Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.bow.premium.1.riser")
			};
			Category.Dictionary[riserCat.Id] = riserCat;

			Category sightCat = new Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.bow.premium.1.sight")
			};
			Category.Dictionary[sightCat.Id] = sightCat;

			Category stabilizerCat = new Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.bow.premium.1.stabilizer")
			};
			Category.Dictionary[stabilizerCat.Id] = stabilizerCat;

			Category stringsCat = new Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.bow.premium.1.strings")
			};
			Category.Dictionary[stringsCat.Id] = stringsCat;
			
			// Stats, damage, range and the upgradable order match the basic bow field for field;
			// only the Xmlid and localPath differ.
			Bow bow = new Bow {
				Id = nextId++,
				Xmlid = localXmlid("item.weapon.bow.premium.1", "Compound bow"),
				localPath = "Gfx/Items/Weapons/Central_Europe_weapons/bow.premium.1",
				Loudness = 0,
				AmmoCapacity = 1,
				ReloadTimeExtra = 0,
				aimingShakeInfo = new Items.Weapon.AimingShakeInfo { speed = 3, deviation = 0.1f },
				ShotShakeTime = 0f,
				ShotShakeHeight = 0f,
				ShotShakeBackFactor = 1,
				showSingle = true,
				aimingFieldsOfView = new List<float> () { 40 },
				rangeInfo = new Weapon.RangeInfo {
					range = new MinMax {
						Min = 50,
						Max = 100
					}
				},
				damages = new Dictionary<ClientConnection.EnumTypes.ShootingTarget, MinMax> () {
					{ ClientConnection.EnumTypes.ShootingTarget.HEAD, new MinMax () { Min = 5, Max = 10 } },
					{ ClientConnection.EnumTypes.ShootingTarget.HEART, new MinMax () { Min = 5, Max = 10 } },
					{ ClientConnection.EnumTypes.ShootingTarget.LUNG, new MinMax () { Min = 5, Max = 10 } },
					{ ClientConnection.EnumTypes.ShootingTarget.BODY, new MinMax () { Min = 5, Max = 10 } }
				},
				upgradable = new List<Items.Category> () {
					camsCat,
					limbsCat,
					riserCat,
					sightCat,
					stabilizerCat,
					stringsCat
				}
			};
			Weapon.Dictionary[bow.Id] = bow;
			LocalLocations.region.Weapons.Add (LocalLocations.region.Weapons.Count, bow);
			bow.region = LocalLocations.region;
			
			// This arrow has the same Xmlid key and prefab as the basic bow's arrow but is a
			// separate Ammo with its own id, so the shop dictionary, keyed by object, gets a
			// second arrow entry.
			Ammo arrow = new Ammo {
				Id = nextId++,
				Xmlid = localXmlid("item.ammo.arrow.1", "Arrow"),
				localPath = "Gfx/Items/Weapons/Ammo/arrow01/prefab",
				shots = 1,
			};
			Ammo.Dictionary [arrow.Id] = arrow;
			bow.infiniteAmmo = arrow;

			ShopItem bowPack = new ShopItem 
			{
				Item = bow,
				Prices = {
					new ItemRef (Item.Special [SpecialType.GOLD], 1),
					new ItemRef (Item.Special [SpecialType.SILVER], 200)
				},
				IsNew = true
			};	
			ShopItem.Dictionary[bowPack.Item] = bowPack;

			// Here the arrow costs 1 gold, not the basic bow's 12; silver stays at 200.
			ShopItem arrowShopItem = new ShopItem {
				Item = arrow,
				Prices = {
					new ItemRef (Item.Special [SpecialType.GOLD], 1),
					new ItemRef (Item.Special [SpecialType.SILVER], 200)
				},
				IsNew = false
			};
			ShopItem.Dictionary[arrowShopItem.Item] = arrowShopItem;
			arrowShopItem.Related.Add(bow);

			// Cams, limbs and strings use one folder for every level of their category and set no
			// maxLevel or localExtraIconSubdir.
			for (uint level = 1; level <= 5; level++)
			{
				Upgrade upg = new Upgrade
				{ 
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.bow.premium.1.cams." + level),
					Category = camsCat,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/bow.premium.1/upgrades/cams/",
					level = level
				};
				Upgrade.Dictionary[upg.Id] = upg;
			}

			for (uint level = 1; level <= 5; level++)
			{
				Upgrade upg = new Upgrade
				{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.bow.premium.1.limbs." + level),
					Category = limbsCat,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/bow.premium.1/upgrades/limbs/",
					level = level,
				};
				Upgrade.Dictionary[upg.Id] = upg;
			}

			// Slot level - 1 holds each riser, so after the loop levels 1, 2 and 3 get maxLevel 2,
			// 3 and 4, and levels 4 and 5 get 1000.
			Upgrade[] risers = new Upgrade[5];
			for (uint level = 1; level <= 5; level++)
			{
				Upgrade upg = new Upgrade
				{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.bow.premium.1.riser." + level),
					Category = riserCat,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/bow.premium.1/upgrades/risers/Riser_upgradeLV"+level.ToString("00")+"/prefab",
					level = level,
					localExtraIconSubdir = "../"
				};
				Upgrade.Dictionary[upg.Id] = upg;
				risers [level - 1] = upg;
			}
			risers [0].maxLevel = 2;
			risers [1].maxLevel = 3;
			risers [2].maxLevel = 4;
			risers [3].maxLevel = 1000;
			risers [4].maxLevel = 1000;

			// Every sight level gets the same maxLevel of 1000, set right after it is registered.
			for (uint level = 1; level <= 5; level++)
			{
				Upgrade upg = new Upgrade
				{ 
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.bow.premium.1.sight." + level),
					Category = sightCat,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/bow.premium.1/upgrades/sights/SIGHT_upgradeLV"+level.ToString("00")+"/prefab",
					level = level,
					localExtraIconSubdir = "../"
				};
				Upgrade.Dictionary[upg.Id] = upg;
				upg.maxLevel = 1000;
			}

			for (uint level = 1; level <= 5; level++)
			{ 
				// The dictionary store and maxLevel 1000 share the initializer's closing line and
				// do the same steps as the sight loop.
				Upgrade upg = new Upgrade
				{ 
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.bow.premium.1.stabilizer." + level),
					Category = stabilizerCat,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/bow.premium.1/upgrades/stabilizers/STABILIZER_upgradeLV"+level.ToString("00")+"/prefab",
					level = level,
					localExtraIconSubdir = "../"
				};Upgrade.Dictionary[upg.Id] = upg;upg.maxLevel = 1000;
			}

			// Strings end the definition with five entries, levels 1 to 5, and no maxLevel is set
			// for them.
			for (uint level = 1; level <= 5; level++)
			{
				Upgrade upg = new Upgrade
				{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.bow.premium.1.strings." + level),
					Category = stringsCat,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/bow.premium.1/upgrades/strings/",
					level = level,
				};
				Upgrade.Dictionary[upg.Id] = upg;
			}
		}
	}
}
