/*
 * Builds a second rifle in the same way as LocalRifle: six new upgrade categories, the weapon with
 * a level-0 scope, an ammo item, and upgrade items for each category and level. Each object takes
 * an id from the shared nextId counter and is stored in Category.Dictionary or
 * Items.Item.Dictionary. The weapon is added to LocalLocations.region and linked back to it. Only
 * the weapon's own Xmlid and prefab path name rifle.2; every category, scope, ammo and upgrade
 * entry below uses the rifle.1 keys and folders, though each is a new object with its own id.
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
        class LocalRifle2 : LocalDefinition
        {
            public LocalRifle2()
                : base()
            {
            }

            /// <summary>
            /// Draws 43 ids, the same count and order as LocalRifle. Both dictionaries are keyed by
            /// Id, not Xmlid, so this set sits beside LocalRifle's even where the Xmlid keys match.
            /// </summary>
            public override void define()
            {
                // The categories are new objects under new ids; the weapon's upgradable list and
                // the upgrades below point at these, not at LocalRifle's.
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

                // Every stat here matches LocalRifle. The weapon's Id is drawn before its nested
                // scope's, so starting from nextId 200 the categories take 200-205, the weapon 206
                // and the scope 207.
                Weapon rifle = new Weapon
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.weapon.horn.africa.rifle.2"),
                    localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/rifle.2/prefab",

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

                // The weapon is stored under its new id; the key does not clash with LocalRifle's
                // weapon because the ids differ.
                Items.Item.Dictionary[rifle.Id] = rifle;
                // Keyed by the region's current Weapons count. If LocalRifle already added one
                // weapon to a region that was empty, this one gets key 1.
                LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, rifle);
                // Links the weapon back to the region it was just added to.
                rifle.region = LocalLocations.region;

                // Indexes 0-4 hold levels 1-5; level 0 is the weapon's sniper scope.
                Items.Scope[] rifleScopes = new Items.Scope[5];
                // Starts at 1 because level 0 exists already. i = 4 gives the suffix .scope.4 and
                // the folder scope4, with no zero padding.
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
                    rifleScopes[i - 1] = currentRifleScope;
                }

                // Same key, label and prefab as LocalRifle's ammo, but a separate object under its
                // own id.
                Items.Ammo ammo = new Items.Ammo
                {   // infinite ammo
                    Id = nextId++,
                    Xmlid = localXmlid("item.ammo.rifle.bullets.1", "Rifle ammo"),
                    localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
                    shots = 1
                };
                Items.Item.Dictionary[ammo.Id] = ammo;
                // Set after the ammo is registered, so the weapon holds the same object the
                // dictionary does.
                rifle.infiniteAmmo = ammo;


                // Levels 1-5 only; ToString("00") turns i = 2 into the folder Silencer02.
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
                
                // Barrels and magazines run levels 0-5. Each level shares one prefab folder and
                // has no localExtraIconSubdir.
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

                // Kept in an array so level 0 can be changed after the loop; i = 0 gives the
                // folder locksUPGRADE00.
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
                // Only the level-0 lock is given a maxLevel, 4.
                rifleLocks[0].maxLevel = 4;

                // Stocks stay indexed by level so the maxLevel values below can target each one; i
                // = 5 gives stockUPGRADE05.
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
                // Same limits as LocalRifle: levels 0, 1 and 2 get their own level as maxLevel,
                // and levels 3, 4 and 5 get 10000.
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
