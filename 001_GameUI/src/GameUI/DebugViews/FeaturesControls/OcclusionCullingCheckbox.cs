/*
 * Debug checkbox that switches occlusion culling on the equip, main and under-animals cameras
 * together. Its starting state is set to on rather than read from any camera, so it need not match
 * the cameras until first toggled.
 */
using UnityEngine;

namespace GameUI.DebugViews.FeaturesControls
{
    internal class OcclusionCullingCheckbox : UGUI_ViewCheckboxAbstract
    {
        public OcclusionCullingCheckbox()
        {
            text = "Occlusion Culling";
            current_value = true;
        }

        protected override void toggle()
        {
            base.toggle();
            StartGame.Get.EquipCamera.GetComponent<Camera>().useOcclusionCulling = current_value;
            StartGame.Get.MainCamera.GetComponent<Camera>().useOcclusionCulling = current_value;
            StartGame.Get.underAnimalsCamera.GetComponent<Camera>().useOcclusionCulling = current_value;
            UGUI_ViewFeaturesControls.get.refresh();
        }
    }
}
