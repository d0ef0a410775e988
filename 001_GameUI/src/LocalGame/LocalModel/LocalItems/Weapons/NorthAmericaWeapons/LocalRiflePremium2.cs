/*
 * Defines a second premium rifle with the same layout as the first, using its own category and
 * item keys. Six categories are registered first. The weapon follows with an inline default scope,
 * and then the five numbered scopes and the ammo. After them come the muzzles and six levels each
 * of barrel, magazine, lock and stock. Every registered object draws its Id from the inherited
 * nextId counter, so order matters. The only numeric difference in the upgrade setup is which two
 * stock levels receive a custom maxLevel.
 */
namespace LocalGame.LocalModel.LocalItems.Weapons.NorthAmericaWeapons
{
    internal class LocalRiflePremium2 : LocalDefinition
    {
        /// <summary>
        /// Uses 43 Ids. Starting from N, the categories take N to N+5, the weapon N+6 and the
        /// sniper N+7. The scopes take N+8 to N+12 and the ammo N+13. The muzzles take N+14 to
        /// N+18, and the barrel, magazine, lock and stock families take six consecutive Ids each,
        /// ending at N+42.
        /// </summary>
        public override void define()
        {
            // Each category is registered in Category.Dictionary right after it is created, and
            // all six are listed in the weapon's upgradable list.
            Items.Category muzzleCategory = new Items.Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.muzzle", string.Empty, string.Empty) };
            Items.Category.Dictionary[muzzleCategory.Id] = muzzleCategory;
            Items.Category scopeCategory = new Items.Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.scope", string.Empty, string.Empty) };
            Items.Category.Dictionary[scopeCategory.Id] = scopeCategory;
            Items.Category barrelCategory = new Items.Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.barrel", string.Empty, string.Empty) };
            Items.Category.Dictionary[barrelCategory.Id] = barrelCategory;
            Items.Category magazineCategory = new Items.Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.magazine", string.Empty, string.Empty) };
            Items.Category.Dictionary[magazineCategory.Id] = magazineCategory;
            Items.Category lockCategory = new Items.Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.lock", string.Empty, string.Empty) };
            Items.Category.Dictionary[lockCategory.Id] = lockCategory;
            Items.Category stockCategory = new Items.Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.stock", string.Empty, string.Empty) };
            Items.Category.Dictionary[stockCategory.Id] = stockCategory;

            // Members are assigned in source order, so the weapon's Id is drawn before the nested
            // sniper's. As with the first premium rifle, aimingInfo is not set and the only aiming
            // field of view is 40.
            Items.Weapon weapon = new Items.Weapon {
                Id = nextId++,
                Xmlid = localXmlid("item.weapon.north.america.rifle.premium.2", string.Empty, string.Empty),
                localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2",
                Loudness = 1000,
                AmmoCapacity = 6,
                ReloadTimeExtra = 0f,
                aimingShakeInfo = new Items.Weapon.AimingShakeInfo { speed = 3f, deviation = 0.1f },
                ShotShakeTime = 0.1f,
                ShotShakeHeight = 0.5f,
                ShotShakeBackFactor = 2f,
                showSingle = true,
                rangeInfo = new Items.Weapon.RangeInfo { range = new MinMax { Min = 50f, Max = 100f }, rangeMaxFactor = 0.5f },
                spreadAngle = 60f,
                upgradable = new System.Collections.Generic.List<Items.Category> { muzzleCategory, scopeCategory, barrelCategory, magazineCategory, lockCategory, stockCategory },
                aimingFieldsOfView = new System.Collections.Generic.List<float> { 40 },
                damages = new System.Collections.Generic.Dictionary<ClientConnection.EnumTypes.ShootingTarget, MinMax> {
                    { ClientConnection.EnumTypes.ShootingTarget.HEAD, new MinMax { Min = 5000, Max = 10000 } },
                    { ClientConnection.EnumTypes.ShootingTarget.HEART, new MinMax { Min = 50, Max = 100 } },
                    { ClientConnection.EnumTypes.ShootingTarget.LUNG, new MinMax { Min = 50, Max = 100 } },
                    { ClientConnection.EnumTypes.ShootingTarget.BODY, new MinMax { Min = 50, Max = 100 } }
                },
                sniper = new Items.Scope {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.scope.5", string.Empty, string.Empty),
                    localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/scopes/ScopeL5/prefab",
                    localExtraIconSubdir = "../",
                    level = 0
                }
            };
            // Only the weapon goes into Item.Dictionary at this point. The sniper is reachable
            // only through weapon.sniper.
            Items.Item.Dictionary[weapon.Id] = weapon;
            // The key is the count before insertion, so this weapon's position depends on how many
            // definitions ran earlier.
            LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, weapon);
            weapon.region = LocalLocations.region;

