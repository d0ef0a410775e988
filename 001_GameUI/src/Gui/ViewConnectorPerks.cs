/*
 * Holds the injected prefab slots that ViewPerks wraps as attached perk views.
 */
namespace Gui
{
	public class ViewConnectorPerks : ViewConnectorBase
	{
		public InjectPrefab[] perks;
	}
}
