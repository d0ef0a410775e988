/*
 * Debug checkbox for the splash-only rain override on the active location. It starts false when
 * there is no location.
 */
using Locations;

namespace GameUI.DebugViews.FeaturesControls
{
    internal class UGUI_ViewCheckboxRainSplashes : UGUI_ViewCheckboxAbstract
    {
        public UGUI_ViewCheckboxRainSplashes()
        {
            text = "Rain (only splashes)";
            current_value = ActiveLocation.Get != null && ActiveLocation.Get.rain.overrideSplashesEnabled;
        }

        protected override void toggle()
        {
            base.toggle();
            if (ActiveLocation.Get != null)
            {
                // Same sequence as the full rain checkbox: set the override, let rain.update()
                // apply it, then refresh. All of it is skipped when no location is active.
                ActiveLocation.Get.rain.overrideSplashesEnabled = current_value;
                ActiveLocation.Get.rain.update();
                UGUI_ViewFeaturesControls.get.refresh();
            }
        }
    }
}
