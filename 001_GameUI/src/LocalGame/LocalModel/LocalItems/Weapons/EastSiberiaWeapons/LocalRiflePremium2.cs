/*
 * Registers one rifle, its six upgrade categories, six scopes, one ammo type and its muzzle,
 * barrel, magazine, lock and stock upgrades into static lookup tables when define() runs. Every
 * object takes its Id from the inherited nextId counter in creation order, so moving any statement
 * shifts the ids of everything created after it. Categories are built first because the weapon's
 * upgradable list and each upgrade's Category field refer to those same objects. The weapon is
 * filed in Item.Dictionary and appended to LocalLocations.region.Weapons, while the level 1–5
 * scopes, the ammo and the upgrades go into Item.Dictionary only.
 */
using UnityEngine;
using System.Collections.Generic;

using Items;

using ClientConnection.EnumTypes;


namespace LocalGame.LocalModel.LocalItems.Weapons.EastSiberiaWeapons
{
    /// <summary>
    /// Declares no fields; everything it touches is either inherited (nextId, localXmlid) or static
    /// (Category.Dictionary, Item.Dictionary, LocalLocations.region).
    /// </summary>
    class LocalRiflePremium2 : LocalDefinition
    {
        /// <summary>
        /// Does nothing, so none of these items exist in the tables until define() is called.
        /// </summary>
        public LocalRiflePremium2()
        {
        }

        /// <summary>
        /// Ids are handed out in statement order. If nextId is N on entry, the categories take
        /// N..N+5, the weapon N+6, its inline level-0 scope N+7, scopes 1–5 N+8..N+12, the ammo
        /// N+13, muzzles N+14..N+18, then barrels, magazines, locks and stocks six each, ending at
        /// N+42. That is 43 ids in all.
        /// </summary>
        public override void define()
        {
            Category upgradesMuzzle = new Category
            {
                Id = nextId++,
                Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.muzzle", string.Empty, string.Empty)
            };
            // The indexer stores by Id and replaces any entry already under that key instead of
            // throwing.
            Category.Dictionary[upgradesMuzzle.Id] = upgradesMuzzle;

            Category upgradesScope = new Category
            {
                Id = nextId++,
                Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.scope", string.Empty, string.Empty)
            };
            Category.Dictionary[upgradesScope.Id] = upgradesScope;

            Category upgradesBarrel = new Category
            {
                Id = nextId++,
                Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.barrel", string.Empty, string.Empty)
            };
            Category.Dictionary[upgradesBarrel.Id] = upgradesBarrel;

            Category upgradesMagazine = new Category
            {
                Id = nextId++,
                Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.magazine", string.Empty, string.Empty)
            };
            Category.Dictionary[upgradesMagazine.Id] = upgradesMagazine;

            Category upgradesLock = new Category
            {
                Id = nextId++,
                Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.lock", string.Empty, string.Empty)
            };
            Category.Dictionary[upgradesLock.Id] = upgradesLock;

            Category upgradesStock = new Category
            {
                Id = nextId++,
                Xmlid = localXmlid("upgrades.east.siberia.rifle.premium.1.stock", string.Empty, string.Empty)
            };
            Category.Dictionary[upgradesStock.Id] = upgradesStock;

            // Member assignments run in textual order, so the weapon's Id is drawn before the
            // inline sniper scope's Id. HEAD damage (5000–10000) is a hundred times the 50–100
            // range given to HEART, LUNG and BODY.
            var Rifle = new Weapon
            {
                Id = nextId++,
                Xmlid = localXmlid("item.weapon.east.siberia.rifle.premium.2", string.Empty, string.Empty),
                localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.2",
                Loudness = 1000.0f,
                AmmoCapacity = 6,
                ReloadTimeExtra = 0.0f,
                aimingShakeInfo = new Weapon.AimingShakeInfo
                {
                    speed = 3.0f,
                    deviation = 0.1f
                },
                ShotShakeTime = 0.1f,
                ShotShakeHeight = 0.5f,
                ShotShakeBackFactor = 2.0f,
                showSingle = true,
                rangeInfo = new Weapon.RangeInfo
                {
                    range = new MinMax { Min = 50.0f, Max = 100.0f },
                    rangeMaxFactor = 0.5f
                },
                spreadAngle = 60.0f,
                upgradable = new List<Category> {
                    upgradesMuzzle,
                    upgradesScope,
                    upgradesBarrel,
                    upgradesMagazine,
                    upgradesLock,
                    upgradesStock
                },
                aimingFieldsOfView = new List<float> { 40.0f },
                damages = new Dictionary<ShootingTarget, MinMax> {
                    { ShootingTarget.HEAD, new MinMax { Min = 5000.0f, Max = 10000.0f } },
                    { ShootingTarget.HEART, new MinMax { Min = 50.0f, Max = 100.0f } },
                    { ShootingTarget.LUNG, new MinMax { Min = 50.0f, Max = 100.0f } },
                    { ShootingTarget.BODY, new MinMax { Min = 50.0f, Max = 100.0f } }
                },
                sniper = new Scope
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.scope.0", string.Empty, string.Empty),
                    localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/scopes/ScopeL0/prefab",
                    localExtraIconSubdir = "../",
                    Category = upgradesScope,
                    level = 0,
                    order = 4,
                }
            };
            // The level-0 scope held in sniper is reachable through the weapon only; it is not
            // filed in Item.Dictionary here, unlike levels 1–5 below.
            Item.Dictionary[Rifle.Id] = Rifle;
            // Count is read before Add runs, so the key is the collection's prior size; with three
            // weapons already present this one is added under key 3. LocalLocations.region must be
            // set before define() runs, because it is dereferenced here.
            LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, Rifle);
            // Back-reference so code holding only the weapon can reach the region it was added to.
            Rifle.region = LocalLocations.region;

