/*
 * Builds six fixed UI panels whose text keys and textures belong to the free-hunt flow: a weapon
 * chooser, an award tile, an event animal counter circle, failure and success banners, and an
 * event start panel. Each class derives from UGUI_RelativeLayout and sets its default position and
 * size in its constructor. Its createChildren override calls the base, then decorateMe to attach
 * background bitmaps, then creates, configures and positions each child widget with addRule. The
 * public child fields stay null until createChildren has run, so any code that fills in text,
 * icons or counts must wait for it.
 */
using UnityEngine;
using UGUI;

namespace GameUI {
    /// <summary>
    /// Panel with a localized title at the top, a weapon icon in the middle and a change button at
    /// the bottom, framed by separator bitmaps added in decorateMe.
    /// </summary>
    public class UGUI_ChooseWeapon : UGUI_RelativeLayout {
        public UGUI.UGUI_Label m_label_title;
        public UGUI_DelayedWeaponIcon m_icon_weapon;
        public UGUI_ButtonSmallGreenRanking m_button_change;

        /// <summary>
        /// Sets only the default frame: x and y of 100 and a fixed 910 by 180 size. The children
        /// are not built here, so every field stays null until createChildren runs.
        /// </summary>
        public UGUI_ChooseWeapon() {
            x = 100f;
            y = 100f;
            width = 910f;
            height = 180f;
        }

        
        /// <summary>
        /// The base call comes first, then the decoration bitmaps, then the three children in
        /// order: title, weapon icon, button. Each child is passed to addChild before its
        /// properties are set and before its addRule call.
        /// </summary>
        public override void createChildren() {
            base.createChildren();
            decorateMe();
            {
                m_label_title = new UGUI.UGUI_Label();
                addChild(m_label_title);
                m_label_title.m_name = "m_label_title";
                // With both size modes set to wrap, the label's size follows its text, so a longer
                // translation of the title makes the label larger.
                m_label_title.width_mode = UGUI_Component.ESizeMode.eWrap;
                m_label_title.height_mode = UGUI_Component.ESizeMode.eWrap;
                // The text is looked up once by key when the children are built; later language
                // changes reach this label only if other code sets the text again.
                m_label_title.text = Model.Common.GetText("free.hunt.start.hardware.title");
                m_label_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
                m_label_title.rich_text = false;
                m_label_title.font_name = "bebasneue";
                m_label_title.font_size = 26;
                m_label_title.font_style = FontStyle.Normal;
                m_label_title.content_color = new Color32(255, 255, 255, 255);
                m_label_title.show_text_shadow = false;
                m_label_title.shadow_color = new Color32(0, 0, 0, 255);
                m_label_title.shadow_offset = new Vector2(0f, 0f);
                m_label_title.show_text_outline = false;
                // Centers the title horizontally on the panel's top edge with no offset, which
                // puts it above the separator bitmaps drawn at y 35 and 37.
                addRule(m_label_title, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 0f });
            }
            {
                // Only the sizing and placement of the icon are set here; no weapon is assigned,
                // so other code must supply the image through this field.
                m_icon_weapon = new UGUI_DelayedWeaponIcon();
                addChild(m_icon_weapon);
                m_icon_weapon.m_name = "m_icon_weapon";
                m_icon_weapon.width_mode = UGUI_Component.ESizeMode.eWrap;
                m_icon_weapon.height_mode = UGUI_Component.ESizeMode.eWrap;
                // Centers the icon and moves it 18 units from the vertical center, which keeps it
                // apart from the title and the button.
                addRule(m_icon_weapon, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 18f });
            }
            {
                // Only the label text and alignment are set on the button; the font, colors and
                // size come from the button type itself.
                m_button_change = new UGUI_ButtonSmallGreenRanking();
                addChild(m_button_change);
                m_button_change.m_name = "m_button_change";
                m_button_change.text = Model.Common.GetText("free.hunt.start.button.choose.weapon");
                m_button_change.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
                m_button_change.rich_text = false;
                // Pins the button to the bottom edge, centered, with a vertical offset of -15.
                addRule(m_button_change, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eBottom, h_param = 0f, v_param = -15f });
            }
        }

        /// <summary>
        /// Adds four bitmaps to the panel itself rather than as child widgets. The first two form a
        /// separator line near the top under the title, and the last two sit at the bottom around
        /// the icon area. Each one is placed by its own horizontal and vertical rule plus the
        /// offsets in its rectangle.
        /// </summary>
        private void decorateMe() {
            // The line bitmap uses percentage width and wrap height, so it stretches across the
            // panel. Its 2 by 2 rectangle is the source size, not the displayed length.
            addDisplayElement(new UGUI_DisplayElementResizableBitmap() {
                m_state = "",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),
                m_rectangle = new Rect(0, 35, 2, 2),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eTop,
                m_width_mode = UGUI_Component.ESizeMode.ePercentage,
                m_height_mode = UGUI_Component.ESizeMode.eWrap,
                horizontal_tiling = false,
                vertical_tiling = false,
            }, false);
            // A 17 by 9 ornament at y 37, two units below the line at y 35, so it sits just under
            // the separator.
            addDisplayElement(new UGUI_DisplayElementBitmap() {
                m_state = "",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration"),
                m_rectangle = new Rect(0, 37, 17, 9),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eTop,
            }, false);
            // A 168 by 144 frame anchored to the bottom center. It spans most of the 180-unit
            // height and so lies behind the icon and the button.
            addDisplayElement(new UGUI_DisplayElementBitmap() {
                m_state = "",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/weapon_icon_decoration"),
                m_rectangle = new Rect(0, 0, 168, 144),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eBottom,
            }, false);
            // A 17 by 9 ornament anchored to the bottom with a y of -42, the same size as the top
            // ornament, so the two frame the icon area from above and below.
            addDisplayElement(new UGUI_DisplayElementBitmap() {
                m_state = "",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration_up"),
                m_rectangle = new Rect(0, -42, 17, 9),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eBottom,
            }, false);
        }
    }
    /// <summary>
    /// Small award tile: a 64 by 64 background and item icon, with an amount badge under them in a
    /// 64 by 71 frame.
    /// </summary>
    public class UGUI_FHAward : UGUI_RelativeLayout {
        public UGUI_DelayedIcon m_icon_item;
        public UGUI.UGUI_Button m_label_amount;

        /// <summary>
        /// The 71-unit height is seven units taller than the 64-unit background, which leaves space
        /// for the amount badge to hang below the icon square.
        /// </summary>
        public UGUI_FHAward() {
            x = 100f;
            y = 100f;
            width = 64f;
            height = 71f;
        }

        
        /// <summary>
        /// Decoration comes first, then the icon, then the amount badge. The badge is added last
        /// among the children.
        /// </summary>
        public override void createChildren() {
            base.createChildren();
            decorateMe();
            {
                // The icon starts with no image; the caller assigns one through m_icon_item after
                // createChildren has run.
                m_icon_item = new UGUI_DelayedIcon();
                addChild(m_icon_item);
                m_icon_item.m_name = "m_icon_item";
                m_icon_item.width_mode = UGUI_Component.ESizeMode.eWrap;
                m_icon_item.height_mode = UGUI_Component.ESizeMode.eWrap;
                // The original mode keeps the icon at its native texture size, as the wrap size
                // modes expect.
                m_icon_item.mode = UGUI_Icon.EMode.eOriginal;
                addRule(m_icon_item, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 0f });
            }
            {
                // The amount is shown with a button widget. Its text, padding and its own
                // background bitmap make it act as a badge rather than a labeled action.
                m_label_amount = new UGUI.UGUI_Button();
                addChild(m_label_amount);
                m_label_amount.m_name = "m_label_amount";
                m_label_amount.x = 100f;
                m_label_amount.y = 100f;
                // A fixed 54 by 22 size, matching the 54-unit width of the badge bitmap added
                // below it.
                m_label_amount.width = 54f;
                m_label_amount.height = 22f;
                m_label_amount.padding_left = 0f;
                m_label_amount.padding_right = 0f;
                // The 3-unit top padding moves the number down inside the 22-unit-high badge.
                m_label_amount.padding_top = 3f;
                m_label_amount.padding_bottom = 0f;
                // The amount starts as the literal "1000" until the caller overwrites the text.
                m_label_amount.text = "1000";
                m_label_amount.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
                m_label_amount.rich_text = false;
                m_label_amount.font_name = "bebasneue";
                m_label_amount.font_size = 14;
                m_label_amount.font_style = FontStyle.Bold;
                m_label_amount.content_color = new Color32(51, 51, 51, 255);
                m_label_amount.show_text_shadow = true;
                m_label_amount.shadow_color = new Color32(255, 255, 255, 255);
                // A white shadow offset by one unit sits behind the dark grey text (51, 51, 51).
                m_label_amount.shadow_offset = new Vector2(0, 1);
                m_label_amount.show_text_outline = false;
                // The badge bitmap is 54 by 18, four units shorter than the 22-unit button, and
                // centered in it both ways.
                m_label_amount.addDisplayElement(new UGUI_DisplayElementBitmap() {m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/summary/summary_event_prize_count_bg"), m_rectangle = new Rect(0, 0, 54, 18), m_rule_h = UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI_Component.EPositioning.eCenter, }, false);
                // Anchors the badge to the bottom center of the tile, so it overlaps the lower
                // part of the 64-unit background that starts at the top.
                addRule(m_label_amount, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eBottom, h_param = 0f, v_param = 0f });
            }
        }

        /// <summary>
        /// A single 64 by 64 background anchored to the top center, leaving the bottom seven units
        /// of the 71-unit frame for the badge.
        /// </summary>
        private void decorateMe() {
            addDisplayElement(new UGUI_DisplayElementBitmap() {
                m_state = "",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/summary/summary_event_prize_bg"),
                m_rectangle = new Rect(0, 0, 64, 64),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eTop,
            }, false);
        }
    }
    /// <summary>
    /// Round animal slot for an event: a row of three stars at the top, an animal icon in the
    /// center and a counter label near the bottom, over a 140 by 140 background.
    /// </summary>
    public class UGUI_FHEventAnimalCircle : UGUI_RelativeLayout {
        public UGUI.UGUI_Label m_label_counter;
        public UGUI.UGUI_HBox m_hbox_stars;
        public UGUI_DelayedIcon m_icon_animal;
        public UGUI.UGUI_Icon m_icon_star_0;
        public UGUI.UGUI_Icon m_icon_star_1;
        public UGUI.UGUI_Icon m_icon_star_2;

        /// <summary>
        /// The height of 168 is 28 more than the 140 background, the same as the star row's minimum
        /// height.
        /// </summary>
        public UGUI_FHEventAnimalCircle() {
            x = 100f;
            y = 100f;
            width = 140f;
            height = 168f;
        }

        
        /// <summary>
        /// Builds the counter, then the star row with its three stars, then the animal icon. The
        /// animal icon is added last of the three direct children.
        /// </summary>
        public override void createChildren() {
            base.createChildren();
            decorateMe();
            {
                m_label_counter = new UGUI.UGUI_Label();
                addChild(m_label_counter);
                m_label_counter.m_name = "m_label_counter";
                m_label_counter.x = 100f;
                m_label_counter.y = 100f;
                m_label_counter.width_mode = UGUI_Component.ESizeMode.eWrap;
                m_label_counter.height_mode = UGUI_Component.ESizeMode.eWrap;
                // A zet_order of 100, the same as the star row, while the animal icon keeps the
                // default, so the counter and stars are ordered above it.
                m_label_counter.zet_order = 100;
                // Starts at "0/3", which matches the three star icons. The caller must update this
                // text itself; nothing here connects the counter to the stars.
                m_label_counter.text = "0/3";
                m_label_counter.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
                m_label_counter.rich_text = false;
                m_label_counter.font_name = "bebasneue";
                m_label_counter.font_size = 36;
                m_label_counter.font_style = FontStyle.Normal;
                m_label_counter.content_color = new Color32(255, 255, 255, 255);
                m_label_counter.show_text_shadow = true;
                m_label_counter.shadow_color = new Color32(0, 0, 0, 255);
                m_label_counter.shadow_offset = new Vector2(0, -2);
                m_label_counter.show_text_outline = false;
                // Bottom-center anchor with an offset of 11.
                addRule(m_label_counter, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eBottom, h_param = 0f, v_param = 11f });
            }
            {
                // Holds exactly three stars with 1-unit gaps, centered. The minimum of 30 by 28
                // keeps space for the row even before the star textures have sizes.
                m_hbox_stars = new UGUI.UGUI_HBox();
                addChild(m_hbox_stars);
                m_hbox_stars.m_name = "m_hbox_stars";
                m_hbox_stars.width_mode = UGUI_Component.ESizeMode.eWrap;
                m_hbox_stars.height_mode = UGUI_Component.ESizeMode.eWrap;
                m_hbox_stars.min_width = 30f;
                m_hbox_stars.min_height = 28f;
                m_hbox_stars.zet_order = 100;
                m_hbox_stars.gaps = 1f;
                m_hbox_stars.auto_layout = UGUI_Component.EPositioning.eCenter;
                addRule(m_hbox_stars, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 0f });
                {
                    // The three star blocks differ only in their field and m_name; each one loads
                    // the same star texture at its original size. They are added straight to the
                    // HBox, which lays them out without addRule.
                    m_icon_star_0 = new UGUI.UGUI_Icon();
                    m_hbox_stars.addChild(m_icon_star_0);
                    m_icon_star_0.m_name = "m_icon_star_0";
                    m_icon_star_0.width_mode = UGUI_Component.ESizeMode.eWrap;
                    m_icon_star_0.height_mode = UGUI_Component.ESizeMode.eWrap;
                    m_icon_star_0.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/start_event/star");
                    m_icon_star_0.mode = UGUI_Icon.EMode.eOriginal;
                }
                {
                    m_icon_star_1 = new UGUI.UGUI_Icon();
                    m_hbox_stars.addChild(m_icon_star_1);
                    m_icon_star_1.m_name = "m_icon_star_1";
                    m_icon_star_1.width_mode = UGUI_Component.ESizeMode.eWrap;
                    m_icon_star_1.height_mode = UGUI_Component.ESizeMode.eWrap;
                    m_icon_star_1.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/start_event/star");
                    m_icon_star_1.mode = UGUI_Icon.EMode.eOriginal;
                }
                {
                    m_icon_star_2 = new UGUI.UGUI_Icon();
                    m_hbox_stars.addChild(m_icon_star_2);
                    m_icon_star_2.m_name = "m_icon_star_2";
                    m_icon_star_2.width_mode = UGUI_Component.ESizeMode.eWrap;
                    m_icon_star_2.height_mode = UGUI_Component.ESizeMode.eWrap;
                    m_icon_star_2.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/start_event/star");
                    m_icon_star_2.mode = UGUI_Icon.EMode.eOriginal;
                }
            }
            {
                // Starts with no image; the caller supplies the animal picture through
                // m_icon_animal.
                m_icon_animal = new UGUI_DelayedIcon();
                addChild(m_icon_animal);
                m_icon_animal.m_name = "m_icon_animal";
                m_icon_animal.width_mode = UGUI_Component.ESizeMode.eWrap;
                m_icon_animal.height_mode = UGUI_Component.ESizeMode.eWrap;
                addRule(m_icon_animal, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 0f });
            }
        }

        /// <summary>
        /// One 140 by 140 background, centered both ways, so in the 168-unit-high frame it leaves
        /// 14 units above and below it.
        /// </summary>
        private void decorateMe() {
            addDisplayElement(new UGUI_DisplayElementBitmap() {
                m_state = "",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/start_event/czas_BG"),
                m_rectangle = new Rect(0, 0, 140, 140),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eCenter,
            }, false);
        }
    }
    /// <summary>
    /// 882 by 80 banner with a centered localized message and a 66 by 66 mark bitmap placed at a
    /// fixed x of 254.
    /// </summary>
    public class UGUI_FHEventFailed : UGUI_RelativeLayout {
        public UGUI.UGUI_Label m_label_text;

        /// <summary>
        /// Same frame as UGUI_FHEventSucceed; the two classes differ only in the text key and the
        /// mark texture.
        /// </summary>
        public UGUI_FHEventFailed() {
            x = 100f;
            y = 100f;
            width = 882f;
            height = 80f;
        }

        
        public override void createChildren() {
            base.createChildren();
            decorateMe();
            {
                m_label_text = new UGUI.UGUI_Label();
                addChild(m_label_text);
                m_label_text.m_name = "m_label_text";
                m_label_text.x = 100f;
                m_label_text.y = 100f;
                m_label_text.width_mode = UGUI_Component.ESizeMode.eWrap;
                m_label_text.height_mode = UGUI_Component.ESizeMode.eWrap;
                // Rich text is enabled for this label, so any markup inside the localized string
                // is drawn as formatting.
                m_label_text.text = Model.Common.GetText("free.hunt.event.failed.title");
                m_label_text.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
                m_label_text.rich_text = true;
                m_label_text.font_name = "BebasNeue";
                m_label_text.font_size = 55;
                m_label_text.font_style = FontStyle.Normal;
                m_label_text.content_color = new Color32(255, 255, 255, 255);
                m_label_text.show_text_shadow = true;
                // A half-transparent black shadow (alpha 127), softer than the solid shadows used
                // elsewhere in this file.
                m_label_text.shadow_color = new Color32(0, 0, 0, 127);
                m_label_text.shadow_offset = new Vector2(0, -2);
                m_label_text.show_text_outline = false;
                // Centered, with a vertical offset of 4 from the middle of the 80-unit banner.
                addRule(m_label_text, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 4f });
            }
        }

        /// <summary>
        /// The background is 881 wide, one unit narrower than the 882-unit frame. With centering,
        /// this leaves half a unit on each side.
        /// </summary>
        private void decorateMe() {
            addDisplayElement(new UGUI_DisplayElementBitmap() {
                m_state = "",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/start_event/BG_02"),
                m_rectangle = new Rect(0, 0, 881, 80),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eCenter,
            }, false);
            // The mark uses an absolute horizontal rule at x 254 while staying vertically
            // centered. It does not move with the width of the text, so a long translation can
            // overlap it.
            addDisplayElement(new UGUI_DisplayElementBitmap() {
                m_state = "",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/start_event/x_m"),
                m_rectangle = new Rect(254, 2, 66, 66),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eCenter,
            }, false);
        }
    }
    /// <summary>
    /// Large 890 by 485 event intro panel. From top to bottom it stacks an event icon, a name, a
    /// description, a for-hunt caption and a row for animal entries, each at a fixed offset from
    /// the top.
    /// </summary>
    public class UGUI_FHEventStart : UGUI_RelativeLayout {
        public UGUI.UGUI_Icon m_icon_symbol;
        public UGUI.UGUI_Label m_label_name;
        public UGUI.UGUI_Label m_label_description;
        public UGUI.UGUI_Label m_label_for_hunt;
        public UGUI.UGUI_HBox m_hbox_animals;

        /// <summary>
        /// The 485-unit height covers the top offsets used below, up to the animal row at 308 and
        /// its content.
        /// </summary>
        public UGUI_FHEventStart() {
            x = 100f;
            y = 100f;
            width = 890f;
            height = 485f;
        }

        
        /// <summary>
        /// Every child is anchored to the top center. The vertical offsets 0, 78, 165, 240 and 308
        /// set the stacking order on screen, so changing one font size may call for changing the
        /// later offsets.
        /// </summary>
        public override void createChildren() {
            base.createChildren();
            decorateMe();
            {
                m_icon_symbol = new UGUI.UGUI_Icon();
                addChild(m_icon_symbol);
                m_icon_symbol.m_name = "m_icon_symbol";
                m_icon_symbol.width_mode = UGUI_Component.ESizeMode.eWrap;
                m_icon_symbol.height_mode = UGUI_Component.ESizeMode.eWrap;
                // The icon data is built by hand from getTexture with the standard UV rectangle,
                // and m_name holds the same path string. The other icons in this file use get
                // instead.
                m_icon_symbol.icon_data = new SimpleGraphics.IconData() { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/freehunt/start_event/event_icon_bronze"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/freehunt/start_event/event_icon_bronze" };
                m_icon_symbol.mode = UGUI_Icon.EMode.eOriginal;
                // Shifted 4 units sideways from center.
                addRule(m_icon_symbol, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 4f, v_param = 0f });
            }
            {
                m_label_name = new UGUI.UGUI_Label();
                addChild(m_label_name);
                m_label_name.m_name = "m_label_name";
                m_label_name.width_mode = UGUI_Component.ESizeMode.eWrap;
                m_label_name.height_mode = UGUI_Component.ESizeMode.eWrap;
                // Starts with a hardcoded rich-text string that uses a color tag, so rich_text
                // must stay true for the tag to be parsed.
                m_label_name.text = "WYDARZENIE <color=#a85c37>BRĄZOWE</color>";
                m_label_name.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
                m_label_name.rich_text = true;
                m_label_name.clip_text = false;
                // Turns off clipping, together with the max_lines of 0 below, so long names are
                // not cut off. The wrap sizing then lets the label grow.
                m_label_name.max_lines = 0;
                m_label_name.font_name = "bebasneue";
                m_label_name.font_size = 84;
                m_label_name.font_style = FontStyle.Normal;
                m_label_name.content_color = new Color32(255, 255, 255, 255);
                m_label_name.show_text_shadow = true;
                m_label_name.shadow_color = new Color32(0, 0, 0, 255);
                m_label_name.shadow_offset = new Vector2(0, -2);
                m_label_name.show_text_outline = false;
                addRule(m_label_name, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 78f });
            }
            {
                m_label_description = new UGUI.UGUI_Label();
                addChild(m_label_description);
                m_label_description.m_name = "m_label_description";
                m_label_description.width_mode = UGUI_Component.ESizeMode.eWrap;
                m_label_description.height_mode = UGUI_Component.ESizeMode.eWrap;
                // Hardcoded starting text, shown with a separate custom font.
                m_label_description.text = "ZAŁATW ˽ (˽)STADO ˽ JAK CZAK NORRIS tak bardzo ˽ czak norris ˽ tumtum";
                m_label_description.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
                m_label_description.rich_text = true;
                m_label_description.clip_text = false;
                m_label_description.max_lines = 0;
                m_label_description.font_name = "bebasneueCustom";
                m_label_description.font_size = 35;
                m_label_description.font_style = FontStyle.Normal;
                m_label_description.content_color = new Color32(255, 255, 255, 255);
                m_label_description.show_text_shadow = true;
                m_label_description.shadow_color = new Color32(0, 0, 0, 255);
                m_label_description.shadow_offset = new Vector2(0, -2);
                m_label_description.show_text_outline = false;
                addRule(m_label_description, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 165f });
            }
            {
                m_label_for_hunt = new UGUI.UGUI_Label();
                addChild(m_label_for_hunt);
                m_label_for_hunt.m_name = "m_label_for_hunt";
                m_label_for_hunt.width_mode = UGUI_Component.ESizeMode.eWrap;
                // Unlike the other labels, the height is fixed at 50, matching its 424 by 50
                // background strip, while the width still follows the text.
                m_label_for_hunt.height = 50f;
                m_label_for_hunt.text = Model.Common.GetText("free.hunt.start.event.label.for.hunt");
                m_label_for_hunt.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
                m_label_for_hunt.rich_text = false;
                m_label_for_hunt.font_name = "bebasneue";
                m_label_for_hunt.font_size = 36;
                m_label_for_hunt.font_style = FontStyle.Normal;
                m_label_for_hunt.content_color = new Color32(255, 255, 255, 255);
                m_label_for_hunt.show_text_shadow = true;
                m_label_for_hunt.shadow_color = new Color32(0, 0, 0, 255);
                m_label_for_hunt.shadow_offset = new Vector2(0, -2);
                m_label_for_hunt.show_text_outline = false;
                // The strip is a display element of the label itself, so it is positioned relative
                // to the label, centered and from its top.
                m_label_for_hunt.addDisplayElement(new UGUI_DisplayElementBitmap() {
                    m_state = "",
                    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/start_event/BG_03"),
                    m_rectangle = new Rect(0, 0, 424, 50),
                    m_rule_h = UGUI_Component.EPositioning.eCenter,
                    m_rule_v = UGUI_Component.EPositioning.eTop,
                }, false);
                addRule(m_label_for_hunt, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 240f });
            }
            {
                // The row starts empty; nothing here adds children, so the caller fills it with
                // entries laid out 20 units apart and centered.
                m_hbox_animals = new UGUI.UGUI_HBox();
                addChild(m_hbox_animals);
                m_hbox_animals.m_name = "m_hbox_animals";
                m_hbox_animals.width_mode = UGUI_Component.ESizeMode.eWrap;
                m_hbox_animals.height_mode = UGUI_Component.ESizeMode.eWrap;
                // The 50 by 50 minimum keeps the row from collapsing to zero size when it is
                // empty.
                m_hbox_animals.min_width = 50f;
                m_hbox_animals.min_height = 50f;
                m_hbox_animals.gaps = 20f;
                m_hbox_animals.auto_layout = UGUI_Component.EPositioning.eCenter;
                addRule(m_hbox_animals, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 308f });
            }
        }

        /// <summary>
        /// One 907 by 156 backdrop. It is absolute vertically at y 65 and centered horizontally, so
        /// it is 17 units wider than the 890-unit panel and spills past both edges.
        /// </summary>
        private void decorateMe() {
            addDisplayElement(new UGUI_DisplayElementBitmap() {
                m_state = "",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/start_event/BG_01"),
                m_rectangle = new Rect(0, 65, 907, 156),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute,
            }, false);
        }
    }
    /// <summary>
    /// Success banner laid out the same way as UGUI_FHEventFailed, with its own text key and mark
    /// texture.
    /// </summary>
    public class UGUI_FHEventSucceed : UGUI_RelativeLayout {
        public UGUI.UGUI_Label m_label_text;

        public UGUI_FHEventSucceed() {
            x = 100f;
            y = 100f;
            width = 882f;
            height = 80f;
        }

        
        public override void createChildren() {
            base.createChildren();
            decorateMe();
            {
                m_label_text = new UGUI.UGUI_Label();
                addChild(m_label_text);
                m_label_text.m_name = "m_label_text";
                m_label_text.x = 100f;
                m_label_text.y = 100f;
                m_label_text.width_mode = UGUI_Component.ESizeMode.eWrap;
                m_label_text.height_mode = UGUI_Component.ESizeMode.eWrap;
                // The only difference in the label from the failed banner is this text key; the
                // font, shadow and offset are the same.
                m_label_text.text = Model.Common.GetText("free.hunt.event.succeed.title");
                m_label_text.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
                m_label_text.rich_text = true;
                m_label_text.font_name = "BebasNeue";
                m_label_text.font_size = 55;
                m_label_text.font_style = FontStyle.Normal;
                m_label_text.content_color = new Color32(255, 255, 255, 255);
                m_label_text.show_text_shadow = true;
                m_label_text.shadow_color = new Color32(0, 0, 0, 127);
                m_label_text.shadow_offset = new Vector2(0, -2);
                m_label_text.show_text_outline = false;
                addRule(m_label_text, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 4f });
            }
        }

        private void decorateMe() {
            addDisplayElement(new UGUI_DisplayElementBitmap() {
                m_state = "",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/start_event/BG_02"),
                m_rectangle = new Rect(0, 0, 881, 80),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eCenter,
            }, false);
            // The success mark uses the same fixed x of 254 and 66 by 66 size as the failure mark,
            // so both banners line up the same way.
            addDisplayElement(new UGUI_DisplayElementBitmap() {
                m_state = "",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/start_event/ok_m"),
                m_rectangle = new Rect(254, 2, 66, 66),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eCenter,
            }, false);
        }
    }
}
