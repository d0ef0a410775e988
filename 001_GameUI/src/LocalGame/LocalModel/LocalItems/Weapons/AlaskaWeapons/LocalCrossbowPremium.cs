/*
 * Defines one weapon for the current local region, together with its upgrade categories, its ammo
 * and its upgrade items. define first creates six categories and registers them by id. It then
 * builds the weapon with its range, spread and per-target damage, adds it to the region and points
 * it back at that region. After that it creates five scopes, one bolt ammo item set as the
 * weapon's infinite ammo, five muzzles, and six each of barrels, magazines, locks and stocks,
 * putting each one in Item.Dictionary. Every object takes its id from nextId in the order written,
 * so reordering any step shifts every later id.
 */
using LocalGame.LocalModel.LocalItems;
using Items;
using System.Collections.Generic;
using ClientConnection.EnumTypes;

namespace LocalGame.LocalModel.LocalItems.Weapons.AlaskaWeapons
{
    /// <summary>
    /// LocalLocations.region must be set before define runs, because the weapon is added to it.
    /// </summary>
    class LocalCrossbowPremium : LocalDefinition
    {
        public override void define()
        {
            // Starting from nextId = N, the six categories take ids N to N+5, the weapon N+6 and
            // its built-in scope N+7. The scopes take N+8 to N+12, the ammo N+13 and the muzzles
            // N+14 to N+18. Barrels, magazines, locks and stocks take six ids each, ending at
            // N+42, which makes 43 ids in all.
            var muzzles = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.rifle.premium.2.muzzle") };
            Category.Dictionary[muzzles.Id] = muzzles;

            var scopes = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.rifle.premium.2.scope") };
            Category.Dictionary[scopes.Id] = scopes;

            var barrels = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.rifle.premium.2.barrel") };
            Category.Dictionary[barrels.Id] = barrels;

            var magazines = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.rifle.premium.2.magazine") };
            Category.Dictionary[magazines.Id] = magazines;

            var locks = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.rifle.premium.2.lock") };
            Category.Dictionary[locks.Id] = locks;

            var stocks = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.rifle.premium.2.stock") };
            Category.Dictionary[stocks.Id] = stocks;

            // The initializer assigns Id before sniper, so the weapon draws its id ahead of the
            // built-in scope. Head damage ranges from 5000 to 10000, while heart, lung and body
            // all range from 50 to 100.
            var instance = new Weapon
            {
                Id = nextId++,
                Xmlid = localXmlid("item.weapon.alaska.crossbow.premium.1"),
                localPath = @"Gfx/Items/Weapons/Alaska_weapons/crossbow.premium.1",
                Loudness = 1000,
                AmmoCapacity = 5,
                ReloadTimeExtra = 0,
                aimingShakeInfo = new Weapon.AimingShakeInfo
                {
                    speed = 3f,
                    deviation = .1f
                },
                ShotShakeTime = 0,
                ShotShakeHeight = 0,
                ShotShakeBackFactor = 0,
                showSingle = true,
                rangeInfo = new Weapon.RangeInfo
                {
                    range = new MinMax
                    {
                        Min = 50,
                        Max = 100
                    },
                    rangeMaxFactor = 0.5f
                },
                spreadAngle = 60,
                upgradable = new List<Category>(),
                aimingFieldsOfView = new List<float>
                {
                    40
                },
                damages = new Dictionary<ShootingTarget, MinMax>
                {
                    {
                        ShootingTarget.HEAD, new MinMax
                        {
                            Min = 5000,
                            Max = 10000
                        }
                    }, //head
                    {
                        ShootingTarget.HEART, new MinMax
                        {
                            Min = 50,
                            Max = 100
                        }
                    }, //heart
                    {
                        ShootingTarget.LUNG, new MinMax
                        {
                            Min = 50,
                            Max = 100
                        }
                    }, //lung
                    {
                        ShootingTarget.BODY, new MinMax
                        {
                            Min = 50,
                            Max = 100
                        }
                    } 	 //body
                },
                sniper =
                    new Scope { Id = nextId++, localExtraIconSubdir = @"../", level = 0 }
            };
            // Only the weapon itself goes into Item.Dictionary here; its built-in level-0 scope is
            // reached through the sniper field.
            Item.Dictionary[instance.Id] = instance;
            // The key is the region's weapon count just before the add, so weapons get keys 0, 1,
            // 2 in the order their definitions run. For example, a region already holding two
            // weapons gives this one key 2.
            LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, instance);//add the weapon to the region (and keep the weapons available only there)
            // Gives the weapon a back-reference to the same region it was just added to.
            instance.region = LocalLocations.region;



