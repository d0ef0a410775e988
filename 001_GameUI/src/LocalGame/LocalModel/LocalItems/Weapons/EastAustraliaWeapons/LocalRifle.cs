/*
 * Registers the first east-australia rifle together with its upgrade catalogue in the static
 * lookup tables when define() runs. Six upgrade categories come first, then the weapon, which
 * carries its own level-0 scope in the sniper field, then an ammo item and numbered scope,
 * silencer, barrel, magazine, lock and stock upgrades bound to those categories. Every category
 * and item draws its Id from nextId++ in creation order, and one call uses 43 Ids. Each upgrade
 * kind carries a fixed order value, and some lock and stock levels get a maxLevel override after
 * their loops.
 */
using System;
using System.Collections.Generic;
using Type = System.Type;
using Items;
using UnityEngine;
using ClientConnection.EnumTypes;


namespace LocalGame.LocalModel.LocalItems.Weapons.EastAustraliaWeapons
{
    /// <summary>
    /// Definition for the rifle registered under "item.weapon.east.australia.rifle.1", with every
    /// category, upgrade and asset path under the east.australia.rifle.1 prefix.
    /// </summary>
    class LocalRifle : LocalDefinition
    {
        public LocalRifle() : base()
        {
        }

        /// <summary>
        /// The block order fixes the Ids: with a counter of n on entry, categories take n to n+5,
        /// the weapon n+6, the sniper scope n+7, scopes 1 to 5 n+8 to n+12, ammo n+13, silencers
        /// n+14 to n+18, then six each of barrels, magazines, locks and stocks up to n+42.
        /// </summary>
        public override void define()
        {
            #region categories defined

            // Created first because the weapon's upgradable list and every upgrade below hold
            // references to these exact instances.
            Category muzzleCategory;
            muzzleCategory = new Category
            {
                Id = nextId++,
                Xmlid = LocalDefinition.localXmlid("upgrades.east.australia.rifle.1.muzzle"),
            };
            // Assignment through the indexer overwrites an existing entry with the same Id instead
            // of failing.
            Category.Dictionary[muzzleCategory.Id] = muzzleCategory;

            Category scopeCategory;
            scopeCategory = new Category
            {
                Id = nextId++,
                Xmlid = LocalDefinition.localXmlid("upgrades.east.australia.rifle.1.scope"),
            };
            Category.Dictionary[scopeCategory.Id] = scopeCategory;

            Category barrelCategory;
            barrelCategory = new Category
            {
                Id = nextId++,
                Xmlid = LocalDefinition.localXmlid("upgrades.east.australia.rifle.1.barrel"),
            };
            Category.Dictionary[barrelCategory.Id] = barrelCategory;

            Category magazineCategory;
            magazineCategory = new Category
            {
                Id = nextId++,
                Xmlid = LocalDefinition.localXmlid("upgrades.east.australia.rifle.1.magazine"),
            };
            Category.Dictionary[magazineCategory.Id] = magazineCategory;

            Category lockCategory;
            lockCategory = new Category
            {
                Id = nextId++,
                Xmlid = LocalDefinition.localXmlid("upgrades.east.australia.rifle.1.lock"),
            };
            Category.Dictionary[lockCategory.Id] = lockCategory;

            Category stockCategory;
            stockCategory = new Category
            {
                Id = nextId++,
                Xmlid = LocalDefinition.localXmlid("upgrades.east.australia.rifle.1.stock"),
            };
            Category.Dictionary[stockCategory.Id] = stockCategory;

            #endregion


            #region weapon defined

            // Object initializers assign members in written order, so the weapon's Id is drawn
            // before the nested sniper scope's, which makes the weapon n+6 and the scope n+7.
            Weapon rifle =
            new Weapon
            {
                Id = nextId++,
                Xmlid = LocalDefinition.localXmlid("item.weapon.east.australia.rifle.1"),
                localPath = "Gfx/Items/Weapons/East_Australia_weapons/rifle.1/prefab",

                Loudness = 1000,
                AmmoCapacity = 6,
                ReloadTimeExtra = 0.5f,
                aimingShakeInfo = new Weapon.AimingShakeInfo()
                {
                    speed = 3,
                    deviation = 0.1f
                },
                ShotShakeTime = 0.1f,
                ShotShakeHeight = 0.5f, // 1 is too much for fast shot
                ShotShakeBackFactor = 2, //1 - 3
                showSingle = true,
                rangeInfo = new Weapon.RangeInfo()
                {
                    range = new MinMax() {Min = 50, Max = 100},
                    rangeMaxFactor = 0.5f,
                },
                spreadAngle = 60,
                sniper = new Scope
                {
                    Id = nextId++,
                    Xmlid = LocalDefinition.localXmlid("item.upgrade.east.australia.rifle.1.scope.0"),
                    localPath = "Gfx/Items/Weapons/East_Australia_weapons/rifle.1/upgrades/scopes/scope0/prefab",
                    localExtraIconSubdir = "../",
                    Category = scopeCategory,
                    level = 0,
                    order = 4,
                },

                upgradable = new List<Category>()
                {
                    muzzleCategory,
                    scopeCategory,
                    barrelCategory,
                    magazineCategory,
                    lockCategory,
                    stockCategory,
                },

                aimingFieldsOfView = new List<float>() {5, 10, 15},

                damages = new Dictionary<ShootingTarget, MinMax>
                {
                    {ShootingTarget.HEAD, new MinMax() {Min = 5000, Max = 10000}},
                    {ShootingTarget.HEART, new MinMax() {Min = 50, Max = 100}},
                    {ShootingTarget.LUNG, new MinMax() {Min = 50, Max = 100}},
                    {ShootingTarget.BODY, new MinMax() {Min = 50, Max = 100}}
                }
            };

            // The sniper scope built inside the weapon's initializer is not stored in
            // Item.Dictionary here; it is held by rifle.sniper.
            Item.Dictionary[rifle.Id] = rifle;
            // The key is the entry count before insertion, so this weapon takes the next
            // consecutive slot; with three weapons already present under keys 0 to 2 it gets key
            // 3.
            LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, rifle);
            // Points the weapon back at the region whose Weapons table now holds it.
            rifle.region = LocalLocations.region;

