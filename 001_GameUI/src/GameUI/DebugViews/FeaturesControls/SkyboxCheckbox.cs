/*
 * Debug checkbox that activates or deactivates the skybox GameObject, looking it up through
 * SkyBoxCube.findSkyBoxGameObject both at construction and on each toggle.
 */
namespace GameUI.DebugViews.FeaturesControls
{
    internal class SkyboxCheckbox : UGUI_ViewCheckboxAbstract
    {
        public SkyboxCheckbox()
        {
            text = "Skybox";
            current_value = SkyBoxCube.findSkyBoxGameObject().activeSelf;
        }

        protected override void toggle()
        {
            base.toggle();
            SkyBoxCube.findSkyBoxGameObject().SetActive(current_value);
            UGUI_ViewFeaturesControls.get.refresh();
        }
    }
}
