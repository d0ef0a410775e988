/*
 * Chest region panel references: one world tile plus an array of region tiles.
 */
namespace Gui {
	public class ViewConnectorChestPanelRegions : ViewConnectorBase {
		public ViewConnectorChestMiniRegion chestMiniWorld;
		public ViewConnectorChestMiniRegion[] chestMiniRegions;
	}
}
