/*
 * Builds the bow's static data: six upgrade categories, a Bow whose upgradable list holds all six,
 * arrow Ammo, shop entries for both, and five Upgrade tiers per category. Each object takes the
 * next nextId value in creation order, 38 in all. From a start of N, the bow gets N+6, the arrow
 * N+7, and the tiers take N+8 onward, five per category in the order cams, limbs, riser, sight,
 * stabilizer, strings. Tiers are tied to the bow through the Category instance each holds.
 */
using System;
using System.Collections.Generic;
using Items;
using ClientConnection.EnumTypes;


namespace LocalGame.LocalModel.LocalItems.Weapons.EastAustraliaWeapons
{
	internal class LocalBow : LocalDefinition
	{
		public LocalBow ()
		{
		}

		public override void define ()
		{
			Category camsCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.bow.1.cams"),
				};
			Category.Dictionary[camsCategory.Id] = camsCategory;

			Category limbsCategory = new Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.bow.1.limbs"),
			};
			Category.Dictionary[limbsCategory.Id] = limbsCategory;

			Category riserCategory = new Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.bow.1.riser"),
			};
			Category.Dictionary[riserCategory.Id] = riserCategory;

			Category sightCategory = new Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.bow.1.sight"),
			};
			Category.Dictionary[sightCategory.Id] = sightCategory;

			Category stabilizerCategory = new Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.bow.1.stabilizer"),
			};
			Category.Dictionary[stabilizerCategory.Id] = stabilizerCategory;

			Category stringsCategory = new Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.bow.1.strings"),
			};
			Category.Dictionary[stringsCategory.Id] = stringsCategory;



			// Every hit zone uses the same 5 to 10 range. rangeInfo sets no rangeMaxFactor, and
			// spreadAngle and aimingInfo are not given, so they keep Bow's defaults.
			Bow bow = new Bow() {
				Id = nextId++,
				Xmlid = localXmlid("item.weapon.east.australia.bow.1", "Bow"),
				localPath = "Gfx/Items/Weapons/East_Australia_weapons/bow.1",
				Loudness = 0,
				AmmoCapacity = 1,
				ReloadTimeExtra = 0,
				aimingShakeInfo = new Weapon.AimingShakeInfo {speed = 3f, deviation = 0.1f},
				ShotShakeTime = 0,
				ShotShakeHeight = 0,
                ShotShakeBackFactor = 1,
				showSingle = true,
				aimingFieldsOfView = new List<float> { 40 },
                rangeInfo = new Weapon.RangeInfo{ range = new MinMax {Min = 50, Max = 100}},
	            damages = new Dictionary<ShootingTarget, MinMax>
	            {
		            { ShootingTarget.HEAD, new MinMax(){ Min = 5, Max = 10 } },
					{ ShootingTarget.HEART, new MinMax(){ Min = 5, Max = 10 } },
					{ ShootingTarget.LUNG, new MinMax(){ Min = 5, Max = 10 } },
					{ ShootingTarget.BODY, new MinMax(){ Min = 5, Max = 10 } },
				},
				upgradable = new List<Category> {camsCategory, limbsCategory, riserCategory, sightCategory, stabilizerCategory, stringsCategory },
				            };
						
			Items.Item.Dictionary [bow.Id] = bow;
			// The current Count is used as the key, so the bow takes the next consecutive slot
			// after the weapons already registered.
			LocalLocations.region.Weapons.Add (LocalLocations.region.Weapons.Count, bow);
			bow.region = LocalLocations.region;



			// shots is 1 here, against 10 for the shotgun buckshot.
			var bullet = new Ammo () {
				Id = nextId++,
				Xmlid = localXmlid("item.ammo.arrow.1", "Arrow"),
				localPath = "Gfx/Items/Weapons/Ammo/arrow01/prefab",
				shots = 1
			};
			Items.Item.Dictionary[bullet.Id] = bullet;
			bow.infiniteAmmo = bullet;

			ShopItem shopWeapon = new ShopItem() {
				Item = bow,
				Prices = { 
					new ItemRef(Items.Item.Special [Model.SpecialType.GOLD], 1), 
					new ItemRef(Items.Item.Special [Model.SpecialType.SILVER], 200) 
				},
				IsNew = true,
			};
			Items.ShopItem.Dictionary[shopWeapon.Item] = shopWeapon;

			ShopItem shopBullets = new ShopItem {
				Item = bullet,
				Prices = { 
					new ItemRef(Items.Item.Special [Model.SpecialType.GOLD], 1), 
					new ItemRef(Items.Item.Special [Model.SpecialType.SILVER], 200) 
				},
				IsNew = false,
			};
			Items.ShopItem.Dictionary[shopBullets.Item] = shopBullets;
				
			// Only the ammo entry lists the bow as related; the bow entry's Related is left as is.
			// Neither entry is added to a shop subcategory here.
			shopBullets.Related.Add (bow);


			#region upgrades


			//cams
			for (uint i = 1; i <= 5; i++) {
				// The cams, limbs and strings tiers share one folder path per category. The riser,
				// sight and stabilizer tiers get per-level prefabs with a two-digit suffix, e.g.
				// LV02 for i = 2.
				var upgrade = new Upgrade () {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.bow.1.cams." + i),
					Category = camsCategory,
					localPath = "Gfx/Items/Weapons/East_Australia_weapons/bow.1/upgrades/cams/",
					level = i
				};
				Items.Item.Dictionary [upgrade.Id] = upgrade;
			}

			//limbs
			for (uint i = 1; i <= 5; i++) {
				var upgrade = new Upgrade () {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.bow.1.limbs." + i),
					Category = limbsCategory,
					localPath = "Gfx/Items/Weapons/East_Australia_weapons/bow.1/upgrades/limbs/",
					level = i
				};
				Items.Item.Dictionary [upgrade.Id] = upgrade;
			}

			//riser
			Upgrade[] riserUpgrades = new Upgrade[5];
			for (uint i = 1; i <= 5; i++) {
				var upgrade = new Upgrade () {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.bow.1.riser." + i),
					Category = riserCategory,
					localPath = "Gfx/Items/Weapons/East_Australia_weapons/bow.1/upgrades/risers/Riser_upgradeLV" + i.ToString ("00") + "/prefab",
					level = i,
					localExtraIconSubdir = "../",
				};
				Items.Item.Dictionary [upgrade.Id] = upgrade;
				// riserUpgrades[k] holds level k+1. Because of that offset, the lines below give
				// level 1 maxLevel 2, level 2 maxLevel 3, level 3 maxLevel 4, and levels 4 and 5
				// maxLevel 1000.
				riserUpgrades [i - 1] = upgrade;
			}
			riserUpgrades [0].maxLevel = 2;
			riserUpgrades [1].maxLevel = 3;
			riserUpgrades [2].maxLevel = 4;
			riserUpgrades [3].maxLevel = 1000;
			riserUpgrades [4].maxLevel = 1000;


			//sight
			for (uint i = 1; i <= 5; i++) {
				var upgrade = new Upgrade () {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.bow.1.sight." + i),
					Category = sightCategory,
					localPath = "Gfx/Items/Weapons/East_Australia_weapons/bow.1/upgrades/sights/SIGHT_upgradeLV" + i.ToString ("00") + "/prefab",
					level = i,
					localExtraIconSubdir = "../",
				};
				Items.Item.Dictionary [upgrade.Id] = upgrade;
				// Every sight tier gets maxLevel 1000, set after the item is stored in the lookup.
				upgrade.maxLevel = 1000;
			}

			//stabilizer
			for (uint i = 1; i <= 5; i++) {
				var upgrade = new Upgrade () {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.bow.1.stabilizer." + i),
					Category = stabilizerCategory,
					localPath = "Gfx/Items/Weapons/East_Australia_weapons/bow.1/upgrades/stabilizers/STABILIZER_upgradeLV" + i.ToString ("00") + "/prefab",
					level = i,
					localExtraIconSubdir = "../",
				};
				Items.Item.Dictionary [upgrade.Id] = upgrade;
				// Stabilizer tiers match the sight tiers and all get maxLevel 1000, unlike the
				// riser tiers, which step up from 2.
				upgrade.maxLevel = 1000;
			}

			//strings
			for (uint i = 1; i <= 5; i++) {
				// The strings tiers come last, so from a start of N they take Ids N+33 to N+37.
				var upgrade = new Upgrade () {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.bow.1.strings." + i),
					Category = stringsCategory,
					localPath = "Gfx/Items/Weapons/East_Australia_weapons/bow.1/upgrades/strings/",
					level = i
				};
				Items.Item.Dictionary [upgrade.Id] = upgrade;
			}

			#endregion
		}
	}
}
