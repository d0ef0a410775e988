/*
 * Registers the second rifle of this set with the same stats and build steps as the first, but
 * with its own rifle.2 Xmlids and asset folders. define() creates the muzzle and scope categories,
 * then the Weapon, its infinite Ammo and five levels each of muzzle and scope upgrades. Each
 * object is stored in Category.Dictionary or Item.Dictionary under an Id drawn from nextId in that
 * order. The weapon is also appended to LocalLocations.region.Weapons and gets that region as its
 * own.
 */
using UnityEngine;
using System.Collections.Generic;
using Items;
using ClientConnection;
using Category = Items.Category;
using Item = Items.Item;
using EnumTypes = ClientConnection.EnumTypes;

namespace LocalGame.LocalModel.LocalItems.Weapons.CentralEuropeWeapons{
	class LocalRifle2 : LocalDefinition{
		public LocalRifle2(){
		}

		#region implemented abstract members of LocalDefinition
		/// <summary>
		/// Starting from nextId = N, the Ids fall as: categories N and N+1, weapon N+2, ammo N+3,
		/// muzzles N+4 to N+8, scopes N+9 to N+13.
		/// </summary>
		public override void define(){
			Category sniperMuzzleCategory = new Category{ Id=nextId++, Xmlid=localXmlid("upgrades.rifle.2.muzzle") };
			Category.Dictionary[sniperMuzzleCategory.Id] = sniperMuzzleCategory;
			Category scopeCategory = new Category{ Id=nextId++, Xmlid=localXmlid("upgrades.rifle.2.scope") };
			Category.Dictionary[scopeCategory.Id] = scopeCategory;
			// Its level-0 sniper scope keeps Id -1 and lives only on the weapon, outside
			// Item.Dictionary.
			Weapon sniper2 = new Weapon(){
				Id = nextId++,
				Xmlid = localXmlid("item.weapon.rifle.2"),
				localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.2",
				Loudness = 1000,
				AmmoCapacity = 6,
				ReloadTimeExtra = 0.5f,
				aimingShakeInfo = new Weapon.AimingShakeInfo(){
					speed = 3,
					deviation = 0.1f,
				},
				ShotShakeTime = 0.1f,
				ShotShakeHeight = 0.5f,
				ShotShakeBackFactor = 2,
				showSingle = true,
				rangeInfo = new Weapon.RangeInfo(){
					range = new MinMax{ Min=50.0f, Max=100.0f },
					rangeMaxFactor = 0.5f,
				},
				spreadAngle = 0f,
				aimingInfo = new Weapon.AimingInfo(){
					accuracy = new MinMax{ Min=0.0f, Max=10.0f },
					max2minTime = 1,
					incOnMove = 1,
				},
				upgradable = new List<Category>{ sniperMuzzleCategory, scopeCategory },
				sniper = new Scope{
					Id = -1,
					Xmlid = localXmlid("rifle.2.defaultscope"),
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.2/upgrades/scopes/scope0/prefab",
					localExtraIconSubdir = "../",
					Category = scopeCategory,
					level = 0,
				},
				aimingFieldsOfView = new List<float>{ 5, 10, 15 },
				damages = new Dictionary<EnumTypes.ShootingTarget, MinMax>{
					{ EnumTypes.ShootingTarget.HEAD, new MinMax{ Min=5000, Max=10000 } },
					{ EnumTypes.ShootingTarget.HEART, new MinMax{ Min=50, Max=100 } },
					{ EnumTypes.ShootingTarget.LUNG, new MinMax{ Min=50, Max=100 } },
					{ EnumTypes.ShootingTarget.BODY, new MinMax{ Min=50, Max=100 } },
				}
			};
			Item.Dictionary[sniper2.Id] = sniper2;
			// Using Count as the key appends after the weapons already registered, so the
			// definition order decides each weapon's index.
			LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, sniper2);
			sniper2.region = LocalLocations.region;
			// This reuses the first rifle's ammo Xmlid and prefab, but it is a separate Ammo
			// object with its own Id from nextId; only HEAD and BODY get a damage modifier.
			Ammo sniperInfiniteAmmo = new Ammo(){
				Id = nextId++,
				Xmlid = localXmlid("item.ammo.rifle.bullets.1", "Rifle ammo"),
				localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
				shots = 1,
				damageMod = new Dictionary<EnumTypes.ShootingTarget, float>{
					{ EnumTypes.ShootingTarget.HEAD, 100.0f },
					{ EnumTypes.ShootingTarget.BODY, 0.1f },
				},
			};
			Item.Dictionary[sniperInfiniteAmmo.Id] = sniperInfiniteAmmo;
			sniper2.infiniteAmmo = sniperInfiniteAmmo;
			for(uint i=1; i<=5; ++i){
				Upgrade sniperMuzzle = new Upgrade(){
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.rifle.2.muzzle."+i),
					Category = sniperMuzzleCategory,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.2/upgrades/muzzles/silencer"+i.ToString("00")+"/prefab",
					localExtraIconSubdir = "../",
					level = i,
				};
				Item.Dictionary[sniperMuzzle.Id] = sniperMuzzle;
			}
			Scope[] scopes = new Scope[5];
			// scopes[i-1] holds levels 1 to 5 at indices 0 to 4, while the level-0 scope is
			// reachable only through the weapon's sniper field.
			for(uint i=1; i<=5; ++i){
				Scope scope = new Scope{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.rifle.2.scope."+i),
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.2/upgrades/scopes/scope"+i+"/prefab",
					localExtraIconSubdir = "../",
					Category = scopeCategory,
					level = i,
				};
				Item.Dictionary[scope.Id] = scope;
				scopes[i-1] = scope;
			}
		}
		#endregion
	}
}
