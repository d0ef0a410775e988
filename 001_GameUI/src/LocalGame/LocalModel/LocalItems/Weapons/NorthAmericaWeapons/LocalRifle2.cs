/*
 * Builds one rifle's item definitions and registers them in shared static tables: two upgrade
 * categories, the weapon, its ammo, five muzzle upgrades and five scopes. Each registered object
 * takes its Id from the inherited nextId counter. Ids therefore depend on the order in which every
 * definition sharing that counter runs. The weapon reaches its categories through upgradable and
 * its ammo through infiniteAmmo, and it is linked both ways to LocalLocations.region. Upgrades and
 * scopes point back only through their Category.
 */
namespace LocalGame.LocalModel.LocalItems.Weapons.NorthAmericaWeapons
{
    internal class LocalRifle2 : LocalDefinition
    {
        /// <summary>
        /// Uses 14 Ids in a fixed order. If nextId starts at N, the muzzle and scope categories get
        /// N and N+1, the weapon N+2, the ammo N+3, the muzzle upgrades N+4 to N+8 and the scopes
        /// N+9 to N+13. Moving any step shifts every later Id.
        /// </summary>
        public override void define()
        {
            // The categories are created first because the weapon's upgradable list and each
            // upgrade's Category hold these exact instances.
            Items.Category muzzleCategory = new Items.Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.rifle.2.muzzle", string.Empty, string.Empty) };
            Items.Category.Dictionary[muzzleCategory.Id] = muzzleCategory;
            Items.Category scopeCategory = new Items.Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.rifle.2.scope", string.Empty, string.Empty) };
            Items.Category.Dictionary[scopeCategory.Id] = scopeCategory;

            // The default scope under sniper has a fixed Id of -1 and level 0 and does not draw
            // from nextId. It shares scopeCategory with the five numbered scopes created below.
            Items.Weapon weapon = new Items.Weapon {
                Id = nextId++,
                Xmlid = localXmlid("item.weapon.north.america.rifle.2", string.Empty, string.Empty),
                localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.2",
                Loudness = 1000,
                AmmoCapacity = 6,
                ReloadTimeExtra = 0.5f,
                aimingShakeInfo = new Items.Weapon.AimingShakeInfo { speed = 3f, deviation = 0.1f },
                ShotShakeTime = 0.1f,
                ShotShakeHeight = 0.5f,
                ShotShakeBackFactor = 2f,
                showSingle = true,
                rangeInfo = new Items.Weapon.RangeInfo { range = new MinMax { Min = 50f, Max = 100f }, rangeMaxFactor = 0.5f },
                spreadAngle = 0f,
                aimingInfo = new Items.Weapon.AimingInfo {
                    accuracy = new MinMax { Min = 0f, Max = 10f },
                    max2minTime = 1f,
                    incOnMove = 1f
                },
                upgradable = new System.Collections.Generic.List<Items.Category> { muzzleCategory, scopeCategory },
                sniper = new Items.Scope { Id = -1, Xmlid = localXmlid("north.america.rifle.2.defaultscope", string.Empty, string.Empty), localPath="Gfx/Items/Weapons/North_America_weapons/rifle.2/upgrades/scopes/scope0/prefab", localExtraIconSubdir="../", Category = scopeCategory, level = 0 },
                aimingFieldsOfView = new System.Collections.Generic.List<float> { 5f, 10f, 15f },
                damages = new System.Collections.Generic.Dictionary<ClientConnection.EnumTypes.ShootingTarget, MinMax> {
                    { ClientConnection.EnumTypes.ShootingTarget.HEAD, new MinMax { Min = 5000, Max = 10000 } },
                    { ClientConnection.EnumTypes.ShootingTarget.HEART, new MinMax { Min = 50, Max = 100 } },
                    { ClientConnection.EnumTypes.ShootingTarget.LUNG, new MinMax { Min = 50, Max = 100 } },
                    { ClientConnection.EnumTypes.ShootingTarget.BODY, new MinMax { Min = 50, Max = 100 } }
                }
            };
            // Assigning through the indexer files the weapon under its Id, so a later object with
            // the same Id would replace this entry.
            Items.Item.Dictionary[weapon.Id] = weapon;
            // The key is the count before insertion, so weapons get keys 0, 1, 2 in the order
            // their definitions run. The next line sets the matching back reference.
            LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, weapon);
            weapon.region = LocalLocations.region;

            // Only HEAD and BODY get an entry in damageMod; HEART and LUNG have none here.
            Items.Ammo ammo = new Items.Ammo {
                Id = nextId++,
                Xmlid = localXmlid("item.ammo.rifle.bullets.1", "Rifle ammo", string.Empty),
                localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
                shots = 1,
                damageMod = new System.Collections.Generic.Dictionary<ClientConnection.EnumTypes.ShootingTarget, float> {
                    { ClientConnection.EnumTypes.ShootingTarget.HEAD, 100 },
                    { ClientConnection.EnumTypes.ShootingTarget.BODY, 0.1f }
                }
            };
            Items.Item.Dictionary[ammo.Id] = ammo;
            // The ammo is built after the weapon initializer, so the link is set here rather than
            // inside it.
            weapon.infiniteAmmo = ammo;

            // Levels run from 1 to 5, and ToString("00") pads them, so level 1 loads
            // silencer01/prefab and level 5 loads silencer05/prefab.
            for (uint index = 1; index <= 5; index++)
            {
                Items.Upgrade upgrade = new Items.Upgrade {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.north.america.rifle.2.muzzle." + index, string.Empty, string.Empty),
                    Category = muzzleCategory,
                    localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.2/upgrades/muzzles/silencer" + index.ToString("00") + "/prefab",
                    localExtraIconSubdir = "../",
                    level = index
                };
                Items.Item.Dictionary[upgrade.Id] = upgrade;
            }

            Items.Scope[] scopes = new Items.Scope[5];
            // Scope paths use the unpadded level, so level 3 loads scopes/scope3/prefab. The
            // default sniper scope's path takes scope0.
            for (uint level = 1; level <= 5; level++)
            {
                Items.Scope scope = new Items.Scope {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.north.america.rifle.2.scope." + level, string.Empty, string.Empty),
                    localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.2/upgrades/scopes/scope" + level + "/prefab",
                    localExtraIconSubdir = "../",
                    Category = scopeCategory,
                    level = level
                };
                Items.Item.Dictionary[scope.Id] = scope;
                // Scope level L goes to index L - 1, so the five slots fill from 0 to 4.
                scopes[level - 1] = scope;
            }
        }
    }
}
