/*
 * Creates the single Region held in the static region field and fills it with locations: ten
 * numbered ones for each of eleven code and folder-prefix pairs, then three fixed ones, 113 in
 * all. Every location is stored in both Location.Dictionary and region.Locations under its id and
 * points back to region. Each numbered location gets one spawn point holding the animals already
 * in Animals.Animal.Dictionary that StartLocalGame.Get.canSpawn accepts, so animals must be
 * defined first. The weapon definitions read region, so this must run before them.
 */
using System.Collections.Generic;
using Locations;

namespace LocalGame.LocalModel
{
  internal class LocalLocations : LocalDefinition
  {
    /// <summary>
    /// Stays null until define runs; the weapon definitions add themselves to its Weapons.
    /// </summary>
    public static Region region;

    public override void define()
    {
      region = new Region
      {
        Id = nextId++,
        Xmlid = localXmlid("region.ce", "Region ce")
      };
      // The list order fixes id order: every location for the first entry takes its ids before any
      // location for the second.
      var localRegionInfos = new List<LocalRegionInfo>
      {
        new LocalRegionInfo
        {
          code = "ce",
          fileNamePrefix = "Central_Europe/CE"
        },
        new LocalRegionInfo
        {
          code = "cep",
          fileNamePrefix = "Central_Europe/CEP"
        },
        new LocalRegionInfo
        {
          code = "na",
          fileNamePrefix = "North_America/NA"
        },
        new LocalRegionInfo
        {
          code = "nap",
          fileNamePrefix = "North_America/NAP"
        },
        new LocalRegionInfo
        {
          code = "es",
          fileNamePrefix = "East_Siberia/es"
        },
        new LocalRegionInfo
        {
          code = "esp",
          fileNamePrefix = "East_Siberia/ESP"
        },
        new LocalRegionInfo
        {
          code = "ea",
          fileNamePrefix = "East_Australia/EA"
        },
        new LocalRegionInfo
        {
          code = "eap",
          fileNamePrefix = "East_Australia/EAP"
        },
        new LocalRegionInfo
        {
          code = "tu",
          fileNamePrefix = "Tutorial/TU"
        },
        new LocalRegionInfo
        {
          code = "ha",
          fileNamePrefix = "Horn_of_Africa/HoA"
        },
        new LocalRegionInfo
        {
          code = "hap",
          fileNamePrefix = "Horn_of_Africa/HoAP"
        }
      };
      // num.ToString("00") pads to two digits: code na with num 7 gives Xmlid and bundleName
      // location.na07 and localPath Gfx/Locations/North_America/NA07.
      foreach (LocalRegionInfo localRegionInfo in localRegionInfos)
        for (uint num = 0; num < 10U; ++num)
        {
          var location = new Location
          {
            Id = nextId++,
            Xmlid = localXmlid("location." + localRegionInfo.code + num.ToString("00")),
            localPath = "Gfx/Locations/" + localRegionInfo.fileNamePrefix + num.ToString("00"),
            bundleName = "location." + localRegionInfo.code + num.ToString("00"),
            SplashPath = "GUI_Elements/splash/Demo/splash",
            Region = region,
            freeHuntTimeLimit = 180U,
            runHuntTimeLimit = 180U
          };
          Location.Dictionary[location.Id] = location;
          region.Locations[location.Id] = location;
          // Each location gets its own spawn point from initialSpawnPoint, yet every one of them
          // carries the same Xmlid string, spawn.point.1.
          var localSpawnPoint = StartLocalGame.Get.initialSpawnPoint.constructSpawnPoint();
          localSpawnPoint.Xmlid = localXmlid("spawn.point.1", "Spawn Point no 1");
          foreach (Animals.Animal animal in Animals.Animal.Dictionary.Values)
            if (StartLocalGame.Get.canSpawn(animal))
              localSpawnPoint.animals.addAnimal(animal, 1f, true);
          location.spawnPoints.Add(localSpawnPoint);
        }
      // These three locations set no bundleName and get no spawn point, but still join
      // region.Locations.
      var location1 = new Location
      {
        Id = nextId++,
        Xmlid = localXmlid("location.matrix.animals"),
        localPath = "Gfx/Locations/MatrixAnimals/prefab",
        SplashPath = "GUI_Elements/splash/Demo/splash",
        Region = region,
        freeHuntTimeLimit = 180U,
        runHuntTimeLimit = 180U
      };
      Location.Dictionary[location1.Id] = location1;
      region.Locations[location1.Id] = location1;
      var location2 = new Location
      {
        Id = nextId++,
        Xmlid = localXmlid("location.matrix.assets"),
        localPath = "Gfx/Locations/MatrixAssets/prefab",
        SplashPath = "GUI_Elements/splash/Demo/splash",
        Region = region,
        freeHuntTimeLimit = 180U,
        runHuntTimeLimit = 180U
      };
      Location.Dictionary[location2.Id] = location2;
      region.Locations[location2.Id] = location2;
      var location3 = new Location
      {
        Id = nextId++,
        Xmlid = localXmlid("location.minimal"),
        localPath = "Gfx/Locations/Minimal/prefab",
        SplashPath = "GUI_Elements/splash/Demo/splash",
        Region = region,
        freeHuntTimeLimit = 180U,
        runHuntTimeLimit = 180U
      };
      Location.Dictionary[location3.Id] = location3;
      region.Locations[location3.Id] = location3;
    }

    /// <summary>
    /// Pairs a code, used in each Xmlid and bundleName, with a folder prefix, used in each
    /// localPath; only define uses it.
    /// </summary>
    private class LocalRegionInfo
    {
      public string code;
      public string fileNamePrefix;
    }
  }
}
