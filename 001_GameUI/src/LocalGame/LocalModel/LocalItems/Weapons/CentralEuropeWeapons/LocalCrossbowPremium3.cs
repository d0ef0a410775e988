/*
 * Defines one crossbow, with Xmlid item.weapon.crossbow.premium.3, together with its scopes, bolt
 * ammo and upgrade items in a single define() call. Categories are created first because the
 * upgrade items reference them. The weapon is registered next, then the scopes, the ammo it uses
 * as infiniteAmmo, and the five upgrade groups. Every object takes its Id from nextId++ and is
 * stored under it in Items.Category.Dictionary or Items.Item.Dictionary. The weapon is also added
 * to LocalLocations.region.Weapons with a reference back to the region.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace LocalGame.LocalModel.LocalItems.Weapons.CentralEuropeWeapons
{
    /// <summary>
    /// Has no fields of its own; the constructor defers to LocalDefinition, and define() builds
    /// everything.
    /// </summary>
    class LocalCrossbowPremium3 : LocalDefinition
    {

        public LocalCrossbowPremium3() : base()
        {

        }

        /// <summary>
        /// Takes 43 ids from nextId. Starting at N, the six categories take N to N+5, the weapon
        /// N+6, the sniper scope N+7, the scopes N+8 to N+12, the bolt N+13 and the muzzles N+14 to
        /// N+18. Barrels, magazines, locks and stocks follow with six ids each, up to N+42.
        /// </summary>
        public override void define()
        {
            // Upgrade categories
            Items.Category aMuzzle = new Items.Category
            {
                Id = nextId++,
                Xmlid = localXmlid("upgrades.rifle.premium.2.muzzle")
            };
            // These categories must be built before the upgrade loops, which store them in each
            // upgrade's Category field.
            Items.Category.Dictionary[aMuzzle.Id] = aMuzzle;

            Items.Category aScope = new Items.Category
            {
                Id = nextId++,
                Xmlid = localXmlid("upgrades.rifle.premium.2.scope")
            };
            Items.Category.Dictionary[aScope.Id] = aScope;

            Items.Category aBarrel = new Items.Category
            {
                Id = nextId++,
                Xmlid = localXmlid("upgrades.rifle.premium.2.barrel")
            };
            Items.Category.Dictionary[aBarrel.Id] = aBarrel;

            Items.Category aMagazine = new Items.Category
            {
                Id = nextId++,
                Xmlid = localXmlid("upgrades.rifle.premium.2.magazine")
            };
            Items.Category.Dictionary[aMagazine.Id] = aMagazine;

            Items.Category aLock = new Items.Category
            {
                Id = nextId++,
                Xmlid = localXmlid("upgrades.rifle.premium.2.lock")
            };
            Items.Category.Dictionary[aLock.Id] = aLock;

            Items.Category aStock = new Items.Category
            {
                Id = nextId++,
                Xmlid = localXmlid("upgrades.rifle.premium.2.stock")
            };
            Items.Category.Dictionary[aStock.Id] = aStock;

            // The head range, 5000 to 10000, is 100 times the 50 to 100 range shared by heart,
            // lung and body. upgradable is left empty, so this weapon gets no link to the six
            // categories here. All shot-shake values are zero.
            Items.Weapon weaponNAR = new Items.Weapon
            {
                Id = nextId++,
                Xmlid = localXmlid("item.weapon.crossbow.premium.3"),
                localPath = "Gfx/Items/Weapons/Central_Europe_weapons/crossbow.premium.3",

                Loudness = 1000f,
                AmmoCapacity = 5,
                ReloadTimeExtra = 0f,

                aimingShakeInfo = new Items.Weapon.AimingShakeInfo
                {
                    speed = 3f,
                    deviation = 0.1f
                },
                ShotShakeTime = 0f,
                ShotShakeHeight = 0f,
                ShotShakeBackFactor = 0f,

                showSingle = true,

                rangeInfo = new Items.Weapon.RangeInfo
                {
                    range = new MinMax
                    {
                        Min = 50f,
                        Max = 100f
                    },
                    rangeMaxFactor = 0.5f
                },
                spreadAngle = 60f,
                upgradable = new List<Items.Category>(),
                aimingFieldsOfView = new List<float>()
                {
                    40f
                },
                damages = new Dictionary<ClientConnection.EnumTypes.ShootingTarget, MinMax>
                {
                    {
                        ClientConnection.EnumTypes.ShootingTarget.HEAD, new MinMax
                        {
                            Min = 5000f,
                            Max = 10000f
                        }
                    },
                    {
                        ClientConnection.EnumTypes.ShootingTarget.HEART, new MinMax
                        {
                            Min = 50f,
                            Max = 100f
                        }
                    },
                    {
                        ClientConnection.EnumTypes.ShootingTarget.LUNG, new MinMax
                        {
                            Min = 50f,
                            Max = 100f
                        }
                    },
                    {
                        ClientConnection.EnumTypes.ShootingTarget.BODY, new MinMax
                        {
                            Min = 50f,
                            Max = 100f
                        }
                    }
                }
            };
            // Only an id, an icon subdirectory and level 0 are set on this scope. It is not placed
            // in Items.Item.Dictionary here and is reached through the weapon's sniper field.
            weaponNAR.sniper = new Items.Scope
            {
                Id = nextId++,
                localExtraIconSubdir = @"../",
                level = 0
            };
            Items.Item.Dictionary[weaponNAR.Id] = weaponNAR;
            // The key equals the count before insertion, so the nth weapon added gets key n - 1
            // when no entries were removed. The next line links the weapon back to the region.
            LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, weaponNAR);
            weaponNAR.region = LocalLocations.region;

            // scopes
            Items.Scope[] scopes = new Items.Scope[5];

            // Builds scope levels 1 to 5 without padding the number; level 5 gives the Xmlid
            // suffix scope.5 and the folder ScopeL5.
            for (uint jScope = 1; jScope <= 5; jScope++)
            {
                Items.Scope scope = new Items.Scope
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.rifle.premium.2.scope." + jScope),
                    localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/scopes/ScopeL" + jScope + @"/prefab",
                    localExtraIconSubdir = @"../",
                    Category = aScope,
                    level = jScope
                };
                Items.Item.Dictionary[scope.Id] = scope;
                // Shifts level to a zero-based index: level 1 lands at index 0 and level 5 at
                // index 4.
                scopes[jScope - 1] = scope;
            }

            // Ammo types
            Items.Ammo ammoBolt = new Items.Ammo
            {
                Id = nextId++,
                Xmlid = localXmlid("item.ammo.bolt.1", "Bolt"),
                localPath = "Gfx/Items/Weapons/Ammo/crossbowBolt001/prefab",
                shots = 1
            };
            Items.Item.Dictionary[ammoBolt.Id] = ammoBolt;
            // The weapon's infiniteAmmo is the bolt registered just above, which has shots = 1.
            weaponNAR.infiniteAmmo = ammoBolt;

            // Upgrades
            // - Muzzles (noise reduction)
            for (uint q = 1; q <= 5; q++)
            {
                // Muzzles begin at level 1, giving five items. With the two-digit format, q = 1
                // selects Silencer01.
                Items.Upgrade muzzle = new Items.Upgrade
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.rifle.premium.2.muzzle." + q),
                    Category = aMuzzle,
                    localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/muzzles/Silencer" + q.ToString("00") + @"/prefab",
                    localExtraIconSubdir = @"../",
                    level = q
                };
                Items.Item.Dictionary[muzzle.Id] = muzzle;
            }

            // - Barrels (damage & range factor)
            for (uint q = 0; q <= 5; q++)
            {
                // Barrels run 0 to 5, six items on one shared prefab path with no icon
                // subdirectory.
                Items.Upgrade barrel = new Items.Upgrade
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.rifle.premium.2.barrel." + q),
                    Category = aBarrel,
                    localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/barrels/prefab",
                    level = q
                };
                Items.Item.Dictionary[barrel.Id] = barrel;
            }

            // - Magazines (ammo capacity + reload speed)
            for (uint q = 0; q <= 5; q++)
            {
                // Magazines also run 0 to 5 on a single shared prefab path; only the id, Xmlid
                // suffix and level vary.
                Items.Upgrade magazine = new Items.Upgrade
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.rifle.premium.2.magazine." + q),
                    Category = aMagazine,
                    localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/magazines/prefab",
                    level = q
                };
                Items.Item.Dictionary[magazine.Id] = magazine;
            }

            // - Locks
            for (uint q = 0; q <= 5; q++)
            {
                // The lock path is the locks/ folder itself, used unchanged for all six levels.
                Items.Upgrade lck = new Items.Upgrade
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.rifle.premium.2.lock." + q),
                    Category = aLock,
                    localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/locks/",
                    level = q
                };
                Items.Item.Dictionary[lck.Id] = lck;
            }

            // - Stocks (recoil + aiming + mobility)
            Items.Upgrade[] stocks = new Items.Upgrade[6];
            for (uint q = 0; q <= 5; q++)
            {
                // The padded level picks the stock folder, so q = 4 selects stockUPGRADE04.
                Items.Upgrade stock = new Items.Upgrade
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.rifle.premium.2.stock." + q),
                    Category = aStock,
                    localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + q.ToString("00") + @"/prefab",
                    localExtraIconSubdir = @"../",
                    level = q,
                };
                Items.Item.Dictionary[stock.Id] = stock;
                // Stock levels map one-to-one onto indexes 0 to 5, which the two assignments below
                // rely on.
                stocks[q] = stock;
            }
            // Explicit maxLevel values go only to level 0, which gets 1, and level 3, which gets
            // 10000. The rest keep their Items.Upgrade starting value.
            stocks[0].maxLevel = 1u;
            stocks[3].maxLevel = 10000u;
        }
    }
}