            Items.Scope[] scopes = new Items.Scope[5];
            // Scope level i is stored at index i - 1, and its path uses the unpadded level, for
            // example ScopeL2 for level 2.
            for (uint i = 1; i <= 5; i++)
            {
                Items.Scope scope = new Items.Scope {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.scope." + i, string.Empty, string.Empty),
                    localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/scopes/ScopeL" + i + "/prefab",
                    localExtraIconSubdir = "../",
                    Category = scopeCategory,
                    level = i
                };
                Items.Item.Dictionary[scope.Id] = scope;
                scopes[i - 1] = scope;
            }

            // The key, display text and prefab match the first premium rifle's ammo, but a fresh
            // Id makes this a separate entry in Item.Dictionary.
            Items.Ammo ammo = new Items.Ammo {
                Id = nextId++,
                Xmlid = localXmlid("item.ammo.rifle.premium.bullets", "Rifle premium ammo", string.Empty),
                localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
                shots = 1
            };
            Items.Item.Dictionary[ammo.Id] = ammo;
            weapon.infiniteAmmo = ammo;

            // Muzzle levels 1 to 5 map to Silencer01 to Silencer05 through the "00" format.
            for (uint muzzle = 1; muzzle <= 5; muzzle++)
            {
                Items.Upgrade upgrade = new Items.Upgrade {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.muzzle." + muzzle, string.Empty, string.Empty),
                    Category = muzzleCategory,
                    localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/muzzles/Silencer" + muzzle.ToString("00") + "/prefab",
                    localExtraIconSubdir = "../",
                    level = muzzle
                };
                Items.Item.Dictionary[upgrade.Id] = upgrade;
            }

            // The barrel, magazine and lock loops include level 0, giving six items per family.
            // Within a family all levels share one localPath.
            for (uint barrel = 0; barrel <= 5; barrel++)
            {
                Items.Upgrade upgrade = new Items.Upgrade {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.barrel." + barrel, string.Empty, string.Empty),
                    Category = barrelCategory,
                    localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/barrels/prefab",
                    level = barrel
                };
                Items.Item.Dictionary[upgrade.Id] = upgrade;
            }

            for (uint magazine = 0; magazine <= 5; magazine++)
            {
                Items.Upgrade upgrade = new Items.Upgrade {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.magazine." + magazine, string.Empty, string.Empty),
                    Category = magazineCategory,
                    localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/magazines/prefab",
                    level = magazine
                };
                Items.Item.Dictionary[upgrade.Id] = upgrade;
            }

            for (uint lockUpgrade = 0; lockUpgrade <= 5; lockUpgrade++)
            {
                Items.Upgrade upgrade = new Items.Upgrade {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.lock." + lockUpgrade, string.Empty, string.Empty),
                    Category = lockCategory,
                    localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/locks/",
                    level = lockUpgrade
                };
                Items.Item.Dictionary[upgrade.Id] = upgrade;
            }

            // The stock items are also kept in a six-slot array indexed by level, so particular
            // levels can be changed after the loop.
            Items.Upgrade[] upgrades = new Items.Upgrade[6];
            for (uint stockIndex = 0; stockIndex <= 5; stockIndex++)
            {
                // The padded index gives folders from stockUPGRADE00 to stockUPGRADE05.
                Items.Upgrade upgrade = new Items.Upgrade {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.stock." + stockIndex, string.Empty, string.Empty),
                    Category = stockCategory,
                    localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + stockIndex.ToString("00") + "/prefab",
                    localExtraIconSubdir = "../",
                    level = stockIndex
                };
                Items.Item.Dictionary[upgrade.Id] = upgrade;
                upgrades[stockIndex] = upgrade;
            }

            // Here the level-0 stock gets maxLevel 1 and the level-3 stock gets 10000. The first
            // premium rifle adjusts levels 3 and 4 instead.
            upgrades[0].maxLevel = 1;
            upgrades[3].maxLevel = 10000;
        }
    }
}
