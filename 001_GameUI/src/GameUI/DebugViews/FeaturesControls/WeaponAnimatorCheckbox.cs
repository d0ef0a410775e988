/*
 * Debug checkbox that enables or disables the Animator of the player's equipped weapon. It reads
 * and writes only when a player, an equipped item and an initialised animator all exist.
 */
namespace GameUI.DebugViews.FeaturesControls
{
    internal class WeaponAnimatorCheckbox : UGUI_ViewCheckboxAbstract
    {
        public WeaponAnimatorCheckbox()
        {
            text = "Weapon: Animator";
            if (Player.Get != null && Player.Get.equipped != null && Player.Get.equipped.AnimatorInitialized)
            {
                current_value = Player.Get.equipped.Animator.enabled;
            } else
            {
                // Without a usable animator the checkbox shows on, and a toggle changes only its
                // own state.
                current_value = true;
            }
        }

        protected override void toggle()
        {
            base.toggle();
            if (Player.Get != null && Player.Get.equipped != null && Player.Get.equipped.AnimatorInitialized)
            {
                Player.Get.equipped.Animator.enabled = current_value;
            }
            UGUI_ViewFeaturesControls.get.refresh();
        }
    }
}
