/*
 * Builds a small framed overlay that stacks a title label, a stretched separator image and a row
 * pairing a localized caption with a time label. The constructor fixes the position, the padding
 * and a 70-unit height, and lets the width follow the content. createChildren runs the base step
 * first, then decorateMe adds the white frame, then the children are built in the order they
 * appear from top to bottom. The label fields are public so other code can change their text after
 * creation, for example writing a new time into m_label_finish_seconds.
 */
using Model;
using SimpleGraphics;
using UGUI;
using UnityEngine;

namespace GameUI
{
    public class UGUI_ActiveTournamentMapOverlay : UGUI_VBox
    {
        /// <summary>
        /// Its text is a fixed literal, unlike the caption below, which comes from Common.GetText.
        /// </summary>
        public UGUI_Label m_label_title;
        public UGUI_Icon m_icon_separator;
        public UGUI_HBox m_hbox_to_finish;
        public UGUI_Label m_label_finish_text;
        /// <summary>
        /// Nothing in this class updates it after creation, so any live value has to be written
        /// through this field.
        /// </summary>
        public UGUI_Label m_label_finish_seconds;

        public UGUI_ActiveTournamentMapOverlay()
            : base()
        {
			this.x = 100f;
			this.y = 100f;
			// The width wraps the children, so a longer title or caption widens the whole frame;
			// only the height is fixed, at 70.
			this.width_mode = ESizeMode.eWrap;
			this.height = 70f;
			// The 8-unit side padding keeps the children inside the 6-unit frame edges set in
			// decorateMe.
			this.padding_left = 8f;
			this.padding_right = 8f;
			this.padding_top = 4f;
			this.padding_bottom = 5f;
        }

		public override void createChildren()
		{
	 		// The base step comes first; the frame and the children are attached only after it has
	 		// run.
	 		base.createChildren();

            // The frame is added before any child exists, so it does not depend on the children's
            // sizes at this point.
            this.decorateMe();

			this.m_label_title = new UGUI_Label();
			// Each child is attached with addChild before its properties are set, and every
			// element below keeps that same order.
			this.addChild(this.m_label_title);
			this.m_label_title.m_name = "m_label_title";
			this.m_label_title.width_mode = ESizeMode.eWrap;
			this.m_label_title.height_mode = ESizeMode.eWrap;
			this.m_label_title.text = "POLOWANIE NA KURCZAKA";
			this.m_label_title.text_horizontal_alignment = EPositioning.eCenter;
			this.m_label_title.rich_text = false;
			this.m_label_title.clip_text = false;
			this.m_label_title.max_lines = 0;
			this.m_label_title.font_name = "bebasneue";
			this.m_label_title.font_size = 18;
			this.m_label_title.font_style = FontStyle.Normal;
			this.m_label_title.content_color = new Color32(224, 243, 12, 255);
			this.m_label_title.show_text_shadow = false;
			this.m_label_title.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_title.shadow_offset = new Vector2(0f, 0f);
			this.m_label_title.show_text_outline = false;
			// The three rows of this box get weights 1, 2 and 3 through addWeight, in the order
			// they were added.
			this.addWeight(this.m_label_title, 1);

			this.m_icon_separator = new UGUI_Icon();
			this.addChild(this.m_icon_separator);
			this.m_icon_separator.m_name = "m_icon_separator";
			// The width is fixed at 166 while the height wraps, and eStretch mode scales the
			// separator image to fill that box.
			this.m_icon_separator.width = 166f;
			this.m_icon_separator.height_mode = ESizeMode.eWrap;
			// The texture comes from the textures manager with the standard UV rectangle, and
			// m_name repeats the path it was loaded from.
			this.m_icon_separator.icon_data = new IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/separator_header"),
				m_uv = IconData.RECT_STANDARD,
				m_name = "GUI_Elements/common_new/separator_header"
			};
			this.m_icon_separator.mode = UGUI_Icon.EMode.eStretch;
			this.addWeight(this.m_icon_separator, 2);

			this.m_hbox_to_finish = new UGUI_HBox();
			this.addChild(this.m_hbox_to_finish);
			this.m_hbox_to_finish.m_name = "m_hbox_to_finish";
			// With no padding or gaps, the caption and the time sit flush against each other, and
			// the row wraps both of them and is centred by auto_layout.
			this.m_hbox_to_finish.width_mode = ESizeMode.eWrap;
			this.m_hbox_to_finish.height_mode = ESizeMode.eWrap;
			this.m_hbox_to_finish.padding_left = 0f;
			this.m_hbox_to_finish.padding_right = 0f;
			this.m_hbox_to_finish.padding_top = 0f;
			this.m_hbox_to_finish.padding_bottom = 0f;
			this.m_hbox_to_finish.gaps = 0f;
			this.m_hbox_to_finish.auto_layout = EPositioning.eCenter;
			this.addWeight(this.m_hbox_to_finish, 3);

