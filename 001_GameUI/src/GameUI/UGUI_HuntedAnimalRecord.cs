/*
 * Builds one fixed-size row of a hunted-animal summary out of nested UGUI layouts, labels and
 * icons. The constructor sets the row's position, its 870 by 165 size and zero padding.
 * createChildren then calls the base version, has decorateMe add the row's own frame and
 * separator, and creates each child in turn: it attaches the child to its parent, styles it, and
 * gives it either an addRule placement, an addWeight entry or explicit x and y. The children form
 * groups: an animal picture, an organs panel on the right, name and info strips across the top,
 * three detail rows, a points block on the left, a badge group and an info button. Each created
 * widget is kept in a public field of the same name.
 */
namespace GameUI
{
    using UGUI;
    using UnityEngine;

    /// <summary>
    /// Derives from UGUI_RelativeLayout, so its direct children are placed by the RuleDescription
    /// entries given to addRule, and the inherited addDisplayElement lets the row draw bitmaps of
    /// its own underneath them.
    /// </summary>
    public class UGUI_HuntedAnimalRecord : UGUI_RelativeLayout
    {
        /// <summary>
        /// Delayed icon sized 200 by 120 and placed at rule offsets 122 and 36, so it covers x 122
        /// to 322 and y 36 to 156 inside the 165 tall row.
        /// </summary>
        public UGUI_DelayedIcon m_icon_animal;
        /// <summary>
        /// Panel holding the organs label and two stacked organ icons; it is the only direct child
        /// anchored with eRight instead of eLeft.
        /// </summary>
        public UGUI_RelativeLayout m_layout_organs;
        public UGUI_HBox m_hbox_animal_name;
        public UGUI_HBox m_hbox_animal_info;
        public UGUI_HBox m_hbox_details_weight;
        public UGUI_HBox m_hbox_details_distance;
        public UGUI_HBox m_hbox_details_damage;
        /// <summary>
        /// Typed as UGUI_RelativeLayout rather than UGUI_HBox like the other m_hbox_ fields, so its
        /// five children are placed with addRule offsets, not addWeight.
        /// </summary>
        public UGUI_RelativeLayout m_hbox_points;
        /// <summary>
        /// Badge group placed near the top left corner; no width or height is set for it in
        /// createChildren.
        /// </summary>
        public UGUI_RankingBadgeGroupHuntedAnimal m_layout_badges;
        /// <summary>
        /// Info button; unlike the other direct children it gets no addRule entry and is positioned
        /// by its own x and y.
        /// </summary>
        public UGUI_SoundButton m_button_info;
        public UGUI_Label m_label_organs;
        public UGUI_DelayedIcon m_icon_organs;
        /// <summary>
        /// Second organ icon with the same size and rule as m_icon_organs, so both fill the same
        /// rectangle; it alone sets zet_order.
        /// </summary>
        public UGUI_DelayedIcon m_icon_organs_fg;
        public UGUI_Label m_label_animal_name;
        public UGUI_Icon m_icon_animal_crown;
        /// <summary>
        /// The three star fields are declared in the order 1, 3, 2, the same order in which
        /// createChildren builds them and adds them to the info strip.
        /// </summary>
        public UGUI_Icon m_icon_animal_star1;
        public UGUI_Icon m_icon_animal_star3;
        public UGUI_Icon m_icon_animal_star2;
        public UGUI_Label m_label_animal_gender;
        public UGUI_Icon m_icon_animal_gender;
        public UGUI_Label m_label_detail_weight_title;
        public UGUI_Label m_label_detail_weight;
        public UGUI_Label m_label_detail_distance_title;
        public UGUI_Label m_label_detail_distance;
        public UGUI_Label m_label_detail_damage_title;
        public UGUI_Label m_label_detail_damage;
        public UGUI_Label m_label_points;
        /// <summary>
        /// Small label beside m_label_points whose text comes from the score.pts.name key and which
        /// carries its own 41 by 35 background bitmap.
        /// </summary>
        public UGUI_Label m_label_points_pkt;
        public UGUI_Icon m_icon_star;
        public UGUI_Icon m_icon_coins;
        public UGUI_Label m_label_exp;
        public UGUI_Label m_label_coins;

        /// <summary>
        /// Sets only the row's own geometry; no children exist until createChildren runs.
        /// </summary>
        public UGUI_HuntedAnimalRecord()
        {
            // The row sits at 10, 10 and is 870 wide; its children stay inside that width, for
            // example the info strip ends at 522 + 300 = 822 and the info button at 835 + 32 =
            // 867.
            this.x = 10;
            this.y = 10;
            this.width = 870;
            this.height = 165;
            // All four paddings are set to zero explicitly instead of relying on the base layout's
            // defaults.
            this.padding_left = 0;
            this.padding_right = 0;
            this.padding_top = 0;
            this.padding_bottom = 0;
        }

