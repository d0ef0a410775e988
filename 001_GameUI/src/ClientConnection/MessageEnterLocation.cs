/*
 * Requests entry into a location with a game mode, a backpack of weapon and ammo, an optional
 * free-hunt buff and a task source. The reply goes to a callback. With the server disabled, a
 * blank reply is produced locally.
 */
namespace ClientConnection
{
	public class MessageEnterLocation:MessageQuery<EnterLocationRequest, EnterLocationResponse>
	{
		public delegate void OnEnterLocationResponse(EnterLocationResponse msg);
		OnEnterLocationResponse m_callbackOnEnterLocationResponse;
		public MessageEnterLocation(Locations.Location location, EnumTypes.GameMode gameMode, Items.Weapon weapon, Items.Ammo ammo, Items.FreeHuntBuff usedFreeHuntBuff, EnumTypes.ETaskSource taskSource, OnEnterLocationResponse callback):base(EnumTypes.EMessageCode.EnterLocationRequest, EnumTypes.EMessageCode.EnterLocationResponse)
		{
			m_callbackOnEnterLocationResponse = callback;
			m_data = new EnterLocationRequest ();
			m_data.id = location.Id;
			// The enum values go out as their integer values.
			m_data.gameMode = (int)gameMode;
			m_data.backpack = new Backpack();
			
			// weapon and ammo are required. Only their ids are sent.
			m_data.backpack.idWeapon = weapon.Id;
			
			m_data.backpack.idAmmo = ammo.Id;
			m_data.taskSource = (int)taskSource;
			
			// The buff id is set only when a buff was used; otherwise idFreeHuntBuff keeps its
			// default.
			if(usedFreeHuntBuff != null)
			{
				m_data.idFreeHuntBuff = usedFreeHuntBuff.Id;
			}
			if (StartGame.Get.disableServer)
			{
				EnterLocationResponse empty = new EnterLocationResponse();
                // Sets an empty array rather than leaving it null, so code that reads the offline
                // reply sees zero drawn tasks instead of null.
                empty.drawnTasksIds = new uint[] { };
				HandleExpectedResponse(empty);
			}
		}
		
		protected override void HandleExpectedResponse( EnterLocationResponse msg )
		{
			ObjectDumper.log(msg);
			if (m_callbackOnEnterLocationResponse != null)
			{
				m_callbackOnEnterLocationResponse(msg);
			}
		}
	}
}
