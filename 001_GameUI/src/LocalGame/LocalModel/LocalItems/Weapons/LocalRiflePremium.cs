/*
 * Builds the premium rifle's catalog entries in the same order as the other two rifles: six
 * categories, the weapon with a level-0 scope, an ammo item, and upgrade items for each category
 * and level. Each object takes an id from nextId and is registered in Category.Dictionary or
 * Items.Item.Dictionary. Its keys use rifle.premium.1, and its upgrade prefabs sit under the
 * East_Siberia_weapons folder while the weapon prefab sits under Horn_of_Africa_weapons. It has no
 * extra reload time, a single aiming field of view, and its own set of stock limits.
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
        class LocalRiflePremium : LocalDefinition
        {
            public LocalRiflePremium()
                : base()
            {
            }

            /// <summary>
            /// Draws 43 ids: 6 categories, the weapon, its scope, 5 scopes, the ammo, 5 muzzles,
            /// and 6 each of barrels, magazines, locks and stocks.
            /// </summary>
            public override void define()
            {
                // Category keys carry the premium infix, so they differ from the two standard
                // rifles' category keys.
                Category rifleMuzzle = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.muzzle") };
                Category.Dictionary[rifleMuzzle.Id] = rifleMuzzle;
                Category rifleScope = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.scope") };
                Category.Dictionary[rifleScope.Id] = rifleScope;
                Category rifleBarrel = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.barrel") };
                Category.Dictionary[rifleBarrel.Id] = rifleBarrel;
                Category rifleMagazine = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.magazine") };
                Category.Dictionary[rifleMagazine.Id] = rifleMagazine;
                Category rifleLock = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.lock") };
                Category.Dictionary[rifleLock.Id] = rifleLock;
                Category rifleStock = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.stock") };
                Category.Dictionary[rifleStock.Id] = rifleStock;

                // Differs from the other rifles in ReloadTimeExtra 0 and one aiming field of view,
                // 40, in place of 5, 10 and 15. The weapon's id is drawn before its nested
                // scope's: start 300 gives categories 300-305, weapon 306, scope 307.
                Weapon rifle = new Weapon
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.weapon.horn.africa.rifle.premium.1"),
                    localPath = "Gfx/Items/Weapons/Horn_of_Africa_weapons/rifle.premium.1/prefab",

                    Loudness = 1000.0f,
                    AmmoCapacity = 6,
                    ReloadTimeExtra = 0.0f,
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
                    aimingFieldsOfView = new List<float> { 40f },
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
                        Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.scope.0"),
                        localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/scopes/ScopeL0/prefab",
                        localExtraIconSubdir = "../",
                        Category = rifleScope,
                        level = 0,
                        order = 4u
                    }
                };

                // Registers the weapon under its id in the shared item lookup.
                Items.Item.Dictionary[rifle.Id] = rifle;
                // Keyed by the region's current Weapons count, so with keys 0..n-1 filled it takes
                // n. For example, it gets key 2 after the two standard rifles in an empty region.
                LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, rifle);
                rifle.region = LocalLocations.region;

                // Indexes 0-4 hold levels 1-5; level 0 is the ScopeL0 scope set as the weapon's
                // sniper.
                Items.Scope[] rifleScopes = new Items.Scope[5];
                // i = 3 gives the suffix .scope.3 and the folder ScopeL3, unpadded.
                for (uint i = 1u; i <= 5; i++)
                {
                    Items.Scope currentRifleScope = new Items.Scope
                    {
                        Id = nextId++,
                        Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.scope." + i),
                        localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/scopes/ScopeL" + i + "/prefab",
                        localExtraIconSubdir = "../",
                        Category = rifleScope,
                        level = i,
                        order = 4u
                    };
                    Items.Item.Dictionary[currentRifleScope.Id] = currentRifleScope;
                    rifleScopes[i - 1] = currentRifleScope;
                }

                // Its own key and label, but the same prefab folder as the standard rifles' ammo.
                Items.Ammo ammo = new Items.Ammo
                {   // infinite ammo
                    Id = nextId++,
                    Xmlid = localXmlid("item.ammo.rifle.premium.bullets", "Rifle premium ammo"),
                    localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
                    shots = 1
                };
                Items.Item.Dictionary[ammo.Id] = ammo;
                // The weapon points at this ammo object directly, after it is registered.
                rifle.infiniteAmmo = ammo;


                // Levels 1-5 only; ToString("00") turns i = 5 into Silencer05.
                for (uint i = 1; i <= 5; i++)
                {
                    Items.Upgrade currentMuzzle = new Items.Upgrade
                    {
                        Id = nextId++,
                        Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.muzzle." + i),
                        Category = rifleMuzzle,
                        localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/muzzles/Silencer" + i.ToString("00") + "/prefab",
                        localExtraIconSubdir = "../",
                        level = i,
                        order = 6u
                    };
                    Items.Item.Dictionary[currentMuzzle.Id] = currentMuzzle;				
                }
                
                // Barrels and magazines cover levels 0-5. Each level shares one prefab folder and
                // sets no localExtraIconSubdir.
                for (uint i = 0; i <= 5; i++)
                {
                    Items.Upgrade currentBarrel = new Items.Upgrade
                    {
                        Id = nextId++,
                        Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.barrel." + i),
                        Category = rifleBarrel,
                        localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/barrels/prefab",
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
                        Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.magazine." + i),
                        Category = rifleMagazine,
                        localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/magazines/prefab",
                        level = i,
                        order = 5u
                    };
                    Items.Item.Dictionary[currentMagazine.Id] = currentMagazine;
                }

                // Locks are only registered, not kept in an array, so no lock gets a maxLevel
                // here.
                for (uint i = 0; i <= 5; i++)
                {
                    Items.Upgrade currentLock = new Items.Upgrade
                    {
                        Id = nextId++,
                        Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.lock." + i),
                        Category = rifleLock,
                        localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/locks/",
                        level = i,
                        order = 1u
                    };
                    Items.Item.Dictionary[currentLock.Id] = currentLock;			
                }

                // Stocks stay indexed by level so maxLevel can be set per level; i = 0 gives the
                // folder stockUPGRADE00.
                Items.Upgrade[] rifleStocks = new Items.Upgrade[6];
                for (uint i = 0; i <= 5; i++)
                {
                    Items.Upgrade currentStock = new Items.Upgrade
                    {
                        Id = nextId++,
                        Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.stock." + i),
                        Category = rifleStock,
                        localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/stocks/stockUPGRADE" + i.ToString("00") + "/prefab",
                        localExtraIconSubdir = "../",
                        level = i,
                        order = 3u
                    };
                    Items.Item.Dictionary[currentStock.Id] = currentStock;
                    rifleStocks[i] = currentStock;
                }
                // These limits differ from the standard rifles'. Level 0 gets 1, level 2 gets 2,
                // and levels 1, 3 and 4 get 10000, the value the standard rifles use as an
                // effectively unbounded limit.
                rifleStocks[0].maxLevel = 1;
                rifleStocks[1].maxLevel = 10000;
                rifleStocks[2].maxLevel = 2;
                rifleStocks[3].maxLevel = 10000;
                rifleStocks[4].maxLevel = 10000;
            }
        }
    }
}
