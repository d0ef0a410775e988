/*
 * Holds the injected prefab slots that ViewGear fills with buff views.
 */
namespace Gui
{
	public class ViewConnectorGear : ViewConnectorBase
	{
		public InjectPrefab[] buffs;
	}
}
