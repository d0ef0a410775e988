/*
 * Builds the basic North America rifle with only muzzle and scope categories, a built-in default
 * scope, rifle ammo with per-target damage modifiers, five muzzle silencers and five scopes. Every
 * item except the default scope takes its Id from nextId and is stored under it in the shared
 * dictionaries. As with the other weapons, the rifle is added to the current region and linked
 * back to it. Unlike the others, it sets spreadAngle to 0 and adds an aimingInfo block.
 */
using System;
using System.Collections.Generic;

namespace LocalGame.LocalModel.LocalItems.Weapons.NorthAmericaWeapons {
	internal class LocalRifle : LocalDefinition {
		public LocalRifle() {
		}

		public override void define() {
			Items.Category muzzleCategory = new Items.Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.north.america.rifle.1.muzzle", string.Empty, string.Empty)
			};
			Items.Category.Dictionary[muzzleCategory.Id] = muzzleCategory;
			Items.Category scopeCategory = new Items.Category {
				Id = nextId++,
				Xmlid = localXmlid("upgrades.north.america.rifle.1.scope", string.Empty, string.Empty)
			};
			Items.Category.Dictionary[scopeCategory.Id] = scopeCategory;

			// The default scope uses the fixed Id -1 and is never registered, so this file takes
			// 14 Ids from nextId: two categories, the weapon, the ammo, five muzzles and five
			// scopes.
			Items.Weapon weapon = new Items.Weapon {
				Id = nextId++,
				Xmlid = localXmlid("item.weapon.north.america.rifle.1", string.Empty, string.Empty),
				localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.1",
				Loudness = 1000f,
				AmmoCapacity = 6u,
				ReloadTimeExtra = 0.5f,
				aimingShakeInfo = new Items.Weapon.AimingShakeInfo {
					speed = 3f,
					deviation = 0.1f
				},
				ShotShakeTime = 0.1f,
				ShotShakeHeight = 0.5f,
				ShotShakeBackFactor = 2f,
				showSingle = true,
				rangeInfo = new Items.Weapon.RangeInfo {
					range = new MinMax {
						Min = 50f,
						Max = 100f
					},
					rangeMaxFactor = 0.5f
				},
				spreadAngle = 0f,
				aimingInfo = new Items.Weapon.AimingInfo {
					accuracy = new MinMax {
						Min = 0f,
						Max = 10f
					},
					max2minTime = 1f,
					incOnMove = 1f
				},
				upgradable = new List<Items.Category> {
					muzzleCategory,
					scopeCategory
				},
				sniper = new Items.Scope {
					Id = -1,
					Xmlid = localXmlid("north.america.rifle.1.defaultscope", string.Empty, string.Empty),
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.1/upgrades/scopes/scope0/prefab",
					localExtraIconSubdir = "../",
					Category = scopeCategory,
					level = 0u
				},
				aimingFieldsOfView = new List<float> {
					5f,
					10f,
					15f
				},
				damages = new Dictionary<ClientConnection.EnumTypes.ShootingTarget, MinMax> {
					{
						ClientConnection.EnumTypes.ShootingTarget.HEAD,
						new MinMax {
							Min = 5000f,
							Max = 10000f
						}
					},
					{
						ClientConnection.EnumTypes.ShootingTarget.HEART,
						new MinMax {
							Min = 50f,
							Max = 100f
						}
					},
					{
						ClientConnection.EnumTypes.ShootingTarget.LUNG,
						new MinMax {
							Min = 50f,
							Max = 100f
						}
					},
					{
						ClientConnection.EnumTypes.ShootingTarget.BODY,
						new MinMax {
							Min = 50f,
							Max = 100f
						}
					}
				}
			};
			Items.Item.Dictionary[weapon.Id] = weapon;
			LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, weapon);
			// The region link is set right after the weapon is appended under the region's current
			// weapon count.
			weapon.region = LocalLocations.region;

			// damageMod has entries only for HEAD (100) and BODY (0.1). HEART and LUNG have none.
			Items.Ammo ammo = new Items.Ammo {
				Id = nextId++,
				Xmlid = localXmlid("item.ammo.rifle.bullets.1", "Rifle ammo", string.Empty),
				localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
				shots = 1u,
				damageMod = new Dictionary<ClientConnection.EnumTypes.ShootingTarget, float> {
					{
						ClientConnection.EnumTypes.ShootingTarget.HEAD,
						100f
					},
					{
						ClientConnection.EnumTypes.ShootingTarget.BODY,
						0.1f
					}
				}
			};
			Items.Item.Dictionary[ammo.Id] = ammo;
			// infiniteAmmo is assigned after the ammo is stored, so the weapon and the dictionary
			// share one instance.
			weapon.infiniteAmmo = ammo;

			// In this file muzzles are created before scopes, so their Ids come first. The
			// lowercase, padded paths run from silencer01 to silencer05.
			for (uint level = 1u; level <= 5u; level += 1u) {
				Items.Upgrade upgrade = new Items.Upgrade {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.north.america.rifle.1.muzzle." + level, string.Empty, string.Empty),
					Category = muzzleCategory,
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.1/upgrades/muzzles/silencer" + level.ToString("00") + "/prefab",
					localExtraIconSubdir = "../",
					level = level
				};
				Items.Item.Dictionary[upgrade.Id] = upgrade;
			}

			// The weapon's sniper already holds level 0, so this array covers levels 1 to 5 in
			// slots 0 to 4, with paths scope1 to scope5.
			Items.Scope[] scopes = new Items.Scope[5];
			for (uint level = 1u; level <= 5u; level += 1u) {
				Items.Scope scope = new Items.Scope {
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.north.america.rifle.1.scope." + level, string.Empty, string.Empty),
					localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.1/upgrades/scopes/scope" + level + "/prefab",
					localExtraIconSubdir = "../",
					Category = scopeCategory,
					level = level
				};
				Items.Item.Dictionary[scope.Id] = scope;
				scopes[(int)(level - 1u)] = scope;
			}
		}
	}
}
