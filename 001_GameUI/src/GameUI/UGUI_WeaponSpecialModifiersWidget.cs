/*
 * Builds a 256 by 50 strip with a framed background and a centred horizontal row, m_icons_holder,
 * that starts empty. createChildren lets the base layout set up, adds the frame in decorateMe,
 * then adds the row; anything later added to the row is spaced 20 apart and centred by its auto
 * layout.
 */
using SimpleGraphics;
using UGUI;

namespace GameUI
{
    public class UGUI_WeaponSpecialModifiersWidget : UGUI_RelativeLayout
    {
        public UGUI_HBox m_icons_holder;

        public UGUI_WeaponSpecialModifiersWidget()
        {
            x = 100;
            y = 100;
            width = 256;
            height = 50;
        }

        public override void createChildren()
        {
            base.createChildren();

            decorateMe();
            
            m_icons_holder = new UGUI_HBox();
            addChild(m_icons_holder);
            m_icons_holder.m_name = "m_icons_holder";
            m_icons_holder.x = 0;
            m_icons_holder.y = 0;
            m_icons_holder.width_mode = ESizeMode.eWrap;
            // The width follows the row's contents while the height stays at 100 percent of the
            // strip's 50, so only the width changes as the contents change.
            m_icons_holder.percent_height = 100;
            m_icons_holder.gaps = 20;
            m_icons_holder.auto_layout = UGUI_Component.EPositioning.eCenter;
            addRule(m_icons_holder, new RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter, h_param = 0, v_param = 0 });

        }

        private void decorateMe()
        {
            // The frame rectangle is 256 by 50, the same as the constructor's size, with constant
            // edges of 3; unlike the level-locked widget's percentage backgrounds, it uses wrap
            // sizing.
            addDisplayElement(new UGUI_DisplayElement3x3Bitmap { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/equipment_new/equipment_weapon_special_modifiers_frame"), m_rectangle = new UnityEngine.Rect(0, 0, 256, 50), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eAbsolute, const_left=3,const_right=3,const_top=3,const_bottom=3,m_width_mode=ESizeMode.eWrap,m_height_mode=ESizeMode.eWrap,vertical_tiling=false,horizontal_tiling=false });
        }
    }
}
