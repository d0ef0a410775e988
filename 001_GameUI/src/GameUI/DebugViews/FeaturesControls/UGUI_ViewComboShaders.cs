/*
 * Drop-down that makes the main, under-animals and equip cameras draw with one replacement shader,
 * or restores their normal shaders. Entry 0 resets the cameras. Entries 1 to 3 map to shader names
 * that are looked up at run time. Each selection ends with a panel refresh, and the list always
 * opens on the default entry.
 */
using Locations;
using UGUI;
using UnityEngine;

namespace GameUI.DebugViews.FeaturesControls
{
    internal class UGUI_ViewComboShaders : UGUI_DropList
    {
        public UGUI_ViewComboShaders()
        {
            width = 300f;
            height_mode = ESizeMode.eWrap;
            addEnum(0, "Shaders: Default");
            addEnum(1, "Shaders: Mobile/Diffuse");
            addEnum(2, "Shaders: Mobile/Bumped Diffuse");
            addEnum(3, "Shaders: Mobile/Bumped Specular");
            enum_value = 0;
            UGUI_ViewFeaturesControls.styleDropList(this);
        }

        /// <summary>
        /// Integer-value events must be accepted here for selections to arrive in handleEvent.
        /// </summary>
        public override bool canHandleEvent(UGUI_Event.EType event_type)
        {
            return base.canHandleEvent(event_type) || event_type == UGUI_Event.EType.eValueInt;
        }

        public override void handleEvent(UGUI_Event ev)
        {
            base.handleEvent(ev);
            if (ev.type == UGUI_Event.EType.eValueInt)
            {
                switch (enum_value)
                {
                    // Example: picking 'Mobile/Bumped Diffuse' yields enum_value 2 and calls
                    // setReplacementShader with that name.
                    case 0: resetReplacementShader(); break;
                    case 1: setReplacementShader("Mobile/Diffuse"); break;
                    case 2: setReplacementShader("Mobile/Bumped Diffuse"); break;
                    case 3: setReplacementShader("Mobile/Bumped Specular"); break;
                    default: Log.Error("Invalid enum_value for UGUI_ViewComboCubemapSize"); break;
                }
                UGUI_ViewFeaturesControls.get.refresh();
            }
        }

        /// <summary>
        /// Finds the shader by name. If it is missing, the error is logged and no camera is
        /// touched. A null replacement tag makes every object draw with the replacement shader.
        /// </summary>
        private void setReplacementShader(string shaderName)
        {
            Shader shader = Shader.Find(shaderName);
            if (shader == null)
            {
                Log.Error("Shader " + shaderName + " not found");
            } else
            {
                StartGame.Get.MainCamera.GetComponent<Camera>().SetReplacementShader(shader, null);
                StartGame.Get.underAnimalsCamera.GetComponent<Camera>().SetReplacementShader(shader, null);
                StartGame.Get.EquipCamera.GetComponent<Camera>().SetReplacementShader(shader, null);
            }
        }

        /// <summary>
        /// Clears the replacement on the same three cameras that setReplacementShader changes.
        /// </summary>
        private void resetReplacementShader()
        {
            StartGame.Get.MainCamera.GetComponent<Camera>().ResetReplacementShader();
            StartGame.Get.underAnimalsCamera.GetComponent<Camera>().ResetReplacementShader();
            StartGame.Get.EquipCamera.GetComponent<Camera>().ResetReplacementShader();
        }
    }
}
