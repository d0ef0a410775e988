/*
 * Builds a fixed-width tooltip of four label rows and a separator line: base points, a damage
 * multiplier, a distance multiplier and the resulting points. Each row pairs a left-aligned title
 * with a value label. The constructor sets only the box's own size, padding, gap and alignment.
 * All children are created in createChildren, which calls the base implementation and the empty
 * decorateMe first, then adds each row, fills it and registers it with addWeight. Titles get their
 * text once from Model.Common.GetText by key, while value labels start with literal texts and are
 * exposed as public fields.
 */
using System;
using System.Xml.Serialization;
using UGUI;
using UnityEngine;
using Model;
using System.CodeDom.Compiler;
using UnityEngine.EventSystems;

namespace GameUI
{
    /// <summary>
    /// Holds its rows and labels in public fields that this class assigns only in createChildren,
    /// so code reading m_label_pts_value or any other label before children are created sees null.
    /// </summary>
    public class UGUI_PointsTooltip : UGUI_VBox
    {
        public UGUI_PointsTooltip()
            : base()
        {
            // Width is a fixed 230 while height_mode is eWrap; every row below sets percent_width
            // to 100 against this width.
            width = 230f;
            height_mode = ESizeMode.eWrap;
            padding_left = 0f;
            padding_right = 0f;
            padding_top = 0f;
            padding_bottom = 0f;
            // The box gap is negative (-9) while every row sets its own gaps to 0; some rows add
            // their own vertical padding instead, namely the damage row with 1 top and 7 bottom
            // and the result row with 3 top.
            gaps = -9f;
            auto_layout = EPositioning.eCenter;
        }

