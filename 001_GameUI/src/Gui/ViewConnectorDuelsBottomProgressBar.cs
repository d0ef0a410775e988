using UnityEngine.UI;

namespace Gui
{
	/// <summary>
	/// Prefab links for the duels chest progress track with its timer.
	/// </summary>
	public class ViewConnectorDuelsBottomProgressBar : ViewConnectorBase
	{
        public Image[] blackProgressBars;
        public Image[] greenProgressBars;
        public Image[] iconDoneChests;
        public SpriteFromBundleLoader[] iconChests;

        public ViewConnectorTimer timerDuel;
    }
}
