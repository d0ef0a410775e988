/*
 * Sends a gameplay event that returns the player state. A fresh instance is set up by one
 * Initialize call, which picks the action number and its payload. On reply, the player state is
 * parsed, a location-state-changed event is raised, and the shared static callback gets the sent
 * request and the animal involved.
 */
using Missions;
using ClientConnection.Extensions;

namespace ClientConnection
{
public class MessageEvent:MessageQuery<EventRequest, PlayerResponse>
{
    public delegate void OnSuccess(EventRequest ev, AnimalBehaviour animal);
    /// <summary>
    /// Static: one handler serves every event reply, whichever instance sent it.
    /// </summary>
    public static OnSuccess m_callback_on_success;

    /// <summary>
    /// Set by the notice and stats initializers only. It stays null for a storage use, unless the
    /// same instance was set up earlier.
    /// </summary>
    AnimalBehaviour m_recent_animal;

    public MessageEvent():base(EnumTypes.EMessageCode.EventRequest,EnumTypes.EMessageCode.PlayerResponse)
    {
        m_data = new EventRequest();
    }
    
    /// <summary>
    /// Returns this, so the call chains onto the constructor. The distance is converted with
    /// ToServer before sending.
    /// </summary>
    public MessageEvent InitializeNotice(AnimalBehaviour animal, global::MinMax distance)
    {
        m_recent_animal = animal;
        m_data.action = 3;
        m_data.notice = new Notice(){idSpawnedAnimal = animal.id, distance = distance.ToServer()};
        return this;
    }
    
    public MessageEvent initializeStatsAction(EnumTypes.StatsActionType statsType)
    {
        m_recent_animal = null;
        m_data.action = 6;
       	m_data.stats = new StatsAction() { type = (uint)statsType };
        return this;
    }

    public MessageEvent InitializeUseFromStorage(Items.Item item, Missions.Quest quest)
    {
        m_data.action = 7;
        // A null quest sends a null idQuest rather than an id.
        m_data.use = new Use(){idStorehouseItem = item.Id, idQuest = (quest != null) ? (int?)quest.Id : null};
        return this;
    }
    
    protected override void HandleExpectedResponse( PlayerResponse msg )
    {
        ParsePlayerResponse.parse(msg);

        Model.GameContext.Get.localGameEvents.dispatchEvent (new Model.GameEvent_LocationStateChanged ());
        if (m_callback_on_success != null)
        {
            // Gets the request as it was sent, so the callback can tell the event kind from its
            // action number.
            m_callback_on_success(m_data, m_recent_animal);
        }
    }

}
}
