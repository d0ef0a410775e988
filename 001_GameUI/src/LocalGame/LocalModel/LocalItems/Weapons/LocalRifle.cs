/*
 * Builds the catalog entries for one rifle when define() runs: six upgrade categories, the weapon
 * with a level-0 scope built into it, an ammo item, and the upgrade items for each category and
 * level. Each object takes its Id from the inherited nextId counter, so ids follow creation order.
 * Each is stored under that id in the static Category.Dictionary or Items.Item.Dictionary. The
 * weapon is also added to LocalLocations.region and linked back to it, so its id and region slot
 * depend on which definitions ran before this one.
 */
using System;
using System.Collections.Generic;
using ClientConnection.EnumTypes;
using Items;
using Debug=UnityEngine.Debug;

namespace LocalGame.LocalModel.LocalItems.Weapons
{
    namespace HornAfricaWeapons
    {
        /// <summary>
        /// LocalDefinition subclass whose work is all in define(); the constructor adds nothing to
        /// the base one.
        /// </summary>
        class LocalRifle : LocalDefinition
        {
            public LocalRifle()
                : base()
            {
            }

            /// <summary>
            /// Draws 43 ids in all: 6 categories, the weapon, its built-in scope, 5 more scopes,
            /// the ammo, 5 muzzles, and 6 each of barrels, magazines, locks and stocks. A second
            /// call builds a whole new set under fresh ids and adds another weapon to the region.
            /// </summary>
            public override void define()
            {
                // The locals are kept so that the weapon's upgradable list and every upgrade below
                // point at these same Category objects. Each category's items later share one
                // order value: lock 1, barrel 2, stock 3, scope 4, magazine 5, muzzle 6.
                Category rifleMuzzle = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.east.siberia.rifle.1.muzzle") };
                Category.Dictionary[rifleMuzzle.Id] = rifleMuzzle;
                Category rifleScope = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.east.siberia.rifle.1.scope") };
                Category.Dictionary[rifleScope.Id] = rifleScope;
                Category rifleBarrel = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.east.siberia.rifle.1.barrel") };
                Category.Dictionary[rifleBarrel.Id] = rifleBarrel;
                Category rifleMagazine = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.east.siberia.rifle.1.magazine") };
                Category.Dictionary[rifleMagazine.Id] = rifleMagazine;
                Category rifleLock = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.east.siberia.rifle.1.lock") };
                Category.Dictionary[rifleLock.Id] = rifleLock;
                Category rifleStock = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.east.siberia.rifle.1.stock") };
                Category.Dictionary[rifleStock.Id] = rifleStock;

                // The weapon's Id = nextId++ runs before the nested sniper scope's. So if nextId
                // is 100 when define() starts, the categories take 100-105, the weapon 106 and its
                // scope 107. The HEAD damage range (5000-10000) is a hundred times that of HEART,
                // LUNG and BODY (50-100 each).
                Weapon rifle = new Weapon
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.weapon.horn.africa.rifle.1"),
                    localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/rifle.1/prefab",

                    Loudness = 1000.0f,
                    AmmoCapacity = 6,
                    ReloadTimeExtra = 0.5f,
                    aimingShakeInfo = new Weapon.AimingShakeInfo { speed = 3f, deviation = 0.1f },
                    ShotShakeTime = 0.1f,
                    ShotShakeHeight = 0.5f,
                    ShotShakeBackFactor = 2f,
                    showSingle = true,
                    rangeInfo = new Weapon.RangeInfo
                        {
                            range = new MinMax { Min = 50f, Max = 100f },
                            rangeMaxFactor = 0.5f
                        },
                    spreadAngle = 60f,

                    upgradable = new List<Items.Category> { rifleMuzzle, rifleScope, rifleBarrel, rifleMagazine, rifleLock, rifleStock },
                    aimingFieldsOfView = new List<float> { 5f, 10f, 15f },
                    damages = new Dictionary<ShootingTarget, MinMax>
                    {
                        {
                            ShootingTarget.HEAD,
                            new MinMax { Min = 5000f, Max = 10000f }
                        },
                        {
                            ShootingTarget.HEART,
                            new MinMax { Min = 50f, Max = 100f }
                        },
                        {
                            ShootingTarget.LUNG,
                            new MinMax { Min = 50f, Max = 100f }
                        },
                        {
                            ShootingTarget.BODY,
                            new MinMax { Min = 50f, Max = 100f }
                        }
                    },

                    sniper = new Items.Scope
                    {
                        Id = nextId++,
                        Xmlid = localXmlid("item.upgrade.east.siberia.rifle.1.scope.0"),
                        localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/rifle.1/upgrades/scopes/scope0/prefab",
                        localExtraIconSubdir = "../",
                        Category = rifleScope,
                        level = 0,
                        order = 4u
                    }
                };

                // Registering by id makes the weapon reachable through the shared item lookup used
                // for every item below.
                Items.Item.Dictionary[rifle.Id] = rifle;
                // Keys the weapon by the region's current Weapons count, so with keys 0..n-1
                // already taken it lands at n. For example, a region holding two weapons gives
                // this rifle key 2.
                LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, rifle);
                // Back-link from the weapon to the same region object it was just added to.
                rifle.region = LocalLocations.region;

