/*
 * Checkbox for one LocationFeatures.Feature value, created once per enum value by
 * UGUI_ViewFeaturesControls. Toggling activates or deactivates that feature in the active
 * location.
 */
using Locations;

namespace GameUI.DebugViews.FeaturesControls
{
    internal class UGUI_ViewCheckboxLocationFeature : UGUI_ViewCheckboxAbstract
    {
        private LocationFeatures.Feature m_feature;

        public UGUI_ViewCheckboxLocationFeature(LocationFeatures.Feature feature)
        {
            // current_value is not set here. updateFeaturesCheckboxes fills it in and adds the
            // object count to the label.
            m_feature = feature;
            text = "Loc Feature: " + feature.ToString();
        }

        protected override void toggle()
        {
            base.toggle();
            if (ActiveLocation.Get != null)
            {
                ActiveLocation.Get.features.setActive(m_feature, current_value);
            }
            UGUI_ViewFeaturesControls.get.refresh();
        }
    }
}
