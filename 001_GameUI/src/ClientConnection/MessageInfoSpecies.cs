/*
 * Fetches the locations where a species occurs and rebuilds that species' location list from the
 * ids in the reply. It then passes the same species object to the callback. Offline, an empty
 * reply clears the list and the callback still runs.
 */
using ProtoBuf;
using ClientConnection;

namespace ClientConnection
{
	public class MessageInfoSpecies : MessageQuery<InfoSpeciesRequest, InfoSpeciesResponse>
	{
		public delegate void OnSuccess (Animals.Species species);

		#region Protected interface
		
		private OnSuccess m_callbackOnSuccess;
		private Animals.Species m_species;

		public MessageInfoSpecies(Animals.Species species, OnSuccess callbackOnSuccess)
			: base(EnumTypes.EMessageCode.InfoSpeciesRequest, EnumTypes.EMessageCode.InfoSpeciesResponse)
		{
			m_callbackOnSuccess = callbackOnSuccess;
			m_species = species;

			Log.Info("InfoSpeciesRequest, Species " + m_species, Log.ECategory.DEFAULT);

			m_data = new InfoSpeciesRequest 
			{
				idSpecies = m_species.Id
			};

			if(StartGame.Get.disableServer)
			{
				var sbmsg = new InfoSpeciesResponse();

				HandleExpectedResponse(sbmsg);
			}
		}

		override protected void HandleExpectedResponse(InfoSpeciesResponse response)
		{
			// The list is cleared first, so a reply with no location ids leaves the species with
			// none instead of keeping stale entries.
			m_species.Locations.Clear();
			if(response.locationIds != null)
			{
				foreach(int lid in response.locationIds)
				{
					m_species.Locations.Add(Locations.Location.Dictionary[lid]);
				}
			}

			if(m_callbackOnSuccess != null)
			{
				m_callbackOnSuccess(m_species);				
			}
		}

		#endregion
	}
}
