/*
 * Defines one weapon for the current local region. It creates six upgrade categories and the
 * weapon with a level-0 scope built in. It then adds five more scopes, an ammo item used as
 * infinite ammo, and muzzle, barrel, magazine, lock and stock upgrades. The categories come first
 * because the weapon's upgradable list refers to them. The weapon goes into Item.Dictionary and
 * the region, then each upgrade is made in a loop and registered by id. All ids come from nextId
 * in the written order, so moving a step shifts every later id.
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
    class LocalRiflePremium : LocalDefinition
    {
        public override void define()
        {
            // From nextId = N, the categories take N to N+5, the weapon N+6 and its built-in scope
            // N+7. The scopes take N+8 to N+12, the ammo N+13 and the muzzles N+14 to N+18.
            // Barrels, magazines, locks and stocks take six ids each, ending at N+42.
            var muzzles = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.rifle.premium.1.muzzle") };
            Category.Dictionary[muzzles.Id] = muzzles;

            var scopes = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.rifle.premium.1.scope") };
            Category.Dictionary[scopes.Id] = scopes;

            var barrels = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.rifle.premium.1.barrel") };
            Category.Dictionary[barrels.Id] = barrels;

            var magazines = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.rifle.premium.1.magazine") };
            Category.Dictionary[magazines.Id] = magazines;

            var locks = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.rifle.premium.1.lock") };
            Category.Dictionary[locks.Id] = locks;

            var stocks = new Category { Id = nextId++, Xmlid = localXmlid("upgrades.rifle.premium.1.stock") };
            Category.Dictionary[stocks.Id] = stocks;

            // Id is assigned before sniper, so the weapon gets N+6 and its scope N+7. The built-in
            // scope is level 0 with path ScopeL0, beneath the ScopeL1 to ScopeL5 made later, and
            // it is not filed in the scopes category. The weapon holds 6 rounds with no extra
            // reload time; shot shake is time 0.1, height 0.5 and back factor 2.
            var instance = new Weapon
            {
                Id = nextId++,
                Xmlid = localXmlid("item.weapon.alaska.rifle.premium.1"),
                localPath = @"Gfx/Items/Weapons/Alaska_weapons/rifle.premium.1",
                Loudness = 1000,
                AmmoCapacity = 6,
                ReloadTimeExtra = 0,
                aimingShakeInfo = new Weapon.AimingShakeInfo
                {
                    speed = 3f,
                    deviation = .1f
                },
                ShotShakeTime = 0.1f,
                ShotShakeHeight = 0.5f,
                ShotShakeBackFactor = 2,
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
					  },
                sniper =
                    new Scope
                       {
                           Id = nextId++,
                           Xmlid = localXmlid("item.upgrade.rifle.premium.1.scope.0"),
                           localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.1/upgrades/scopes/ScopeL0/prefab",
                           localExtraIconSubdir = @"../",
                           level = 0
                       }
            };
            // Only the weapon goes into Item.Dictionary here; its built-in scope is reached
            // through sniper.
            Item.Dictionary[instance.Id] = instance;
            // The key is the weapon count before the add. For example, a region already holding
            // two weapons gives this one key 2.
            LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, instance);//add the weapon to the region (and keep the weapons available only there)
            // Gives the weapon a back-reference to the same region it was just added to.
            instance.region = LocalLocations.region;

            //scopes
            var scopeInstances = new Scope[5];
            // Levels run from 1 to 5 and are stored at index i - 1, so level 1 is
            // scopeInstances[0].
            for (uint i = 1; i <= 5; ++i)
            {
                var scopeInstance = new Scope
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.rifle.premium.1.scope." + i),
                    localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.1/upgrades/scopes/ScopeL" + i + @"/prefab",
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
            // The ammo's xml key and path match the ammo in LocalMachinegun. Even so, a separate
            // Ammo with its own id is created here and set as infiniteAmmo.
            Item.Dictionary[ammoInstance.Id] = ammoInstance;
            instance.infiniteAmmo = ammoInstance;

            //muzzles
            for (uint i = 1; i <= 5; ++i)
            {
                // Muzzles cover levels 1 to 5 with a two-digit suffix, from Silencer01 to
                // Silencer05.
                var instanceUpgrade =
                    new Upgrade
                    {
                        Id = nextId++,
                        Xmlid = localXmlid("item.upgrade.rifle.premium.1.muzzle." + i),
                        Category = muzzles,
                        localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.1/upgrades/muzzles/Silencer" + i.ToString("00") + @"/prefab",
                        localExtraIconSubdir = @"../",
                        level = i
                    };

                Item.Dictionary[instanceUpgrade.Id] = instanceUpgrade;
            }

            //barrels
            for (uint i = 0; i <= 5; ++i)
            {
                // Barrels, magazines and locks each run from 0 to 5. Each kind has a single path
                // shared by all six levels and no localExtraIconSubdir.
                var instanceUpgrade = new Upgrade
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.rifle.premium.1.barrel." + i),
                    Category = barrels,
                    localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.1/upgrades/barrels/prefab",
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
                    Xmlid = localXmlid("item.upgrade.rifle.premium.1.magazine." + i),
                    Category = magazines,
                    localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.1/upgrades/magazines/prefab",
                    level = i
                };

                Item.Dictionary[instanceUpgrade.Id] = instanceUpgrade;
            }

            //locks
            for (uint i = 0; i <= 5; ++i)
            {
                // The lock path ends at the folder.
                var instanceUpgrade = new Upgrade
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.rifle.premium.1.lock." + i),
                    Category = locks,
                    localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.1/upgrades/locks/",
                    level = i
                };

                Item.Dictionary[instanceUpgrade.Id] = instanceUpgrade;
            }

            //stocks
            var stockInstances = new Upgrade[6];
            // stockInstances[i] is the level-i stock, with paths running from stockUPGRADE00 to
            // stockUPGRADE05.
            for (uint i = 0; i <= 5; ++i)
            {
                var instanceUpgrade = new Upgrade
                {
                    Id = nextId++,
                    Xmlid = localXmlid("item.upgrade.rifle.premium.1.stock." + i),
                    Category = stocks,
                    localPath = @"Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.1/upgrades/stocks/stockUPGRADE" + i.ToString("00") + @"/prefab",
                    localExtraIconSubdir = @"../",
                    level = i
                };

                Item.Dictionary[instanceUpgrade.Id] = instanceUpgrade;
                stockInstances[i] = instanceUpgrade;
            }
            // Only levels 0 and 3 get a maxLevel, 1 and 10000; the other four are left unset here.
            // The indexes rely on the loop storing level i at index i.
            stockInstances[0].maxLevel = 1;
            stockInstances[3].maxLevel = 10000;
        }
    }
}
