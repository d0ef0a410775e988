/*
 * Builds a second premium rifle whose weapon Xmlid and localPath end in premium.2 but which is
 * otherwise set up like LocalRiflePremium: the six categories, the sniper and every scope, muzzle,
 * barrel, magazine, lock and stock item reuse the premium.1 Xmlid strings and North America asset
 * paths. Each call still creates new objects under new ids, 43 in all, so this rifle gets its own
 * categories and upgrades even where the Xmlid strings match. The weapon is appended to
 * LocalLocations.region, which must be set before this runs or the Weapons access throws.
 */
using System.Collections.Generic;

namespace LocalGame.LocalModel.LocalItems.Weapons.SouthAmericaWeapons
{
  internal class LocalRiflePremium2 : LocalDefinition
  {
    public override void define()
    {
      // Categories are made and stored first because the weapon's upgradable list and each
      // upgrade's Category refer to these exact objects; the six ids are taken in the order
      // muzzle, scope, barrel, magazine, lock, stock.
      Items.Category muzzleCategory = new Items.Category
      {
        Id = nextId++,
        Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.muzzle")
      };
      Items.Category.Dictionary[muzzleCategory.Id] = muzzleCategory;
      Items.Category scopeCategory = new Items.Category
      {
        Id = nextId++,
        Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.scope")
      };
      Items.Category.Dictionary[scopeCategory.Id] = scopeCategory;
      Items.Category barrelCategory = new Items.Category
      {
        Id = nextId++,
        Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.barrel")
      };
      Items.Category.Dictionary[barrelCategory.Id] = barrelCategory;
      Items.Category magazineCategory = new Items.Category
      {
        Id = nextId++,
        Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.magazine")
      };
      Items.Category.Dictionary[magazineCategory.Id] = magazineCategory;
      Items.Category lockCategory = new Items.Category
      {
        Id = nextId++,
        Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.lock")
      };
      Items.Category.Dictionary[lockCategory.Id] = lockCategory;
      Items.Category stockCategory = new Items.Category
      {
        Id = nextId++,
        Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.stock")
      };
      Items.Category.Dictionary[stockCategory.Id] = stockCategory;
      // The initializer runs top to bottom, so the weapon's Id is taken before the sniper's: with
      // nextId at 200 the weapon gets 200 and the sniper 201. HEAD damage spans 5000 to 10000, the
      // other three targets 50 to 100.
      Items.Weapon weapon = new Items.Weapon
      {
        Id = nextId++,
        Xmlid = localXmlid("item.weapon.south.america.rifle.premium.2"),
        localPath = "Gfx/Items/Weapons/South_America_weapons/rifle.premium.2",
        Loudness = 1000f,
        AmmoCapacity = 6u,
        ReloadTimeExtra = 0f,
        aimingShakeInfo = new Items.Weapon.AimingShakeInfo { speed = 3f, deviation = 0.1f },
        ShotShakeTime = 0.1f,
        ShotShakeHeight = 0.5f,
        ShotShakeBackFactor = 2f,
        showSingle = true,
        rangeInfo = new Items.Weapon.RangeInfo { range = new MinMax { Min = 50f, Max = 100f }, rangeMaxFactor = 0.5f },
        spreadAngle = 60f,
        upgradable = new List<Items.Category> { muzzleCategory, scopeCategory, barrelCategory, magazineCategory, lockCategory, stockCategory },
        aimingFieldsOfView = new List<float> { 40f },
        damages = new Dictionary<ClientConnection.EnumTypes.ShootingTarget, MinMax> { { ClientConnection.EnumTypes.ShootingTarget.HEAD, new MinMax { Min = 5000f, Max = 10000f } }, { ClientConnection.EnumTypes.ShootingTarget.HEART, new MinMax { Min = 50f, Max = 100f } }, { ClientConnection.EnumTypes.ShootingTarget.LUNG, new MinMax { Min = 50f, Max = 100f } }, { ClientConnection.EnumTypes.ShootingTarget.BODY, new MinMax { Min = 50f, Max = 100f } } },
        sniper = new Items.Scope
        {
          Id = nextId++,
          Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.scope.0"),
          localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/scopes/ScopeL0/prefab",
          localExtraIconSubdir = "../",
          level = 0u
        }
      };
      Items.Item.Dictionary[weapon.Id] = weapon;
      // The key is the region's weapon count before the add, so after the first rifle took key 0
      // this one would take 1, in definition order.
      LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, weapon);
      weapon.region = LocalLocations.region;
      Items.Scope[] scopes = new Items.Scope[5];
      // Scope levels 1 to 5 go to slots 0 to 4 of scopes; the level 0 scope is the sniper on the
      // weapon, which has no Category, while these carry scopeCategory. Level 4 loads ScopeL4,
      // with no padding.
      for (uint level = 1u; level <= 5; level++)
      {
        Items.Scope scope = new Items.Scope
        {
          Id = nextId++,
          Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.scope." + level),
          localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/scopes/ScopeL" + level + "/prefab",
          localExtraIconSubdir = "../",
          Category = scopeCategory,
          level = level
        };
        Items.Item.Dictionary[scope.Id] = scope;
        scopes[level - 1] = scope;
      }
      // This Ammo has the same Xmlid string as the first rifle's but its own id; it becomes this
      // weapon's infiniteAmmo, with shots set to 1.
      Items.Ammo ammo = new Items.Ammo
      {
        Id = nextId++,
        Xmlid = localXmlid("item.ammo.rifle.premium.bullets", "Rifle premium ammo"),
        localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
        shots = 1u
      };
      Items.Item.Dictionary[ammo.Id] = ammo;
      weapon.infiniteAmmo = ammo;
      // Muzzle levels run 1 to 5 with no level 0. ToString("00") turns level 5 into 05, giving
      // Silencer05.
      for (uint level = 1u; level <= 5; level++)
      {
        Items.Upgrade upgrade = new Items.Upgrade
        {
          Id = nextId++,
          Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.muzzle." + level),
          Category = muzzleCategory,
          localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/muzzles/Silencer" + level.ToString("00") + "/prefab",
          localExtraIconSubdir = "../",
          level = level
        };
        Items.Item.Dictionary[upgrade.Id] = upgrade;
      }
      // Barrel and magazine levels 0 to 5 each point at one shared prefab path per category; only
      // Id, Xmlid and level differ between them.
      for (uint level = 0u; level <= 5; level++)
      {
        Items.Upgrade upgrade = new Items.Upgrade
        {
          Id = nextId++,
          Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.barrel." + level),
          Category = barrelCategory,
          localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/barrels/prefab",
          level = level
        };
        Items.Item.Dictionary[upgrade.Id] = upgrade;
      }
      for (uint level = 0u; level <= 5; level++)
      {
        Items.Upgrade upgrade = new Items.Upgrade
        {
          Id = nextId++,
          Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.magazine." + level),
          Category = magazineCategory,
          localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/magazines/prefab",
          level = level
        };
        Items.Item.Dictionary[upgrade.Id] = upgrade;
      }
      // Lock upgrades use a folder path rather than a prefab and set no localExtraIconSubdir, like
      // barrels and magazines.
      for (uint level = 0u; level <= 5; level++)
      {
        Items.Upgrade upgrade = new Items.Upgrade
        {
          Id = nextId++,
          Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.lock." + level),
          Category = lockCategory,
          localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/locks/",
          level = level
        };
        Items.Item.Dictionary[upgrade.Id] = upgrade;
      }
      // Six slots, one per stock level 0 to 5, kept so two of them can be changed once the loop
      // ends.
      Items.Upgrade[] stocks = new Items.Upgrade[6];
      for (uint level = 0u; level <= 5; level++)
      {
        Items.Upgrade upgrade = new Items.Upgrade
        {
          Id = nextId++,
          Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.stock." + level),
          Category = stockCategory,
          localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/stocks/stockUPGRADE" + level.ToString("00") + "/prefab",
          localExtraIconSubdir = "../",
          level = level
        };
        Items.Item.Dictionary[upgrade.Id] = upgrade;
        stocks[level] = upgrade;
      }
      // Only the level 3 and level 4 stocks get maxLevel set, to 4 and 10000; the rest keep the
      // default.
      stocks[3].maxLevel = 4u;
      stocks[4].maxLevel = 10000u;
    }
  }
}
