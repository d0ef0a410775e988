/*
 * Scene references for the achievements page: region and achievement scroll areas, the selected
 * region's name, progress and prize widgets, overall progress, and the wheel that fills
 * achievement rows.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorPlayerProfileAchievements : ViewConnectorBase
    {
        public BaseViewConnectorScrollSelector regionsScroll;
        public BaseViewConnectorScrollSelector achievementsScroll;

        public Text locationName;
        public ImageProgress locationProgressBar;
        public Text locationProgressText;
        public ViewConnectorAchievementPrize[] prizes;

        public ImageProgress globalProgressBar;
        public Text globalProgressText;

        public SlotsWheel slotsWheel;
    }
}
