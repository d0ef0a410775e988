/*
 * Assembles the 720 by 560 location panel: a location picture and a name label, two 380 by 100
 * containers stacked on the right, a full-width task area holding a localized no-quests label, and
 * two energy-cost buttons. createChildren draws the background first through decorateMe. It then
 * adds each child together with its RuleDescription in turn. The animals and requirements
 * containers are created empty here. Every public field is null until createChildren has run.
 */
using UnityEngine;
using GameUI;
using UGUI;

namespace RegionMap
{
    public class UGUI_LocationInfo : UGUI_RelativeLayout
    {

        public UGUI_ButtonCostsEnergy m_button_hunt;
        public UGUI_DelayedIcon m_icon_location;
        public UGUI_Label m_label_name;
        public UGUI_RelativeLayout m_layout_animals;
        public UGUI_RelativeLayout m_layout_requirements;
        public UGUI_RelativeLayout m_layout_tasks;
        public UGUI_ButtonCostsEnergy m_button_do_quest;
        public UGUI_Label m_label_no_quests;

        public UGUI_LocationInfo()
            :base()
        {
            width = 720;
            height = 560;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();
            m_button_hunt = new UGUI_ButtonCostsEnergy();
            addChild(m_button_hunt);
            // Both buttons use v_rule eRight with v_param 0, so they line up on the same edge.
            // Horizontally, the hunt button uses ePercentRight -55 and the quest button uses
            // ePercentLeft 47.
            addRule(m_button_hunt, new RuleDescription()
            {
                h_rule = UGUI_Component.EPositioning.ePercentRight,
                v_rule = UGUI_Component.EPositioning.eRight,
                h_param = -55,
                v_param = 0

            });
            

            m_icon_location = new UGUI_DelayedIcon();
            addChild(m_icon_location);            
            // With 3 pixel padding on each side, the 308 by 200 icon leaves 302 by 194 inside the
            // padding, and eZoom mode fills that area.
            m_icon_location.width = 308;
            m_icon_location.height = 200;
            m_icon_location.padding_left = 3;
            m_icon_location.padding_right = 3;
            m_icon_location.padding_top = 3;
            m_icon_location.padding_bottom = 3;
            m_icon_location.mode = UGUI_Icon.EMode.eZoom;
            // Frame bitmap cut from a 32 by 150 source with 6 pixel slices, stretched by
            // percentage to the icon's size.
            m_icon_location.addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/mapa/region_info_animal_bg"),
                m_rectangle = new Rect(0f, 0f, 32, 150),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eCenter,
                const_left = 6f,
                const_right = 6f,
                const_top = 6f,
                const_bottom = 6f,
                m_width_mode = UGUI_Component.ESizeMode.ePercentage,
                m_height_mode = UGUI_Component.ESizeMode.ePercentage,
                horizontal_tiling = false,
                vertical_tiling = false
            });

            // The picture shares h_param 15 with the name label. v_param 52 places it 52 pixels
            // from the name label's 0.
            addRule(m_icon_location, new RuleDescription()
            {
                h_rule = UGUI_Component.EPositioning.eTop,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 15,
                v_param = 52
            });

            m_label_name = new UGUI_Label();
            addChild(m_label_name);
            // Wrap sizing lets the label fit names of any length instead of a fixed box.
            m_label_name.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_name.height_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_name.text = "Słowacja";
            m_label_name.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_name.rich_text = false;
            m_label_name.font_name = "Arial_Black";
            m_label_name.font_size = 17;
            m_label_name.font_style = FontStyle.Normal;
            m_label_name.content_color = new Color(255/(float)(255), 255/(float)(255), 255/(float)(255), 255/(float)(255));
            m_label_name.show_text_shadow = true;
            m_label_name.shadow_color = new Color(0/(float)(255), 0/(float)(255), 0/(float)(255), 255/(float)(255));
            m_label_name.shadow_offset = new Vector2(1, 1);
            m_label_name.show_text_outline = false;

            addRule(m_label_name, new RuleDescription()
            {
                h_rule = UGUI_Component.EPositioning.eTop,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 15,
                v_param = 0
            });

