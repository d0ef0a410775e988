/*
 * Icon showing the quest_failed texture at original size, wrapped to fit it.
 */
namespace GameUI
{
    using UGUI;
    using UnityEngine;

    public class UGUI_IconMissedQuestRequirements : UGUI_Icon
    {
        /// <summary>
        /// The texture is fetched in the constructor, so UGUI_Manager.layout_manager must exist
        /// before this icon is built.
        /// </summary>
        public UGUI_IconMissedQuestRequirements() : base() { base.width_mode = ESizeMode.eWrap; base.height_mode = ESizeMode.eWrap; base.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/quest_failed"); base.mode = EMode.eOriginal; }

        public override void createChildren() {
            base.createChildren();
            this.decorateMe();
        }

        private void decorateMe() {
        }
    }

}
