/*
 * Builds an album request that lists every non-boss species found in the locations of every
 * region. The species objects are kept alongside their ids in the same order.
 */
using Animals;
using ClientConnection;
using Locations;
using System.Collections.Generic;
using Species = Animals.Species;

public class PlayerAlbumHelper 
{
    public class RequestData
    {
        public List<Species> speciesPointsRequested = new List<Species>();
        public PlayerAlbumRequest request = new PlayerAlbumRequest();
    }

    public static RequestData createRequestData(string portalId)
    {
        var requestData = new RequestData();

        requestData.speciesPointsRequested = new List<Species>();
        foreach (var reg in Region.Dictionary.Values)
            requestData.speciesPointsRequested.AddRange(nonBossSpeciesOnRegion(reg));

        var species = new List<int>();
        // Ids are added in list order, so species[i] is the id of speciesPointsRequested[i].
        foreach (var s in requestData.speciesPointsRequested)
            species.Add(s.Id);

        requestData.request.portalId = portalId;
        requestData.request.species = species.ToArray();

        return requestData;
    }

    private static List<Species> nonBossSpeciesOnRegion(Region reg)
    {
        var resultSpecies = new List<Species>();

        // A null region or location table gives an empty list.
        if (reg != null && reg.Locations != null)
        {
            foreach (var loc in reg.Locations.Values)
            {
                foreach (var animal in loc.animals)
                {
                    // Duplicates are removed only within one region, so a species found in two
                    // regions is listed twice.
                    if (!resultSpecies.Contains(animal.Species) && !animal.isBoss)
                        resultSpecies.Add(animal.Species);
                }
            }
        }

        return resultSpecies;
    }
}
