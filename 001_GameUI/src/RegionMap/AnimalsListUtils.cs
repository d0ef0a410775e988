/*
 * Turns the animals of a location into per-species summaries for the region map UI, and answers
 * lookups between species, locations and regions. calculateUISpeciments groups animals by species
 * id and pairs each with whether its key is in the unlocked set. It then relies on
 * foundAnimalWithStars and findUniqeColoredAnimals to pick one entry per star level and one per
 * color. The region helpers scan one region or, when it is null, every region in
 * Region.Dictionary.
 */
using BasicTypes;
using Locations;
using System.Collections.Generic;
using System.Linq;
using ClientConnection.EnumTypes;

namespace RegionMap {
    public static class AnimalsListUtils {
        /// <summary>
        /// Returns one SpeciesOnRegionDescription per distinct species id among locationAnimals.
        /// unlockedAnimals is only checked for keys, so an animal counts as unlocked when its key
        /// appears there.
        /// </summary>
        public static List<SpeciesOnRegionDescription> calculateUISpeciments (Dictionary<int, Animals.Animal> locationAnimals, Dictionary<int, Animals.Animal> unlockedAnimals
            , bool showColors = true, bool showZeroStars = false) {
            // Keeps the first Species object seen for each id.
            var speciesOfLocation = new Dictionary<int, Animals.Species>();
            foreach (var item in locationAnimals) {
                int speciesId = item.Value.Species.Id;
                if (!speciesOfLocation.ContainsKey(speciesId)) {
                    speciesOfLocation.Add(speciesId, item.Value.Species);
                }
            }
            var list = new List<SpeciesOnRegionDescription>();
            foreach (var constSpecies in speciesOfLocation) {
                // Maps animal id to (animal, unlocked) for the current species only.
                var filteredForSpecies = new Dictionary<int, Pair<Animals.Animal, bool>>();
                foreach (var animal in locationAnimals) {
                    if (constSpecies.Key == animal.Value.Species.Id) {
                        filteredForSpecies.Add(animal.Key, new Pair<Animals.Animal, bool>(animal.Value, unlockedAnimals.ContainsKey(animal.Key)));
                    }
                }
                var d = new SpeciesOnRegionDescription();
                // Star levels run from 1 to 3, or from 0 to 3 with showZeroStars. A level with no
                // animal adds no entry, so a species with only 2-star animals gets a single star
                // entry.
                for (uint i = showZeroStars ? 0u : 1u; i <= 3; ++i) {
                    var animal = foundAnimalWithStars(filteredForSpecies, i);

                    if (animal != null) {
                        // The icon comes from the species representative for that star count when
                        // one exists, otherwise from the chosen animal itself.
                        var anim = animal.first.Species.findRepresentative(new Animals.Species.RepresentativeCriteria {stars = i});
                        if (anim == null) {
                            anim = animal.first;
                        }
                        d.animals.Add(new SpeciesOnRegionDescription.AnimalDescription { iconPath = anim.getPathToIcon68x68(), stars = i, unlocked = animal.second });
                    }
                }
                // Color entries follow the star entries, one per distinct color, each with stars
                // set to 0.
                if (showColors) {
                    var withUniqueColors = findUniqeColoredAnimals(filteredForSpecies);
                    foreach (KeyValuePair<AnimalColor, Pair<Animals.Animal, bool>> animal in withUniqueColors) {
                        d.animals.Add(new SpeciesOnRegionDescription.AnimalDescription { iconPath = animal.Value.first.getPathToIcon68x68(), stars = 0, unlocked = animal.Value.second });
                    }
                }
                d.species = constSpecies.Value;
                // The species icon is the first entry's icon; with no entries it stays unset.
                if (d.animals.Count > 0) {
                    d.iconPath = d.animals[0].iconPath;
                }
                // The species counts as unlocked when at least one of its entries is.
                d.unlocked = false;
                foreach (SpeciesOnRegionDescription.AnimalDescription ii in d.animals) {
                    if (ii.unlocked) {
                        d.unlocked = true;
                        break;
                    }
                }
                list.Add(d);
            }
            return list;
        }

