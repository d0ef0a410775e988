/*
 * Registers a bow: six upgrade categories, the Bow item, its arrow ammo, shop entries for bow and
 * arrow, and five upgrade levels per category. Ids come from nextId by post-increment in the order
 * objects are created, so they are consecutive here and reordering blocks changes them. The bow is
 * appended to LocalLocations.region, and the shop prices read Item.Special, so both must be filled
 * before define runs. Riser, sight and stabilizer upgrades also get a maxLevel set after they are
 * created.
 */
using System.Collections.Generic;
using ClientConnection.EnumTypes;
using Items;
using Model;

namespace LocalGame.LocalModel.LocalItems.Weapons.SouthAmericaWeapons
{
	class LocalBow : LocalDefinition
	{
		public LocalBow ()
		{
		}

		/// <summary>
		/// Categories are built first because the bow's upgradable list and each upgrade item share
		/// these same Category objects.
		/// </summary>
		public override void define ()
		{
			var upgradeCams = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.bow.1.cams") };
			Category.Dictionary [upgradeCams.Id] = upgradeCams;
			var upgradeLimbs = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.bow.1.limbs") };
			Category.Dictionary [upgradeLimbs.Id] = upgradeLimbs;
			var upgradeRiser = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.bow.1.riser") };
			Category.Dictionary [upgradeRiser.Id] = upgradeRiser;
			var upgradeSight = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.bow.1.sight") };
			Category.Dictionary [upgradeSight.Id] = upgradeSight;
			var upgradeStabilizer = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.bow.1.stabilizer") };
			Category.Dictionary [upgradeStabilizer.Id] = upgradeStabilizer;
			var upgradeString = new Category { Id = nextId++, Xmlid = localXmlid ("upgrades.bow.1.strings") };
			Category.Dictionary [upgradeString.Id] = upgradeString;

			// This definition sets no spreadAngle or rangeMaxFactor, so those keep whatever
			// default the type gives them.
			Bow bow = new Bow {
				Id = nextId++,
				Xmlid = localXmlid ("item.weapon.south.america.bow.1", "Bow"),
				localPath = "Gfx/Items/Weapons/South_America_weapons/bow.1",
				Loudness = 0f,
				AmmoCapacity = 1,
				ReloadTimeExtra = 0f,
				aimingShakeInfo = new Weapon.AimingShakeInfo { speed = 3f, deviation = 0.1f },
				ShotShakeTime = 0f,
				ShotShakeHeight = 0f,
				ShotShakeBackFactor = 1f,
				showSingle = true,
				aimingFieldsOfView = new List<float> { 40f },
				rangeInfo = new Weapon.RangeInfo { range = new MinMax { Min = 50f, Max = 100f } },
				damages = new Dictionary<ShootingTarget, MinMax> {
					{
						ShootingTarget.HEAD,
						new MinMax {
							Min = 5f,
							Max = 10f
						}
					},
					{
						ShootingTarget.HEART,
						new MinMax {
							Min = 5f,
							Max = 10f
						}
					},
					{
						ShootingTarget.LUNG,
						new MinMax {
							Min = 5f,
							Max = 10f
						}
					},
					{
						ShootingTarget.BODY,
						new MinMax {
							Min = 5f,
							Max = 10f
						}
					}
				},
				upgradable = new List<Category> { upgradeCams, upgradeLimbs, upgradeRiser, upgradeSight, upgradeStabilizer, upgradeString }
			};
			Item.Dictionary [bow.Id] = bow;
			// Keyed by the region's weapon count before the insert, so the bow lands on the next
			// free index, e.g. key 4 when four weapons are already there.
			LocalLocations.region.Weapons.Add (LocalLocations.region.Weapons.Count, bow);
			bow.region = LocalLocations.region;

			//Ammo
			var ammo = new Ammo {
				Id = nextId++,
				Xmlid = localXmlid ("item.ammo.arrow.1", "Arrow"),
				localPath = "Gfx/Items/Weapons/Ammo/arrow01/prefab",
				shots = 1
			};
			Item.Dictionary [ammo.Id] = ammo;
			// Arrows are the bow's only ammo link; shots is 1, as is the bow's AmmoCapacity.
			bow.infiniteAmmo = ammo;

			//ShopItems
			var shopItemWeapon = new ShopItem {
				Item = bow,
				Prices = { new ItemRef (Item.Special [SpecialType.GOLD], 1), new ItemRef (Item.Special [SpecialType.SILVER], 200) },
				IsNew = true
			};
			// Shop entries are keyed by the item object, not its id. Prices uses a collection
			// initializer, which calls Add on the collection the getter already returns instead of
			// replacing it, so ShopItem must create that collection itself; both entries cost 1
			// gold plus 200 silver.
			ShopItem.Dictionary [shopItemWeapon.Item] = shopItemWeapon;
			var shopItemAmmo = new ShopItem {
				Item = ammo,
				Prices = { new ItemRef (Item.Special [SpecialType.GOLD], 1), new ItemRef (Item.Special [SpecialType.SILVER], 200) },
				IsNew = false
			};
			ShopItem.Dictionary [shopItemAmmo.Item] = shopItemAmmo;
			// Links the arrow shop entry back to the bow; the bow entry gets no reverse link.
			shopItemAmmo.Related.Add (bow);

			//Upgrades
			for (uint i = 1; i <= 5; ++i) {
				// Cams, limbs and strings point all five levels at one folder per category, with
				// no per-level prefab name.
				var cams = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.bow.1.cams." + i),
					Category = upgradeCams,
					localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/bow.1/upgrades/cams/",
					level = i
				};
				Item.Dictionary [cams.Id] = cams;
			}

