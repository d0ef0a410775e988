/*
 * Registers a second east-australia rifle with its own weapon key and prefab, but with categories,
 * upgrades, scope and ammo built from the same east.australia.rifle.1 keys and asset paths. It
 * creates six categories, the weapon with a level-0 scope in its sniper field, an ammo item and
 * numbered scope, silencer, barrel, magazine, lock and stock upgrades, in that order. Every object
 * is new and takes a fresh Id from nextId++, 43 per call, so these entries sit in
 * Category.Dictionary and Item.Dictionary beside any made from the same keys, under different Ids.
 * The weapon is appended to LocalLocations.region.Weapons.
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
    /// Definition whose weapon uses the "item.weapon.east.australia.rifle.2" key and the rifle.2
    /// prefab folder.
    /// </summary>
    class LocalRifle2 : LocalDefinition
    {
        public LocalRifle2() : base()
        {
        }

        /// <summary>
        /// Object creation order decides the Ids, as every object draws from nextId; inserting or
        /// moving a block renumbers everything after it.
        /// </summary>
        public override void define()
        {
            #region categories defined

            // These are separate Category objects with their own Ids even when their keys match
            // ones registered elsewhere, and the upgrades below bind to these instances.
            Category muzzleCategory;
            muzzleCategory = new Category
            {
                Id = nextId++,
                Xmlid = LocalDefinition.localXmlid("upgrades.east.australia.rifle.1.muzzle"),
            };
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

            // Members are assigned in written order, so the weapon draws its Id before the nested
            // sniper scope; with a counter of n after the categories' n to n+5, they get n+6 and
            // n+7.
            Weapon rifle =
            new Weapon
            {
                Id = nextId++,
                Xmlid = LocalDefinition.localXmlid("item.weapon.east.australia.rifle.2"),
                localPath = "Gfx/Items/Weapons/East_Australia_weapons/rifle.2/prefab",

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

            // Only the weapon is stored here; its nested sniper scope is reachable through
            // rifle.sniper.
            Item.Dictionary[rifle.Id] = rifle;
            // Keyed by the count before insertion, so the order in which definitions run decides
            // which consecutive key this weapon receives.
            LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, rifle);
            // Ties the weapon back to the region it was just added to.
            rifle.region = LocalLocations.region;

            #endregion

            #region scopes defined

            // Scopes 1 to 5 fill indexes 0 to 4, and the sniper scope supplies level 0.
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

            // Built from the same ammo key and prefab as the first rifle's, but as a new object
            // with its own Id, which becomes this weapon's infiniteAmmo.
            Ammo ammo = new Ammo
            {
                Id = nextId++,
                Xmlid = LocalDefinition.localXmlid("item.ammo.rifle.bullets.1", "Rifle ammo"),
                localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
                shots = 1,
            };

            Item.Dictionary[ammo.Id] = ammo;
            rifle.infiniteAmmo = ammo;

            #endregion

            #region silencers defined

            // Five silencer levels, 1 to 5, with order 6; the level is padded to two digits in the
            // folder name, so level 1 gives Silencer01.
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

            // Six barrel levels, 0 to 5, on a single shared prefab path, order 2.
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

            // Six magazine levels, 0 to 5, on a single shared prefab path, order 5.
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

            // Array indexed by level so the level-0 entry can be changed after the loop; locks use
            // order 1.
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
            // Overrides maxLevel only for level 0, leaving levels 1 to 5 at their defaults.
            locks[0].maxLevel = 4;

            #endregion

            #region stock upgrades defined

            // Array indexed by level for the overrides that follow; stocks use order 3.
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

            // Levels 0 to 2 get a maxLevel equal to their level.
            stocks[0].maxLevel = 0;
            stocks[1].maxLevel = 1;
            stocks[2].maxLevel = 2;
            // Levels 3 and 4 get 10000, and level 5 keeps the Upgrade default.
            stocks[3].maxLevel = 10000;
            stocks[4].maxLevel = 10000;

            #endregion


        }
    }
}
