/*
 * Builds a 256 by 90 notice that a weapon is locked by level: a lock icon near the top and, below
 * it, a centred row holding a localized text label followed by a level number drawn over an
 * exp_icon bitmap. createChildren lets the base layout set up, then decorateMe adds two background
 * display elements to the widget itself, then the children are created. The level label starts
 * with the text 22 and is public so other code can reach it.
 */
using Model;
using SimpleGraphics;
using UGUI;

namespace GameUI
{
    public class UGUI_WeaponLockedByLevelWidget : UGUI_RelativeLayout
    {
        public UGUI_Icon m_lock_icon;
        public UGUI_HBox m_hbox;
        public UGUI_Label m_locked_label;
        public UGUI_Label m_label_level;

        public UGUI_WeaponLockedByLevelWidget()
        {
            x = 100;
            y = 100;
            width = 256;
            height = 90;
        }

        public override void createChildren()
        {
            base.createChildren();

            decorateMe();
            
            m_lock_icon = new UGUI_Icon();
            addChild(m_lock_icon);
            m_lock_icon.m_name = "m_lock_icon";
            m_lock_icon.width_mode = ESizeMode.eWrap;
            m_lock_icon.height_mode = ESizeMode.eWrap;
            // getTexture returns a bare texture, so it is wrapped in IconData with the standard UV
            // rectangle and its path as the name; the display elements below use get, whose result
            // goes straight into icon_data.
            m_lock_icon.icon_data = new IconData { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/equipment_new/equipment_weapon_unavailable"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/equipment_new/equipment_weapon_unavailable" };
            m_lock_icon.mode = UGUI_Icon.EMode.eOriginal;
            // The icon sits 9 below the top and the row 50 below it, so the row starts 41 units
            // under the icon's top edge.
            addRule(m_lock_icon, new RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0, v_param = 9 });
            
            m_hbox = new UGUI_HBox();
            addChild(m_hbox);
            m_hbox.m_name = "m_hbox";
            // The row wraps in both directions, so its size follows the two labels and its centre
            // rule keeps the pair centred whatever length the text has.
            m_hbox.width_mode = ESizeMode.eWrap;
            m_hbox.height_mode = ESizeMode.eWrap;
            addRule(m_hbox, new RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0, v_param = 50 });
            
            
            m_locked_label = new UGUI_Label();
            m_hbox.addChild(m_locked_label);
            m_locked_label.m_name = "m_locked_label";
            m_locked_label.padding_left = 0;
            // Seven units of right padding keep this text apart from the level number that follows
            // it in the row.
            m_locked_label.padding_right = 7;
            m_locked_label.padding_top = 0;
            m_locked_label.padding_bottom = 0;
            m_locked_label.text = Model.Common.GetText("window.weapon.upgrade.locked.level.desc");
            m_locked_label.text_horizontal_alignment = EPositioning.eCenter;
            m_locked_label.rich_text = false;
            LHFonts.applyDefinition(m_locked_label, LHFonts.EFont.eTitle);
            // Assigned after applyDefinition so that 20 is the size left on the label, whatever
            // size the definition sets.
            m_locked_label.font_size = 20 ;
            
            
            m_label_level = new UGUI_Label();
            m_hbox.addChild(m_label_level);
            m_label_level.m_name = "m_label_level";
            // Fixed at 33 by 31 so the badge bitmap, at (-3, -6) with size 40 by 37, overhangs 3
            // units left, 6 up and 4 right (-3 + 40 = 37), while its bottom lands exactly on 31
            // (-6 + 37).
            m_label_level.width = 33;
            m_label_level.height = 31;
            m_label_level.padding_left = 0;
            m_label_level.padding_right = 0;
            // A top padding of -2 lifts the number two units inside its label.
            m_label_level.padding_top = -2;
            m_label_level.padding_bottom = 0;
            m_label_level.text = "22";
            m_label_level.text_horizontal_alignment = EPositioning.eCenter;
            m_label_level.rich_text = false;
            m_label_level.clip_text = false;
            m_label_level.max_lines = 0;
            m_label_level.font_name = "bebasneue";
            m_label_level.font_size = 17;
            m_label_level.font_style = UnityEngine.FontStyle.Normal;
            m_label_level.content_color = new UnityEngine.Color32(0, 0, 0, 255);
            m_label_level.show_text_shadow = true;
            m_label_level.shadow_color = new UnityEngine.Color32(255, 255, 255, 255);
            m_label_level.shadow_offset = new UnityEngine.Vector2(0, 1);
            m_label_level.show_text_outline = false;
            m_label_level.addDisplayElement(new UGUI_DisplayElementBitmap { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/exp_icon"), m_rectangle = new UnityEngine.Rect(-3, -6, 40, 37), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eAbsolute });
        }

        /// <summary>
        /// Adds two percentage-sized backgrounds to the widget: a 3x3 bitmap with constant edges of
        /// 2 and no tiling, then a pattern tiled in both directions. It runs before any child
        /// exists, so both elements belong to the widget itself.
        /// </summary>
        private void decorateMe()
        {
            addDisplayElement(new UGUI_DisplayElement3x3Bitmap { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/weapon_upgrade/requirement_red"), m_rectangle = new UnityEngine.Rect(0, 0, 32, 22), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eAbsolute, const_left=2,const_right=2,const_top=2,const_bottom=2,m_width_mode=ESizeMode.ePercentage,m_height_mode=ESizeMode.ePercentage,vertical_tiling=false,horizontal_tiling=false });
            addDisplayElement(new UGUI_DisplayElementResizableBitmap { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"), m_rectangle = new UnityEngine.Rect(0, 0, 30, 30), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eAbsolute, m_width_mode=ESizeMode.ePercentage,m_height_mode=ESizeMode.ePercentage,horizontal_tiling=true, vertical_tiling=true});
        }
    }
}