        /// <summary>
        /// Returns an animal with exactly the given stars, preferring an unlocked one. In
        /// enumeration order, the first unlocked match ends the scan; otherwise the last match is
        /// returned. For example, locked A, unlocked B and locked C, all 2-star, give B; if all
        /// three are locked, it gives C. Returns null when nothing matches.
        /// </summary>
        public static Pair<Animals.Animal, bool> foundAnimalWithStars (Dictionary<int, Pair<Animals.Animal, bool>> animalsOfSpeciment, uint stars) {
            Pair<Animals.Animal, bool> result = null;
            foreach (var animal in animalsOfSpeciment) {
                if (animal.Value.first.Stars == stars) {
                    result = animal.Value;

                    if (animal.Value.second) {
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Keeps one animal per color: the first one seen, replaced only when a later one is
        /// unlocked and the kept one is not. As a result, a color is marked unlocked if any of its
        /// animals is.
        /// </summary>
        public static Dictionary<AnimalColor, Pair<Animals.Animal, bool>> findUniqeColoredAnimals(Dictionary<int, Pair<Animals.Animal, bool>> animalsOfSpeciment) {
            var result = new Dictionary<AnimalColor, Pair<Animals.Animal, bool>>();
            foreach (var animal in animalsOfSpeciment) {
                Pair<Animals.Animal, bool> savedAnimal;
                if (!result.TryGetValue(animal.Value.first.Color, out savedAnimal)) {
                    result.Add(animal.Value.first.Color, 
                        new Pair<Animals.Animal, bool>(animal.Value.first, animal.Value.second)
                    );
                } else if (animal.Value.second && !savedAnimal.second) {
                    result[animal.Value.first.Color] = new Pair<Animals.Animal, bool>(
                            animal.Value.first, 
                            animal.Value.second
                    );
                }
            }
            return result;
        }

        /// <summary>
        /// Collects distinct species, by id, from every location of the region, or of all regions
        /// when region is null. selectBosses true keeps only animals whose id is in the location
        /// state's m_bosses; false keeps only the others.
        /// </summary>
        public static List<Animals.Species> getSpeciesOnRegion(Region region, bool selectBosses) {
            var speciesOnRegion = new Dictionary<int, Animals.Species>();
            if (region != null) {
                foreach (var loc in region.Locations) {
                    foreach (var animal in loc.Value.animals) {
                        if (selectBosses == loc.Value.state.m_bosses.ContainsKey(animal.Id)) {
                            if (!speciesOnRegion.ContainsKey(animal.Species.Id)) {
                                speciesOnRegion.Add(animal.Species.Id, animal.Species);
                            }
                        }
                    }
                }
            } else {
                foreach (var spreg in Region.Dictionary) {
                    foreach (var loc in spreg.Value.Locations) {
                        foreach (var animal in loc.Value.animals) {
                            if (selectBosses == loc.Value.state.m_bosses.ContainsKey(animal.Id)) {
                                if (!speciesOnRegion.ContainsKey(animal.Species.Id)) {
                                    speciesOnRegion.Add(animal.Species.Id, animal.Species);
                                }
                            }
                        }
                    }
                }
            }
            return speciesOnRegion.Values.ToList();
        }

        /// <summary>
        /// Lists each location, in the region or in all regions when it is null, that holds at
        /// least one animal whose species equals the given one by ==. The break adds a location at
        /// most once.
        /// </summary>
        public static List<Location> findSpeciesLocationsOnRegion(Region region, Animals.Species species) {
            var locationsFound = new List<Location>();
            if (region != null) {
                foreach (var loc in region.Locations) {
                    foreach (var animal in loc.Value.animals) {
                        if (animal.Species == species) {
                            locationsFound.Add(loc.Value);
                            break;
                        }
                    }
                }
            } else {
                foreach (var spreg in Region.Dictionary) {
                    foreach (var loc in spreg.Value.Locations) {
                        foreach (var animal in loc.Value.animals) {
                            if (animal.Species == species) {
                                locationsFound.Add(loc.Value);
                                break;
                            }
                        }
                    }
                }
            }
            return locationsFound;
        }

        /// <summary>
        /// Returns the region of the first location the species enumerates, or null when it has
        /// none.
        /// </summary>
        public static Region findRegionOfSpecies(Animals.Species species) {
            foreach (var loc in species.Locations) {
                return loc.Region;
            }
            return null;
        }
    }

    /// <summary>
    /// UI description of one species; calculateUISpeciments fills iconPath, unlocked, species and
    /// animals.
    /// </summary>
    public class SpeciesOnRegionDescription {
        public PathInAssetBundle iconPath;
        public bool isBoss;
        public bool unlocked;
        public Animals.Species species;
        public List<AnimalDescription> animals = new List<AnimalDescription>();
        public string regionName;
        public string speciesName;
        public string tooltip;

        /// <summary>
        /// One icon in a species row; stars is 0 for color entries.
        /// </summary>
        public class AnimalDescription {
            public PathInAssetBundle iconPath;
            public uint stars;
            public bool unlocked;
        }
    }
}
