/*
 * Builds the client-side catalogue for a semi-automatic premium rifle inside the single define
 * override. It creates six upgrade categories, the weapon with its level-0 sniper scope, five more
 * scopes, one ammo item and a series of upgrades for each category. Every object takes its Id from
 * the shared LocalDefinition.nextId counter and is stored under that Id in the static
 * Items.Category or Items.Item dictionaries, so the order of creation fixes the Ids. The weapon is
 * also added to LocalLocations.region, which must already be set when define runs.
 */
using ClientConnection.EnumTypes;
using System;
using System.Collections.Generic;

namespace LocalGame.LocalModel.LocalItems.Weapons.EastAustraliaWeapons
{
    class LocalRiflePremium : LocalDefinition
    {
        public LocalRiflePremium()
        {

        }
        /// <summary>
        /// Uses 43 Ids in a fixed order. If nextId is N at the start, the categories take N to N+5
        /// and the rifle takes N+6. Its sniper scope takes N+7, because the outer Id is evaluated
        /// before the nested initializer. Scopes 1-5 take N+8 to N+12 and the ammo N+13. The
        /// muzzles take N+14 to N+18, then barrels, magazines, locks and stocks take six each, up
        /// to N+42. Moving a block shifts every Id after it.
        /// </summary>
        public override void define()
        {
            // Upgrade categories
            Items.Category muzzle = new Items.Category
            {
                Id = nextId++,
                Xmlid = localXmlid("upgrades.east.australia.rifle.premium.1.muzzle", "", "")
            };
            // The indexer stores or replaces the entry for this Id and does not throw on an
            // existing key. Ids stay distinct only while nextId keeps counting up across all
            // definitions.
            Items.Category.Dictionary[muzzle.Id] = muzzle;

            Items.Category scope = new Items.Category
            {
                Id = nextId++,
                Xmlid = localXmlid("upgrades.east.australia.rifle.premium.1.scope", "", "")
            };
            Items.Category.Dictionary[scope.Id] = scope;

            Items.Category barrel = new Items.Category
            {
                Id = nextId++,
                Xmlid = localXmlid("upgrades.east.australia.rifle.premium.1.barrel", "", "")
            };
            Items.Category.Dictionary[barrel.Id] = barrel;

            Items.Category magazine = new Items.Category
            {
                Id = nextId++,
                Xmlid = localXmlid("upgrades.east.australia.rifle.premium.1.magazine", "", "")
            };
            Items.Category.Dictionary[magazine.Id] = magazine;

            Items.Category lok = new Items.Category
            {
                Id = nextId++,
                Xmlid = localXmlid("upgrades.east.australia.rifle.premium.1.lock", "", "")
            };
            Items.Category.Dictionary[lok.Id] = lok;

            Items.Category stock = new Items.Category
            {
                Id = nextId++,
                Xmlid = localXmlid("upgrades.east.australia.rifle.premium.1.stock", "", "")
            };
            Items.Category.Dictionary[stock.Id] = stock;

            // Core stats: a six-round magazine and a 50-100 range. Damage is set per hit zone:
            // HEAD rolls 5000-10000, while heart, lung and body roll 50-100. The upgradable list
            // holds the same category instances that the upgrade items below reference.
            Items.Weapon rifle = new Items.Weapon
            {
                Id = nextId++,
                Xmlid = localXmlid("item.weapon.east.australia.rifle.premium.1", "", ""),

                localPath = "Gfx/Items/Weapons/East_Australia_weapons/rifle.premium.1/prefab",

                Loudness = 1000,
                AmmoCapacity = 6,
                ReloadTimeExtra = 0f,

                aimingShakeInfo = new Items.Weapon.AimingShakeInfo
                {
                    speed = 3f,
                    deviation = 0.1f
                },

                ShotShakeTime = 0.1f,
                ShotShakeHeight = 0.5f,
                ShotShakeBackFactor = 2f,

                showSingle = true, //Semi-auto weapon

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

                upgradable = new List<Items.Category>
                {
                    muzzle,
                    scope,
                    barrel,
                    magazine,
                    lok,
                    stock
                },

                aimingFieldsOfView = new List<float>
                {
                    40
                },

                sniper = new Items.Scope
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.east.australia.rifle.premium.1.scope.0", "", ""), //Sniper ScopeL0

                    localPath = "Gfx/Items/Weapons/East_Australia_weapons/rifle.premium.1/upgrades/scopes/ScopeL0/prefab",
                    localExtraIconSubdir = "../",

                    Category = scope,

                    level = 0,
                    order = 4
                },

                damages = new Dictionary<ShootingTarget, MinMax>
                {
                    { ShootingTarget.HEAD, new MinMax{ Min = 5000, Max = 10000 }},
                    { ShootingTarget.HEART, new MinMax{ Min = 50, Max = 100 }},
                    { ShootingTarget.LUNG, new MinMax{ Min = 50, Max = 100 }},
                    { ShootingTarget.BODY, new MinMax{ Min = 50, Max = 100 }}
                }
            };

            //Register region weapon
            Items.Item.Dictionary[rifle.Id] = rifle;
            // The key is the number of entries before the insertion. For example, with three
            // weapons already in the region this rifle goes under key 3, after them. The next line
            // stores the region on the weapon.
            LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, rifle);
            rifle.region = LocalLocations.region;