			this.m_label_finish_text = new UGUI_Label();
			// The caption is added to the row, not to this box, so it lines up horizontally with
			// the time label.
			this.m_hbox_to_finish.addChild(this.m_label_finish_text);
			this.m_label_finish_text.m_name = "m_label_finish_text";
			// The fixed 106-unit width does not change with the caption's length, unlike the
			// wrapping time label next to it.
			this.m_label_finish_text.width = 106f;
			this.m_label_finish_text.height_mode = ESizeMode.eWrap;
			// The text is looked up once, with no arguments, when the children are created;
			// nothing here refreshes it later.
			this.m_label_finish_text.text = Common.GetText("tournament.map.overlay.to.finish", null);
			this.m_label_finish_text.text_horizontal_alignment = EPositioning.eCenter;
			this.m_label_finish_text.rich_text = false;
			this.m_label_finish_text.font_name = "arial";
			this.m_label_finish_text.font_size = 13;
			this.m_label_finish_text.font_style = FontStyle.Normal;
			this.m_label_finish_text.content_color = new Color32(255, 255, 255, 255);
			this.m_label_finish_text.show_text_shadow = false;
			this.m_label_finish_text.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_finish_text.shadow_offset = new Vector2(0f, 0f);
			this.m_label_finish_text.show_text_outline = false;

			this.m_label_finish_seconds = new UGUI_Label();
			this.m_hbox_to_finish.addChild(this.m_label_finish_seconds);
			this.m_label_finish_seconds.m_name = "m_label_finish_seconds";
			// This label wraps its text, so the row grows when a longer time string is written
			// into it.
			this.m_label_finish_seconds.width_mode = ESizeMode.eWrap;
			this.m_label_finish_seconds.height_mode = ESizeMode.eWrap;
			this.m_label_finish_seconds.text = "00:23:33";
			this.m_label_finish_seconds.text_horizontal_alignment = EPositioning.eCenter;
			this.m_label_finish_seconds.rich_text = false;
			this.m_label_finish_seconds.clip_text = false;
			this.m_label_finish_seconds.max_lines = 0;
			this.m_label_finish_seconds.font_name = "bebasneue";
			this.m_label_finish_seconds.font_size = 18;
			this.m_label_finish_seconds.font_style = FontStyle.Normal;
			this.m_label_finish_seconds.content_color = new Color32(255, 255, 255, 255);
			this.m_label_finish_seconds.show_text_shadow = false;
			this.m_label_finish_seconds.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_finish_seconds.shadow_offset = new Vector2(0f, 0f);
			this.m_label_finish_seconds.show_text_outline = false;
			// Only the time label gets a weight in the row; the caption was added with no
			// addWeight call.
			this.m_hbox_to_finish.addWeight(this.m_label_finish_seconds, 2);
		}

        /// <summary>
        /// Adds a single white 3x3 frame bitmap whose size is set in percentage mode, so it follows
        /// the box when its wrapped width changes.
        /// </summary>
        void decorateMe()
        {
			UGUI_DisplayElement3x3Bitmap de_frame_white = new UGUI_DisplayElement3x3Bitmap();
			de_frame_white.m_state = string.Empty;
			de_frame_white.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/white_frame");
			// The 16×16 source is split with 6-unit insets on each side, which leaves a 4×4 centre
			// (16 − 6 − 6 = 4).
			de_frame_white.m_rectangle = new Rect(0f, 0f, 16f, 16f);
			de_frame_white.m_rule_h = EPositioning.eAbsolute;
			de_frame_white.m_rule_v = EPositioning.eAbsolute;
			de_frame_white.const_left = 6f;
			de_frame_white.const_right = 6f;
			de_frame_white.const_top = 6f;
			de_frame_white.const_bottom = 6f;
			de_frame_white.m_width_mode = ESizeMode.ePercentage;
			de_frame_white.m_height_mode = ESizeMode.ePercentage;
			de_frame_white.horizontal_tiling = false;
			de_frame_white.vertical_tiling = false;
            this.addDisplayElement(de_frame_white, false);
        }
    }            
}
