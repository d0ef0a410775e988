/*
 * Holds the scene references for one achievement row: icon, name, medal decorations, unlock date,
 * progress display, tooltip, a prize slot and a reward button.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorAchievementEntry : ViewConnectorBase
    {
        public SpriteFromBundleLoader icon;
        public Text nameText;
        public Image decorationGold;
        public Image decorationSilver;
        public Image decorationBronze;
        public Text unlockedDateText;

        public Image currentProgressTextBg;
        public Text currentProgressText;
        public Text maxProgress;
        public ImageProgress progressBar;
        public ImageGrayscaleControler grayscaleController;
        public TooltipOwner achievementTooltipOwner;
        public ViewConnectorPrizeSlot prizeSlot;
        public Button rewardButton;
    }
}