            m_layout_animals = new UGUI_RelativeLayout();
            addChild(m_layout_animals);
            m_layout_animals.width = 380;
            m_layout_animals.height = 100;
            // The animals container sits at v_param 50 and the requirements container at 150,
            // which is 50 plus the 100 pixel height, so the two stack without a gap. Both keep 5
            // pixels from the right through h_param -5.
            addRule(m_layout_animals, new RuleDescription()
            {
                h_rule = UGUI_Component.EPositioning.eRight,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = -5,
                v_param = 50
            });

            m_layout_requirements = new UGUI_RelativeLayout();
            addChild(m_layout_requirements);
            m_layout_requirements.width = 380;
            m_layout_requirements.height = 100;
            addRule(m_layout_requirements, new RuleDescription()
            {
                h_rule = UGUI_Component.EPositioning.eRight,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = -5,
                v_param = 150
            });

            m_layout_tasks = new UGUI_RelativeLayout();
            addChild(m_layout_tasks);
            // percent_width 100 makes the task area as wide as the 720 pixel panel. Its -60 offset
            // uses the same v_rule eRight that the buttons use at 0.
            m_layout_tasks.percent_width = 100;
            m_layout_tasks.height = 226;

            addRule(m_layout_tasks, new RuleDescription()
            {
                h_rule = UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI_Component.EPositioning.eRight,
                h_param = 0,
                v_param = -60
            });

            m_label_no_quests = new UGUI_Label();
            // The label belongs to m_layout_tasks, so its centring rule is registered with that
            // layout. The x and y set just before are given ahead of that rule.
            m_layout_tasks.addChild(m_label_no_quests);
            m_label_no_quests.x = 100;
            m_label_no_quests.y = 100;
            m_label_no_quests.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_no_quests.height_mode = UGUI_Component.ESizeMode.eWrap;
            // The text comes from Model.Common.GetText using the key shown, with null as the
            // second argument.
            m_label_no_quests.text = Model.Common.GetText("location.info.label.no.quests", null);
            m_label_no_quests.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_no_quests.rich_text = false;
            m_label_no_quests.font_name = "arial_bold";
            m_label_no_quests.font_size = 18;
            m_label_no_quests.font_style = FontStyle.Normal;
            // 204 / 255f is 0.8, a light grey at full alpha. The shadow's alpha of 127 / 255f is
            // about 0.5, a half-transparent black.
            m_label_no_quests.content_color = new Color((204 / (float)(255)), 204 / (float)(255), 204 / (float)(255), 255 / (float)(255));
            m_label_no_quests.show_text_shadow = true;
            m_label_no_quests.shadow_color = new Color((0 / (float)(255)), 0 / (float)(255), 0 / (float)(255), 127 / (float)(255));
            m_label_no_quests.shadow_offset = new Vector2(1, 1);
            m_label_no_quests.show_text_outline = false;

            m_layout_tasks.addRule(m_label_no_quests, new RuleDescription()
            {
                h_rule = UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI_Component.EPositioning.eCenter,
                h_param = 0,
                v_param = 0
            });

            m_button_do_quest = new UGUI_ButtonCostsEnergy();
            addChild(m_button_do_quest);
            addRule(m_button_do_quest, new RuleDescription()
            {
                h_rule = UGUI_Component.EPositioning.ePercentLeft,
                v_rule = UGUI_Component.EPositioning.eRight,
                h_param = 47,
                v_param = 0

            });

        }

        private void decorateMe()
        {
            // Panel background cut from a 32 by 270 source. Its top slice of 40 pixels is thicker
            // than the 8 pixel slices on the other sides, and its height uses eWrap while its
            // width is a percentage.
            this.addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/mapa/region_info_map_bg"),
                m_rectangle = new Rect(0f, 0f, 32f, 270),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute,
                const_left = 8.0f,
                const_right = 8.0f,
                const_top = 40,
                const_bottom = 8.0f,
                m_width_mode = UGUI_Component.ESizeMode.ePercentage,
                m_height_mode = UGUI_Component.ESizeMode.eWrap,
                horizontal_tiling = false,
                vertical_tiling = false
            });
        }

    }
}