        /// <summary>
        /// Every child follows the same sequence: addChild on its parent, then its properties, then
        /// its own children, and addWeight only once the child is fully configured.
        /// </summary>
        override public void createChildren()
        {
            base.createChildren();
            // decorateMe is empty in this class, so this call adds nothing to the box itself.
            decorateMe();
            // First row, base points; like every row it spans percent_width 100, wraps its height
            // and uses eCenter auto layout.
            m_hbox_base_points = new UGUI_HBox();
            addChild(m_hbox_base_points);
             m_hbox_base_points.m_name = "m_hbox_base_points";
             m_hbox_base_points.percent_width = 100f;
             m_hbox_base_points.height_mode = ESizeMode.eWrap;
             m_hbox_base_points.padding_left = 0f;
             m_hbox_base_points.padding_right = 0f;
             m_hbox_base_points.padding_top = 0f;
             m_hbox_base_points.padding_bottom = 0f;
             m_hbox_base_points.gaps = 0f;
             m_hbox_base_points.auto_layout = EPositioning.eCenter;
            // Row weights do not follow insertion order: base 1, damage 3, distance 2, result 5,
            // separator 4; inside each row the title gets 1 and the value 2.
            addWeight(m_hbox_base_points, 1);
            m_label_base_pts_title = new UGUI_Label();
            m_hbox_base_points.addChild(m_label_base_pts_title);
             m_label_base_pts_title.m_name = "m_label_base_pts_title";
             // This title also gets an explicit x and y of 100 even though its width is
             // percent-based; the result title below gets the same pair.
             m_label_base_pts_title.x = 100f;
             m_label_base_pts_title.y = 100f;
             m_label_base_pts_title.percent_width = 100f;
             m_label_base_pts_title.height_mode = ESizeMode.eWrap;
             // Title text is looked up once through Model.Common.GetText with this key and a null
             // second argument; nothing in this class refreshes it later.
             m_label_base_pts_title.text = Model.Common.GetText("tooltip.hunted.animal.base.pts", null);
             m_label_base_pts_title.text_horizontal_alignment = EPositioning.eLeft;
             m_label_base_pts_title.rich_text = false;
             m_label_base_pts_title.font_name = "arial";
             m_label_base_pts_title.font_size = 13;
             m_label_base_pts_title.font_style = UnityEngine.FontStyle.Normal;
             m_label_base_pts_title.content_color = UnityEngine.Color.white;
             m_label_base_pts_title.show_text_shadow = true;
             // The cast turns the byte-based Color32 (0, 0, 0, 255), opaque black, into a float
             // Color; every label in the tooltip uses this shadow colour.
             m_label_base_pts_title.shadow_color = (UnityEngine.Color)new UnityEngine.Color32(0, 0, 0, 255);
             // Title labels use a shadow offset of (0, 1) and value labels use (0, -1), so the two
             // kinds differ only in the sign of the vertical offset.
             m_label_base_pts_title.shadow_offset = new UnityEngine.Vector2(0f, 1f);
             m_label_base_pts_title.show_text_outline = false;
            m_hbox_base_points.addWeight(m_label_base_pts_title, 1);
            // The value label wraps in both directions, unlike its title, which takes
            // percent_width 100; every value label has clip_text off and max_lines 0.
            m_label_base_pts_value = new UGUI_Label();
            m_hbox_base_points.addChild(m_label_base_pts_value);
             m_label_base_pts_value.m_name = "m_label_base_pts_value";
             m_label_base_pts_value.width_mode = ESizeMode.eWrap;
             m_label_base_pts_value.height_mode = ESizeMode.eWrap;
             // Initial text; the field is public, so this figure shows until a caller assigns
             // m_label_base_pts_value.text.
             m_label_base_pts_value.text = "1000";
             m_label_base_pts_value.text_horizontal_alignment = EPositioning.eCenter;
             m_label_base_pts_value.rich_text = false;
             m_label_base_pts_value.clip_text = false;
             m_label_base_pts_value.max_lines = 0;
             // Values use bebasneue at 20, larger than the 13-point arial titles.
             m_label_base_pts_value.font_name = "bebasneue";
             m_label_base_pts_value.font_size = 20;
             m_label_base_pts_value.font_style = UnityEngine.FontStyle.Normal;
             m_label_base_pts_value.content_color = UnityEngine.Color.white;
             m_label_base_pts_value.show_text_shadow = true;
             m_label_base_pts_value.shadow_color = (UnityEngine.Color)new UnityEngine.Color32(0, 0, 0, 255);
             m_label_base_pts_value.shadow_offset = new UnityEngine.Vector2(0f, -1f);
             m_label_base_pts_value.show_text_outline = false;
            m_hbox_base_points.addWeight(m_label_base_pts_value, 2);
            // Second row, damage multiplier; its 1 top and 7 bottom padding, together with the
            // result row's 3 top, are the only nonzero row paddings.
            m_hbox_damage_multiplier = new UGUI_HBox();
            addChild(m_hbox_damage_multiplier);
             m_hbox_damage_multiplier.m_name = "m_hbox_damage_multiplier";
             m_hbox_damage_multiplier.percent_width = 100f;
             m_hbox_damage_multiplier.height_mode = ESizeMode.eWrap;
             m_hbox_damage_multiplier.padding_left = 0f;
             m_hbox_damage_multiplier.padding_right = 0f;
             m_hbox_damage_multiplier.padding_top = 1f;
             m_hbox_damage_multiplier.padding_bottom = 7f;
             m_hbox_damage_multiplier.gaps = 0f;
             m_hbox_damage_multiplier.auto_layout = EPositioning.eCenter;
            addWeight(m_hbox_damage_multiplier, 3);
            m_label_damage_title = new UGUI_Label();
            m_hbox_damage_multiplier.addChild(m_label_damage_title);
             m_label_damage_title.m_name = "m_label_damage_title";
             m_label_damage_title.percent_width = 100f;
             m_label_damage_title.height_mode = ESizeMode.eWrap;
             m_label_damage_title.text = Model.Common.GetText("tooltip.hunted.animal.damage.multiplier", null);
             m_label_damage_title.text_horizontal_alignment = EPositioning.eLeft;
             m_label_damage_title.rich_text = false;
             m_label_damage_title.font_name = "arial";
             m_label_damage_title.font_size = 13;
             m_label_damage_title.font_style = UnityEngine.FontStyle.Normal;
             m_label_damage_title.content_color = UnityEngine.Color.white;
             m_label_damage_title.show_text_shadow = true;
             m_label_damage_title.shadow_color = (UnityEngine.Color)new UnityEngine.Color32(0, 0, 0, 255);
             m_label_damage_title.shadow_offset = new UnityEngine.Vector2(0f, 1f);
             m_label_damage_title.show_text_outline = false;
            m_hbox_damage_multiplier.addWeight(m_label_damage_title, 1);
            m_label_damage_value = new UGUI_Label();
            m_hbox_damage_multiplier.addChild(m_label_damage_value);
             m_label_damage_value.m_name = "m_label_damage_value";
             // Besides wrapping, this value gets 12 units of left padding, while the multiplier
             // icon attached below is 8 wide and uses a left horizontal rule.
             m_label_damage_value.width_mode = ESizeMode.eWrap;
             m_label_damage_value.height_mode = ESizeMode.eWrap;
             m_label_damage_value.padding_left = 12f;
             m_label_damage_value.padding_right = 0f;
             m_label_damage_value.padding_top = 0f;
             m_label_damage_value.padding_bottom = 0f;
             // Starts as the literal text "1"; no code here formats or parses it.
             m_label_damage_value.text = "1";
             m_label_damage_value.text_horizontal_alignment = EPositioning.eCenter;
             m_label_damage_value.rich_text = false;
             m_label_damage_value.clip_text = false;
             m_label_damage_value.max_lines = 0;
             m_label_damage_value.font_name = "bebasneue";
             m_label_damage_value.font_size = 20;
             m_label_damage_value.font_style = UnityEngine.FontStyle.Normal;
             m_label_damage_value.content_color = UnityEngine.Color.white;
             m_label_damage_value.show_text_shadow = true;
             m_label_damage_value.shadow_color = (UnityEngine.Color)new UnityEngine.Color32(0, 0, 0, 255);
             m_label_damage_value.shadow_offset = new UnityEngine.Vector2(0f, -1f);
             m_label_damage_value.show_text_outline = false;
            {
                // The braces scope this local so the distance row can declare its own variable
                // named bitmap; the icon is attached to the label as a display element, not added
                // as a child.
                UGUI_DisplayElementBitmap bitmap = new UGUI_DisplayElementBitmap();
                 bitmap.m_state = string.Empty;
                 // The texture is fetched by path from the shared UGUI_Manager.layout_manager
                 // texture manager when children are created; the distance row loads the same
                 // path.
                 bitmap.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/summary_new/summary_multiplier");
                 // An 8 by 10 rectangle at the origin, placed with eLeft horizontally and eCenter
                 // vertically.
                 bitmap.m_rectangle = new Rect(0f, 0f, 8f, 10f);
                 bitmap.m_rule_h = EPositioning.eLeft;
                 bitmap.m_rule_v = EPositioning.eCenter;
                m_label_damage_value.addDisplayElement(bitmap, false);
            }
            m_hbox_damage_multiplier.addWeight(m_label_damage_value, 2);
            // Third row, distance multiplier, built like the damage row but with zero padding.
            m_hbox_distance_multiplier = new UGUI_HBox();
            addChild(m_hbox_distance_multiplier);
             m_hbox_distance_multiplier.m_name = "m_hbox_distance_multiplier";
             m_hbox_distance_multiplier.percent_width = 100f;
             m_hbox_distance_multiplier.height_mode = ESizeMode.eWrap;
             m_hbox_distance_multiplier.padding_left = 0f;
             m_hbox_distance_multiplier.padding_right = 0f;
             m_hbox_distance_multiplier.padding_top = 0f;
             m_hbox_distance_multiplier.padding_bottom = 0f;
             m_hbox_distance_multiplier.gaps = 0f;
             m_hbox_distance_multiplier.auto_layout = EPositioning.eCenter;
            addWeight(m_hbox_distance_multiplier, 2);
            m_label_distance_title = new UGUI_Label();
            m_hbox_distance_multiplier.addChild(m_label_distance_title);
             m_label_distance_title.m_name = "m_label_distance_title";
             m_label_distance_title.percent_width = 100f;
             m_label_distance_title.height_mode = ESizeMode.eWrap;
             m_label_distance_title.text = Model.Common.GetText("tooltip.hunted.animal.distance.multiplier", null);
             m_label_distance_title.text_horizontal_alignment = EPositioning.eLeft;
             m_label_distance_title.rich_text = false;
             m_label_distance_title.font_name = "arial";
             m_label_distance_title.font_size = 13;
             m_label_distance_title.font_style = UnityEngine.FontStyle.Normal;
             m_label_distance_title.content_color = UnityEngine.Color.white;
             m_label_distance_title.show_text_shadow = true;
             m_label_distance_title.shadow_color = (UnityEngine.Color)new UnityEngine.Color32(0, 0, 0, 255);
             m_label_distance_title.shadow_offset = new UnityEngine.Vector2(0f, 1f);
             m_label_distance_title.show_text_outline = false;
            m_hbox_distance_multiplier.addWeight(m_label_distance_title, 1);
            m_label_distance_value = new UGUI_Label();
            m_hbox_distance_multiplier.addChild(m_label_distance_value);
             m_label_distance_value.m_name = "m_label_distance_value";
             m_label_distance_value.width_mode = ESizeMode.eWrap;
             m_label_distance_value.height_mode = ESizeMode.eWrap;
             // Same 12-unit left padding and same multiplier icon as the damage value.
             m_label_distance_value.padding_left = 12f;
             m_label_distance_value.padding_right = 0f;
             m_label_distance_value.padding_top = 0f;
             m_label_distance_value.padding_bottom = 0f;
             // The initial text uses a comma as the decimal mark; it is a literal string, so the
             // current culture plays no part.
             m_label_distance_value.text = "1,5";
             m_label_distance_value.text_horizontal_alignment = EPositioning.eCenter;
             m_label_distance_value.rich_text = false;
             m_label_distance_value.clip_text = false;
             m_label_distance_value.max_lines = 0;
             m_label_distance_value.font_name = "bebasneue";
             m_label_distance_value.font_size = 20;
             m_label_distance_value.font_style = UnityEngine.FontStyle.Normal;
             m_label_distance_value.content_color = UnityEngine.Color.white;
             m_label_distance_value.show_text_shadow = true;
             m_label_distance_value.shadow_color = (UnityEngine.Color)new UnityEngine.Color32(0, 0, 0, 255);
             m_label_distance_value.shadow_offset = new UnityEngine.Vector2(0f, -1f);
             m_label_distance_value.show_text_outline = false;
            {
                UGUI_DisplayElementBitmap bitmap = new UGUI_DisplayElementBitmap();
                 bitmap.m_state = string.Empty;
                 bitmap.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/summary_new/summary_multiplier");
                 bitmap.m_rectangle = new Rect(0f, 0f, 8f, 10f);
                 bitmap.m_rule_h = EPositioning.eLeft;
                 bitmap.m_rule_v = EPositioning.eCenter;
                m_label_distance_value.addDisplayElement(bitmap, false);
            }
            m_hbox_distance_multiplier.addWeight(m_label_distance_value, 2);
            // Fourth row, resulting points, with 3 units of top padding and the largest weight, 5.
            m_hbox_result_points = new UGUI_HBox();
            addChild(m_hbox_result_points);
             m_hbox_result_points.m_name = "m_hbox_result_points";
             m_hbox_result_points.percent_width = 100f;
             m_hbox_result_points.height_mode = ESizeMode.eWrap;
             m_hbox_result_points.padding_left = 0f;
             m_hbox_result_points.padding_right = 0f;
             m_hbox_result_points.padding_top = 3f;
             m_hbox_result_points.padding_bottom = 0f;
             m_hbox_result_points.gaps = 0f;
             m_hbox_result_points.auto_layout = EPositioning.eCenter;
            addWeight(m_hbox_result_points, 5);
            m_label_pts_title = new UGUI_Label();
            m_hbox_result_points.addChild(m_label_pts_title);
             m_label_pts_title.m_name = "m_label_pts_title";
             m_label_pts_title.x = 100f;
             m_label_pts_title.y = 100f;
             m_label_pts_title.percent_width = 100f;
             m_label_pts_title.height_mode = ESizeMode.eWrap;
             m_label_pts_title.text = Model.Common.GetText("tooltip.hunted.animal.result.pts", null);
             m_label_pts_title.text_horizontal_alignment = EPositioning.eLeft;
             m_label_pts_title.rich_text = false;
             // This title departs from the others: bebasneue at 20 in Color32 (255, 168, 0, 255),
             // an opaque orange, instead of white arial at 13.
             m_label_pts_title.font_name = "bebasneue";
             m_label_pts_title.font_size = 20;
             m_label_pts_title.font_style = UnityEngine.FontStyle.Normal;
             m_label_pts_title.content_color = (UnityEngine.Color)new UnityEngine.Color32(255, 168, 0, 255);
             m_label_pts_title.show_text_shadow = true;
             m_label_pts_title.shadow_color = (UnityEngine.Color)new UnityEngine.Color32(0, 0, 0, 255);
             m_label_pts_title.shadow_offset = new UnityEngine.Vector2(0f, 1f);
             m_label_pts_title.show_text_outline = false;
            m_hbox_result_points.addWeight(m_label_pts_title, 1);
            m_label_pts_value = new UGUI_Label();
            m_hbox_result_points.addChild(m_label_pts_value);
             m_label_pts_value.m_name = "m_label_pts_value";
             m_label_pts_value.width_mode = ESizeMode.eWrap;
             m_label_pts_value.height_mode = ESizeMode.eWrap;
             m_label_pts_value.text = "1500";
             m_label_pts_value.text_horizontal_alignment = EPositioning.eCenter;
             m_label_pts_value.rich_text = false;
             m_label_pts_value.clip_text = false;
             m_label_pts_value.max_lines = 0;
             m_label_pts_value.font_name = "bebasneue";
             // At 36 this is the largest text in the tooltip.
             m_label_pts_value.font_size = 36;
             m_label_pts_value.font_style = UnityEngine.FontStyle.Normal;
             m_label_pts_value.content_color = UnityEngine.Color.white;
             m_label_pts_value.show_text_shadow = true;
             m_label_pts_value.shadow_color = (UnityEngine.Color)new UnityEngine.Color32(0, 0, 0, 255);
             m_label_pts_value.shadow_offset = new UnityEngine.Vector2(0f, -1f);
             m_label_pts_value.show_text_outline = false;
            m_hbox_result_points.addWeight(m_label_pts_value, 2);
            // Last child, added after the result row: a separator icon 2 high spanning the full
            // width, with its texture in eStretch mode.
            m_icon_separator = new UGUI_Icon();
            addChild(m_icon_separator);
             m_icon_separator.m_name = "m_icon_separator";
             m_icon_separator.percent_width = 100f;
             m_icon_separator.height = 2f;
             m_icon_separator.padding_left = 0f;
             m_icon_separator.padding_right = 0f;
             m_icon_separator.padding_top = 0f;
             m_icon_separator.padding_bottom = 0f;
             m_icon_separator.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator");
             m_icon_separator.mode = UGUI_Icon.EMode.eStretch;
            addWeight(m_icon_separator, 4);
        }

        // generated UI fields
        public UGUI_HBox m_hbox_base_points;
        /// <summary>
        /// Labels come in title/value pairs that belong to the HBox declared just before them; all
        /// are assigned only in createChildren.
        /// </summary>
        public UGUI_Label m_label_base_pts_title;
        public UGUI_Label m_label_base_pts_value;
        public UGUI_HBox m_hbox_damage_multiplier;
        public UGUI_Label m_label_damage_title;
        public UGUI_Label m_label_damage_value;
        public UGUI_HBox m_hbox_distance_multiplier;
        public UGUI_Label m_label_distance_title;
        public UGUI_Label m_label_distance_value;
        public UGUI_HBox m_hbox_result_points;
        public UGUI_Label m_label_pts_title;
        public UGUI_Label m_label_pts_value;
        /// <summary>
        /// The separator carries no text; only its texture, size and mode are set.
        /// </summary>
        public UGUI_Icon m_icon_separator;

        // generated decoration code
        private void decorateMe()
        {
        }
    }
}