            // Slot m-1 holds level m, so scopes[0] is level 1; level 0 is the sniper scope built
            // inside the weapon.
            Scope[] scopes = new Scope[5];
            for (uint m = 1; m <= 5; m++)
            {
                // The scope path appends m unpadded, so level 3 gives ScopeL3. The muzzle and
                // stock paths below pad to two digits.
                var i = new Scope
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.scope." + m, string.Empty, string.Empty),
                    localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/scopes/ScopeL" + m + "/prefab",
                    localExtraIconSubdir = "../",
                    Category = upgradesScope,
                    level = m,
                    order = 4
                };
                Item.Dictionary[i.Id] = i;
                scopes[m - 1] = i;
            };

            // This call uses the two-argument localXmlid form. The ammo fires one shot, against
            // ten for the shotgun ammo defined alongside.
            var infiniteAmmo = new Ammo
            {
                Id = nextId++,
                Xmlid = localXmlid("item.ammo.rifle.premium.bullets", "Rifle premium ammo"),
                localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
                shots = 1
            };
            Item.Dictionary[infiniteAmmo.Id] = infiniteAmmo;
            // The ammo is linked to the weapon only through infiniteAmmo; it belongs to no
            // category.
            Rifle.infiniteAmmo = infiniteAmmo;

            // Muzzles start at level 1 and give five items, while the barrel, magazine, lock and
            // stock loops start at 0 and give six each.
            for (uint m = 1; m <= 5; m++)
            {
                // ToString("00") pads the level, so m = 3 yields Silencer03.
                var i = new Upgrade
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.muzzle." + m, string.Empty, string.Empty),
                    Category = upgradesMuzzle,
                    localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/muzzles/Silencer" + m.ToString("00") + "/prefab",
                    localExtraIconSubdir = "../",
                    level = m,
                    order = 6
                };
                Item.Dictionary[i.Id] = i;
            }

            // All barrel levels share one prefab path; only Xmlid, Id and level differ between
            // them.
            for (uint m = 0; m <= 5; m++)
            {
                var i = new Upgrade
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.barrel." + m, string.Empty, string.Empty),
                    Category = upgradesBarrel,
                    localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/barrels/prefab",
                    level = m,
                    order = 2
                };
                Item.Dictionary[i.Id] = i;
            }

            // Same shared-path pattern as the barrels, with order 5.
            for (uint m = 0; m <= 5; m++)
            {
                var i = new Upgrade
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.magazine." + m, string.Empty, string.Empty),
                    Category = upgradesMagazine,
                    localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/magazines/prefab",
                    level = m,
                    order = 5
                };
                Item.Dictionary[i.Id] = i;
            }

            // Six lock levels with order 1; like barrels and magazines, no localExtraIconSubdir is
            // set.
            for (uint m = 0; m <= 5; m++)
            {
                var i = new Upgrade
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.lock." + m, string.Empty, string.Empty),
                    Category = upgradesLock,
                    localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/locks/",
                    level = m,
                    order = 1
                };
                Item.Dictionary[i.Id] = i;
            }

            // Stocks are kept in an array indexed by level so maxLevel can be set after all six
            // exist.
            var stocks = new Upgrade[6];
            for (uint m = 0; m <= 5; m++)
            {
                var i = new Upgrade
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.east.siberia.rifle.premium.1.stock." + m, string.Empty, string.Empty),
                    Category = upgradesStock,
                    localPath = "Gfx/Items/Weapons/East_Siberia_weapons/rifle.premium.1/upgrades/stocks/stockUPGRADE" + m.ToString("00") + "/prefab",
                    localExtraIconSubdir = "../",
                    level = m,
                    order = 3
                };
                Item.Dictionary[i.Id] = i;
                stocks[m] = i;
            }
            // maxLevel is assigned for stocks 0 to 4 only; stocks[5] keeps whatever default
            // Upgrade gives it.
            stocks[0].maxLevel = 1;
            stocks[1].maxLevel = 10000;
            stocks[2].maxLevel = 2;
            stocks[3].maxLevel = 10000;
            stocks[4].maxLevel = 10000;
        }
    }
}
