/*
 * Lists the prefab slots whose injected instances ViewFinishInfoSuccess wraps as prize slots.
 */
namespace Gui
{
	public class ViewConnectorFinishInfoSuccess : ViewConnectorBase
	{
		public InjectPrefab[] rewardsSlots;
	}
}
