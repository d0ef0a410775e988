using System.Collections.Generic;

using BasicTypes;
using Locations;
using Animals;
using Championships;


namespace Assets.Code.Tournaments
{
    /// <summary>
    /// Model of active tournament.
    /// </summary>
	public class ModelActiveTournament
    {
		// How much seconds to the end of turnament.
        public int secondsToFinish;
        /// <summary>
        /// Plain data holder filled elsewhere; the overlay reads only location and species.
        /// </summary>
        public int secondsForRecruitment;
        
        public int regionId;
        public Location location;
        /// <summary>
        /// When species is set, the overlay title names the species; otherwise it names the
        /// location.
        /// </summary>
        public Species species;
        
        public List<ModelChampionshipReward> rewards;

        // active tournament records
        public List<ModelChampionshipRecord> records;
    }
}
