/*
 * Debug checkbox for the active location's vignetting image effect. Its starting state comes from
 * the location behaviour when both exist, and updateFeaturesCheckboxes copies it again later.
 */
namespace GameUI.DebugViews.FeaturesControls
{
    internal class VignettingCheckbox : UGUI_ViewCheckboxAbstract
    {
        public VignettingCheckbox()
        {
            text = "Image effect: Vignetting";
            if (Locations.ActiveLocation.Get != null && Locations.ActiveLocation.Get.locationBehaviour != null)
            {
                current_value = Locations.ActiveLocation.Get.locationBehaviour.VignettingOn;
            }
        }

        protected override void toggle()
        {
            base.toggle();
            if (Locations.ActiveLocation.Get != null && Locations.ActiveLocation.Get.locationBehaviour != null)
            {
                // Negates the behaviour's flag itself instead of copying current_value, then
                // updateCameraEffects applies it to the cameras.
                Locations.ActiveLocation.Get.locationBehaviour.VignettingOn = !Locations.ActiveLocation.Get.locationBehaviour.VignettingOn;
                Locations.ActiveLocation.Get.locationBehaviour.updateCameraEffects();
            }
            UGUI_ViewFeaturesControls.get.refresh();
        }
    }
}
