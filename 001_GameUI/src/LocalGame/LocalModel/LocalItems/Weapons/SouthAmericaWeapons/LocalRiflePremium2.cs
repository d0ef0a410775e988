using System.Collections.Generic;

namespace LocalGame.LocalModel.LocalItems.Weapons.SouthAmericaWeapons
{
  /// <summary>
  /// Second premium rifle for the region. Only its weapon Xmlid and localPath differ from the
  /// first; every category, scope, ammo and upgrade Xmlid is the same as the first rifle's.
  /// </summary>
  internal class LocalRiflePremium2 : LocalDefinition
  {
    /// <summary>
    /// Must run after LocalLocations.define because it adds to LocalLocations.region.
    /// </summary>
    public override void define()
    {
      // These categories get new ids but reuse the first rifle's Xmlids, so two entries in
      // Items.Category.Dictionary share each Xmlid.
      Items.Category category = new Items.Category
      {
        Id = nextId++,
        Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.muzzle")
      };
      Items.Category.Dictionary[category.Id] = category;
      Items.Category category2 = new Items.Category
      {
        Id = nextId++,
        Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.scope")
      };
      Items.Category.Dictionary[category2.Id] = category2;
      Items.Category category3 = new Items.Category
      {
        Id = nextId++,
        Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.barrel")
      };
      Items.Category.Dictionary[category3.Id] = category3;
      Items.Category category4 = new Items.Category
      {
        Id = nextId++,
        Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.magazine")
      };
      Items.Category.Dictionary[category4.Id] = category4;
      Items.Category category5 = new Items.Category
      {
        Id = nextId++,
        Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.lock")
      };
      Items.Category.Dictionary[category5.Id] = category5;
      Items.Category category6 = new Items.Category
      {
        Id = nextId++,
        Xmlid = localXmlid("upgrades.north.america.rifle.premium.1.stock")
      };
      Items.Category.Dictionary[category6.Id] = category6;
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
        upgradable = new List<Items.Category> { category, category2, category3, category4, category5, category6 },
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
      // Registered under its own id and added to the region under key Weapons.Count, so it gets
      // the slot after whatever weapons were added before it.
      Items.Item.Dictionary[weapon.Id] = weapon;
      LocalLocations.region.Weapons.Add(LocalLocations.region.Weapons.Count, weapon);
      weapon.region = LocalLocations.region;
      // Slots 0 to 4 hold scope levels 1 to 5; the inline sniper scope is level 0.
      Items.Scope[] scopes = new Items.Scope[5];
      for (uint level = 1u; level <= 5; level++)
      {
        Items.Scope scope = new Items.Scope
        {
          Id = nextId++,
          Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.scope." + level),
          localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/scopes/ScopeL" + level + "/prefab",
          localExtraIconSubdir = "../",
          Category = category2,
          level = level
        };
        Items.Item.Dictionary[scope.Id] = scope;
        scopes[level - 1] = scope;
      }
      // This ammo gets a fresh id while sharing its Xmlid with the first rifle's ammo item.
      Items.Ammo ammo = new Items.Ammo
      {
        Id = nextId++,
        Xmlid = localXmlid("item.ammo.rifle.premium.bullets", "Rifle premium ammo"),
        localPath = "Gfx/Items/Weapons/Ammo/rifle_bullets01/prefab",
        shots = 1u
      };
      Items.Item.Dictionary[ammo.Id] = ammo;
      weapon.infiniteAmmo = ammo;
      // Muzzle levels run from 1 to 5, while the four loops after it run from 0 to 5.
      for (uint level = 1u; level <= 5; level++)
      {
        Items.Upgrade upgrade = new Items.Upgrade
        {
          Id = nextId++,
          Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.muzzle." + level),
          Category = category,
          localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/muzzles/Silencer" + level.ToString("00") + "/prefab",
          localExtraIconSubdir = "../",
          level = level
        };
        Items.Item.Dictionary[upgrade.Id] = upgrade;
      }
      for (uint level = 0u; level <= 5; level++)
      {
        Items.Upgrade upgrade2 = new Items.Upgrade
        {
          Id = nextId++,
          Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.barrel." + level),
          Category = category3,
          localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/barrels/prefab",
          level = level
        };
        Items.Item.Dictionary[upgrade2.Id] = upgrade2;
      }
      for (uint level = 0u; level <= 5; level++)
      {
        Items.Upgrade upgrade3 = new Items.Upgrade
        {
          Id = nextId++,
          Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.magazine." + level),
          Category = category4,
          localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/magazines/prefab",
          level = level
        };
        Items.Item.Dictionary[upgrade3.Id] = upgrade3;
      }
      for (uint level = 0u; level <= 5; level++)
      {
        Items.Upgrade upgrade4 = new Items.Upgrade
        {
          Id = nextId++,
          Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.lock." + level),
          Category = category5,
          localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/locks/",
          level = level
        };
        Items.Item.Dictionary[upgrade4.Id] = upgrade4;
      }
      // Indexed by level so the maxLevel overrides below can reach levels 3 and 4.
      Items.Upgrade[] stocks = new Items.Upgrade[6];
      for (uint level = 0u; level <= 5; level++)
      {
        Items.Upgrade upgrade5 = new Items.Upgrade
        {
          Id = nextId++,
          Xmlid = localXmlid("item.upgrade.north.america.rifle.premium.1.stock." + level),
          Category = category6,
          localPath = "Gfx/Items/Weapons/North_America_weapons/rifle.premium.1/upgrades/stocks/stockUPGRADE" + level.ToString("00") + "/prefab",
          localExtraIconSubdir = "../",
          level = level
        };
        Items.Item.Dictionary[upgrade5.Id] = upgrade5;
        stocks[level] = upgrade5;
      }
      // Same caps as the first rifle: level 3 is capped at 4 and level 4 at 10000.
      stocks[3].maxLevel = 4u;
      stocks[4].maxLevel = 10000u;
    }
  }
}
