/*
 * Builds the premium crossbow's static data under rifle.premium.2 keys and paths: six upgrade
 * categories, a Weapon with an empty upgradable list and a level 0 sniper Scope, five Scope tiers,
 * bolt Ammo, five muzzle tiers, and six tiers each of barrel, magazine, lock and stock. Every
 * object takes the next nextId value in creation order, 43 in all. From a start of N, the weapon
 * gets N+6, its sniper Scope N+7, the scope tiers N+8 to N+12 and the bolt N+13. Objects go into
 * the shared lookups, but no shop entries are created.
 */
using System;
using System.Collections.Generic;
using Items;
using ClientConnection.EnumTypes;


namespace LocalGame.LocalModel.LocalItems.Weapons.EastAustraliaWeapons
{
	internal class LocalCrossbowPremium : LocalDefinition
	{
		public LocalCrossbowPremium ()
		{
		}

		public override void define ()
		{
			// scopesCategory holds the muzzle key and is used by the muzzle loop. upgradesCategory
			// holds the scope key and is used by the Scope loop.
			Category scopesCategory = new Category() {
					Id = nextId++,
					Xmlid = localXmlid("upgrades.rifle.premium.2.muzzle"),
				};
			Category.Dictionary[scopesCategory.Id] = scopesCategory;

			Category upgradesCategory = new Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.rifle.premium.2.scope"),
			};
			Category.Dictionary[upgradesCategory.Id] = upgradesCategory;

			Category barrelCategory = new Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.rifle.premium.2.barrel"),
			};
			Category.Dictionary[barrelCategory.Id] = barrelCategory;

