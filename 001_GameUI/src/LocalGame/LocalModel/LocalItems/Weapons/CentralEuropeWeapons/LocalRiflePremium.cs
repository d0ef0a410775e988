/*
 * Registers a premium rifle with six upgrade lines (muzzle, scope, barrel, magazine, lock and
 * stock), each with its own Category in Category.Dictionary. define() then creates the Weapon
 * listing all six categories as upgradable, plus five scopes, the infinite Ammo and five muzzles.
 * It also creates six levels, 0 to 5, each of barrel, magazine, lock and stock upgrades, and
 * stores every item in Item.Dictionary under an Id from nextId. Unlike the plain rifles, the
 * weapon sets no aimingInfo, a 60 spread angle, a single aiming field of view and no extra reload
 * time. After creation, two stock levels get a maxLevel override.
 */
using UnityEngine;
using System.Collections.Generic;
using Items;
using ClientConnection;
using Category = Items.Category;
using Item = Items.Item;
using EnumTypes = ClientConnection.EnumTypes;

namespace LocalGame.LocalModel.LocalItems.Weapons.CentralEuropeWeapons{
	class LocalRiflePremium : LocalDefinition{
		public LocalRiflePremium(){
		}

		#region implemented abstract members of LocalDefinition
		/// <summary>
		/// With nextId at N on entry, the six categories take N to N+5 and the weapon takes N+6.
		/// Its built-in scope takes N+7, because initializer members run in written order. The
		/// scopes take N+8 to N+12, the ammo N+13 and the muzzles N+14 to N+18. Barrels, magazines,
		/// locks and stocks then take six Ids each, ending at N+42.
		/// </summary>
		public override void define(){
			Category sniperMuzzleCategory = new Category{ Id=nextId++, Xmlid=localXmlid("upgrades.rifle.premium.1.muzzle") };
			Category.Dictionary[sniperMuzzleCategory.Id] = sniperMuzzleCategory;
			Category scopeCategory = new Category{ Id=nextId++, Xmlid=localXmlid("upgrades.rifle.premium.1.scope") };
			Category.Dictionary[scopeCategory.Id] = scopeCategory;
			Category barrelCategory = new Category{ Id=nextId++, Xmlid=localXmlid("upgrades.rifle.premium.1.barrel") };
			Category.Dictionary[barrelCategory.Id] = barrelCategory;
			Category magazineCategory = new Category{ Id=nextId++, Xmlid=localXmlid("upgrades.rifle.premium.1.magazine") };
			Category.Dictionary[magazineCategory.Id] = magazineCategory;
			Category lockCategory = new Category{ Id=nextId++, Xmlid=localXmlid("upgrades.rifle.premium.1.lock") };
			Category.Dictionary[lockCategory.Id] = lockCategory;
			Category stockCategory = new Category{ Id=nextId++, Xmlid=localXmlid("upgrades.rifle.premium.1.stock") };
			Category.Dictionary[stockCategory.Id] = stockCategory;
			// The built-in sniper scope is level 0 and draws a real Id, but it is reachable only
			// through this weapon: it is not put in Item.Dictionary and has no Category assigned,
			// unlike the scopes from the loop.
			Weapon sniperPremium = new Weapon(){
				Id = nextId++,
				Xmlid = localXmlid("item.weapon.rifle.premium.1"),
				localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.1",
				Loudness = 1000,
				AmmoCapacity = 6,
				ReloadTimeExtra = 0.0f,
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
				spreadAngle = 60f,
				upgradable = new List<Category>{ sniperMuzzleCategory, scopeCategory, barrelCategory, magazineCategory, lockCategory, stockCategory },
				aimingFieldsOfView = new List<float>{ 40 },
				damages = new Dictionary<EnumTypes.ShootingTarget, MinMax>{
					{ EnumTypes.ShootingTarget.HEAD, new MinMax{ Min=5000, Max=10000 } },
					{ EnumTypes.ShootingTarget.HEART, new MinMax{ Min=50, Max=100 } },
					{ EnumTypes.ShootingTarget.LUNG, new MinMax{ Min=50, Max=100 } },
					{ EnumTypes.ShootingTarget.BODY, new MinMax{ Min=50, Max=100 } },
				},
				sniper = new Scope{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.rifle.premium.1.scope.0"),
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.1/upgrades/scopes/ScopeL0/prefab",
					localExtraIconSubdir = "../",
					level = 0,
				},
			};
			Item.Dictionary[sniperPremium.Id] = sniperPremium;
			LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, sniperPremium);
			sniperPremium.region = LocalLocations.region;
			Scope[] scopes = new Scope[5];
			// Scope folders use an uppercase L and no padding, so level 3 loads ScopeL3, matching
			// the built-in ScopeL0.
			for(uint i=1; i<=5; ++i){
				Scope scope = new Scope{
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.rifle.premium.1.scope."+i),
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.1/upgrades/scopes/ScopeL"+i+"/prefab",
					localExtraIconSubdir = "../",
					Category = scopeCategory,
					level = i,
				};
				Item.Dictionary[scope.Id] = scope;
				scopes[i-1] = scope;
			}
			// No damageMod is set here, unlike the plain rifles' ammo, which scales HEAD and BODY.
			Ammo sniperInfiniteAmmoPremium = new Ammo(){
				Id = nextId++,
				Xmlid = localXmlid("item.ammo.rifle.premium.bullets", "Rifle premium ammo"),
				localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
				shots = 1,
			};
			Item.Dictionary[sniperInfiniteAmmoPremium.Id] = sniperInfiniteAmmoPremium;
			sniperPremium.infiniteAmmo = sniperInfiniteAmmoPremium;
			for(uint i=1; i<=5; ++i){
				// Muzzle levels start at 1, and the folder number is zero-padded, so level 2 loads
				// Silencer02.
				Upgrade sniperMuzzle = new Upgrade(){
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.rifle.premium.1.muzzle."+i),
					Category = sniperMuzzleCategory,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.1/upgrades/muzzles/Silencer"+i.ToString("00")+"/prefab",
					localExtraIconSubdir = "../",
					level = i,
				};
				Item.Dictionary[sniperMuzzle.Id] = sniperMuzzle;
			}
			// The barrel, magazine and lock loops start at level 0, giving six items per line.
			// Within each line every level shares one prefab path, and none of them sets
			// localExtraIconSubdir.
			for(uint i=0; i<=5; ++i){
				Upgrade barrel = new Upgrade(){
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.rifle.premium.1.barrel."+i),
					Category = barrelCategory,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.1/upgrades/barrels/prefab",
					level = i,
				};
				Item.Dictionary[barrel.Id] = barrel;
			}
			for(uint i=0; i<=5; ++i){
				Upgrade magazine = new Upgrade(){
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.rifle.premium.1.magazine."+i),
					Category = magazineCategory,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.1/upgrades/magazines/prefab",
					level = i,
				};
				Item.Dictionary[magazine.Id] = magazine;
			}
			for(uint i=0; i<=5; ++i){
				Upgrade magazine = new Upgrade(){
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.rifle.premium.1.lock."+i),
					Category = lockCategory,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.1/upgrades/locks/",
					level = i,
				};
				Item.Dictionary[magazine.Id] = magazine;
			}
			// stocks is indexed by level directly (0 to 5), so the overrides below address levels
			// 0 and 3.
			Upgrade[] stocks = new Upgrade[6];
			for(uint i=0; i<=5; ++i){
				Upgrade stock = new Upgrade(){
					Id = nextId++,
					Xmlid = localXmlid("item.upgrade.rifle.premium.1.stock."+i),
					Category = stockCategory,
					localPath = "Gfx/Items/Weapons/Central_Europe_weapons/rifle.premium.1/upgrades/stocks/stockUPGRADE"+i.ToString("00")+"/prefab",
					localExtraIconSubdir = "../",
					level = i,
				};
				Item.Dictionary[stock.Id] = stock;
				stocks[i] = stock;
			}
			// maxLevel can only be set once the items exist; levels 1, 2, 4 and 5 keep the Upgrade
			// default.
			stocks[0].maxLevel = 1;
			stocks[3].maxLevel = 10000;
		}
		#endregion
	}
}
