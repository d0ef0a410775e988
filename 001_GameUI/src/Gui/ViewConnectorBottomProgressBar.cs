using UnityEngine.UI;

namespace Gui
{
	/// <summary>
	/// Prefab links for a chest progress track with a timer and an info button.
	/// </summary>
	public class ViewConnectorBottomProgressBar : ViewConnectorBase
	{
        public Image[] blackProgressBars;
        public Image[] greenProgressBars;
        public Image[] iconDoneChests;
        public SpriteFromBundleLoader[] iconChests;

        public Button infoButton;

        public ViewConnectorTimer timerDuel;
    }
}
