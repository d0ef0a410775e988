/*
 * Tells the server to dispose of a spawned animal by its id. The missions state in the reply is
 * written into the model, and then a location-state-changed event is raised.
 */
namespace ClientConnection
{
public class MessageDisposeAnimalRequest:MessageQuery<ClientConnection.DisposeAnimalRequest, MissionsStateMessage>
{
    public MessageDisposeAnimalRequest(AnimalBehaviour animal):base(ClientConnection.EnumTypes.EMessageCode.DisposeAnimalRequest, ClientConnection.EnumTypes.EMessageCode.MissionsStateMessage)
    {
        m_data = new ClientConnection.DisposeAnimalRequest();
        // Only the animal's spawned id is sent, so the animal object must be non-null when this is
        // built.
        m_data.idSpawnedAnimal = animal.id;
    }
    
    protected override void HandleExpectedResponse( MissionsStateMessage msg )
    {
        ObjectDumper.log(msg, "Processing MissionsStateMessage in response for DisposeAnimalRequest");
        ClientConnection.Extensions.Extensions.ToModel (msg);
        // Raised after ToModel so listeners read the updated model.
        Model.GameContext.Get.localGameEvents.dispatchEvent (new Model.GameEvent_LocationStateChanged ());
    }
}
}
