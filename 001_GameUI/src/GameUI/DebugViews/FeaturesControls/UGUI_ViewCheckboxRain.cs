/*
 * Debug checkbox that overrides rain, cone and splashes, on the active location. It reads false
 * when no location is active.
 */
using Locations;

namespace GameUI.DebugViews.FeaturesControls
{
    internal class UGUI_ViewCheckboxRain : UGUI_ViewCheckboxAbstract
    {
        public UGUI_ViewCheckboxRain()
        {
            text = "Rain (cone and splashes)";
            current_value = ActiveLocation.Get != null && ActiveLocation.Get.rain.overrideEnabled;
        }

        protected override void toggle()
        {
            base.toggle();
            if (ActiveLocation.Get != null)
            {
                // rain.update() applies the override. Without an active location nothing is
                // written and the panel is not refreshed.
                ActiveLocation.Get.rain.overrideEnabled = current_value;
                ActiveLocation.Get.rain.update();
                UGUI_ViewFeaturesControls.get.refresh();
            }
        }
    }
}