            #endregion

            #region scopes defined

            // Scopes 1 to 5 go to indexes 0 to 4; level 0 is the sniper scope, so the scope
            // category spans six levels in all, each with order 4.
            Scope[] scopes = new Scope[5];
            for (uint i = 1; i <= 5; i++)
            {
                Scope scopeL = new Scope
                {
                    Id = nextId++,
                    Xmlid = LocalDefinition.localXmlid("item.upgrade.east.australia.rifle.1.scope." + i),
                    localPath = "Gfx/Items/Weapons/East_Australia_weapons/rifle.1/upgrades/scopes/scope" + i + "/prefab",
                    localExtraIconSubdir = "../",
                    Category = scopeCategory,
                    level = i,
                    order = 4,
                };

                Item.Dictionary[scopeL.Id] = scopeL;
                scopes[i - 1] = scopeL;
            }

            #endregion

            #region ammunition

            // The second argument to localXmlid is an extra label string alongside the key; the
            // item is registered and then set as the weapon's infiniteAmmo.
            Ammo ammo = new Ammo
            {
                Id = nextId++,
                Xmlid = LocalDefinition.localXmlid("item.ammo.rifle.bullets.1", "Rifle ammo"),
                localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
                shots = 1,
            };

            Item.Dictionary[ammo.Id] = ammo;
            // Assigned only after the weapon was stored, which works because Item.Dictionary holds
            // the same object that is changed here.
            rifle.infiniteAmmo = ammo;

            #endregion

            #region silencers defined

