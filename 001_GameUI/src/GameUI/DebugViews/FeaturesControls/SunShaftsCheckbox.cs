/*
 * Debug checkbox for the active location's sun-shafts image effect. It reads its starting state
 * from the location behaviour only when both the location and its behaviour exist.
 */
namespace GameUI.DebugViews.FeaturesControls
{
    internal class SunShaftsCheckbox : UGUI_ViewCheckboxAbstract
    {
        public SunShaftsCheckbox()
        {
            text = "Image effect: Sun Shafts";
            if (Locations.ActiveLocation.Get != null && Locations.ActiveLocation.Get.locationBehaviour != null)
            {
                current_value = Locations.ActiveLocation.Get.locationBehaviour.SunShaftsOn;
            }
        }

        protected override void toggle()
        {
            base.toggle();
            if (Locations.ActiveLocation.Get != null && Locations.ActiveLocation.Get.locationBehaviour != null)
            {
                // Negates the behaviour's flag directly rather than copying current_value, then
                // updateCameraEffects applies the change. With no location, only the panel refresh
                // runs.
                Locations.ActiveLocation.Get.locationBehaviour.SunShaftsOn = !Locations.ActiveLocation.Get.locationBehaviour.SunShaftsOn;
                Locations.ActiveLocation.Get.locationBehaviour.updateCameraEffects();
            }
            UGUI_ViewFeaturesControls.get.refresh();
        }
    }
}