			Category magazineCategory = new Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.rifle.premium.2.magazine"),
			};
			Category.Dictionary[magazineCategory.Id] = magazineCategory;

			Category lockCategory = new Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.rifle.premium.2.lock"),
			};
			Category.Dictionary[lockCategory.Id] = lockCategory;

			Category stockCategory = new Category() {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.rifle.premium.2.stock"),
			};
			Category.Dictionary[stockCategory.Id] = stockCategory;


			// upgradable is empty, so none of the six categories above appear on this weapon,
			// though the tier loops below still file items under them.
			Weapon weapon = new Weapon() {
				Id = nextId++,
                Xmlid = localXmlid("item.weapon.horn.africa.crossbow.premium.1"),
				localPath = "Gfx/Items/Weapons/East_Australia_weapons/crossbow.premium.1/prefab",
				Loudness = 1000,
				AmmoCapacity = 5,
				ReloadTimeExtra = 0,
				aimingShakeInfo = new Weapon.AimingShakeInfo {speed = 3f, deviation = 0.1f},
				ShotShakeTime = 0,
				ShotShakeHeight = 0,
                ShotShakeBackFactor = 0,
				showSingle = true,
				rangeInfo = new Weapon.RangeInfo{ range = new MinMax {Min = 50, Max = 100}, rangeMaxFactor = 0.5f },
				spreadAngle = 60,
				upgradable = new List<Category> {},
				            
				aimingFieldsOfView = new List<float> { 40 },
	            damages = new Dictionary<ShootingTarget, MinMax>
	            {
		            { ShootingTarget.HEAD, new MinMax(){ Min = 5000, Max = 10000 } },
					{ ShootingTarget.HEART, new MinMax() { Min = 50, Max = 100 } },
					{ ShootingTarget.LUNG, new MinMax() { Min = 50, Max = 100 } },
					{ ShootingTarget.BODY, new MinMax() { Min = 50, Max = 100 } },
				},
				            };
			// The sniper Scope takes an Id from nextId but gets no Xmlid or Category. It is
			// attached to the weapon directly and is not stored in Item.Dictionary here.
			weapon.sniper = new Scope() {
				Id = nextId++,
                localExtraIconSubdir = "../",
                level = 0
            };
			


			Items.Item.Dictionary [weapon.Id] = weapon;
			// The current Count is used as the key, so the crossbow takes the next consecutive
			// slot among registered weapons.
			LocalLocations.region.Weapons.Add (LocalLocations.region.Weapons.Count, weapon);
			weapon.region = LocalLocations.region;

			#region scope
			Scope[] upgrades = new Scope[5];
			// The path suffix is the bare number, so i = 2 gives ScopeL2, unlike the two-digit
			// suffix used by the muzzles and stocks.
			for (uint i = 1; i <= 5; i++) {
				Scope upgrade = new Scope () {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.rifle.premium.2.scope." + i),
                    localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/scopes/ScopeL"+i+"/prefab",
					localExtraIconSubdir = "../",
                    Category = upgradesCategory,
					level = i,
				};
				Items.Item.Dictionary [upgrade.Id] = upgrade;
				upgrades [i - 1] = upgrade;
			}
			#endregion

			// The bolt carries one shot, like the bow's arrow.
			var bullet = new Ammo () {
				Id = nextId++,
                Xmlid = localXmlid("item.ammo.bolt.1", "Bolt"),
                localPath = "Gfx/Items/Weapons/Ammo/crossbowBolt001/prefab",
                shots = 1
            };
			Items.Item.Dictionary[bullet.Id] = bullet;
			weapon.infiniteAmmo = bullet;

			#region muzzle
			//muzzle
			for (uint i = 1; i <= 5; i++)
            {
                // Muzzle levels run 1 to 5 with a two-digit suffix, e.g. Silencer04 for i = 4.
                var upgrade = new Upgrade()
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.rifle.premium.2.muzzle." + i),
					Category = scopesCategory,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/muzzles/Silencer"+i.ToString("00")+"/prefab",
					localExtraIconSubdir = "../",
                    level = i
                };
                Items.Item.Dictionary[upgrade.Id] = upgrade;
            }
			#endregion

			#region barrel
			//barrel
            for (uint i = 0; i <= 5; i++)
            {
                // The barrel, magazine and lock tiers run levels 0 to 5, six each, and share one
                // path per category.
                var upgrade = new Upgrade()
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.rifle.premium.2.barrel." + i),
					Category = barrelCategory,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/barrels/prefab",
                    level = i
                };
                Items.Item.Dictionary[upgrade.Id] = upgrade;
            }
			#endregion

			#region magazine
			//magazine
            for (uint i = 0; i <= 5; i++)
            {
                var upgrade = new Upgrade()
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.rifle.premium.2.magazine." + i),
					Category = magazineCategory,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/magazines/prefab",
                    level = i
                };
                Items.Item.Dictionary[upgrade.Id] = upgrade;
            }
			#endregion

            #region lock
			//lock
            for (uint i = 0; i <= 5; i++)
            {
                var upgrade = new Upgrade()
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.rifle.premium.2.lock." + i),
					Category = lockCategory,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/locks/",
                    level = i
                };
                Items.Item.Dictionary[upgrade.Id] = upgrade;
            }
			#endregion

			#region stock
			//stock
			Upgrade[] upgradess = new Upgrade[6];
            // upgradess is indexed by level because the loop starts at 0, so upgradess[0] is the
            // level 0 stock.
            for (uint i = 0; i <= 5; i++)
            {
                var upgrade = new Upgrade()
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.rifle.premium.2.stock." + i),
					Category = stockCategory,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE"+i.ToString("00")+"/prefab",
					localExtraIconSubdir = "../",
                    level = i
                };
                Items.Item.Dictionary[upgrade.Id] = upgrade;
				upgradess[i] = upgrade;
            }
			// The level 0 stock gets maxLevel 1 and level 3 gets 10000. Levels 1, 2, 4 and 5 keep
			// whatever value Upgrade gives them.
			upgradess[0].maxLevel = 1;
			upgradess[3].maxLevel = 10000;
			#endregion
		}
	}
}
