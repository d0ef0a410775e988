/*
 * Builds the client view of a tournament info response: the active tournament, which is null when
 * the server sends none, and an unlocked flag per region. Region ids are resolved through
 * Region.Dictionary, so an unknown id throws.
 */
using ClientConnection;
using Locations;

namespace Tournaments
{
    public class ModelTournamentInfo
    {
        public ModelActiveTournament activeTournament;
        public System.Collections.Generic.Dictionary<Region, bool> regionsUnlocks = new System.Collections.Generic.Dictionary<Region, bool>();
        
        public static ModelTournamentInfo fromServer(ResponseTournamentInfo info)
        {
            ModelTournamentInfo retval = new ModelTournamentInfo();
            retval.activeTournament = ModelActiveTournament.fromServer(info.activeTournament);
            if (info.regions != null)
            {
                for (int rr = 0; rr < info.regions.Length; ++rr)
                {
                    Region region = Region.Dictionary[info.regions[rr].regionId];
                    if ( region.Xmlid == "region.alaska" )
                    {
                        //Alaska certainly has no tournaments
                        continue;
                    }
                    // Dictionary.Add throws on a duplicate key, so each region may appear at most
                    // once in the response.
                    retval.regionsUnlocks.Add(region, info.regions[rr].unlocked);
                }
            }
            return retval;
        }
    }

}
