/*
 * Scene references for the profile summary: best animal icon and points, gold, silver and bronze
 * cup counts, rank, duel points, a cups button with grayscale, injected stat rows and a points
 * tooltip.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorPlayerProfileMain : ViewConnectorBase
    {
        public Image bestAnimalIcon;
        public Text bestAnimalPointsText;

        public Text goldCupsAmountText;
        public Text silverCupsAmountText;
        public Text bronzeCupsAmountText;

        public Text rankText;
        public Text rankNumberText;

        public Text duelPointsText;

        public Button cupsButton;        
        public ImageGrayscaleControler cupsGrayscaleButton;

        public InjectPrefab[] stats;
        public TooltipOwner animalPointsTooltip;
    }
}
