/*
 * Builds the list shown for a location's animals. Ordinary animals come first, summarised by
 * AnimalsListUtils with a localized tooltip naming the location and species, followed by one entry
 * per boss. A boss shows its own icon and name only once its id is in the location's unlocked
 * animals; otherwise it gets a locked icon and an unlock tooltip.
 */
namespace GameStates
{
  using System.Collections.Generic;
  using System.Linq;
  using Locations;
  using Model;
  using RegionMap;

  public static class AnimalsDescriptionsHelper
  {
    public static List<SpeciesOnRegionDescription> getAnimals(Location location)
    {
      var allAnimals = new List<SpeciesOnRegionDescription>();
      // Boss ids are filtered out so bosses appear only in the boss section. ToDictionary throws
      // if two animals share an Id.
      var speciments = location.animals
        .Where(animal => !location.state.m_bosses.ContainsKey(animal.Id))
        .Select(animal => new System.Collections.Generic.KeyValuePair<int, Animals.Animal>(animal.Id, animal))
        .ToDictionary(t => t.Key, t => t.Value);
      var animalSpecimentsDescription = AnimalsListUtils.calculateUISpeciments(speciments, speciments, false, true);
      for (int i = 0; i < animalSpecimentsDescription.Count; i++)
      {
        animalSpecimentsDescription[i].tooltip = Common.GetText("location.map.animal.tooltip.speciment").Replace("{location}", location.Name).Replace("{speciment}", animalSpecimentsDescription[i].species.Name);
      }

      allAnimals.AddRange(animalSpecimentsDescription);
      var bossesDescription = new List<SpeciesOnRegionDescription>();
      foreach (var animalId in location.state.m_bosses)
      {
        var animal = new SpeciesOnRegionDescription();
        animal.isBoss = true;
        animal.unlocked = location.state.m_unlockedAnimals.ContainsKey(animalId.Key);
        animal.species = animalId.Value.Species;
        if (animal.unlocked)
        {
          animal.iconPath = animalId.Value.getPathToIcon68x68();
          animal.tooltip = animalId.Value.Name;
        }
        else
        {
          // Fixed locked-boss icon path with an empty bundle name.
          animal.iconPath = new PathInAssetBundle() {m_asset = "locked_boss_icon", m_bundle = string.Empty, m_placeholder = "GUI_Elements/freehunt/"};
          animal.tooltip = Common.GetText("free.hunt.start.tooltip.unlock.boss").Replace("{boss}", animalId.Value.Name);
        }
        bossesDescription.Add(animal);
      }
      allAnimals.AddRange(bossesDescription);

      return allAnimals;
    }
  }
}
