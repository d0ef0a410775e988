/*
 * Builds one 312 by 30 row describing a single weapon requirement. It holds a stat name on the
 * left, a value towards the right, an ok icon and a failed icon, and a green upgrade button at the
 * right edge. Every child is created, styled and given a relative layout rule in createChildren,
 * and all of them are vertically centred in the row. The texts and both icons start with fixed
 * contents. The fields are public, so owning code can change texts or show the right icon for a
 * requirement.
 */
using Model;
using UGUI;

namespace GameUI {
    public class UGUI_SingleWeaponRequirementInfo : UGUI_RelativeLayout {

        public UGUI_Label m_label_name;
        public UGUI_Label m_label_number;
        public UGUI_Icon m_icon_ok;
        public UGUI_Icon m_icon_x;
        public UGUI_ButtonGreenResizable m_button_upgrade;

        public UGUI_SingleWeaponRequirementInfo()
        {
            x = 100;
            y = 100;

            width = 312;
            // A height of 30 matches the upgrade button's height, so the button fills the row
            // vertically.
            height = 30;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();

            m_label_name = new UGUI_Label();
            addChild(m_label_name);

            m_label_name.m_name = "m_label_name";
            m_label_name.x = 100;
            m_label_name.y = 100;
            // Wrap sizing lets the label fit its text; the left-centre rule keeps it against the
            // left edge, centred vertically.
            m_label_name.width_mode = ESizeMode.eWrap;
            m_label_name.height_mode = ESizeMode.eWrap;
            m_label_name.text = "OBRAŻENIA";
            m_label_name.text_horizontal_alignment = EPositioning.eLeft;
            m_label_name.rich_text = false;
            m_label_name.font_name = "bebasneue";
            m_label_name.font_size = 24;
            m_label_name.font_style = UnityEngine.FontStyle.Normal;
            m_label_name.content_color = new UnityEngine.Color32(255, 255, 255, 255);
            m_label_name.show_text_shadow = true;
            m_label_name.shadow_color = new UnityEngine.Color32(0, 0, 0, 255);
            m_label_name.shadow_offset = new UnityEngine.Vector2(0, -1);
            m_label_name.show_text_outline = false;

            addRule(m_label_name, new RuleDescription()
            {
                h_rule = EPositioning.eLeft, 
                v_rule = EPositioning.eCenter, 
                h_param = 0, 
                v_param = 0
            });

            m_label_number = new UGUI_Label();
            addChild(m_label_number);

            m_label_number.m_name = "m_label_number";
            m_label_number.x = 100;
            m_label_number.y = 100;
            m_label_number.width_mode = ESizeMode.eWrap;
            m_label_number.height_mode = ESizeMode.eWrap;
            m_label_number.text = "158";
            m_label_number.text_horizontal_alignment = EPositioning.eRight;
            m_label_number.rich_text = false;
            m_label_number.font_name = "bebasneue";
            m_label_number.font_size = 24;
            m_label_number.font_style = UnityEngine.FontStyle.Normal;
            m_label_number.content_color = new UnityEngine.Color32(255, 255, 255, 255);
            m_label_number.show_text_shadow = true;
            m_label_number.shadow_color = new UnityEngine.Color32(0, 0, 0, 255);
            m_label_number.shadow_offset = new UnityEngine.Vector2(0, -1);
            m_label_number.show_text_outline = false;

            // This label shares the right anchor with the 80-wide upgrade button. The offset of
            // -124 moves it further in than 80, so the number ends left of the button with room to
            // spare.
            addRule(m_label_number, new RuleDescription()
            {
                h_rule = EPositioning.eRight,
                v_rule = EPositioning.eCenter,
                h_param = -124,
                v_param = 0
            });

            m_icon_ok = new UGUI_Icon();
            addChild(m_icon_ok);

            m_icon_ok.m_name = "m_icon_ok";
            m_icon_ok.width_mode = ESizeMode.eWrap;
            m_icon_ok.height_mode = ESizeMode.eWrap;
            m_icon_ok.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/quest_hunt/requirement_ok");
            m_icon_ok.mode = UGUI_Icon.EMode.eOriginal;

            // With the 312 width, a centre offset of 55 puts the icon near x 211. That lies
            // between the number, whose right edge is 124 in from the right (near 188), and the
            // button, which starts near 232.
            addRule(m_icon_ok, new RuleDescription()
            {
                h_rule = EPositioning.eCenter,
                v_rule = EPositioning.eCenter,
                h_param = 55,
                v_param = 0
            });

            m_icon_x = new UGUI_Icon();
            addChild(m_icon_x);

            m_icon_x.m_name = "m_icon_x";
            m_icon_x.width_mode = ESizeMode.eWrap;
            m_icon_x.height_mode = ESizeMode.eWrap;
            m_icon_x.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/quest_hunt/requirement_failed");
            m_icon_x.mode = UGUI_Icon.EMode.eOriginal;

            // This icon uses the same rule as the ok icon, so both occupy the same spot; nothing
            // in this class hides either one.
            addRule(m_icon_x, new RuleDescription()
            {
                h_rule = EPositioning.eCenter,
                v_rule = EPositioning.eCenter,
                h_param = 55,
                v_param = 0
            });

            m_button_upgrade = new UGUI_ButtonGreenResizable();
            addChild(m_button_upgrade);

            m_button_upgrade.m_name = "m_button_upgrade";
            m_button_upgrade.width = 80;
            m_button_upgrade.height = 30;
            // The button caption is looked up by key.
            m_button_upgrade.text = Model.Common.GetText("quest.start.hardware.button.upgrade");
            m_button_upgrade.text_horizontal_alignment = EPositioning.eCenter;
            m_button_upgrade.rich_text = false;
            m_button_upgrade.font_name = "bebasneue";
            m_button_upgrade.font_size = 22;
            m_button_upgrade.font_style = UnityEngine.FontStyle.Normal;
            m_button_upgrade.content_color = new UnityEngine.Color32(255, 255, 255, 255);
            m_button_upgrade.show_text_shadow = true;
            m_button_upgrade.shadow_color = new UnityEngine.Color32(0, 0, 0, 255);
            m_button_upgrade.shadow_offset = new UnityEngine.Vector2(0, -1);
            m_button_upgrade.show_text_outline = false;

            // A right rule with offset 0 puts the button flush against the row's right edge.
            addRule(m_button_upgrade, new RuleDescription()
            {
                h_rule = EPositioning.eRight,
                v_rule = EPositioning.eCenter,
                h_param = 0,
                v_param = 0
            });

        }


        private void decorateMe()
        {
        }

    }
}
