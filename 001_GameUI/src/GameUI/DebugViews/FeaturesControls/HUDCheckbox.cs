/*
 * Debug checkbox that shows or hides the HUD through the static
 * AbstractPlayLocationState.hudVisible flag, read at construction and written back on every
 * toggle.
 */
namespace GameUI.DebugViews.FeaturesControls
{
    internal class HUDCheckbox : UGUI_ViewCheckboxAbstract
    {
        public HUDCheckbox()
        {
            text = "HUD";
            current_value = GameStates.AbstractPlayLocationState.hudVisible;
        }

        protected override void toggle()
        {
            base.toggle();
            GameStates.AbstractPlayLocationState.hudVisible = current_value;
            UGUI_ViewFeaturesControls.get.refresh();
        }
    }
}