            // Five silencer levels, 1 to 5, each with order 6; i.ToString("00") turns level 4 into
            // folder Silencer04.
            for (uint i = 1; i <= 5; i++)
            {
                Upgrade silencer = new Upgrade
                {
                    Id = nextId++,
                    Xmlid = LocalDefinition.localXmlid("item.upgrade.east.australia.rifle.1.muzzle." + i),
                    Category = muzzleCategory,
                    localPath = "Gfx/Items/Weapons/East_Australia_weapons/rifle.1/upgrades/muzzles/Silencer" + i.ToString("00") + "/prefab",
                    localExtraIconSubdir = "../",

                    level = i,
                    order = 6
                };

                Item.Dictionary[silencer.Id] = silencer;
            }

            #endregion

            #region barrels defined

            // Six barrel levels, 0 to 5, sharing one prefab path, with order 2.
            for (uint i = 0; i <= 5; i++)
            {
                Upgrade barrel = new Upgrade
                {
                    Id = nextId++,
                    Xmlid = LocalDefinition.localXmlid("item.upgrade.east.australia.rifle.1.barrel." + i),
                    Category = barrelCategory,
                    localPath = "Gfx/Items/Weapons/East_Australia_weapons/rifle.1/upgrades/barrels/prefab",

                    level = i,
                    order = 2
                };

                Item.Dictionary[barrel.Id] = barrel;
            }

            #endregion

            #region magazine upgrades defined

            // Six magazine levels, 0 to 5, sharing one prefab path, with order 5.
            for (uint i = 0; i <= 5; i++)
            {
                Upgrade magazine = new Upgrade
                {
                    Id = nextId++,
                    Xmlid = LocalDefinition.localXmlid("item.upgrade.east.australia.rifle.1.magazine." + i),
                    Category = magazineCategory,
                    localPath = "Gfx/Items/Weapons/East_Australia_weapons/rifle.1/upgrades/magazines/prefab",

                    level = i,
                    order = 5,
                };

                Item.Dictionary[magazine.Id] = magazine;
            }

            #endregion


            #region lock upgrades defined

            // Held in an array indexed by level so level 0 can be adjusted after the loop; each
            // lock has order 1 and a padded folder such as locksUPGRADE02.
            Upgrade[] locks = new Upgrade[6];
            for (uint i = 0; i <= 5; i++)
            {
                Upgrade lockUpgrade;
                lockUpgrade = new Upgrade()
                {
                    Id = nextId++,
                    Xmlid = LocalDefinition.localXmlid("item.upgrade.east.australia.rifle.1.lock." + i),
                    Category = lockCategory,
                    localPath = "Gfx/Items/Weapons/East_Australia_weapons/rifle.1/upgrades/locks/locksUPGRADE" + i.ToString("00") + "/prefab",
                    localExtraIconSubdir = "../",

                    level = i,
                    order = 1,
                };

                Item.Dictionary[lockUpgrade.Id] = lockUpgrade;
                locks[i] = lockUpgrade;
            }
            // Only the level-0 lock gets a maxLevel override; levels 1 to 5 keep what the Upgrade
            // constructor set.
            locks[0].maxLevel = 4;

            #endregion

            #region stock upgrades defined

            // Indexed by level, with order 3 and padded folders such as stockUPGRADE05 for level
            // 5.
            Upgrade[] stocks = new Upgrade[6];
            for (uint i = 0; i <= 5; i++)
            {
                Upgrade stock;
                stock = new Upgrade()
                    {
                        Id = nextId++,
                        Xmlid = LocalDefinition.localXmlid("item.upgrade.east.australia.rifle.1.stock." + i),
                        Category = stockCategory,
                        localPath = "Gfx/Items/Weapons/East_Australia_weapons/rifle.1/upgrades/stocks/stockUPGRADE" + i.ToString("00") + "/prefab",
                        localExtraIconSubdir = "../",

                        level = i,
                        order = 3,
                    };

                Item.Dictionary[stock.Id] = stock;
                stocks[i] = stock;
            }

            // Levels 0, 1 and 2 get maxLevel equal to their own level number.
            stocks[0].maxLevel = 0;
            stocks[1].maxLevel = 1;
            stocks[2].maxLevel = 2;
            // Levels 3 and 4 get 10000, and level 5 is left with its constructor default.
            stocks[3].maxLevel = 10000;
            stocks[4].maxLevel = 10000;

            #endregion


        }
    }
}
