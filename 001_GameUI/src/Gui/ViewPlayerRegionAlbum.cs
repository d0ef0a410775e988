/*
 * Builds a region's album page. It collects the region's species that have no bosses, sorts them
 * by their order value and binds them to the connector's slots in that order. A species-to-slot
 * map lets later calls find the slot for a species or push hunt and badge data into it. Slots
 * beyond the species count are hidden, and species beyond the slot count get no slot.
 */
namespace Gui
{
	using UnityEngine;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    public class ViewPlayerRegionAlbum : ViewBase<ViewConnectorPlayerRegionAlbum>
	{
		// =================================================================================================================
		// PRIVATE

        private ViewAlbumAnimalSlot[] animalsSlots;

        /// <summary>
        /// Holds only species that received a slot, so lookups for species that were not shown find
        /// nothing.
        /// </summary>
        private Dictionary<Animals.Species, ViewAlbumAnimalSlot> m_speciesGuis = new Dictionary<Animals.Species, ViewAlbumAnimalSlot>();

        // =================================================================================================================
        // PUBLIC METHODS

        public Locations.Region region;

        public ViewPlayerRegionAlbum(Locations.Region region, Transform parent) : base("GUI/PlayerProfile/RegionAlbum", GuiUtils.SortLayer.MAIN, parent) {
            this.region = region;
            List<Animals.Species> speciesOnRegion = nonBossSpeciesOnRegion(region);
            // Used only to decide when to log a warning. The number actually shown is limited by
            // connector.animalSlots.
            const int slotCount = 12;
            if(speciesOnRegion.Count > slotCount)
            {
                Log.Warning($"Too many non-boss species on region {region.Name} to display\nNum species: {speciesOnRegion.Count}\n{speciesToString(speciesOnRegion)}");

                speciesOnRegion = nonBossSpeciesOnRegion(region);
            }

            // Sorted ascending by order so slot positions follow it. OrderBy is stable, so species
            // with equal order keep their collection order.
            speciesOnRegion = new List<Animals.Species>
            (
                System.Linq.Enumerable.OrderBy(speciesOnRegion, x => x.order)
            );

            m_speciesGuis.Clear();
            this.animalsSlots = new ViewAlbumAnimalSlot[connector.animalSlots.Length];
            for (int i = 0; i < connector.animalSlots.Length; i++) {
                animalsSlots[i] = new ViewAlbumAnimalSlot(connector.animalSlots[i].injectedInstance.GetComponent<ViewConnectorAlbumAnimalSlot>());
            }

            // Example: 9 species and 12 slots bind slots 0 to 8, and the next loop hides slots 9
            // to 11.
            int j = 0;
            for (; j < speciesOnRegion.Count && j < animalsSlots.Length; ++j) {
                animalsSlots[j].show();
                animalsSlots[j].species = speciesOnRegion[j];
                m_speciesGuis[speciesOnRegion[j]] = animalsSlots[j];
            }

            for (int i = j; i < animalsSlots.Length; i++) {
                animalsSlots[i].hide();
            }
		}

        string speciesToString(List<Animals.Species> species)
        {
            var builder = new StringBuilder();
            foreach(var s in species)
            {
                builder.AppendLine(s.Name);
            }
            return builder.ToString();
        }



        /// <summary>
        /// Returns null for a species without a slot.
        /// </summary>
        public ViewAlbumAnimalSlot getAnimalSlotForAnimalSpecies(Animals.Species species) {
            ViewAlbumAnimalSlot albumGui;
            if (m_speciesGuis.TryGetValue(species, out albumGui)) {
                return albumGui;
            }

            return null;
        }

        /// <summary>
        /// Ignores species without a slot. The badge data is stored either way, but it is redrawn
        /// here only when showBadgeImidiately is set.
        /// </summary>
        public void receivedSpecies(Animals.Species species, HuntedAnimalInfoAndBadge huntedAndBadge, bool showBadgeImidiately) {
            if (m_speciesGuis.ContainsKey(species)) {
                m_speciesGuis[species].huntedAndBadge = huntedAndBadge;
                if (showBadgeImidiately)
                    m_speciesGuis[species].refreshBadge();
            }
        }




        // =================================================================================================================
        // PRIVATE METHODS

        private List<Animals.Species> nonBossSpeciesOnRegion(Locations.Region reg) {

            // Walks every location of the region and keeps each species once, in first-seen order,
            // skipping any species whose hasBosses returns true. The Contains check is linear, so
            // the cost grows with species times animals.
            List<Animals.Species> res = new List<Animals.Species>();
            foreach (Locations.Location location in reg.Locations.Values) {
                foreach (Animals.Animal animal in location.animals) {
                    if (!res.Contains(animal.Species) && !animal.Species.hasBosses())
                        res.Add(animal.Species);
                }
            }
            return res;
        }

    }
}