        /// <summary>
        /// Builds the whole widget tree in one pass. Each child is created, added to its parent
        /// with addChild, given an m_name equal to its field name, styled, and then placed.
        /// Children of this row and of m_hbox_points and m_layout_organs are placed with addRule,
        /// children of the HBox strips with addWeight or just by insertion, and the info button
        /// with absolute coordinates. The m_layout_organs and m_hbox_points layouts are added to
        /// the row before their own children are created, so the nesting is in place before those
        /// children are configured.
        /// </summary>
        public override void createChildren()
        {
            // The base createChildren runs first, and decorateMe runs before any child is added,
            // so the row's frame and separator are registered as its own display elements before
            // the first child exists.
            base.createChildren();
            this.decorateMe();
            this.m_icon_animal = new UGUI_DelayedIcon();
            this.addChild(this.m_icon_animal);
            this.m_icon_animal.m_name = "m_icon_animal";
            this.m_icon_animal.width = 200;
            this.m_icon_animal.height = 120;
            // The icon starts with IconData built from an empty texture key and an empty name with
            // the standard UV rectangle; nothing in createChildren gives it a real texture.
            this.m_icon_animal.icon_data = new SimpleGraphics.IconData
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(string.Empty),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = string.Empty
            };
            // eExpand is used only for this icon; every other icon in the row uses eOriginal.
            this.m_icon_animal.mode = UGUI_Icon.EMode.eExpand;
            // eLeft with 122 and eTop with 36 place the picture just right of the points block,
            // whose 110 wide area starts at 18 and so reaches 128.
            this.addRule(this.m_icon_animal, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 122,
                v_param = 36
            });
            // The organs panel is its own relative layout, so its label and icons are positioned
            // against the panel rather than against the row.
            this.m_layout_organs = new UGUI_RelativeLayout();
            this.addChild(this.m_layout_organs);
            this.m_layout_organs.m_name = "m_layout_organs";
            // Panel size 195 by 124; with a top offset of 35 it reaches y 159 of the 165 tall row.
            this.m_layout_organs.width = 195;
            this.m_layout_organs.height = 124;
            // Background bitmap drawn at the panel's origin with fixed 196 by 124 size and
            // absolute rules on both axes, so it does not follow later size changes of the panel.
            this.m_layout_organs.addDisplayElement(new UGUI_DisplayElementBitmap
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/summary_new/animal_decoration_bg"),
                m_rectangle = new Rect(0f, 0f, 196, 124),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute
            }, false);
            // eRight with h_param -10 anchors the panel to the right side of the row, while eTop
            // with 35 aligns it roughly with the animal picture at 36.
            this.addRule(this.m_layout_organs, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eRight,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = -10,
                v_param = 35
            });
            // Heading label inside the organs panel, sized by wrapping around its text.
            this.m_label_organs = new UGUI_Label();
            this.m_layout_organs.addChild(this.m_label_organs);
            this.m_label_organs.m_name = "m_label_organs";
            this.m_label_organs.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_organs.height_mode = UGUI_Component.ESizeMode.eWrap;
            // The label starts with a fixed literal and rich_text switched on, so any Unity rich
            // text markup later put into text is interpreted rather than shown raw.
            this.m_label_organs.text = "TRAFIENIE W PŁUCA";
            this.m_label_organs.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            this.m_label_organs.rich_text = true;
            this.m_label_organs.clip_text = false;
            // clip_text false and max_lines 0 are set the same way on every value label in the
            // row; only the three detail title labels and m_label_points_pkt leave them at their
            // defaults.
            this.m_label_organs.max_lines = 0;
            this.m_label_organs.font_name = "bebasneue";
            // Size 0x12, which is 18, and the bebasneue font are used by every label in the row,
            // so the labels differ only in color, alignment and sizing.
            this.m_label_organs.font_size = 0x12;
            this.m_label_organs.font_style = FontStyle.Normal;
            // White opaque text; the shadow color and offset are filled in but show_text_shadow
            // and show_text_outline stay false, so neither effect is drawn.
            this.m_label_organs.content_color = new Color32(0xff, 0xff, 0xff, 0xff);
            this.m_label_organs.show_text_shadow = false;
            this.m_label_organs.shadow_color = new Color32(0, 0, 0, 0xff);
            this.m_label_organs.shadow_offset = new Vector2(0f, 0f);
            this.m_label_organs.show_text_outline = false;
            // Centered horizontally and 10 below the top of the organs panel, above the icons that
            // sit on the panel's bottom.
            this.m_layout_organs.addRule(this.m_label_organs, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 0f,
                v_param = 10f
            });
            // Organ icon of 100 by 100 that starts from the same empty-key IconData as the animal
            // picture.
            this.m_icon_organs = new UGUI_DelayedIcon();
            this.m_layout_organs.addChild(this.m_icon_organs);
            this.m_icon_organs.m_name = "m_icon_organs";
            this.m_icon_organs.width = 100;
            this.m_icon_organs.height = 100;
            this.m_icon_organs.icon_data = new SimpleGraphics.IconData
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(string.Empty),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = string.Empty
            };
            this.m_icon_organs.mode = UGUI_Icon.EMode.eOriginal;
            // eCenter with 0 and eBottom with 0 pin the icon to the bottom center of the 124 tall
            // panel, leaving 24 above it for the heading label at offset 10.
            this.m_layout_organs.addRule(this.m_icon_organs, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI_Component.EPositioning.eBottom,
                h_param = 0f,
                v_param = 0f
            });
            // Overlay icon created after m_icon_organs with identical size, mode and placement.
            this.m_icon_organs_fg = new UGUI_DelayedIcon();
            this.m_layout_organs.addChild(this.m_icon_organs_fg);
            this.m_icon_organs_fg.m_name = "m_icon_organs_fg";
            this.m_icon_organs_fg.width = 100;
            this.m_icon_organs_fg.height = 100;
            // zet_order 10 is set only here; m_icon_organs keeps its default value, and this is
            // the one property that differs between the two stacked icons.
            this.m_icon_organs_fg.zet_order = 10;
            this.m_icon_organs_fg.icon_data = new SimpleGraphics.IconData
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(string.Empty),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = string.Empty
            };
            this.m_icon_organs_fg.mode = UGUI_Icon.EMode.eOriginal;
            // Same rule values as m_icon_organs, so the overlay occupies exactly the same 100 by
            // 100 rectangle.
            this.m_layout_organs.addRule(this.m_icon_organs_fg, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI_Component.EPositioning.eBottom,
                h_param = 0f,
                v_param = 0f
            });
            // Top strip for the animal's name and crown, laid out left to right by the HBox.
            this.m_hbox_animal_name = new UGUI_HBox();
            this.addChild(this.m_hbox_animal_name);
            this.m_hbox_animal_name.m_name = "m_hbox_animal_name";
            // 120 by 30 with 9 padding on top and 10 between children; auto_layout eCenter is also
            // used for the info strip.
            this.m_hbox_animal_name.width = 120;
            this.m_hbox_animal_name.height = 30;
            this.m_hbox_animal_name.padding_left = 0;
            this.m_hbox_animal_name.padding_right = 0;
            this.m_hbox_animal_name.padding_top = 9;
            this.m_hbox_animal_name.padding_bottom = 0;
            this.m_hbox_animal_name.gaps = 10f;
            this.m_hbox_animal_name.auto_layout = UGUI_Component.EPositioning.eCenter;
            // 0x144 is 324 and the top offset is 0, so the strip starts 2 to the right of the
            // animal picture's right edge at 322 and covers x 324 to 444 at the very top of the
            // row.
            this.addRule(this.m_hbox_animal_name, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 0x144,
                v_param = 0
            });
            // Name label that wraps to its text, so its width changes with the name and pushes the
            // crown along in the HBox.
            this.m_label_animal_name = new UGUI_Label();
            this.m_hbox_animal_name.addChild(this.m_label_animal_name);
            this.m_label_animal_name.m_name = "m_label_animal_name";
            this.m_label_animal_name.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_animal_name.height_mode = UGUI_Component.ESizeMode.eWrap;
            // Fixed literal text with rich_text off, so markup in this label would be shown as
            // plain characters.
            this.m_label_animal_name.text = "WILK BIAŁY";
            this.m_label_animal_name.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            this.m_label_animal_name.rich_text = false;
            this.m_label_animal_name.clip_text = false;
            this.m_label_animal_name.max_lines = 0;
            this.m_label_animal_name.font_name = "bebasneue";
            this.m_label_animal_name.font_size = 0x12;
            this.m_label_animal_name.font_style = FontStyle.Normal;
            this.m_label_animal_name.content_color = new Color32(0xff, 0xff, 0xff, 0xff);
            this.m_label_animal_name.show_text_shadow = false;
            this.m_label_animal_name.shadow_color = new Color32(0, 0, 0, 0xff);
            this.m_label_animal_name.shadow_offset = new Vector2(0f, 0f);
            this.m_label_animal_name.show_text_outline = false;
            // Crown icon placed after the name label in the same strip, sized from its texture
            // through eWrap.
            this.m_icon_animal_crown = new UGUI_Icon();
            this.m_hbox_animal_name.addChild(this.m_icon_animal_crown);
            this.m_icon_animal_crown.m_name = "m_icon_animal_crown";
            this.m_icon_animal_crown.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_icon_animal_crown.height_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_icon_animal_crown.padding_left = 0;
            this.m_icon_animal_crown.padding_right = 0;
            this.m_icon_animal_crown.padding_top = 0;
            // Only the bottom padding is non-zero, 3, on this icon.
            this.m_icon_animal_crown.padding_bottom = 3;
            this.m_icon_animal_crown.icon_data = new SimpleGraphics.IconData
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/crown"),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = "GUI_Elements/common_new/crown"
            };
            this.m_icon_animal_crown.mode = UGUI_Icon.EMode.eOriginal;
            // The crown is the only child of the name strip given an addWeight entry, with weight
            // 10; the name label is added with addChild alone.
            this.m_hbox_animal_name.addWeight(this.m_icon_animal_crown, 10);
            // Second top strip holding three stars, a gender label and a gender icon.
            this.m_hbox_animal_info = new UGUI_HBox();
            this.addChild(this.m_hbox_animal_info);
            this.m_hbox_animal_info.m_name = "m_hbox_animal_info";
            // 300 by 30 with 10 padding on the left and 30 on the right, so 260 remain for the
            // children and their 10 wide gaps.
            this.m_hbox_animal_info.width = 300;
            this.m_hbox_animal_info.height = 30;
            this.m_hbox_animal_info.padding_left = 10;
            this.m_hbox_animal_info.padding_right = 30;
            this.m_hbox_animal_info.padding_top = 0;
            this.m_hbox_animal_info.padding_bottom = 0;
            this.m_hbox_animal_info.gaps = 10f;
            this.m_hbox_animal_info.auto_layout = UGUI_Component.EPositioning.eCenter;
            // 0x20a is 522 and the top offset is 2, so the strip covers x 522 to 822, to the right
            // of the name strip that ends at 444.
            this.addRule(this.m_hbox_animal_info, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 0x20a,
                v_param = 2
            });
            // First star; all three stars share one texture and are sized from it through eWrap.
            this.m_icon_animal_star1 = new UGUI_Icon();
            this.m_hbox_animal_info.addChild(this.m_icon_animal_star1);
            this.m_icon_animal_star1.m_name = "m_icon_animal_star1";
            this.m_icon_animal_star1.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_icon_animal_star1.height_mode = UGUI_Component.ESizeMode.eWrap;
            // Every star starts from the star_empty_small texture; createChildren gives none of
            // them another.
            this.m_icon_animal_star1.icon_data = new SimpleGraphics.IconData
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/star_empty_small"),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = "GUI_Elements/common_new/star_empty_small"
            };
            this.m_icon_animal_star1.mode = UGUI_Icon.EMode.eOriginal;
            // Star1 is added to the info strip with weight 0, unlike every other addWeight call in
            // this row, which passes a positive value.
            this.m_hbox_animal_info.addWeight(this.m_icon_animal_star1, 0);
            // Star3 is created and inserted second, before star2, so the HBox receives the stars
            // in the order 1, 3, 2.
            this.m_icon_animal_star3 = new UGUI_Icon();
            this.m_hbox_animal_info.addChild(this.m_icon_animal_star3);
            this.m_icon_animal_star3.m_name = "m_icon_animal_star3";
            this.m_icon_animal_star3.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_icon_animal_star3.height_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_icon_animal_star3.icon_data = new SimpleGraphics.IconData
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/star_empty_small"),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = "GUI_Elements/common_new/star_empty_small"
            };
            this.m_icon_animal_star3.mode = UGUI_Icon.EMode.eOriginal;
            // Weight 3 for star3, the same value later given to the gender label.
            this.m_hbox_animal_info.addWeight(this.m_icon_animal_star3, 3);
            // Star2 comes third in insertion order with weight 2, so insertion order and weights
            // do not follow the same sequence.
            this.m_icon_animal_star2 = new UGUI_Icon();
            this.m_hbox_animal_info.addChild(this.m_icon_animal_star2);
            this.m_icon_animal_star2.m_name = "m_icon_animal_star2";
            this.m_icon_animal_star2.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_icon_animal_star2.height_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_icon_animal_star2.icon_data = new SimpleGraphics.IconData
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/star_empty_small"),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = "GUI_Elements/common_new/star_empty_small"
            };
            this.m_icon_animal_star2.mode = UGUI_Icon.EMode.eOriginal;
            this.m_hbox_animal_info.addWeight(this.m_icon_animal_star2, 2);
            // The gender label has a fixed size of 0x91 by 0x23, 145 by 35, instead of eWrap like
            // its siblings, and is 5 taller than the 30 high strip; its text is right aligned
            // inside that box.
            this.m_label_animal_gender = new UGUI_Label();
            this.m_hbox_animal_info.addChild(this.m_label_animal_gender);
            this.m_label_animal_gender.m_name = "m_label_animal_gender";
            this.m_label_animal_gender.width = 0x91;
            this.m_label_animal_gender.height = 0x23;
            this.m_label_animal_gender.text = "SAMIEC";
            this.m_label_animal_gender.text_horizontal_alignment = UGUI_Component.EPositioning.eRight;
            this.m_label_animal_gender.rich_text = false;
            this.m_label_animal_gender.clip_text = false;
            this.m_label_animal_gender.max_lines = 0;
            this.m_label_animal_gender.font_name = "bebasneue";
            this.m_label_animal_gender.font_size = 0x12;
            this.m_label_animal_gender.font_style = FontStyle.Normal;
            this.m_label_animal_gender.content_color = new Color32(0xff, 0xff, 0xff, 0xff);
            this.m_label_animal_gender.show_text_shadow = false;
            this.m_label_animal_gender.shadow_color = new Color32(0, 0, 0, 0xff);
            this.m_label_animal_gender.shadow_offset = new Vector2(0f, 0f);
            this.m_label_animal_gender.show_text_outline = false;
            // Weight 3 for the gender label, equal to star3's weight.
            this.m_hbox_animal_info.addWeight(this.m_label_animal_gender, 3);
            // Gender icon after the label; it starts from the symbol_female texture.
            this.m_icon_animal_gender = new UGUI_Icon();
            this.m_hbox_animal_info.addChild(this.m_icon_animal_gender);
            this.m_icon_animal_gender.m_name = "m_icon_animal_gender";
            this.m_icon_animal_gender.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_icon_animal_gender.height_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_icon_animal_gender.icon_data = new SimpleGraphics.IconData
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/symbol_female"),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = "GUI_Elements/common_new/symbol_female"
            };
            this.m_icon_animal_gender.mode = UGUI_Icon.EMode.eOriginal;
            // Weight 4 is the largest weight in the info strip.
            this.m_hbox_animal_info.addWeight(this.m_icon_animal_gender, 4);
            // First of three detail rows with the same structure: a gray title that wraps to its
            // text, a value label taking the rest, and a line bitmap along the bottom.
            this.m_hbox_details_weight = new UGUI_HBox();
            this.addChild(this.m_hbox_details_weight);
            this.m_hbox_details_weight.m_name = "m_hbox_details_weight";
            // 300 by 40 with 5 padding on left and right, leaving 290 for the title and value
            // labels.
            this.m_hbox_details_weight.width = 300;
            this.m_hbox_details_weight.height = 40;
            this.m_hbox_details_weight.padding_left = 5;
            this.m_hbox_details_weight.padding_right = 5;
            this.m_hbox_details_weight.padding_top = 0;
            this.m_hbox_details_weight.padding_bottom = 0;
            // separator_header is drawn along the bottom edge with percentage width and wrapped
            // height; the 2 by 2 rectangle is only its starting size.
            this.m_hbox_details_weight.addDisplayElement(new UGUI_DisplayElementResizableBitmap
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_header"),
                m_rectangle = new Rect(0f, 0f, 2f, 2f),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eBottom,
                m_width_mode = UGUI_Component.ESizeMode.ePercentage,
                m_height_mode = UGUI_Component.ESizeMode.eWrap,
                horizontal_tiling = false,
                vertical_tiling = false
            }, false);
            // The detail rows all start at x 320 and at top offsets 0x2a, 80 and 0x76, that is 42,
            // 80 and 118: steps of 38 for rows 40 high, so each row overlaps the next by 2 and the
            // last ends at 158.
            this.addRule(this.m_hbox_details_weight, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 320,
                v_param = 0x2a
            });
            // Title label sized by its text so the value label beside it can take the remaining
            // width.
            this.m_label_detail_weight_title = new UGUI_Label();
            this.m_hbox_details_weight.addChild(this.m_label_detail_weight_title);
            this.m_label_detail_weight_title.m_name = "m_label_detail_weight_title";
            this.m_label_detail_weight_title.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_detail_weight_title.height_mode = UGUI_Component.ESizeMode.eWrap;
            // Text comes from Model.Common.GetText with a key rather than from a literal, unlike
            // the value labels.
            this.m_label_detail_weight_title.text = Model.Common.GetText("window.hunted.animal.details.weight");
            this.m_label_detail_weight_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            this.m_label_detail_weight_title.rich_text = false;
            this.m_label_detail_weight_title.font_name = "bebasneue";
            this.m_label_detail_weight_title.font_size = 0x12;
            this.m_label_detail_weight_title.font_style = FontStyle.Normal;
            // Titles use gray 0x71, which is 113 per channel, against white for the values.
            this.m_label_detail_weight_title.content_color = new Color32(0x71, 0x71, 0x71, 0xff);
            this.m_label_detail_weight_title.show_text_shadow = false;
            this.m_label_detail_weight_title.shadow_color = new Color32(0, 0, 0, 0xff);
            this.m_label_detail_weight_title.shadow_offset = new Vector2(0f, 0f);
            this.m_label_detail_weight_title.show_text_outline = false;
            // Value label with percent_width 100, added with weight 10; its text is right aligned
            // so the numbers line up on the row's right side.
            this.m_label_detail_weight = new UGUI_Label();
            this.m_hbox_details_weight.addChild(this.m_label_detail_weight);
            this.m_label_detail_weight.m_name = "m_label_detail_weight";
            this.m_label_detail_weight.percent_width = 100f;
            this.m_label_detail_weight.height_mode = UGUI_Component.ESizeMode.eWrap;
            // With rich_text true the color tag renders the unit in gray #7F7F7F, which is 127 per
            // channel, while the number stays white; this is the same gray as m_label_points_pkt.
            this.m_label_detail_weight.text = "54 <color=#7F7F7F>KG</color>";
            this.m_label_detail_weight.text_horizontal_alignment = UGUI_Component.EPositioning.eRight;
            this.m_label_detail_weight.rich_text = true;
            this.m_label_detail_weight.clip_text = false;
            this.m_label_detail_weight.max_lines = 0;
            this.m_label_detail_weight.font_name = "bebasneue";
            this.m_label_detail_weight.font_size = 0x12;
            this.m_label_detail_weight.font_style = FontStyle.Normal;
            this.m_label_detail_weight.content_color = new Color32(0xff, 0xff, 0xff, 0xff);
            this.m_label_detail_weight.show_text_shadow = false;
            this.m_label_detail_weight.shadow_color = new Color32(0, 0, 0, 0xff);
            this.m_label_detail_weight.shadow_offset = new Vector2(0f, 0f);
            this.m_label_detail_weight.show_text_outline = false;
            this.m_hbox_details_weight.addWeight(this.m_label_detail_weight, 10);
            // Distance row, built exactly like the weight row but 38 lower.
            this.m_hbox_details_distance = new UGUI_HBox();
            this.addChild(this.m_hbox_details_distance);
            this.m_hbox_details_distance.m_name = "m_hbox_details_distance";
            this.m_hbox_details_distance.width = 300;
            this.m_hbox_details_distance.height = 40;
            this.m_hbox_details_distance.padding_left = 5;
            this.m_hbox_details_distance.padding_right = 5;
            this.m_hbox_details_distance.padding_top = 0;
            this.m_hbox_details_distance.padding_bottom = 0;
            this.m_hbox_details_distance.addDisplayElement(new UGUI_DisplayElementResizableBitmap
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_header"),
                m_rectangle = new Rect(0f, 0f, 2f, 2f),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eBottom,
                m_width_mode = UGUI_Component.ESizeMode.ePercentage,
                m_height_mode = UGUI_Component.ESizeMode.eWrap,
                horizontal_tiling = false,
                vertical_tiling = false
            }, false);
            // Top offset 80 puts this row 38 below the weight row at 42.
            this.addRule(this.m_hbox_details_distance, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 320,
                v_param = 80
            });
            this.m_label_detail_distance_title = new UGUI_Label();
            this.m_hbox_details_distance.addChild(this.m_label_detail_distance_title);
            this.m_label_detail_distance_title.m_name = "m_label_detail_distance_title";
            this.m_label_detail_distance_title.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_detail_distance_title.height_mode = UGUI_Component.ESizeMode.eWrap;
            // Title from the distance key, in the same gray and font as the weight title.
            this.m_label_detail_distance_title.text = Model.Common.GetText("window.hunted.animal.details.distance");
            this.m_label_detail_distance_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            this.m_label_detail_distance_title.rich_text = false;
            this.m_label_detail_distance_title.font_name = "bebasneue";
            this.m_label_detail_distance_title.font_size = 0x12;
            this.m_label_detail_distance_title.font_style = FontStyle.Normal;
            this.m_label_detail_distance_title.content_color = new Color32(0x71, 0x71, 0x71, 0xff);
            this.m_label_detail_distance_title.show_text_shadow = false;
            this.m_label_detail_distance_title.shadow_color = new Color32(0, 0, 0, 0xff);
            this.m_label_detail_distance_title.shadow_offset = new Vector2(0f, 0f);
            this.m_label_detail_distance_title.show_text_outline = false;
            this.m_label_detail_distance = new UGUI_Label();
            this.m_hbox_details_distance.addChild(this.m_label_detail_distance);
            this.m_label_detail_distance.m_name = "m_label_detail_distance";
            this.m_label_detail_distance.percent_width = 100f;
            this.m_label_detail_distance.height_mode = UGUI_Component.ESizeMode.eWrap;
            // Same rich text pattern as the weight value: white number, unit wrapped in a #7F7F7F
            // color tag.
            this.m_label_detail_distance.text = "114 <color=#7F7F7F>M</color>";
            this.m_label_detail_distance.text_horizontal_alignment = UGUI_Component.EPositioning.eRight;
            this.m_label_detail_distance.rich_text = true;
            this.m_label_detail_distance.clip_text = false;
            this.m_label_detail_distance.max_lines = 0;
            this.m_label_detail_distance.font_name = "bebasneue";
            this.m_label_detail_distance.font_size = 0x12;
            this.m_label_detail_distance.font_style = FontStyle.Normal;
            this.m_label_detail_distance.content_color = new Color32(0xff, 0xff, 0xff, 0xff);
            this.m_label_detail_distance.show_text_shadow = false;
            this.m_label_detail_distance.shadow_color = new Color32(0, 0, 0, 0xff);
            this.m_label_detail_distance.shadow_offset = new Vector2(0f, 0f);
            this.m_label_detail_distance.show_text_outline = false;
            this.m_hbox_details_distance.addWeight(this.m_label_detail_distance, 10);
            // Damage row, built like the other two except that no separator_header display element
            // is added to it.
            this.m_hbox_details_damage = new UGUI_HBox();
            this.addChild(this.m_hbox_details_damage);
            this.m_hbox_details_damage.m_name = "m_hbox_details_damage";
            this.m_hbox_details_damage.width = 300;
            this.m_hbox_details_damage.height = 40;
            this.m_hbox_details_damage.padding_left = 5;
            this.m_hbox_details_damage.padding_right = 5;
            this.m_hbox_details_damage.padding_top = 0;
            this.m_hbox_details_damage.padding_bottom = 0;
            // 0x76 is 118, 38 below the distance row, so this row covers y 118 to 158.
            this.addRule(this.m_hbox_details_damage, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 320,
                v_param = 0x76
            });
            this.m_label_detail_damage_title = new UGUI_Label();
            this.m_hbox_details_damage.addChild(this.m_label_detail_damage_title);
            this.m_label_detail_damage_title.m_name = "m_label_detail_damage_title";
            this.m_label_detail_damage_title.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_detail_damage_title.height_mode = UGUI_Component.ESizeMode.eWrap;
            // Title from the damage key.
            this.m_label_detail_damage_title.text = Model.Common.GetText("window.hunted.animal.details.damage");
            this.m_label_detail_damage_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            this.m_label_detail_damage_title.rich_text = false;
            this.m_label_detail_damage_title.font_name = "bebasneue";
            this.m_label_detail_damage_title.font_size = 0x12;
            this.m_label_detail_damage_title.font_style = FontStyle.Normal;
            this.m_label_detail_damage_title.content_color = new Color32(0x71, 0x71, 0x71, 0xff);
            this.m_label_detail_damage_title.show_text_shadow = false;
            this.m_label_detail_damage_title.shadow_color = new Color32(0, 0, 0, 0xff);
            this.m_label_detail_damage_title.shadow_offset = new Vector2(0f, 0f);
            this.m_label_detail_damage_title.show_text_outline = false;
            this.m_label_detail_damage = new UGUI_Label();
            this.m_hbox_details_damage.addChild(this.m_label_detail_damage);
            this.m_label_detail_damage.m_name = "m_label_detail_damage";
            this.m_label_detail_damage.percent_width = 100f;
            this.m_label_detail_damage.height_mode = UGUI_Component.ESizeMode.eWrap;
            // Same rich text pattern as the other values, with the unit in gray.
            this.m_label_detail_damage.text = "189 <color=#7F7F7F>HP</color>";
            this.m_label_detail_damage.text_horizontal_alignment = UGUI_Component.EPositioning.eRight;
            this.m_label_detail_damage.rich_text = true;
            this.m_label_detail_damage.clip_text = false;
            this.m_label_detail_damage.max_lines = 0;
            this.m_label_detail_damage.font_name = "bebasneue";
            this.m_label_detail_damage.font_size = 0x12;
            this.m_label_detail_damage.font_style = FontStyle.Normal;
            this.m_label_detail_damage.content_color = new Color32(0xff, 0xff, 0xff, 0xff);
            this.m_label_detail_damage.show_text_shadow = false;
            this.m_label_detail_damage.shadow_color = new Color32(0, 0, 0, 0xff);
            this.m_label_detail_damage.shadow_offset = new Vector2(0f, 0f);
            this.m_label_detail_damage.show_text_outline = false;
            this.m_hbox_details_damage.addWeight(this.m_label_detail_damage, 10);
            // Points block of 110 by 110 at 0x12 and 0x2d, that is 18 and 45, so it covers x 18 to
            // 128 and y 45 to 155; its five children sit at fixed offsets inside it.
            this.m_hbox_points = new UGUI_RelativeLayout();
            this.addChild(this.m_hbox_points);
            this.m_hbox_points.m_name = "m_hbox_points";
            this.m_hbox_points.width = 110;
            this.m_hbox_points.height = 110;
            this.addRule(this.m_hbox_points, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 0x12,
                v_param = 0x2d
            });
            // Points value label placed at 0x3e, which is 62, and 0 from the block's top left
            // corner, to the right of the pkt label.
            this.m_label_points = new UGUI_Label();
            this.m_hbox_points.addChild(this.m_label_points);
            this.m_label_points.m_name = "m_label_points";
            this.m_label_points.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_points.height_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_points.text = "120.56";
            this.m_label_points.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            this.m_label_points.rich_text = false;
            this.m_label_points.clip_text = false;
            this.m_label_points.max_lines = 0;
            this.m_label_points.font_name = "bebasneue";
            this.m_label_points.font_size = 0x12;
            this.m_label_points.font_style = FontStyle.Normal;
            this.m_label_points.content_color = new Color32(0xff, 0xff, 0xff, 0xff);
            this.m_label_points.show_text_shadow = false;
            this.m_label_points.shadow_color = new Color32(0, 0, 0, 0xff);
            this.m_label_points.shadow_offset = new Vector2(0f, 0f);
            this.m_label_points.show_text_outline = false;
            this.m_hbox_points.addRule(this.m_label_points, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 0x3e,
                v_param = 0f
            });
            // Label of fixed size 0x29 by 0x23, 41 by 35, placed at 4 and -4; the negative top
            // offset lifts it 4 above the block's top edge, to y 41 in row terms.
            this.m_label_points_pkt = new UGUI_Label();
            this.m_hbox_points.addChild(this.m_label_points_pkt);
            this.m_label_points_pkt.m_name = "m_label_points_pkt";
            this.m_label_points_pkt.width = 0x29;
            this.m_label_points_pkt.height = 0x23;
            // Text comes from the score.pts.name key, not from a literal.
            this.m_label_points_pkt.text = Model.Common.GetText("score.pts.name");
            this.m_label_points_pkt.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            this.m_label_points_pkt.rich_text = false;
            this.m_label_points_pkt.font_name = "bebasneue";
            this.m_label_points_pkt.font_size = 0x12;
            this.m_label_points_pkt.font_style = FontStyle.Normal;
            // Gray 0x7f, 127 per channel, matching the unit color used in the detail values.
            this.m_label_points_pkt.content_color = new Color32(0x7f, 0x7f, 0x7f, 0xff);
            this.m_label_points_pkt.show_text_shadow = false;
            this.m_label_points_pkt.shadow_color = new Color32(0, 0, 0, 0xff);
            this.m_label_points_pkt.shadow_offset = new Vector2(0f, 0f);
            this.m_label_points_pkt.show_text_outline = false;
            // The background bitmap has the label's own 41 by 35 size and is centered on both
            // axes, so it fits the label exactly.
            this.m_label_points_pkt.addDisplayElement(new UGUI_DisplayElementBitmap
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/quest_number_bg"),
                m_rectangle = new Rect(0f, 0f, 41f, 35f),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eCenter
            }, false);
            this.m_hbox_points.addRule(this.m_label_points_pkt, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 4f,
                v_param = -4f
            });
            // Icon drawn from hud_up_bar_level_icon; it and m_label_exp form the upper icon and
            // value pair.
            this.m_icon_star = new UGUI_Icon();
            this.m_hbox_points.addChild(this.m_icon_star);
            this.m_icon_star.m_name = "m_icon_star";
            this.m_icon_star.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_icon_star.height_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_icon_star.icon_data = new SimpleGraphics.IconData
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/hud_new/hud_up_bar_level_icon"),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = "GUI_Elements/hud_new/hud_up_bar_level_icon"
            };
            this.m_icon_star.mode = UGUI_Icon.EMode.eOriginal;
            // Offsets 5 and 31 put the icon under the pkt label on the block's left side.
            this.m_hbox_points.addRule(this.m_icon_star, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 5f,
                v_param = 31f
            });
            // Coin icon that pairs with m_label_coins, forming the lower icon and value pair.
            this.m_icon_coins = new UGUI_Icon();
            this.m_hbox_points.addChild(this.m_icon_coins);
            this.m_icon_coins.m_name = "m_icon_coins";
            this.m_icon_coins.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_icon_coins.height_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_icon_coins.icon_data = new SimpleGraphics.IconData
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/summary_new/coins_icon"),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = "GUI_Elements/summary_new/coins_icon"
            };
            this.m_icon_coins.mode = UGUI_Icon.EMode.eOriginal;
            // Offsets -2 and 69 place it slightly left of the block's edge, 38 below the star
            // icon.
            this.m_hbox_points.addRule(this.m_icon_coins, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = -2f,
                v_param = 69f
            });
            // Value label for the star icon, starting from the same literal as the points label.
            this.m_label_exp = new UGUI_Label();
            this.m_hbox_points.addChild(this.m_label_exp);
            this.m_label_exp.m_name = "m_label_exp";
            this.m_label_exp.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_exp.height_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_exp.text = "120.56";
            this.m_label_exp.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            this.m_label_exp.rich_text = false;
            this.m_label_exp.clip_text = false;
            this.m_label_exp.max_lines = 0;
            this.m_label_exp.font_name = "bebasneue";
            this.m_label_exp.font_size = 0x12;
            this.m_label_exp.font_style = FontStyle.Normal;
            this.m_label_exp.content_color = new Color32(0xff, 0xff, 0xff, 0xff);
            this.m_label_exp.show_text_shadow = false;
            this.m_label_exp.shadow_color = new Color32(0, 0, 0, 0xff);
            this.m_label_exp.shadow_offset = new Vector2(0f, 0f);
            this.m_label_exp.show_text_outline = false;
            // 0x3d is 61, one left of the points label at 62, and 38 is 7 below the star icon at
            // 31, so the value sits to the right of its icon.
            this.m_hbox_points.addRule(this.m_label_exp, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 0x3d,
                v_param = 38f
            });
            // Value label for the coin icon, styled exactly like m_label_exp.
            this.m_label_coins = new UGUI_Label();
            this.m_hbox_points.addChild(this.m_label_coins);
            this.m_label_coins.m_name = "m_label_coins";
            this.m_label_coins.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_coins.height_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_coins.text = "120.56";
            this.m_label_coins.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            this.m_label_coins.rich_text = false;
            this.m_label_coins.clip_text = false;
            this.m_label_coins.max_lines = 0;
            this.m_label_coins.font_name = "bebasneue";
            this.m_label_coins.font_size = 0x12;
            this.m_label_coins.font_style = FontStyle.Normal;
            this.m_label_coins.content_color = new Color32(0xff, 0xff, 0xff, 0xff);
            this.m_label_coins.show_text_shadow = false;
            this.m_label_coins.shadow_color = new Color32(0, 0, 0, 0xff);
            this.m_label_coins.shadow_offset = new Vector2(0f, 0f);
            this.m_label_coins.show_text_outline = false;
            // Same x of 61 as m_label_exp; 74 is 5 below the coin icon at 69 and 36 below
            // m_label_exp.
            this.m_hbox_points.addRule(this.m_label_coins, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 0x3d,
                v_param = 74f
            });
            // Badge group added after the points block and placed at 19 and 3, above the points
            // block that starts at y 45.
            this.m_layout_badges = new UGUI_RankingBadgeGroupHuntedAnimal();
            this.addChild(this.m_layout_badges);
            this.m_layout_badges.m_name = "m_layout_badges";
            this.addRule(this.m_layout_badges, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 19f,
                v_param = 3f
            });
            // Info button added last among the row's children.
            this.m_button_info = new UGUI_SoundButton();
            this.addChild(this.m_button_info);
            this.m_button_info.m_name = "m_button_info";
            // 0x343 is 835 and 0x20 is 32, so the 32 square button covers x 835 to 867 and y 2 to
            // 34, near the right end of the 870 wide row.
            this.m_button_info.x = 0x343;
            this.m_button_info.y = 2;
            this.m_button_info.width = 0x20;
            this.m_button_info.height = 0x20;
            // Three bitmaps keyed by the m_state values up, down and over, each 32 by 32 to match
            // the button, all at the button's origin.
            this.m_button_info.addDisplayElement(new UGUI_DisplayElementBitmap
            {
                m_state = "up",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/item_info"),
                m_rectangle = new Rect(0f, 0f, 32f, 32f),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute
            }, false);
            this.m_button_info.addDisplayElement(new UGUI_DisplayElementBitmap
            {
                m_state = "down",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/item_info_down"),
                m_rectangle = new Rect(0f, 0f, 32f, 32f),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute
            }, false);
            this.m_button_info.addDisplayElement(new UGUI_DisplayElementBitmap
            {
                m_state = "over",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/item_info_hover"),
                m_rectangle = new Rect(0f, 0f, 32f, 32f),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute
            }, false);
        }

        /// <summary>
        /// Adds the row's own background pieces; createChildren calls it once, right after the base
        /// createChildren and before any child exists.
        /// </summary>
        private void decorateMe()
        {
            // Separator line anchored to the bottom of the row with percentage width and explicit
            // height; the rectangle gives a 2 high line at vertical offset -5, with 904 as its
            // starting width.
            this.addDisplayElement(new UGUI_DisplayElementResizableBitmap
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),
                m_rectangle = new Rect(0f, -5f, 904f, 2f),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eBottom,
                m_width_mode = UGUI_Component.ESizeMode.ePercentage,
                m_height_mode = UGUI_Component.ESizeMode.eExplicit,
                horizontal_tiling = false,
                vertical_tiling = false
            }, false);
            // Nine-slice frame from animal_name_frame, 850 by 35 at the row's origin, with fixed 4
            // borders on every side and tiling on both axes. Its 35 height spans the top band
            // where the name strip, 0 to 30, and the info strip, 2 to 32, sit.
            this.addDisplayElement(new UGUI_DisplayElement3x3Bitmap
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/summary_new/animal_name_frame"),
                m_rectangle = new Rect(0f, 0f, 850f, 35f),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute,
                const_left = 4f,
                const_right = 4f,
                const_top = 4f,
                const_bottom = 4f,
                m_width_mode = UGUI_Component.ESizeMode.eWrap,
                m_height_mode = UGUI_Component.ESizeMode.eWrap,
                horizontal_tiling = true,
                vertical_tiling = true
            }, false);
        }
    }
}
