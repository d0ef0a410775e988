/*
 * Builds a 730x56 strip of top-bar counters. createChildren first draws the background through
 * decorateMe, then creates the coins and notes labels with a notes add button, a small max-coins
 * label, an experience bar with percent and level labels, an energy bar with its label, icon and
 * add button, and a stretched plug icon. Some children are placed with relative-layout rules and
 * others by absolute x/y. Every child is a public field that stays null until createChildren has
 * run, so owning code can update text and progress or attach listeners only after that.
 */
using SimpleGraphics;
using UGUI;
using UnityEngine;
using Model;

namespace GameUI
{
    public class UGUI_TopBarMiddleCounters : UGUI_RelativeLayout
    {
        /// <summary>
        /// Coins count, centred in a fixed 98 px slot whose left edge a rule sets at 64 px; it
        /// starts as "60 400" until the owner writes real text.
        /// </summary>
        public UGUI_Label m_label_coins;
        public UGUI_Label m_label_notes;
        /// <summary>
        /// Placed by a rule at 315 px from the left, just to the right of where the notes label
        /// starts at 224.
        /// </summary>
        public UGUI_ButtonTopBarAdd m_button_add_notes;

        /// <summary>
        /// Placed by absolute x/y and no rule; it starts empty, so it shows nothing until the owner
        /// gives it text.
        /// </summary>
        public UGUI_Label m_label_max_coins;

        /// <summary>
        /// Experience bar and the two labels drawn over it; nothing here links their values, so the
        /// owner must keep the bar and the labels in step.
        /// </summary>
        public UGUI_ProgressBar m_progress_exp;
        public UGUI_Label m_label_percent_exp;
        public UGUI_Label m_label_level;

        /// <summary>
        /// Energy bar with its label, icon and add button; the plug icon later covers the same
        /// area.
        /// </summary>
        public UGUI_ProgressBar m_progress_energy;
        public UGUI_Label m_label_energy;
        public UGUI_Icon m_icon_energy;
        public UGUI_ButtonTopBarAdd m_button_add_energy;

        /// <summary>
        /// Stretched cover image anchored to the right edge of the strip.
        /// </summary>
        public UGUI_Icon m_energy_plug;



        /// <summary>
        /// The size matches the background bitmap's 56 px height, while the bitmap is 732 px wide,
        /// 2 px wider than this strip.
        /// </summary>
        public UGUI_TopBarMiddleCounters()
        {
            x = 100;
            y = 100;
            width = 730;
            height = 56;
        }

