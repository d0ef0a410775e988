/*
 * Debug checkbox for the active location's colour-correction image effect. With no active location
 * or no location behaviour, it keeps its default state and a toggle only refreshes the panel.
 */
namespace GameUI.DebugViews.FeaturesControls
{
    internal class ColorCorrectionCheckbox : UGUI_ViewCheckboxAbstract
    {
        public ColorCorrectionCheckbox()
        {
            text = "Image effect: Color Correction";
            if (Locations.ActiveLocation.Get != null && Locations.ActiveLocation.Get.locationBehaviour != null)
            {
                current_value = Locations.ActiveLocation.Get.locationBehaviour.ColorCorrectionOn;
            }
        }

        protected override void toggle()
        {
            base.toggle();
            if (Locations.ActiveLocation.Get != null && Locations.ActiveLocation.Get.locationBehaviour != null)
            {
                // Negates the behaviour's own flag instead of copying current_value, then
                // updateCameraEffects applies it. updateFeaturesCheckboxes later copies the flag
                // back into current_value.
                Locations.ActiveLocation.Get.locationBehaviour.ColorCorrectionOn = !Locations.ActiveLocation.Get.locationBehaviour.ColorCorrectionOn;
                Locations.ActiveLocation.Get.locationBehaviour.updateCameraEffects();
            }
            UGUI_ViewFeaturesControls.get.refresh();
        }
    }
}
