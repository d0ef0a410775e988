/*
 * Drop-down that sets the water cubemap size of the active location's behaviour to 256, 128, 64 or
 * 16. It opens on the first entry whatever the current size is. Each selection forces the location
 * to update and then refreshes the features panel.
 */
using Locations;
using UGUI;
using UnityEngine.UI;

namespace GameUI.DebugViews.FeaturesControls
{
    internal class UGUI_ViewComboCubemapSize : UGUI_DropList
    {
        public UGUI_ViewComboCubemapSize()
        {
            width = 300f;
            height_mode = ESizeMode.eWrap;
            addEnum(0, "Water Cubemap: 256");
            addEnum(1, "Water Cubemap: 128");
            addEnum(2, "Water Cubemap: 64");
            addEnum(3, "Water Cubemap: 16");
            enum_value = 0;
            UGUI_ViewFeaturesControls.styleDropList(this);
        }

        /// <summary>
        /// Adds integer-value events to those the base accepts, so that selections reach
        /// handleEvent.
        /// </summary>
        public override bool canHandleEvent(UGUI_Event.EType event_type)
        {
            return base.canHandleEvent(event_type) || event_type == UGUI_Event.EType.eValueInt;
        }

        public override void handleEvent(UGUI_Event ev)
        {
            base.handleEvent(ev);
            // Nothing happens without an active location and behaviour. Example: choosing the
            // third entry gives enum_value 2, so cubeMapSize becomes 64 and forceUpdate rebuilds
            // with it.
            if (ev.type == UGUI_Event.EType.eValueInt && ActiveLocation.Get != null && ActiveLocation.Get.locationBehaviour != null)
            {
                switch (enum_value)
                {
                    case 0: ActiveLocation.Get.locationBehaviour.cubeMapSize = 256; break;
                    case 1: ActiveLocation.Get.locationBehaviour.cubeMapSize = 128; break;
                    case 2: ActiveLocation.Get.locationBehaviour.cubeMapSize = 64; break;
                    case 3: ActiveLocation.Get.locationBehaviour.cubeMapSize = 16; break;
                    default: Log.Error("Invalid enum_value for UGUI_ViewComboCubemapSize"); break;
                }
                ActiveLocation.Get.locationBehaviour.forceUpdate();
                UGUI_ViewFeaturesControls.get.refresh();
            }
        }
    }
}
