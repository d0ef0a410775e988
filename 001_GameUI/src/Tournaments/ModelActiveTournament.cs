/*
 * Converts a server ActiveTournament message into a client model and answers questions about it:
 * which reward band covers a finishing position, how far the reward bands reach, and which
 * location the tournament is played on. fromServer resolves region, species and location ids
 * through the static Dictionary tables, so those tables must be filled before it runs. A
 * tournament is tied either to one location or to a species. For a species tournament,
 * isInterestingLocation and findTournamentLocation look for locations that hold an animal of that
 * species. The reward helpers treat each reward's begin and end as an inclusive range of
 * positions.
 */
using Locations;
using ClientConnection;
using System.Collections.Generic;
using Animals;
using Tournaments;
using Championships;
using Species = Animals.Species;


namespace Tournaments
{


    public class ModelActiveTournament
    {
        /// <summary>
        /// fromServer always sets SPECIES or LOCATION; UNDEFINED is only the default value of an
        /// instance built some other way.
        /// </summary>
        public enum ETournamentType
        {
            UNDEFINED,
            SPECIES,
            LOCATION
        }

        /// <summary>
        /// Countdowns in seconds, relative to the moment the server response was read;
        /// TournamentManager records that moment separately.
        /// </summary>
        public int secondsToFinish;
        public int secondsForRecruitment;
        public Region region;
        public List<ModelChampionshipReward> rewards = new List<ModelChampionshipReward>();
        public List<ModelChampionshipRecord> records = new List<ModelChampionshipRecord>();
        public ETournamentType tournamentType;
        public Location location;
        public Species species;


        /// <summary>
        /// Returns null for a null message. A species id wins over a location id when both are
        /// present, and with neither the method throws instead of returning a model without a type.
        /// rewards may be null in the message, and then the list stays empty.
        /// </summary>
        public static ModelActiveTournament fromServer(ActiveTournament tournament)
        {
            ModelActiveTournament retval = null;
            if (tournament != null)
            {
                retval = new ModelActiveTournament();
                retval.region = Region.Dictionary[tournament.regionId];
                retval.secondsForRecruitment = tournament.secondsForRecruitment;
                retval.secondsToFinish = tournament.secondsToFinish;
                for (int rr = 0; rr < tournament.records.Length; ++rr)
                {
                    retval.records.Add(ModelChampionshipRecord.fromServer(tournament.records[rr]));
                }
                if (tournament.rewards != null)
                {
                    for (int rr = 0; rr < tournament.rewards.Length; ++rr)
                    {
                        retval.rewards.Add(ModelChampionshipReward.fromServer(tournament.rewards[rr]));
                    }
                }
                if (tournament.speciesId.HasValue)
                {
                    retval.tournamentType = ETournamentType.SPECIES;
                    retval.species = Species.Dictionary[tournament.speciesId.Value];
                }
                else if (tournament.locationId.HasValue)
                {
                    retval.tournamentType = ETournamentType.LOCATION;
                    retval.location = Location.Dictionary[tournament.locationId.Value];
                }
                else
                {
                    throw new System.Exception("unknown type of active tournament!");
                }

            }
            return retval;
        }

        /// <summary>
        /// Linear scan that returns the first reward whose inclusive range holds the position; with
        /// bands 1–1, 2–5 and 6–20, position 3 gives the 2–5 band. Overlapping bands resolve to the
        /// earlier one in the list, and a position outside every band returns null.
        /// </summary>
        public ModelChampionshipReward getRewardsForPosition(int position)
        {
            for (int ii = 0; ii < rewards.Count; ++ii)
            {
                if (position >= rewards[ii].begin && position <= rewards[ii].end)
                {
                    return rewards[ii];
                }
            }
            return null;
        }

        /// <summary>
        /// Largest end over all bands, or 0 when there are no rewards; the bands 1–1, 2–5 and 6–20
        /// give 20.
        /// </summary>
        public int getMaxPosition()
        {
            int retval = 0;
            for (int ii = 0; ii < rewards.Count; ++ii)
            {
                if (rewards[ii].end > retval)
                {
                    retval = rewards[ii].end;
                }
            }
            return retval;
        }

		/// <summary>
		/// Like getMaxPosition, but it skips bands whose inner rewards list is empty; bands 1–5
		/// with items and 6–20 without give 5.
		/// </summary>
		public int getLastRewardedPosition()
		{
			int retval = 0;
			for (int ii = 0; ii < rewards.Count; ++ii)
			{
				if (rewards[ii].rewards.Count > 0
					&& rewards[ii].end > retval)
				{
					retval = rewards[ii].end;
				}
			}
			return retval;
		}

        /// <summary>
        /// For a location tournament, only a location equal to the stored one under == qualifies.
        /// For a species tournament, any location that holds an animal of that species counts,
        /// whether or not it is playable.
        /// </summary>
        public bool isInterestingLocation(Location location)
        {
            if (this.location != null)
            {
                //chceme na konkretnej lokacii
                if (this.location == location)
                {
                    return true;
                }
            }
            else
            {
                //chceme na vsetkych lokaciach s takym animalom
                for (int aa = 0; aa < location.animals.Count; ++aa)
                {
                    if (location.animals[aa].Species == species)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// For a species tournament it walks every region and every location and returns the first
        /// playable location that holds an animal of the species, or null. Which match comes first
        /// depends on the order in which the dictionaries enumerate.
        /// </summary>
        public Location findTournamentLocation()
        {
            if ( location != null )
            {
                //priamo location
                return location;
            }

            //hladame location s tym speciesom
            foreach (Region region in Region.Dictionary.Values)
            {
                foreach (Location location in region.Locations.Values)
                {
                    if (location.isPlayable())
                    {
                        for (int aa = 0; aa < location.animals.Count; ++aa)
                        {
                            if (location.animals[aa].Species == species)
                            {
                                return location;
                            }
                        }
                    }

                }
            }

            return null;
        }

    }
}
