/*
 * Builds a 300 by 182 panel showing that a weapon is locked, with a lock icon near the top and an
 * information label centred below it. createChildren lets the base layout set up, calls
 * decorateMe, then adds each child followed by its placement rule.
 */
using SimpleGraphics;
using UGUI;

namespace GameUI
{
    public class UGUI_WeaponLockedWidget : UGUI_RelativeLayout
    {
        public UGUI_Icon m_lock_icon;
        public UGUI_Label m_info_label;

        public UGUI_WeaponLockedWidget()
        {
            x = 100;
            y = 100;
            width = 300;
            height = 182;
        }

        public override void createChildren()
        {
            base.createChildren();

            decorateMe();
            
            m_lock_icon = new UGUI_Icon();
            addChild(m_lock_icon);
            m_lock_icon.m_name = "m_lock_icon";
            m_lock_icon.x = 0;
            m_lock_icon.y = 0;
            m_lock_icon.width_mode = ESizeMode.eWrap;
            m_lock_icon.height_mode = ESizeMode.eWrap;
            // Uses the same texture and IconData wrapping as the level-locked widget, with the
            // standard UV rectangle and its path as the name.
            m_lock_icon.icon_data = new IconData{m_texture=UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/equipment_new/equipment_weapon_unavailable"),m_uv = IconData.RECT_STANDARD,m_name="GUI_Elements/equipment_new/equipment_weapon_unavailable"} ;
            m_lock_icon.mode = UGUI_Icon.EMode.eOriginal;
            addRule(m_lock_icon, new RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0, v_param = 20 });
            
            m_info_label = new UGUI_Label();
            addChild(m_info_label);
            m_info_label.m_name = "m_info_label";
            m_info_label.x = 0;
            m_info_label.y = 0;
            // A width of 260 in the 300 wide panel leaves (300 - 260) / 2 = 20 units on each side
            // once the centre rule applies.
            m_info_label.width = 260;
            m_info_label.height = 80;
            m_info_label.text = "Dostęp do broni będzie odblokowany po dojściu do regionu\nZachodnie wybrzeże USA";
            m_info_label.text_horizontal_alignment = EPositioning.eCenter;
            m_info_label.rich_text = true;
            m_info_label.clip_text = false;
            m_info_label.max_lines = 0;
            m_info_label.font_name = "Arial";
            m_info_label.font_size = 14;
            m_info_label.font_style = UnityEngine.FontStyle.Normal;
            // Centred horizontally and offset 5 from the panel's vertical centre, while the icon
            // is held 20 from the top.
            addRule(m_info_label, new RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter, h_param = 0, v_param = 5 });
        }

        private void decorateMe()
        {
        }
    }
}
