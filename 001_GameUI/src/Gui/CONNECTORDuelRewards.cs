/*
 * Holds the duel rewards panel's timer, progress bar and its left position marker, info button and
 * text. It also holds per-reward arrays of green bars, ticks, amounts, icons and perks.
 */
using UnityEngine.UI;
using UnityEngine;

namespace Gui
{
	public class ConnectorDuelRewards : ViewConnectorBase
    {
        public ViewConnectorTimer timer;
        public RectTransform[] greens;
        public GameObject[] ticks;
        public Text[] amounts;
        public SpriteFromBundleLoader[] icons;
        public InjectPrefab[] perks;
        public Button infoButton;
        public RectTransform bar;
        public RectTransform leftBarPosition;
        public Text textInfo;
	}
}