			for (uint i = 1; i <= 5; ++i) {
				var limbs = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.bow.1.limbs." + i),
					Category = upgradeLimbs,
					localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/bow.1/upgrades/limbs/",
					level = i
				};
				Item.Dictionary [limbs.Id] = limbs;
			}

			var risers = new Upgrade[5];
			for (uint i = 1; i <= 5; ++i) {
				// Risers get a padded per-level folder, so i = 2 gives Riser_upgradeLV02; each is
				// kept in risers so maxLevel can be set per index below.
				var risier = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.bow.1.riser." + i),
					Category = upgradeRiser,
					localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/bow.1/upgrades/risers/Riser_upgradeLV" + i.ToString ("00") + "/prefab",
					level = i,
					localExtraIconSubdir = "../"
				};
				Item.Dictionary [risier.Id] = risier;
				risers [i - 1] = risier;
			}
			// Index is level minus one, so the level-1 riser gets maxLevel 2, level 2 gets 3,
			// level 3 gets 4, and levels 4 and 5 get 1000.
			risers [0].maxLevel = 2;
			risers [1].maxLevel = 3;
			risers [2].maxLevel = 4;
			risers [3].maxLevel = 1000;
			risers [4].maxLevel = 1000;

			for (uint i = 1; i <= 5; ++i) {
				var sight = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.bow.1.sight." + i),
					Category = upgradeSight,
					localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/bow.1/upgrades/sights/SIGHT_upgradeLV" + i.ToString ("00") + "/prefab",
					level = i,
					localExtraIconSubdir = "../"
				};
				Item.Dictionary [sight.Id] = sight;
				// Every sight, like every stabilizer below, gets maxLevel 1000; cams, limbs and
				// strings keep whatever default maxLevel has.
				sight.maxLevel = 1000;
			}

			for (uint i = 1; i <= 5; ++i) {
				var stabilizer = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.bow.1.stabilizer." + i),
					Category = upgradeStabilizer,
					localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/bow.1/upgrades/stabilizers/STABILIZER_upgradeLV" + i.ToString ("00") + "/prefab",
					level = i,
					localExtraIconSubdir = "../"
				};
				Item.Dictionary [stabilizer.Id] = stabilizer;
				stabilizer.maxLevel = 1000;
			}

			for (uint i = 1; i <= 5; ++i) {
				var strings = new Upgrade {
					Id = nextId++,
					Xmlid = localXmlid ("item.upgrade.bow.1.strings." + i),
					Category = upgradeString,
					localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/bow.1/upgrades/strings/",
					level = i
				};
				Item.Dictionary [strings.Id] = strings;
			}
		}
	}
}
