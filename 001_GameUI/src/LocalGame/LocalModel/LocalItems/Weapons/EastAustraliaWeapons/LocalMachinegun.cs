/*
 * Registers one machine-gun weapon and its upgrade catalogue in the game's static lookup tables
 * when define() runs. It first builds six upgrade categories, then the weapon that lists all six
 * as upgradable, then an ammo item and numbered scope, silencer, barrel, magazine, lock and stock
 * upgrades, each tied to one of those categories. Every object takes its Id from nextId++, so Ids
 * depend on creation order and on where the counter stood before the call; one call uses 42 Ids (6
 * categories, 1 weapon, 5 scopes, 1 ammo, 5 silencers and 6 each of barrels, magazines, locks and
 * stocks). Categories go into Category.Dictionary and items into Item.Dictionary by Id, and the
 * weapon is also appended to LocalLocations.region.Weapons.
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
    /// Definition for a machine gun whose category and upgrade keys are built under the
    /// "upgrades.north.america.rifle.premium.2" and "item.upgrade.north.america.rifle.premium.2"
    /// prefixes, while the weapon itself uses the east-australia machinegun key and prefab folder.
    /// </summary>
    class LocalMachinegun : LocalDefinition
    {
        public LocalMachinegun() : base()
        { }

        /// <summary>
        /// Builds and registers every object in a fixed order, because each Id is taken from nextId
        /// in sequence; moving a block shifts the Ids of everything created after it.
        /// </summary>
        public override void define()
        {
            #region categories defined

            // The six category locals are created before the weapon because its upgradable list
            // and each upgrade's Category field refer to these same instances.
            Category muzzleCategory;
            muzzleCategory = new Category()
                {
                Id = nextId++,
                Xmlid = LocalDefinition.localXmlid("upgrades.north.america.rifle.premium.2.muzzle"),
                };
            // Indexer assignment rather than Add, so a category whose Id is already in the table
            // replaces that entry instead of throwing.
            Category.Dictionary[muzzleCategory.Id] = muzzleCategory;
            
            Category scopeCategory;
            scopeCategory = new Category()
                {
                Id = nextId++,
                Xmlid = LocalDefinition.localXmlid("upgrades.north.america.rifle.premium.2.scope"),
                };
            Category.Dictionary[scopeCategory.Id] = scopeCategory;
            
            Category barrelCategory;
            barrelCategory = new Category()
                {
                Id = nextId++,
                Xmlid = LocalDefinition.localXmlid("upgrades.north.america.rifle.premium.2.barrel"),
                };
            Category.Dictionary[barrelCategory.Id] = barrelCategory;
            
            Category magazineCategory;
            magazineCategory = new Category()
                {
                Id = nextId++,
                Xmlid = LocalDefinition.localXmlid("upgrades.north.america.rifle.premium.2.magazine"),
                };
            Category.Dictionary[magazineCategory.Id] = magazineCategory;
            
            Category lockCategory;
            lockCategory = new Category()
                {
                Id = nextId++,
                Xmlid = LocalDefinition.localXmlid("upgrades.north.america.rifle.premium.2.lock"),
                };
            Category.Dictionary[lockCategory.Id] = lockCategory;
            
            Category stockCategory;
            stockCategory = new Category()
                {
                Id = nextId++,
                Xmlid = LocalDefinition.localXmlid("upgrades.north.america.rifle.premium.2.stock"),
                };
            Category.Dictionary[stockCategory.Id] = stockCategory;
            
            #endregion


            #region weapon defined

            // The initializer sets Id first, so the weapon takes the next value after the six
            // categories; with a counter of n on entry, the categories get n to n+5 and the weapon
            // n+6.
            Weapon rifle;
            rifle = new Weapon()
                {
                Id = nextId++,
                Xmlid = LocalDefinition.localXmlid("item.weapon.east.australia.machinegun.1"),
                localPath = "Gfx/Items/Weapons/East_Australia_weapons/machinegun.1",



                Loudness = 1000,
                AmmoCapacity = 30,
                ReloadTimeExtra = 0.0857f,
                aimingShakeInfo = new Weapon.AimingShakeInfo()
                    {
                    speed = 3,
                    deviation = 0.1f
                    },
                ShotShakeTime = 0.1f,
                ShotShakeHeight = 0.1f, // 1 is too much for fast shot
                ShotShakeBackFactor = 1, //1 - 3
                showSingle = true,
                rangeInfo = new Weapon.RangeInfo()
                    {
                    range = new MinMax() {Min = 50, Max = 100},
                    rangeMaxFactor = 0.5f,
                    },
                spreadAngle = 60,

                upgradable = new List<Category>()
                    {
                        muzzleCategory,
                        scopeCategory,
                        barrelCategory,
                        magazineCategory,
                        lockCategory,
                        stockCategory,
                    },



                aimingFieldsOfView = new List<float>() {40},
                    


                damages = new Dictionary<ShootingTarget, MinMax>
                    {
                        {ShootingTarget.HEAD, new MinMax() {Min = 5000, Max = 10000}},
                        {ShootingTarget.HEART, new MinMax() {Min = 50, Max = 100}},
                        {ShootingTarget.LUNG, new MinMax() {Min = 50, Max = 100}},
                        {ShootingTarget.BODY, new MinMax() {Min = 50, Max = 100}}
                    }
                };

            // Stored by Id alongside the upgrades and ammo created below, so items of every kind
            // share one Id space in Item.Dictionary.
            Item.Dictionary[rifle.Id] = rifle;
            // Keyed by the dictionary's count before insertion: with weapons already under keys 0
            // and 1, this one gets key 2, so keys stay consecutive only while entries are added
            // this way and in this order of definitions.
            LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, rifle);
            // Links the weapon back to the same region object it was just added to.
            rifle.region = LocalLocations.region;

            #endregion

            #region scopes defined

            // Scope levels run from 1 to 5 and are stored at index i-1, so level 1 sits at index
            // 0; this weapon is given no level-0 scope.
            Scope[] scopes = new Scope[5];
            for (uint i = 1; i <= 5; i++)
            {
                Scope scopeL;
                scopeL = new Scope()
                    {
                    Id = nextId++,
                    Xmlid = LocalDefinition.localXmlid("item.upgrade.north.america.rifle.premium.2.scope." + i),
                    localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/scopes/ScopeL" + i + "/prefab",
                    localExtraIconSubdir = "../",
                    Category = scopeCategory,
                    level = i,
                    };

                Item.Dictionary[scopeL.Id] = scopeL;
                // Filled alongside the registration; later code in this method reads no element of
                // the array.
                scopes[i-1] = scopeL;
            }

            #endregion

            #region ammunition

            // Created after the scopes, so its Id follows the last scope's; it is registered like
            // any item and also assigned to the weapon's infiniteAmmo field.
            Ammo ammo;
            ammo = new Ammo()
                {
                Id = nextId++,
                Xmlid = LocalDefinition.localXmlid("item.ammo.rifle.premium.bullets", "Rifle premium ammo"),
                localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
                shots = 1,
                };

            Item.Dictionary[ammo.Id] = ammo;
            rifle.infiniteAmmo = ammo;

            #endregion

            #region silencers defined

            // Silencers start at level 1; ToString("00") pads the number so level 3 loads from
            // folder Silencer03.
            for (uint i = 1; i <= 5; i++)
            {
                Upgrade silencer;
                silencer = new Upgrade()
                    {
                    Id = nextId++,
                    Xmlid = LocalDefinition.localXmlid("item.upgrade.north.america.rifle.premium.2.muzzle." + i),
                    Category = muzzleCategory,
                    localPath ="Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/muzzles/Silencer" + i.ToString("00") + "/prefab",
                    localExtraIconSubdir = "../",

                    level = i,
                    };

                Item.Dictionary[silencer.Id] = silencer;
            }

            #endregion

            #region barrels defined

            // Barrels run from level 0 to 5, six items in all, and every level points at the same
            // barrels prefab path.
            for (uint i = 0; i <= 5; i++)
            {
                Upgrade barrel;
                barrel = new Upgrade()
                    {
                    Id = nextId++,
                    Xmlid = LocalDefinition.localXmlid("item.upgrade.north.america.rifle.premium.2.barrel." + i),
                    Category = barrelCategory,
                    localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/barrels/prefab",

                    level = i,
                    };

                Item.Dictionary[barrel.Id] = barrel;
            }

            #endregion

            #region magazine upgrades defined

            // Six magazine levels, 0 to 5, that share a single prefab path and differ only by key,
            // level and Id.
            for (uint i = 0; i <= 5; i++)
            {
                Upgrade magazine;
                magazine = new Upgrade()
                    {
                    Id = nextId++,
                    Xmlid = LocalDefinition.localXmlid("item.upgrade.north.america.rifle.premium.2.magazine." + i),
                    Category = magazineCategory,
                    localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/magazines/prefab",

                    level = i,
                    };

                Item.Dictionary[magazine.Id] = magazine;
            }

            #endregion


            #region lock upgrades defined

            // Six lock levels, 0 to 5, all given the same locks folder as their localPath.
            for (uint i = 0; i <= 5; i++)
            {
                Upgrade lockUpgrade;
                lockUpgrade = new Upgrade()
                    {
                    Id = nextId++,
                    Xmlid = LocalDefinition.localXmlid("item.upgrade.north.america.rifle.premium.2.lock." + i),
                    Category = lockCategory,
                    localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/locks/",

                    level = i,
                    };

                Item.Dictionary[lockUpgrade.Id] = lockUpgrade;
            }
            #endregion

            #region stock upgrades defined

            // Kept in an array so individual levels can be adjusted once the loop ends; index
            // equals level, so stocks[3] is level 3, and each path is padded like
            // "stockUPGRADE03".
            Upgrade[] stocks = new Upgrade[6];
            for (uint i = 0; i <= 5; i++)
            {
                Upgrade stock;
                stock = new Upgrade()
                    {
                    Id = nextId++,
                    Xmlid = LocalDefinition.localXmlid("item.upgrade.north.america.rifle.premium.2.stock." + i),
                    Category = stockCategory,
                    localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + i.ToString("00") + "/prefab",
                    localExtraIconSubdir = "../",

                    level = i,
                    };

                Item.Dictionary[stock.Id] = stock;
                stocks[i] = stock;
            }
            // Set after the loop, so these values replace whatever the Upgrade constructor left in
            // maxLevel; only levels 0 and 3 are changed, and levels 1, 2, 4 and 5 keep their
            // defaults.
            stocks[0].maxLevel = 1;
            stocks[3].maxLevel = 10000;

            #endregion

        }
    }
}