        override public void createChildren()
        {
            // Base setup runs first, then the background display element is added before any
            // child, so every child draws over it.
            base.createChildren();

            decorateMe();


            // The x/y of 100 are set here, but the rule added below gives the label its left
            // offset of 64 and top offset of 5.
            m_label_coins = new UGUI_Label();
            addChild(m_label_coins);
            m_label_coins.m_name = "m_label_coins";
            m_label_coins.x = 100;
            m_label_coins.y = 100;
            m_label_coins.width = 98;
            // Height wraps the text while the width stays at 98, so centred text sits in the
            // middle of the fixed slot whatever its length.
            m_label_coins.height_mode = ESizeMode.eWrap;
            m_label_coins.text = "60 400";
            m_label_coins.text_horizontal_alignment = EPositioning.eCenter;
            m_label_coins.rich_text = false;
            m_label_coins.clip_text = false;
            m_label_coins.max_lines = 0;
            m_label_coins.font_name = "bebasneue";
            m_label_coins.font_size = 26;
            m_label_coins.font_style = FontStyle.Normal;
            m_label_coins.content_color = new Color32(255, 255, 255, 255);
            m_label_coins.show_text_shadow = false;
            m_label_coins.shadow_color = new Color32(0, 0, 0, 255);
            m_label_coins.shadow_offset = new Vector2(0, 0);
            m_label_coins.show_text_outline = false;
            // Left/top rule: 64 px from the left and 5 from the top of the strip.
            addRule(m_label_coins, new RuleDescription()
            {
                h_rule = EPositioning.eLeft,
                h_param = 64,
                v_rule = EPositioning.eTop,
                v_param = 5,
            });

            // Same style as the coins label; its rule puts it 160 px further right (224 − 64).
            m_label_notes = new UGUI_Label();
            addChild(m_label_notes);
            m_label_notes.m_name = "m_label_notes";
            m_label_notes.x = 100;
            m_label_notes.y = 100;
            m_label_notes.width = 98;
            m_label_notes.height_mode = ESizeMode.eWrap;
            m_label_notes.text = "500";
            m_label_notes.text_horizontal_alignment = EPositioning.eCenter;
            m_label_notes.rich_text = false;
            m_label_notes.clip_text = false;
            m_label_notes.max_lines = 0;
            m_label_notes.font_name = "bebasneue";
            m_label_notes.font_size = 26;
            m_label_notes.font_style = FontStyle.Normal;
            m_label_notes.content_color = new Color32(255, 255, 255, 255);
            m_label_notes.show_text_shadow = false;
            m_label_notes.shadow_color = new Color32(0, 0, 0, 255);
            m_label_notes.shadow_offset = new Vector2(0, 0);
            m_label_notes.show_text_outline = false;
            addRule(m_label_notes, new RuleDescription()
            {
                h_rule = EPositioning.eLeft,
                h_param = 224,
                v_rule = EPositioning.eTop,
                v_param = 5,
            });
            
            
            // Only its name and rule are set here, so its size and look come from the button class
            // itself.
            m_button_add_notes = new UGUI_ButtonTopBarAdd();
            addChild(m_button_add_notes);
            m_button_add_notes.m_name = "m_button_add_notes";
            addRule(m_button_add_notes, new RuleDescription()
            {
                h_rule = EPositioning.eLeft,
                h_param = 315,
                v_rule = EPositioning.eTop,
                v_param = 8,
            });


            // Spans x 74 to 141 (74 + 67), which lies inside the coins slot of 64 to 162, directly
            // under the coins count, in smaller 14 px yellow text.
            m_label_max_coins = new UGUI_Label();
            addChild(m_label_max_coins);
            m_label_max_coins.m_name = "m_label_max_coins";
            m_label_max_coins.x = 74;
            m_label_max_coins.y = 37;
            m_label_max_coins.width = 67;
            m_label_max_coins.height = 20;
            m_label_max_coins.text = string.Empty;
            m_label_max_coins.text_horizontal_alignment = EPositioning.eCenter;
            m_label_max_coins.rich_text = false;
            m_label_max_coins.clip_text = false;
            m_label_max_coins.max_lines = 0;
            m_label_max_coins.font_name = "bebasneue";
            m_label_max_coins.font_size = 14;
            m_label_max_coins.font_style = FontStyle.Normal;
            m_label_max_coins.content_color = new Color32(224, 243, 12, 255);
            m_label_max_coins.show_text_shadow = false;
            m_label_max_coins.shadow_color = new Color32(0, 0, 0, 255);
            m_label_max_coins.shadow_offset = new Vector2(0, 0);
            m_label_max_coins.show_text_outline = false;



            // exp
            m_progress_exp = new UGUI_ProgressBar();
            addChild(m_progress_exp);
            m_progress_exp.m_name = "m_progress_exp";
            m_progress_exp.x = 397;
            m_progress_exp.y = 10;
            m_progress_exp.width = 140;
            m_progress_exp.height = 25;
            m_progress_exp.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
            // Bar texture is looked up by path from the shared textures manager.
            m_progress_exp.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_bar_level_bar");
            m_progress_exp.m_progress_const_left_right = new Vector2(0, 0);
            m_progress_exp.progress = 46;
            m_progress_exp.progress_max = 100;

            // Overlays the bar: it spans 406 to 536, inside the bar's 397 to 537, at the same y of
            // 10.
            m_label_percent_exp = new UGUI_Label();
            addChild(m_label_percent_exp);
            m_label_percent_exp.m_name = "m_label_percent_exp";
            m_label_percent_exp.x = 406;
            m_label_percent_exp.y = 10;
            m_label_percent_exp.width = 130;
            m_label_percent_exp.height = 30;
            m_label_percent_exp.text = "46%";
            m_label_percent_exp.text_horizontal_alignment = EPositioning.eCenter;
            m_label_percent_exp.rich_text = false;
            m_label_percent_exp.clip_text = false;
            m_label_percent_exp.max_lines = 0;
            m_label_percent_exp.font_name = "bebasneue";
            m_label_percent_exp.font_size = 22;
            m_label_percent_exp.font_style = FontStyle.Normal;
            m_label_percent_exp.content_color = new Color32(255, 255, 255, 255);
            m_label_percent_exp.show_text_shadow = false;
            m_label_percent_exp.shadow_color = new Color32(0, 0, 0, 255);
            m_label_percent_exp.shadow_offset = new Vector2(0, 0);
            m_label_percent_exp.show_text_outline = false;

            // Sits at x 380 to 420, overlapping the left end of the experience bar, which starts
            // at 397; it shows the level number over a badge bitmap.
            m_label_level = new UGUI_Label();
            addChild(m_label_level);
            m_label_level.m_name = "m_label_level";
            m_label_level.x = 380;
            m_label_level.y = 5;
            m_label_level.width = 40;
            m_label_level.height = 37;
            m_label_level.padding_left = 0;
            m_label_level.padding_right = 0;
            // Top padding of 4 moves the level number down inside the 37 px badge.
            m_label_level.padding_top = 4;
            m_label_level.padding_bottom = 0;
            m_label_level.text = "22";
            m_label_level.text_horizontal_alignment = EPositioning.eCenter;
            m_label_level.rich_text = false;
            m_label_level.clip_text = false;
            m_label_level.max_lines = 0;
            m_label_level.font_name = "bebasneue";
            m_label_level.font_size = 17;
            m_label_level.font_style = FontStyle.Normal;
            // Black text with a white shadow 1 px below it.
            m_label_level.content_color = new Color32(0, 0, 0, 255);
            m_label_level.show_text_shadow = true;
            m_label_level.shadow_color = new Color32(255, 255, 255, 255);
            m_label_level.shadow_offset = new Vector2(0, 1);
            m_label_level.show_text_outline = false;
            // The 40x37 badge bitmap fills the label's whole 40x37 rectangle at absolute position
            // 0,0, so the number draws over it.
            m_label_level.addDisplayElement(
                new UGUI_DisplayElementBitmap()
                {
                    m_state = string.Empty,
                    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_bar_level_icon"),
                    m_rectangle = new Rect(0, 0, 40, 37),
                    m_rule_h = EPositioning.eAbsolute,
                    m_rule_v = EPositioning.eAbsolute
                }, false);






            // energy
            m_progress_energy = new UGUI_ProgressBar();
            addChild(m_progress_energy);
            m_progress_energy.m_name = "m_progress_energy";
            m_progress_energy.x = 560;
            m_progress_energy.y = 10;
            m_progress_energy.width = 114;
            m_progress_energy.height = 25;
            m_progress_energy.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
            m_progress_energy.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_bar_energy_bar");
            m_progress_energy.m_progress_const_left_right = new Vector2(0, 0);
            m_progress_energy.progress = 55;
            m_progress_energy.progress_max = 100;
            
            // At 130 px wide this label runs to 690, past the bar's right end at 674, so the
            // centred text is offset from the bar's centre.
            m_label_energy = new UGUI_Label();
            addChild(m_label_energy);
            m_label_energy.m_name = "m_label_energy";
            m_label_energy.x = 560;
            m_label_energy.y = 10;
            m_label_energy.width = 130;
            m_label_energy.height = 30;
            m_label_energy.text = "8/10";
            m_label_energy.text_horizontal_alignment = EPositioning.eCenter;
            m_label_energy.rich_text = false;
            m_label_energy.clip_text = false;
            m_label_energy.max_lines = 0;
            m_label_energy.font_name = "bebasneue";
            m_label_energy.font_size = 22;
            m_label_energy.font_style = FontStyle.Normal;
            m_label_energy.content_color = new Color32(255, 255, 255, 255);
            m_label_energy.show_text_shadow = false;
            m_label_energy.shadow_color = new Color32(0, 0, 0, 255);
            m_label_energy.shadow_offset = new Vector2(0, 0);
            m_label_energy.show_text_outline = false;            
            
            // Unlike the other images, this builds IconData directly from getTexture with the
            // standard UV rect; wrap sizing in eOriginal mode gives it the texture's own size.
            m_icon_energy = new UGUI_Icon();
            addChild(m_icon_energy);
            m_icon_energy.m_name = "m_icon_energy";
            {
                UGUI_Icon r = m_icon_energy;
                {
                    r.x = 550;
                    r.y = 5;
                    r.width_mode = ESizeMode.eWrap;
                    r.height_mode = ESizeMode.eWrap;
                    r.icon_data = new IconData()
                    {
                        m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/hud_new/hud_up_bar_energy_icon"),
                        m_uv = IconData.RECT_STANDARD,
                        m_name = "GUI_Elements/hud_new/hud_up_bar_energy_icon",
                    };
                    r.mode = UGUI_Icon.EMode.eOriginal;
                }
            }


            // Placed by absolute x/y, unlike the notes add button, which uses a rule.
            m_button_add_energy = new UGUI_ButtonTopBarAdd();
            addChild(m_button_add_energy);
            m_button_add_energy.m_name = "m_button_add_energy";
            m_button_add_energy.x = 670;
            m_button_add_energy.y = 8;




            // energy plug
            m_energy_plug = new UGUI_Icon();
            addChild(m_energy_plug);
            m_energy_plug.m_name = "m_energy_plug";
            {
                UGUI_Icon r = m_energy_plug;
                {
                    r.x = 487;
                    r.y = 301;
                    r.width = 190;
                    r.height = 56;
                    r.icon_data = new IconData()
                    {
                        m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/hud_new/topbar_counter_plug"),
                        m_uv = IconData.RECT_STANDARD,
                        m_name = "GUI_Elements/hud_new/topbar_counter_plug",
                    };
                    r.mode = UGUI_Icon.EMode.eStretch;

                    addRule(m_energy_plug, new RuleDescription()
                    {
                        h_rule = EPositioning.eRight,
                        v_rule = EPositioning.eCenter,
                        h_param = 0,
                        v_param = 0,
                    });
                }
            }

        }

        /// <summary>
        /// Adds the single background bitmap, 732x56, centred horizontally and anchored to the top,
        /// with an empty state string.
        /// </summary>
        void decorateMe()
        {
            // bg
            {
                this.addDisplayElement(
                    new UGUI_DisplayElementBitmap()
                    {
                        m_state = string.Empty,
                        icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_bar_bg"),
                        m_rectangle = new Rect(0, 0, 732, 56),
                        m_rule_h = EPositioning.eCenter,
                        m_rule_v = EPositioning.eTop,
                    },
                    false);
            }
        }
    }
}
