/*
 * Drop-down that writes the chosen key straight into Unity's QualitySettings.masterTextureLimit,
 * where each step halves texture resolution. It opens on the limit currently in effect.
 */
using UGUI;
using UnityEngine;
using UnityEngine.UI;

namespace GameUI.DebugViews.FeaturesControls
{
    internal class UGUI_ViewComboTextureQuality : UGUI_DropList
    {
        public UGUI_ViewComboTextureQuality()
        {
            width = 300f;
            height_mode = ESizeMode.eWrap;
            // Keys are the limit values themselves, so picking 'Tex Quality: 1 / 4' sets the limit
            // to 2.
            addEnum(0, "Tex Quality: Full Size");
            addEnum(1, "Tex Quality: 1 / 2 ");
            addEnum(2, "Tex Quality: 1 / 4");
            addEnum(3, "Tex Quality: 1 / 8");
            addEnum(4, "Tex Quality: 1 / 16");
            addEnum(6, "Tex Quality: 1 / 32");
            enum_value = QualitySettings.masterTextureLimit;
            UGUI_ViewFeaturesControls.styleDropList(this);
        }

        public override bool canHandleEvent(UGUI_Event.EType event_type)
        {
            return base.canHandleEvent(event_type) || event_type == UGUI_Event.EType.eValueInt;
        }

        public override void handleEvent(UGUI_Event ev)
        {
            base.handleEvent(ev);
            // The setting is global for the whole game, not per camera or location, and is
            // followed by a panel refresh.
            if (ev.type == UGUI_Event.EType.eValueInt)
            {
                QualitySettings.masterTextureLimit = enum_value;
                UGUI_ViewFeaturesControls.get.refresh();
            }
        }
    }
}