            // Scopes for levels 1-5 fill slots 0-4 (index i - 1), because level 0 is the sniper
            // scope built inside the weapon. For example, i = 3 gives Xmlid suffix "scope.3",
            // prefab folder ScopeL3 and slot 2.
            Items.Scope[] rifleScopes = new Items.Scope[5];
            for(uint i = 1; i <= 5; i++)
            {
                Items.Scope newScope = new Items.Scope
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.east.australia.rifle.premium.1.scope." + i, "", ""),

                    localPath = "Gfx/Items/Weapons/East_Australia_weapons/rifle.premium.1/upgrades/scopes/ScopeL" + i + "/prefab",
                    localExtraIconSubdir = "../",

                    Category = scope,

                    level = i,
                    order = 4
                };
                Items.Item.Dictionary[newScope.Id] = newScope;
                rifleScopes[i - 1] = newScope;
            }

            // The ammo is registered like any other item and then set as the rifle's infiniteAmmo.
            Items.Ammo rifleAmmo = new Items.Ammo
            {
                Id = nextId++,
                Xmlid = localXmlid("item.ammo.rifle.premium.bullets", "Rifle premium ammo", ""),
                localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
                shots = 1
            };
            Items.Item.Dictionary[rifleAmmo.Id] = rifleAmmo;
            rifle.infiniteAmmo = rifleAmmo;


            //Upgrades

            //Muzzle upgrades
            for (uint j = 1; j <= 5; j++)
            {
                // Muzzle levels run from 1 to 5, with no level 0 entry. ToString("00") pads the
                // folder number, so j = 3 loads Silencer03.
                Items.Upgrade dotScope = new Items.Upgrade
                {
                    Id = LocalDefinition.nextId++,
                    Xmlid = LocalDefinition.localXmlid("item.upgrade.east.australia.rifle.premium.1.muzzle." + j, "", ""),

                    Category = muzzle,

                    localPath = "Gfx/Items/Weapons/East_Australia_weapons/rifle.premium.1/upgrades/muzzles/Silencer" + j.ToString("00") + "/prefab",
                    localExtraIconSubdir = "../",
                    level = j,
                    order = 6
                };
                Items.Item.Dictionary[dotScope.Id] = dotScope;
            }

            //Barrel upgrades
            for (uint j = 0; j <= 5; j++)
            {
                // Barrel, magazine and lock upgrades each cover levels 0-5, six items per
                // category. Every level in one category shares the same prefab path, so only level
                // and Id tell the items apart.
                Items.Upgrade dotScope = new Items.Upgrade
                {
                    Id = LocalDefinition.nextId++,
                    Xmlid = LocalDefinition.localXmlid("item.upgrade.east.australia.rifle.premium.1.barrel." + j, "", ""),

                    Category = barrel,

                    localPath = "Gfx/Items/Weapons/East_Australia_weapons/rifle.premium.1/upgrades/barrels/prefab",
                    level = j,
                    order = 2
                };
                Items.Item.Dictionary[dotScope.Id] = dotScope;
            }

            //Magazine upgrades
            for (uint j = 0; j <= 5; j++)
            {
                Items.Upgrade dotScope = new Items.Upgrade
                {
                    Id = LocalDefinition.nextId++,
                    Xmlid = LocalDefinition.localXmlid("item.upgrade.east.australia.rifle.premium.1.magazine." + j, "", ""),

                    Category = magazine,

                    localPath = "Gfx/Items/Weapons/East_Australia_weapons/rifle.premium.1/upgrades/magazines/prefab",
                    level = j,
                    order = 5
                };
                Items.Item.Dictionary[dotScope.Id] = dotScope;
            }

            //Lock upgrades
            for (uint j = 0; j <= 5; j++)
            {
                Items.Upgrade dotScope = new Items.Upgrade
                {
                    Id = LocalDefinition.nextId++,
                    Xmlid = LocalDefinition.localXmlid("item.upgrade.east.australia.rifle.premium.1.lock." + j, "", ""),

                    Category = lok,

                    localPath = "Gfx/Items/Weapons/East_Australia_weapons/rifle.premium.1/upgrades/locks/",
                    level = j,
                    order = 1
                };
                Items.Item.Dictionary[dotScope.Id] = dotScope;
            }

            //Stock upgrades
            Items.Upgrade[] rifleStocks = new Items.Upgrade[6];
            // Stocks are kept in rifleStocks with the array index equal to the level, so their
            // maxLevel caps can be set after the loop. For example, j = 0 maps to stockUPGRADE00.
            for (uint j = 0; j <= 5; j++)
            {
                Items.Upgrade dotScope = new Items.Upgrade
                {
                    Id = LocalDefinition.nextId++,
                    Xmlid = LocalDefinition.localXmlid("item.upgrade.east.australia.rifle.premium.1.stock." + j, "", ""),

                    Category = stock,

                    localPath = "Gfx/Items/Weapons/East_Australia_weapons/rifle.premium.1/upgrades/stocks/stockUPGRADE" + j.ToString("00") + "/prefab",
                    localExtraIconSubdir = "../",
                    level = j,
                    order = 3
                };
                Items.Item.Dictionary[dotScope.Id] = dotScope;
                rifleStocks[j] = dotScope;
            }

            // Caps by stock level: level 0 gets 1, level 2 gets 2, and levels 1, 3 and 4 get
            // 10000.
            rifleStocks[0].maxLevel = 1;
            rifleStocks[1].maxLevel = 10000;
            rifleStocks[2].maxLevel = 2;
            rifleStocks[3].maxLevel = 10000;
            rifleStocks[4].maxLevel = 10000;

        }
    }
}
