/*
 * Registers the basic bow: six upgrade categories, the Bow weapon, its arrow ammo, shop entries
 * for the bow and the arrow, and five levels of upgrade in each category. Every Id comes from a
 * post-increment of nextId, so ids follow the build order inside define. The categories must exist
 * before the Bow, because its upgradable list holds them. The arrow must exist before infiniteAmmo
 * and the arrow's shop entry can refer to it. Shop entries are keyed by the item object itself,
 * not by its id.
 */
using System;
using System.Collections.Generic;
using LocalGame.LocalModel.LocalItems;
using UnityEngine;
using Items;
using Model;

namespace LocalGame.LocalModel.LocalItems.Weapons.CentralEuropeWeapons
{
	class LocalBow : LocalDefinition
	{
		public LocalBow()
		{
		}
		public override void define ()
		{
			Category camsCat = new Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.bow.1.cams")
			};
			Category.Dictionary[camsCat.Id] = camsCat;

			Category limbsCat = new Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.bow.1.limbs")
			};
			Category.Dictionary[limbsCat.Id] = limbsCat;

			Category riserCat = new Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.bow.1.riser")
			};
			Category.Dictionary[riserCat.Id] = riserCat;

			Category sightCat = new Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.bow.1.sight")
			};
			Category.Dictionary[sightCat.Id] = sightCat;

			Category stabilizerCat = new Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.bow.1.stabilizer")
			};
			Category.Dictionary[stabilizerCat.Id] = stabilizerCat;

			Category stringsCat = new Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.bow.1.strings")
			};
			Category.Dictionary[stringsCat.Id] = stringsCat;
			
			// Loudness 0 and zero shot shake set the bow apart from the shotgun; all four listed
			// targets share a damage range of 5–10, and rangeMaxFactor is left unset.
			Bow bow = new Bow {
				Id = nextId++,
				Xmlid = localXmlid("item.weapon.bow.1", "Bow"),
				localPath = "Gfx/Items/Weapons/Central_Europe_weapons/bow.1",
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
			// As with other weapons, the count before insertion becomes the key; the bow then
			// keeps a reference to the region it was added to.
			LocalLocations.region.Weapons.Add (LocalLocations.region.Weapons.Count, bow);
			bow.region = LocalLocations.region;
			
			Ammo arrow = new Ammo {
				Id = nextId++,
				Xmlid = localXmlid("item.ammo.arrow.1", "Arrow"),
				localPath = "Gfx/Items/Weapons/Ammo/arrow01/prefab",
				shots = 1,
			};
			Ammo.Dictionary [arrow.Id] = arrow;
			bow.infiniteAmmo = arrow;

			// Prices = { ... } is a collection initializer, so it calls Add on the Prices
			// collection the ShopItem already has instead of replacing it; that collection must
			// not be null.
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


			// The arrow costs 12 gold against the bow's 1, and both cost 200 silver; Related.Add
			// then links the arrow's shop entry to the bow.
			ShopItem arrowShopItem = new ShopItem {
				Item = arrow,
				Prices = {
					new ItemRef (Item.Special [SpecialType.GOLD], 12),
					new ItemRef (Item.Special [SpecialType.SILVER], 200)
				},
				IsNew = false
			};
			ShopItem.Dictionary[arrowShopItem.Item] = arrowShopItem;
			arrowShopItem.Related.Add(bow);

			// Cams, limbs and strings use one folder for every level of their category and set no
			// maxLevel or localExtraIconSubdir, unlike risers, sights and stabilizers.
			for (uint level = 1; level <= 5; level++)
			{
				Upgrade upg = new Upgrade
				{ 
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.bow.1.cams." + level),
					Category = camsCat,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/bow.1/upgrades/cams/",
					level = level
				};
				Upgrade.Dictionary[upg.Id] = upg;
			}

			for (uint level = 1; level <= 5; level++)
			{
				Upgrade upg = new Upgrade
				{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.bow.1.limbs." + level),
					Category = limbsCat,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/bow.1/upgrades/limbs/",
					level = level,
				};
				Upgrade.Dictionary[upg.Id] = upg;
			}

			// Risers are kept at level - 1 so their maxLevel can be set after the loop: level 1
			// gets 2, level 2 gets 3, level 3 gets 4, and levels 4 and 5 get 1000.
			Upgrade[] risers = new Upgrade[5];
			for (uint level = 1; level <= 5; level++)
			{
				// ToString("00") pads the level, so level 4 builds the path
				// "Riser_upgradeLV04/prefab".
				Upgrade upg = new Upgrade
				{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.bow.1.riser." + level),
					Category = riserCat,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/bow.1/upgrades/risers/Riser_upgradeLV"+level.ToString("00")+"/prefab",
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

			// Each sight gets maxLevel 1000 right after it is registered, so all five levels carry
			// the same value.
			for (uint level = 1; level <= 5; level++)
			{
				Upgrade upg = new Upgrade
				{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.bow.1.sight." + level),
					Category = sightCat,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/bow.1/upgrades/sights/SIGHT_upgradeLV"+level.ToString("00")+"/prefab",
					level = level,
					localExtraIconSubdir = "../"

				};
				Upgrade.Dictionary[upg.Id] = upg;
				upg.maxLevel = 1000;
			}

			for (uint level = 1; level <= 5; level++)
			{ 
				// The dictionary store and the maxLevel of 1000 sit on the initializer's closing
				// line; the loop does the same steps as the sight loop.
				Upgrade upg = new Upgrade
				{ 
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.bow.1.stabilizer." + level),
					Category = stabilizerCat,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/bow.1/upgrades/stabilizers/STABILIZER_upgradeLV"+level.ToString("00")+"/prefab",
					level = level,
					localExtraIconSubdir = "../"
				};Upgrade.Dictionary[upg.Id] = upg;upg.maxLevel = 1000;
			}

			for (uint level = 1; level <= 5; level++)
			{
				Upgrade upg = new Upgrade
				{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.bow.1.strings." + level),
					Category = stringsCat,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/bow.1/upgrades/strings/",
					level = level,
				};
				Upgrade.Dictionary[upg.Id] = upg;
			}
		}
	}
}
