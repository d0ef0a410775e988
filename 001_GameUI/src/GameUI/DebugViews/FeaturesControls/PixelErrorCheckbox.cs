/*
 * Debug checkbox for the terrain pixel-error switch in GameSettingsManager, starting as on.
 */
using GameSettings;

namespace GameUI.DebugViews.FeaturesControls
{
    internal class PixelErrorCheckbox : UGUI_ViewCheckboxAbstract
    {
        public PixelErrorCheckbox()
        {
            text = "Terrain Pixel Error Switch";
            current_value = true;
        }

        protected override void toggle()
        {
            base.toggle();
            GameSettingsManager.Get.pixelErrorSwitch = current_value;
            // The new switch value is applied by updatePixelError, so this call must follow the
            // assignment.
            GameSettingsManager.Get.updatePixelError();
            UGUI_ViewFeaturesControls.get.refresh();
        }
    }
}
