/*
 * Defines a shotgun with muzzle and scope categories, five scope levels and its ammo, and
 * registers each in the shared tables with Ids from the inherited nextId counter. The weapon is
 * added to LocalLocations.region and linked back to it. Its ammo is attached through infiniteAmmo
 * once the ammo exists. No muzzle upgrades or default sniper scope are created, although the
 * muzzle category is listed as upgradable.
 */
namespace LocalGame.LocalModel.LocalItems.Weapons.NorthAmericaWeapons
{
    internal class LocalShotgun : LocalDefinition
    {
        /// <summary>
        /// Uses nine Ids. Starting from N, the categories take N and N+1, the weapon N+2, the
        /// scopes N+3 to N+7 and the ammo N+8.
        /// </summary>
        public override void define()
        {
            Items.Category muzzleCategory = new Items.Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.shotgun.1.muzzle", string.Empty, string.Empty) };
            Items.Category.Dictionary[muzzleCategory.Id] = muzzleCategory;
            Items.Category scopeCategory = new Items.Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.shotgun.1.scope", string.Empty, string.Empty) };
            Items.Category.Dictionary[scopeCategory.Id] = scopeCategory;

            // Shot shake time and height are 0, and the back factor is 1. Accuracy ranges from 2.5
            // to 9, with an increase on move of 0.05.
            Items.Weapon weapon = new Items.Weapon {
                Id = nextId++,
                Xmlid = localXmlid("item.weapon.north.america.shotgun.1", string.Empty, string.Empty),
                localPath = "Gfx/Items/Weapons/North_America_weapons/shotgun.1",
                Loudness = 1000,
                AmmoCapacity = 6,
                ReloadTimeExtra = 0f,
                aimingShakeInfo = new Items.Weapon.AimingShakeInfo { speed = 5f, deviation = 1f },
                ShotShakeTime = 0f,
                ShotShakeHeight = 0f,
                ShotShakeBackFactor = 1f,
                showSingle = true,
                rangeInfo = new Items.Weapon.RangeInfo { range = new MinMax { Min = 70f, Max = 100f }, rangeMaxFactor = 0.5f },
                spreadAngle = 2f,
                aimingInfo = new Items.Weapon.AimingInfo {
                    accuracy = new MinMax { Min = 2.5f, Max = 9f },
                    max2minTime = 1.2f,
                    incOnMove = 0.05f
                },
                upgradable = new System.Collections.Generic.List<Items.Category> { muzzleCategory, scopeCategory },
                aimingFieldsOfView = new System.Collections.Generic.List<float> { 40 },
                damages = new System.Collections.Generic.Dictionary<ClientConnection.EnumTypes.ShootingTarget, MinMax> {
                    { ClientConnection.EnumTypes.ShootingTarget.HEAD, new MinMax { Min = 5000, Max = 10000 } },
                    { ClientConnection.EnumTypes.ShootingTarget.HEART, new MinMax { Min = 50, Max = 100 } },
                    { ClientConnection.EnumTypes.ShootingTarget.LUNG, new MinMax { Min = 50, Max = 100 } },
                    { ClientConnection.EnumTypes.ShootingTarget.BODY, new MinMax { Min = 50, Max = 100 } }
                }
            };
            Items.Item.Dictionary[weapon.Id] = weapon;
            // The key is the region's weapon count before insertion, so the first weapon
            // registered gets key 0.
            LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, weapon);
            weapon.region = LocalLocations.region;

            Items.Scope[] scopes = new Items.Scope[5];
            // The scope keys begin with "scope." rather than the "item.upgrade." prefix the rifles
            // use. Paths use the unpadded level, from scope1 to scope5.
            for (uint level = 1; level <= 5; level++)
            {
                Items.Scope scope = new Items.Scope {
                    Id = nextId++,
                    Xmlid = localXmlid("scope.north.america.shotgun.1.scope." + level, string.Empty, string.Empty),
                    localPath = "Gfx/Items/Weapons/North_America_weapons/shotgun.1/upgrades/scopes/scope" + level + "/prefab",
                    localExtraIconSubdir = "../",
                    Category = scopeCategory,
                    level = level
                };
                Items.Item.Dictionary[scope.Id] = scope;
                scopes[level - 1] = scope;
            }

            // Each round sets shots to 10, where the rifle ammo sets 1. No damageMod is given.
            Items.Ammo ammo = new Items.Ammo {
                Id = nextId++,
                Xmlid = localXmlid("item.ammo.north.america.shotgun.buckshots.1", string.Empty, string.Empty),
                localPath = "Gfx/Items/Weapons/Ammo/shotgun_buckshots01/prefab",
                shots = 10
            };
            Items.Item.Dictionary[ammo.Id] = ammo;
            // The ammo is created after the weapon, so it can only be attached here once it
            // exists.
            weapon.infiniteAmmo = ammo;
        }
    }
}
