/*
 * Defines a premium rifle and its six upgrade families, and files each one in the shared item and
 * category tables. The Ids come from the inherited nextId counter in the order the steps run. The
 * weapon lists all six categories in upgradable. It carries an inline default scope, is added to
 * LocalLocations.region, and receives its ammo after creation. The loops then make the numbered
 * scopes and muzzles, plus six levels each of barrel, magazine, lock and stock. Two stock levels
 * finally get a custom maxLevel.
 */
namespace LocalGame.LocalModel.LocalItems.Weapons.NorthAmericaWeapons
{
    internal class LocalRiflePremium : LocalDefinition
    {
        /// <summary>
        /// Uses 43 Ids in total. Starting from N, the six categories take N to N+5, the weapon N+6,
        /// the sniper scope N+7, the scopes N+8 to N+12 and the ammo N+13. The muzzles take N+14 to
        /// N+18, the barrels N+19 to N+24, the magazines N+25 to N+30, the locks N+31 to N+36 and
        /// the stocks N+37 to N+42.
        /// </summary>
        public override void define()
        {
            // Six categories are made and registered before the weapon, in the same order they
            // appear in its upgradable list.
            Items.Category muzzleCategory = new Items.Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.muzzle", string.Empty, string.Empty) };
            Items.Category.Dictionary[muzzleCategory.Id] = muzzleCategory;
            Items.Category scopeCategory = new Items.Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.scope", string.Empty, string.Empty) };
            Items.Category.Dictionary[scopeCategory.Id] = scopeCategory;
            Items.Category barrelCategory = new Items.Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.barrel", string.Empty, string.Empty) };
            Items.Category.Dictionary[barrelCategory.Id] = barrelCategory;
            Items.Category magazineCategory = new Items.Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.magazine", string.Empty, string.Empty) };
            Items.Category.Dictionary[magazineCategory.Id] = magazineCategory;
            Items.Category lockCategory = new Items.Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.lock", string.Empty, string.Empty) };
            Items.Category.Dictionary[lockCategory.Id] = lockCategory;
            Items.Category stockCategory = new Items.Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.stock", string.Empty, string.Empty) };
            Items.Category.Dictionary[stockCategory.Id] = stockCategory;

            // Object initializer members are assigned in source order. The weapon's nextId++
            // therefore runs before the nested sniper's, giving the weapon the lower Id. This
            // weapon sets no aimingInfo and has a single aiming field of view of 40.
            Items.Weapon weapon = new Items.Weapon {
                Id = nextId++,
                Xmlid = localXmlid("item.weapon.north.america.rifle.premium.1", string.Empty, string.Empty),
                localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1",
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
                    Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.scope.0", string.Empty, string.Empty),
                    localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/scopes/ScopeL0/prefab",
                    localExtraIconSubdir = "../",
                    level = 0
                }
            };
            // The inline sniper scope is not added to Item.Dictionary here and has no Category, so
            // only weapon.sniper refers to it.
            Items.Item.Dictionary[weapon.Id] = weapon;
            // The key is the region's weapon count before insertion, so definitions run later get
            // higher keys.
            LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, weapon);
            weapon.region = LocalLocations.region;

            Items.Scope[] scopes = new Items.Scope[5];
            // The numbered scopes run from ScopeL1 to ScopeL5; the ScopeL0 path belongs to the
            // default sniper scope.
            for (uint i = 1; i <= 5; i++)
            {
                Items.Scope scope = new Items.Scope {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.scope." + i, string.Empty, string.Empty),
                    localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/scopes/ScopeL" + i + "/prefab",
                    localExtraIconSubdir = "../",
                    Category = scopeCategory,
                    level = i
                };
                Items.Item.Dictionary[scope.Id] = scope;
                scopes[i - 1] = scope;
            }

            // The ammo reuses the rifle_bullets01 prefab and sets no damageMod. The link to the
            // weapon follows after registration.
            Items.Ammo ammo = new Items.Ammo {
                Id = nextId++,
                Xmlid = localXmlid("item.ammo.rifle.premium.bullets", "Rifle premium ammo", string.Empty),
                localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
                shots = 1
            };
            Items.Item.Dictionary[ammo.Id] = ammo;
            weapon.infiniteAmmo = ammo;

            // Muzzle levels start at 1, and the zero-padded index gives Silencer01 to Silencer05.
            for (uint muzzle = 1; muzzle <= 5; muzzle++)
            {
                Items.Upgrade upgrade = new Items.Upgrade {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.muzzle." + muzzle, string.Empty, string.Empty),
                    Category = muzzleCategory,
                    localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/muzzles/Silencer" + muzzle.ToString("00") + "/prefab",
                    localExtraIconSubdir = "../",
                    level = muzzle
                };
                Items.Item.Dictionary[upgrade.Id] = upgrade;
            }

            // Barrels, magazines and locks each start at level 0, so each family has six items,
            // levels 0 to 5. Within a family all levels share one localPath, and none sets
            // localExtraIconSubdir.
            for (uint barrel = 0; barrel <= 5; barrel++)
            {
                Items.Upgrade upgrade = new Items.Upgrade {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.barrel." + barrel, string.Empty, string.Empty),
                    Category = barrelCategory,
                    localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/barrels/prefab",
                    level = barrel
                };
                Items.Item.Dictionary[upgrade.Id] = upgrade;
            }

            for (uint magazine = 0; magazine <= 5; magazine++)
            {
                Items.Upgrade upgrade = new Items.Upgrade {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.magazine." + magazine, string.Empty, string.Empty),
                    Category = magazineCategory,
                    localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/magazines/prefab",
                    level = magazine
                };
                Items.Item.Dictionary[upgrade.Id] = upgrade;
            }

            for (uint lockUpgrade = 0; lockUpgrade <= 5; lockUpgrade++)
            {
                Items.Upgrade upgrade = new Items.Upgrade {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.lock." + lockUpgrade, string.Empty, string.Empty),
                    Category = lockCategory,
                    localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/locks/",
                    level = lockUpgrade
                };
                Items.Item.Dictionary[upgrade.Id] = upgrade;
            }

            // Unlike the other families, the stock items are kept in an array so two of them can
            // be adjusted after the loop. The slot index equals the level.
            Items.Upgrade[] upgrades = new Items.Upgrade[6];
            for (uint stockIndex = 0; stockIndex <= 5; stockIndex++)
            {
                // The padded index gives folder names from stockUPGRADE00 to stockUPGRADE05.
                Items.Upgrade upgrade = new Items.Upgrade {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.stock." + stockIndex, string.Empty, string.Empty),
                    Category = stockCategory,
                    localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/stocks/stockUPGRADE" + stockIndex.ToString("00") + "/prefab",
                    localExtraIconSubdir = "../",
                    level = stockIndex
                };
                Items.Item.Dictionary[upgrade.Id] = upgrade;
                upgrades[stockIndex] = upgrade;
            }

            // Because index equals level, the level-3 stock gets maxLevel 4 and the level-4 stock
            // gets 10000. The other four stock levels keep whatever maxLevel the type gives them
            // by default.
            upgrades[3].maxLevel = 4;
            upgrades[4].maxLevel = 10000;
        }
    }
}
