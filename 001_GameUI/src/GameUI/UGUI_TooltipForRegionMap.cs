/*
 * Builds the region-map tooltip's visual tree: a vertical box, centered and sized to its content,
 * holding a top label, a middle label, a separator, a bottom label, a second separator, and a
 * horizontal row that pairs a ticket-count label with an icon loaded on demand. The constructor
 * sets only the outer box's sizing, padding and alignment. createChildren builds every child once
 * and stores each in a public field, so an owning component can later rewrite texts, visibility
 * and the icon path. The label texts assigned here stay on screen until an owner assigns new ones.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
    /// <summary>
    /// Holds no data logic of its own: every child is public and is driven from outside after
    /// createChildren has run.
    /// </summary>
    public class UGUI_TooltipForRegionMap : UGUI_VBox
    {
        /// <summary>
        /// These child references stay null until createChildren runs, so any code that reads them
        /// before that point gets null.
        /// </summary>
        public UGUI_Label m_label_top = null;
        public UGUI_Label m_label_middle = null;
        public UGUI_Icon m_icon_separator = null;
        public UGUI_Label m_label_bottom = null;

        public UGUI_Icon m_icon_separator_tickets = null;
        public UGUI_HBox m_tickets_label_and_icon = null;
        public UGUI_Label m_tickets_label = null;
        public UGUI_DelayedIcon m_tickets_icon = null;

        public UGUI_TooltipForRegionMap()
        {
            // Both axes use wrap mode, so the tooltip's size follows its children plus the 10/10
            // horizontal and 6/6 vertical padding set below, not a fixed size.
            width_mode = ESizeMode.eWrap;
            height_mode = ESizeMode.eWrap;

            padding_left = 10;
            padding_right = 10;
            padding_top = 6;
            padding_bottom = 6;

            // Children sit with no spacing between them. The two separator icons are what visually
            // split the sections.
            gaps = 0;
            auto_layout = EPositioning.eCenter;
        }

        public override void createChildren()
        {
            // The base box is set up before any child is added to it.
            base.createChildren();

            decorateMe();

            m_label_top = new UGUI_Label();
            addChild(m_label_top);
            m_label_top.m_name = "m_label_top";
            m_label_top.width_mode = ESizeMode.eWrap;
            // Top and middle labels have a fixed height of 23 but wrap in width, so longer text
            // widens the whole tooltip instead of adding lines.
            m_label_top.height = 23;
            m_label_top.text = "KONGO";
            m_label_top.text_horizontal_alignment = EPositioning.eCenter;
            m_label_top.rich_text = false;
            m_label_top.clip_text = false;
            m_label_top.max_lines = 0;
            m_label_top.font_name = "bebasneue";
            m_label_top.font_size = 20;
            m_label_top.font_style = FontStyle.Normal;
            m_label_top.content_color = new Color32(224, 243, 12, 255);
            m_label_top.show_text_shadow = false;
            m_label_top.shadow_color = new Color32(0, 0, 0, 255);
            m_label_top.shadow_offset = new Vector2(0, 0);
            m_label_top.show_text_outline = false;
            // Each child gets a weight right after it is added, and each child uses its own value.
            addWeight(m_label_top, 10);
            m_label_middle = new UGUI_Label();
            addChild(m_label_middle);
            m_label_middle.m_name = "m_label_middle";
            m_label_middle.width_mode = ESizeMode.eWrap;
            m_label_middle.height = 23;
            m_label_middle.text = "OBSZAR ZABLOKOWANY";
            m_label_middle.text_horizontal_alignment = EPositioning.eCenter;
            m_label_middle.rich_text = false;
            m_label_middle.clip_text = false;
            m_label_middle.max_lines = 0;
            m_label_middle.font_name = "bebasneue";
            m_label_middle.font_size = 20;
            m_label_middle.font_style = FontStyle.Normal;
            m_label_middle.content_color = new Color32(214, 81, 0, 255);
            m_label_middle.show_text_shadow = false;
            m_label_middle.shadow_color = new Color32(0, 0, 0, 255);
            m_label_middle.shadow_offset = new Vector2(0, 0);
            m_label_middle.show_text_outline = false;
            addWeight(m_label_middle, 20);
            m_icon_separator = new UGUI_Icon();
            addChild(m_icon_separator);
            m_icon_separator.m_name = "m_icon_separator";
            m_icon_separator.width = 150;
            m_icon_separator.height = 2;
            // The separator texture comes from the shared textures manager, so
            // UGUI_Manager.layout_manager must already exist when createChildren runs.
            m_icon_separator.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator");
            // Stretch mode makes the separator texture fill the 150 by 2 box, whatever the
            // texture's own size.
            m_icon_separator.mode = UGUI_Icon.EMode.eStretch;
            addWeight(m_icon_separator, 30);
            m_label_bottom = new UGUI_Label();
            addChild(m_label_bottom);
            m_label_bottom.m_name = "m_label_bottom";
            m_label_bottom.width_mode = ESizeMode.eWrap;
            // Unlike the top and middle labels, the bottom label also wraps in height, so a longer
            // description makes the tooltip taller.
            m_label_bottom.height_mode = ESizeMode.eWrap;
            m_label_bottom.text = "Wykonaj wszystkie zadania gdzies tam...";
            m_label_bottom.text_horizontal_alignment = EPositioning.eCenter;
            m_label_bottom.rich_text = false;
            m_label_bottom.clip_text = false;
            m_label_bottom.max_lines = 0;
            m_label_bottom.font_name = "arial";
            m_label_bottom.font_size = 13;
            m_label_bottom.font_style = FontStyle.Normal;
            m_label_bottom.content_color = new Color32(255, 255, 255, 255);
            m_label_bottom.show_text_shadow = false;
            m_label_bottom.shadow_color = new Color32(0, 0, 0, 255);
            m_label_bottom.shadow_offset = new Vector2(0, 0);
            m_label_bottom.show_text_outline = false;
            addWeight(m_label_bottom, 40);
            // This second separator belongs to the ticket section. The owning tooltip shows or
            // hides it together with the ticket row.
            m_icon_separator_tickets = new UGUI_Icon();
            addChild(m_icon_separator_tickets);
            m_icon_separator_tickets.m_name = "m_icon_separator_tickets";
            m_icon_separator_tickets.width = 150;
            m_icon_separator_tickets.height = 2;
            m_icon_separator_tickets.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator");
            m_icon_separator_tickets.mode = UGUI_Icon.EMode.eStretch;
            addWeight(m_icon_separator_tickets, 25);
            m_tickets_label_and_icon = new UGUI_HBox();
            addChild(m_tickets_label_and_icon);
            m_tickets_label_and_icon.m_name = "m_tickets_label_and_icon";
            m_tickets_label_and_icon.width_mode = ESizeMode.eWrap;
            m_tickets_label_and_icon.height_mode = ESizeMode.eWrap;
            m_tickets_label_and_icon.padding_left = 0;
            m_tickets_label_and_icon.padding_right = 0;
            // Negative top and bottom padding (-2 and -4) tighten the row vertically around its
            // 30-pixel icon.
            m_tickets_label_and_icon.padding_top = -2;
            m_tickets_label_and_icon.padding_bottom = -4;
            m_tickets_label_and_icon.gaps = 10;
            m_tickets_label_and_icon.auto_layout = EPositioning.eCenter;
            addWeight(m_tickets_label_and_icon, 28);
            m_tickets_label = new UGUI_Label();
            // The label and icon are added to the horizontal row, not to the tooltip, and are
            // weighted through the row's own addWeight.
            m_tickets_label_and_icon.addChild(m_tickets_label);
            m_tickets_label.m_name = "m_tickets_label";
            // The owner replaces this with a formatted owned-ticket count.
            m_tickets_label.text = "Posiadasz: 8";
            m_tickets_label.text_horizontal_alignment = EPositioning.eCenter;
            m_tickets_label.rich_text = false;
            m_tickets_label.clip_text = false;
            m_tickets_label.max_lines = 0;
            m_tickets_label.font_name = "arial";
            m_tickets_label.font_size = 13;
            m_tickets_label.font_style = FontStyle.Normal;
            m_tickets_label_and_icon.addWeight(m_tickets_label, 10);
            // No path is set here. The owner assigns the icon path later, and until then the 30 by
            // 30 slot holds no image.
            m_tickets_icon = new UGUI_DelayedIcon();
            m_tickets_label_and_icon.addChild(m_tickets_icon);
            m_tickets_icon.m_name = "m_tickets_icon";
            m_tickets_icon.width = 30;
            m_tickets_icon.height = 30;
            m_tickets_icon.mode = UGUI_Icon.EMode.eExpand;
            m_tickets_label_and_icon.addWeight(m_tickets_icon, 20);
        }

        private void decorateMe()
        {

        }
    }
}
