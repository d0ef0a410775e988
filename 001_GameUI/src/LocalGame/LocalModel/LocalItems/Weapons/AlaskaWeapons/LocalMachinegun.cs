/*
 * Defines one weapon for the current local region. Along with it come six upgrade categories, all
 * listed as upgradable on the weapon, and an ammo item used as its infinite ammo. It also creates
 * the weapon's scope, muzzle, barrel, magazine, lock and stock upgrade items. The categories are
 * created and registered by id before the weapon, because the weapon's upgradable list holds them.
 * The weapon is put in Item.Dictionary and the region, then each upgrade item is made in a loop
 * and registered by id. Ids are drawn from nextId in the order written.
 */
using Items;
using System.Collections.Generic;
using ClientConnection.EnumTypes;

namespace LocalGame.LocalModel.LocalItems.Weapons.AlaskaWeapons
{
    /// <summary>
    /// LocalLocations.region must be set before define runs, because the weapon is added to it.
    /// </summary>
    class LocalMachinegun : LocalDefinition
    {
        public override void define()
        {
            // From nextId = N, the categories take N to N+5, the weapon N+6, the scopes N+7 to
            // N+11, the ammo N+12 and the muzzles N+13 to N+17. Barrels, magazines, locks and
            // stocks take six ids each, ending at N+41, which makes 42 ids in all.
            var muzzles = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.muzzle") };
            Category.Dictionary[muzzles.Id] = muzzles;

            var scopes = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.scope") };
            Category.Dictionary[scopes.Id] = scopes;

            var barrels = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.barrel") };
            Category.Dictionary[barrels.Id] = barrels;

            var magazines = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.magazine") };
            Category.Dictionary[magazines.Id] = magazines;

            var locks = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.lock") };
            Category.Dictionary[locks.Id] = locks;

            var stocks = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.north.america.rifle.premium.2.stock") };
            Category.Dictionary[stocks.Id] = stocks;

            // Holds 30 rounds, with ReloadTimeExtra 0.0857 and non-zero shot shake. Head damage
            // ranges from 5000 to 10000, and the other three targets from 50 to 100. upgradable
            // lists the categories in the order muzzles, scopes, barrels, magazines, locks,
            // stocks.
            var instance = new Weapon
            {
                Id = nextId++,
                Xmlid = localXmlid("item.weapon.alaska.machinegun.1"),
                localPath = @"Gfx/Items/Weapons/Alaska_weapons/machinegun.1",
                Loudness = 1000,
                AmmoCapacity = 30,
                ReloadTimeExtra = 0.0857f,
                aimingShakeInfo = new Weapon.AimingShakeInfo
                {
                    speed = 3f,
                    deviation = .1f
                },
                ShotShakeTime = .1f,
                ShotShakeHeight = .1f,
                ShotShakeBackFactor = 1f,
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
                upgradable = new List<Category>
                                  {
                                      muzzles,
                                      scopes,
                                      barrels,
                                      magazines,
                                      locks,
                                      stocks
                                  },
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
					  }
            };
            Item.Dictionary[instance.Id] = instance;
            // The key is the region's weapon count just before the add, so each weapon's key
            // follows the order in which the definitions run.
            LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, instance);//add the weapon to the region (and keep the weapons available only there)
            // Gives the weapon a back-reference to the same region it was just added to.
            instance.region = LocalLocations.region;

            //scopes
            var scopeInstances = new Scope[5];
            // Scopes are levels 1 to 5, stored at index i - 1. The path takes the bare number, so
            // level 2 loads ScopeL2 under the North_America_weapons folder.
            for (uint i = 1; i <= 5; ++i)
            {
                var scopeInstance = new Scope
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.scope." + i),
                    localPath = @"Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/scopes/ScopeL" + i + @"/prefab",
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
                Xmlid = localXmlid("item.ammo.rifle.premium.bullets", "Rifle premium ammo"),
                localPath = @"Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
                shots = 1
            };
            // This ammo uses the same xml key and path as the ammo in LocalRiflePremium. Even so,
            // a separate Ammo item with its own id is created here and set as infiniteAmmo.
            Item.Dictionary[ammoInstance.Id] = ammoInstance;
            instance.infiniteAmmo = ammoInstance;

            //muzzles
            for (uint i = 1; i <= 5; ++i)
            {
                // Muzzle levels run from 1 to 5 with a two-digit path suffix, so level 5 loads
                // Silencer05.
                var instanceUpgrade =
                    new Upgrade
                    {
                        Id = nextId++,
                        Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.muzzle." + i),
                        Category = muzzles,
                        localPath = @"Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/muzzles/Silencer" + i.ToString("00") + @"/prefab",
                        localExtraIconSubdir = @"../",
                        level = i
                    };

                Item.Dictionary[instanceUpgrade.Id] = instanceUpgrade;
            }

            //barrels
            for (uint i = 0; i <= 5; ++i)
            {
                // Barrels, magazines and locks each cover levels 0 to 5. Each kind uses one path
                // shared by all six levels, and none of them sets localExtraIconSubdir.
                var instanceUpgrade = new Upgrade
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.barrel." + i),
                    Category = barrels,
                    localPath = @"Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/barrels/prefab",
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
                    Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.magazine." + i),
                    Category = magazines,
                    localPath = @"Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/magazines/prefab",
                    level = i
                };

                Item.Dictionary[instanceUpgrade.Id] = instanceUpgrade;
            }

            //locks
            for (uint i = 0; i <= 5; ++i)
            {
                // The lock path stops at the folder, with no prefab name.
                var instanceUpgrade = new Upgrade
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.lock." + i),
                    Category = locks,
                    localPath = @"Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/locks/",
                    level = i
                };

                Item.Dictionary[instanceUpgrade.Id] = instanceUpgrade;
            }

            //stocks
            var stockInstances = new Upgrade[6];
            // stockInstances[i] holds the level-i stock, and the path suffix has two digits, so
            // level 0 loads stockUPGRADE00.
            for (uint i = 0; i <= 5; ++i)
            {
                var instanceUpgrade = new Upgrade
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.2.stock." + i),
                    Category = stocks,
                    localPath = @"Gfx/Items/Weapons/North_America_weapons/rifle.premium.2/upgrades/stocks/stockUPGRADE" + i.ToString("00") + @"/prefab",
                    localExtraIconSubdir = @"../",
                    level = i
                };

                Item.Dictionary[instanceUpgrade.Id] = instanceUpgrade;
                stockInstances[i] = instanceUpgrade;
            }
            // Only levels 0 and 3 get a maxLevel here, 1 and 10000. The indexes match levels
            // because the loop stores level i at index i.
            stockInstances[0].maxLevel = 1;
            stockInstances[3].maxLevel = 10000;
        }
    }
}