                // Holds the five extra scopes at indexes 0-4 for levels 1-5; level 0 is the scope
                // already set as the weapon's sniper.
                Items.Scope[] rifleScopes = new Items.Scope[5];
                // Starts at 1 because level 0 already exists. i also feeds the key and the folder:
                // i = 3 gives the suffix .scope.3 and the folder scope3, with no zero padding.
                for (uint i = 1u; i <= 5; i++)
                {
                    Items.Scope currentRifleScope = new Items.Scope
                    {
                        Id = nextId++,
                        Xmlid = localXmlid("item.upgrade.east.siberia.rifle.1.scope." + i),
                        localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/rifle.1/upgrades/scopes/scope" + i + "/prefab",
                        localExtraIconSubdir = "../",
                        Category = rifleScope,
                        level = i,
                        order = 4u
                    };
                    Items.Item.Dictionary[currentRifleScope.Id] = currentRifleScope;
                    // i - 1 maps levels 1-5 onto indexes 0-4 of the five-element array.
                    rifleScopes[i - 1] = currentRifleScope;
                }

                // localXmlid is given a second argument, "Rifle ammo", along with the key.
                Items.Ammo ammo = new Items.Ammo
                {   // infinite ammo
                    Id = nextId++,
                    Xmlid = localXmlid("item.ammo.rifle.bullets.1", "Rifle ammo"),
                    localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
                    shots = 1
                };
                Items.Item.Dictionary[ammo.Id] = ammo;
                // The weapon refers to this ammo object directly, set after the ammo has its id
                // and dictionary entry.
                rifle.infiniteAmmo = ammo;


                // Muzzles also cover levels 1-5 only, with no level-0 item. ToString("00") pads
                // the level, so i = 3 gives the folder Silencer03.
                for (uint i = 1; i <= 5; i++)
                {
                    Items.Upgrade currentMuzzle = new Items.Upgrade
                    {
                        Id = nextId++,
                        Xmlid = localXmlid("item.upgrade.east.siberia.rifle.1.muzzle." + i),
                        Category = rifleMuzzle,
                        localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/rifle.1/upgrades/muzzles/Silencer" + i.ToString("00") + "/prefab",
                        localExtraIconSubdir = "../",
                        level = i,
                        order = 6u
                    };
                    Items.Item.Dictionary[currentMuzzle.Id] = currentMuzzle;				
                }
                
                // Barrels and magazines cover levels 0-5, six items each. Every level shares one
                // prefab folder and sets no localExtraIconSubdir.
                for (uint i = 0; i <= 5; i++)
                {
                    Items.Upgrade currentBarrel = new Items.Upgrade
                    {
                        Id = nextId++,
                        Xmlid = localXmlid("item.upgrade.east.siberia.rifle.1.barrel." + i),
                        Category = rifleBarrel,
                        localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/rifle.1/upgrades/barrels/prefab",
                        level = i,
                        order = 2u
                    };
                    Items.Item.Dictionary[currentBarrel.Id] = currentBarrel;
                }

                for (uint i = 0; i <= 5; i++)
                {
                    Items.Upgrade currentMagazine = new Items.Upgrade
                    {
                        Id = nextId++,
                        Xmlid = localXmlid("item.upgrade.east.siberia.rifle.1.magazine." + i),
                        Category = rifleMagazine,
                        localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/rifle.1/upgrades/magazines/prefab",
                        level = i,
                        order = 5u
                    };
                    Items.Item.Dictionary[currentMagazine.Id] = currentMagazine;
                }

                // Locks are kept in an array so one level can be changed after the loop; i indexes
                // it directly, and i = 0 gives the folder locksUPGRADE00.
                Items.Upgrade[] rifleLocks = new Items.Upgrade[6];
                for (uint i = 0; i <= 5; i++)
                {
                    Items.Upgrade currentLock = new Items.Upgrade
                    {
                        Id = nextId++,
                        Xmlid = localXmlid("item.upgrade.east.siberia.rifle.1.lock." + i),
                        Category = rifleLock,
                        localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/rifle.1/upgrades/locks/locksUPGRADE" + i.ToString("00") + "/prefab",
                        localExtraIconSubdir = "../",
                        level = i,
                        order = 1u
                    };
                    Items.Item.Dictionary[currentLock.Id] = currentLock;
                    rifleLocks[i] = currentLock;
                }
                // Only the level-0 lock gets a maxLevel here, set to 4; levels 1-5 are not
                // assigned one.
                rifleLocks[0].maxLevel = 4;

                // Stocks are kept by level index so each maxLevel can be set after the loop; i = 5
                // gives the folder stockUPGRADE05.
                Items.Upgrade[] rifleStocks = new Items.Upgrade[6];
                for (uint i = 0; i <= 5; i++)
                {
                    Items.Upgrade currentStock = new Items.Upgrade
                    {
                        Id = nextId++,
                        Xmlid = localXmlid("item.upgrade.east.siberia.rifle.1.stock." + i),
                        Category = rifleStock,
                        localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/rifle.1/upgrades/stocks/stockUPGRADE" + i.ToString("00") + "/prefab",
                        localExtraIconSubdir = "../",
                        level = i,
                        order = 3u
                    };
                    Items.Item.Dictionary[currentStock.Id] = currentStock;
                    rifleStocks[i] = currentStock;
                }
                // Stocks at levels 0, 1 and 2 are capped at their own level. Levels 3, 4 and 5 get
                // 10000, which works as an effectively unbounded limit.
                rifleStocks[0].maxLevel = 0;
                rifleStocks[1].maxLevel = 1;
                rifleStocks[2].maxLevel = 2;
                rifleStocks[3].maxLevel = 10000;
                rifleStocks[4].maxLevel = 10000;
                rifleStocks[5].maxLevel = 10000;
            }
        }
    }
}
