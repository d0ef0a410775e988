/*
 * Debug checkbox for the equipped weapon's debugVisible flag. It reads on when there is no player
 * or equipped item.
 */
namespace GameUI.DebugViews.FeaturesControls
{
    internal class WeaponVisibleCheckbox : UGUI_ViewCheckboxAbstract
    {
        public WeaponVisibleCheckbox()
        {
            text = "Weapon: Visible";
            if (Player.Get != null && Player.Get.equipped != null)
            {
                current_value = Player.Get.equipped.debugVisible;
            } else
            {
                current_value = true;
            }
        }

        protected override void toggle()
        {
            base.toggle();
            if (Player.Get != null && Player.Get.equipped != null)
            {
                // With no player or weapon the new state is stored nowhere, and only the panel is
                // refreshed.
                Player.Get.equipped.debugVisible = current_value;
            }
            UGUI_ViewFeaturesControls.get.refresh();
        }
    }
}
