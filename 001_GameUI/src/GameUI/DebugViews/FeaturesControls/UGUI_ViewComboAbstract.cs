/*
 * Drop-down base that fixes the width at 300 and lets the height wrap its contents.
 */
using UGUI;
using UnityEngine.UI;

namespace GameUI.DebugViews.FeaturesControls
{
    internal class UGUI_ViewComboAbstract : UGUI_DropList
    {
        public UGUI_ViewComboAbstract()
        {
            width = 300f;
            height_mode = ESizeMode.eWrap;
        }
    }
}
