/*
 * Debug checkbox that switches the screen between a fixed 640×480 resolution and
 * ScreenResolutions' default one. It starts unchecked and only acts in full-screen mode.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GameUI.DebugViews.FeaturesControls
{
    internal class UGUI_ViewCheckboxSmallResolution : UGUI_ViewCheckboxAbstract
    {
        public UGUI_ViewCheckboxSmallResolution()
        {
            text = "Small Resolution (may crash on Android!)";
            current_value = false;
        }

        /// <summary>
        /// Builds a new value on every read.
        /// </summary>
        Vector2Int smallResolution => new Vector2Int(640, 480);

        protected override void toggle()
        {
            base.toggle();
            // Outside full screen the checked state still changes but the resolution is left
            // alone, so the checkbox need not reflect the resolution in use.
            if (LetsHuntGUI.fullScreen)
            {
                if (current_value)
                {
                    ScreenResolutions.get.current = smallResolution;
                } else
                {
                    ScreenResolutions.get.current = ScreenResolutions.get.defaultScreenResolution;
                }
            }
            UGUI_ViewFeaturesControls.get.refresh();
        }
    }
}