            //scopes
            var scopeInstances = new Scope[5];
            // Levels run from 1 to 5 and are stored at index i - 1, so scopeInstances[0] holds
            // level 1. The path uses the bare number, so level 3 loads ScopeL3.
            for (uint i = 1; i <= 5; ++i)
            {
                var scopeInstance = new Scope
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.rifle.premium.2.scope." + i),
                    localPath = @"Gfx/Items/Weapons/Alaska_weapons/rifle.premium.2/upgrades/scopes/ScopeL" + i +
                               @"/prefab",
                    localExtraIconSubdir = @"../",
                    Category = scopes,
                    level = i
                };
                Item.Dictionary[scopeInstance.Id] = scopeInstance;
                scopeInstances[i - 1] = scopeInstance;
            }

            //ammo
            var ammoInstance = new Ammo
            {
                Id = nextId++,
                Xmlid = localXmlid("item.ammo.bolt.1", "Bolt"),
                localPath = @"Gfx/Items/Weapons/Ammo/crossbowBolt001/prefab",
                shots = 1
            };
            // The bolt is registered by id before being set as the weapon's infiniteAmmo.
            Item.Dictionary[ammoInstance.Id] = ammoInstance;
            instance.infiniteAmmo = ammoInstance;

            //muzzles
            for (uint i = 1; i <= 5; ++i)
            {
                // Muzzles start at level 1 and format the level with two digits, so level 3 loads
                // Silencer03. No level-0 muzzle is made.
                var instanceUpgrade =
                    new Upgrade
                    {
                        Id = nextId++,
                        Xmlid = localXmlid("item.upgrade.rifle.premium.2.muzzle." + i),
                        Category = muzzles,
                        localPath =
                            @"Gfx/Items/Weapons/Alaska_weapons/rifle.premium.2/upgrades/muzzles/Silencer" + i.ToString("00") +
                            @"/prefab",
                        localExtraIconSubdir = @"../",
                        level = i
                    };

                Item.Dictionary[instanceUpgrade.Id] = instanceUpgrade;
            }

            //barrels
            for (uint i = 0; i <= 5; ++i)
            {
                // Barrels, magazines and locks each run from level 0 to 5, six items per kind. All
                // six levels of a kind point at one shared path, and unlike scopes, muzzles and
                // stocks they set no localExtraIconSubdir.
                var instanceUpgrade = new Upgrade
                                          {
                                              Id = nextId++,
                                              Xmlid = localXmlid("item.upgrade.rifle.premium.2.barrel." + i),
                                              Category = barrels,
                                              localPath =
                                                  @"Gfx/Items/Weapons/Alaska_weapons/rifle.premium.2/upgrades/barrels/prefab",
                                              level = i
                                          };

                Item.Dictionary[instanceUpgrade.Id] = instanceUpgrade;
            }

            //magazines
            for (uint i = 0; i <= 5; ++i)
            {
                var instanceUpgrade = new Upgrade
                                          {
                                              Id = nextId++,
                                              Xmlid = localXmlid("item.upgrade.rifle.premium.2.magazine." + i),
                                              Category = magazines,
                                              localPath =
                                                  @"Gfx/Items/Weapons/Alaska_weapons/rifle.premium.2/upgrades/magazines/prefab",
                                              level = i
                                          };

                Item.Dictionary[instanceUpgrade.Id] = instanceUpgrade;
            }

            //locks
            for (uint i = 0; i <= 5; ++i)
            {
                // The lock path ends at the folder, with no prefab name after it.
                var instanceUpgrade = new Upgrade
                                          {
                                              Id = nextId++,
                                              Xmlid = localXmlid("item.upgrade.rifle.premium.2.lock." + i),
                                              Category = locks,
                                              localPath =
                                                  @"Gfx/Items/Weapons/Alaska_weapons/rifle.premium.2/upgrades/locks/",
                                              level = i
                                          };

                Item.Dictionary[instanceUpgrade.Id] = instanceUpgrade;
            }

            //stocks
            var stockInstances = new Upgrade[6];
            // Stocks run from 0 to 5 and are stored by level, so stockInstances[i] is the level-i
            // stock. Level 4 loads stockUPGRADE04.
            for (uint i = 0; i <= 5; ++i)
            {
                var instanceUpgrade = new Upgrade
                                          {
                                              Id = nextId++,
                                              Xmlid = localXmlid("item.upgrade.rifle.premium.2.stock." + i),
                                              Category = stocks,
                                              localPath =
                                                  @"Gfx/Items/Weapons/Alaska_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" +
                                                  i.ToString("00") + @"/prefab",
                                              localExtraIconSubdir = @"../",
                                              level = i
                                          };

                Item.Dictionary[instanceUpgrade.Id] = instanceUpgrade;
                stockInstances[i] = instanceUpgrade;
            }
            // Only the level-0 and level-3 stocks get a maxLevel here, 1 and 10000; the other four
            // are left unset. These indexes match levels only because the loop stores level i at
            // index i.
            stockInstances[0].maxLevel = 1;
            stockInstances[3].maxLevel = 10000;
        }
    }
}
