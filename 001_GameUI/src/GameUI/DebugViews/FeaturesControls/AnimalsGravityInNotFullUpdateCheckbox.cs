/*
 * Debug checkbox bound to the static AnimalBehaviour.debugAnimalsGravityInNotFullUpdate flag: the
 * constructor reads the flag as the starting state, and each toggle copies current_value back and
 * refreshes the panel.
 */
namespace GameUI.DebugViews.FeaturesControls
{
    internal class AnimalsGravityInNotFullUpdateCheckbox : UGUI_ViewCheckboxAbstract
    {
        public AnimalsGravityInNotFullUpdateCheckbox()
        {
            text = "Animals: Gravity In Not Full Update";
            current_value = AnimalBehaviour.debugAnimalsGravityInNotFullUpdate;
        }

        protected override void toggle()
        {
            base.toggle();
            AnimalBehaviour.debugAnimalsGravityInNotFullUpdate = current_value;
            UGUI_ViewFeaturesControls.get.refresh();
        }
    }
}
