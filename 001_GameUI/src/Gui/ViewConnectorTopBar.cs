/*
 * Connector for the top bar's widgets: silver and gold texts with their add buttons, licence icon,
 * bar and level, the energy display and its add button, and the back button. It also references
 * three TooltipOwner components, for gold, silver and energy, each of which creates its own
 * tooltip when the pointer is held down.
 */
namespace Gui
{
    #region

    using UnityEngine;
    using UnityEngine.UI;

    #endregion

    public class ViewConnectorTopBar : ViewConnectorBase
    {
        public Button settingsButton;
        public Text silverText;
        public Button addSilverButton;
        public Text goldText;
        public Button addGoldButton;
        public GameObject subIcon;

        public SpriteFromBundleLoader licenceIcon;
        public Image licenceBarImg;
        public ImageProgress licenceBar;
        public Text levelText;

        public Animator licenceAnimator;
        public RectTransform licenceBarTip;
        public float licenceBarSpeed;

        public Image energyIndicator;
        public Text energyText;
        public Button addEnergyButton;

        public Text buttonBackText;
        public Button buttonBack; // button to perform predefined action instead of going to MAIN (by BACK button)
        public GameObject buttonBackWrapper; // usualy close button

        public ImageProgress energyProgressBar;
        public GameObject energyWrapper;
        public ImageGrayscaleControler energyGrayScaleController;

        //tooltips
        public TooltipOwner goldToolTip;
        public TooltipOwner silverToolTip;
        public TooltipOwner energyToolTip;

        /// <summary>
        /// Forwards to the grayscale controller only when one is assigned. Without a controller the
        /// getter reports 0 and the setter does nothing, so callers need no null check.
        /// </summary>
        public float energyGrayScale
        {
            get { return energyGrayScaleController != null ? energyGrayScaleController.grayscale : 0; }
            set
            {
                if (energyGrayScaleController != null)
                {
                    energyGrayScaleController.grayscale = value;
                }
            }
        }
    }
}
