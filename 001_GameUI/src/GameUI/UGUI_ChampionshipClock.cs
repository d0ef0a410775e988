/*
 * Builds a fixed-size countdown panel with a framed background, an orange title label carrying a
 * clock icon on the left, and a right-hand horizontal box of four day, hour, minute and second
 * groups. Each group is its own horizontal box pairing a white number label with a grey unit
 * label, whose text comes from Model.Common.GetText. The constructor sets only the starting 256×60
 * rectangle, and all children are built in createChildren. That method runs the base version, then
 * decorateMe, then the children, so the frame is added before any child. The number labels are
 * public fields, so code holding the clock can write their text directly.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	public class UGUI_ChampionshipClock : UGUI_RelativeLayout
	{
		public UGUI_Label m_label_title;
		public UGUI_HBox m_hbox_time;
		public UGUI_HBox m_hbox_days;
		public UGUI_HBox m_hbox_hours;
		public UGUI_HBox m_hbox_minutes;
		public UGUI_HBox m_hbox_seconds;
		public UGUI_Label m_label_days;
		public UGUI_Label m_label_sign_days;
		public UGUI_Label m_label_hours;
		public UGUI_Label m_label_sign_hours;
		public UGUI_Label m_label_minutes;
		public UGUI_Label m_label_sign_minutes;
		public UGUI_Label m_label_seconds;
		public UGUI_Label m_label_sign_seconds;
		/// <summary>
		/// Sets the panel's starting position (100, 100) and its 256×60 size. The rules in
		/// createChildren then place the title and the time box inside this area, 9 px from the
		/// left edge and 12 px from the right edge.
		/// </summary>
		public UGUI_ChampionshipClock()
		{
			x = 100;
			y = 100;
			width = 256;
			height = 60;
		}
		/// <summary>
		/// Children are built in a fixed order: the title, then the time box, then the days, hours,
		/// minutes and seconds groups. Changing the order of the addChild calls on m_hbox_time
		/// changes the order in which the groups are handed to that box.
		/// </summary>
		public override void createChildren()
		{
			// The base layout is set up first, so this layout is ready before decorateMe and the
			// addChild calls below use it.
			base.createChildren();
			decorateMe();
			// The title's width wraps to its text. padding_left of 31 leaves room for the
			// 25-px-wide clock icon added below at rectangle x 0, so 31 − 25 = 6 px remain between
			// the icon and the first letter.
			m_label_title = new UGUI_Label();
			addChild(m_label_title);
			m_label_title.m_name = "m_label_title";
			m_label_title.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_title.height = 50;
			m_label_title.padding_left = 31;
			m_label_title.padding_right = 0;
			m_label_title.padding_top = 0;
			m_label_title.padding_bottom = 0;
			// The title is a literal string, unlike the unit signs below, which are looked up
			// through Model.Common.GetText keys.
			m_label_title.text = "DO KOŃCA:";
			m_label_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_title.rich_text = false;
			m_label_title.clip_text = false;
			m_label_title.max_lines = 0;
			m_label_title.font_name = "bebasneue";
			m_label_title.font_size = 22;
			m_label_title.font_style = FontStyle.Normal;
			m_label_title.content_color = new Color32(255, 167, 0, 255);
			m_label_title.show_text_shadow = false;
			m_label_title.shadow_color = new Color32(0, 0, 0, 255);
			m_label_title.shadow_offset = new Vector2(0, 0);
			m_label_title.show_text_outline = false;
			// The icon is a display element of the title label itself, anchored left and centred
			// vertically. That is why the label's own left padding, not a separate child, keeps
			// the text clear of it.
			m_label_title.addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/championship/championship_time_icon"),
				m_rectangle = new Rect(0, -1, 25, 25),
				m_rule_h = UGUI_Component.EPositioning.eLeft,
				m_rule_v = UGUI_Component.EPositioning.eCenter,
			}
			, false);
			// Pins the title 9 px in from the panel's left edge and centres it vertically in the
			// 60 px height.
			addRule(m_label_title, new RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 9,
				v_param = 0,
			}
			);
			// The container for the four time groups. Its width wraps to the groups and its height
			// is fixed at 20.
			m_hbox_time = new UGUI_HBox();
			addChild(m_hbox_time);
			m_hbox_time.m_name = "m_hbox_time";
			m_hbox_time.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_hbox_time.height = 20;
			m_hbox_time.padding_left = 0;
			m_hbox_time.padding_right = 0;
			m_hbox_time.padding_top = 0;
			m_hbox_time.padding_bottom = 0;
			// 5 px here between groups, against −4 inside each group, keeps each number closer to
			// its own unit than to the next group.
			m_hbox_time.gaps = 5;
			m_hbox_time.auto_layout = UGUI_Component.EPositioning.eCenter;
			// Anchors the time box to the panel's right side with h_param −12, so its width grows
			// leftward from there as the group widths change.
			addRule(m_hbox_time, new RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eRight,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = -12,
				v_param = 0,
			}
			);
			// The days group. Both its width and height wrap to its two labels, and it uses the
			// negative gap described above.
			m_hbox_days = new UGUI_HBox();
			m_hbox_time.addChild(m_hbox_days);
			m_hbox_days.m_name = "m_hbox_days";
			m_hbox_days.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_hbox_days.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_hbox_days.padding_left = 0;
			m_hbox_days.padding_right = 0;
			m_hbox_days.padding_top = 0;
			m_hbox_days.padding_bottom = 0;
			m_hbox_days.gaps = -4;
			m_hbox_days.auto_layout = UGUI_Component.EPositioning.eCenter;
			// Group weights passed to m_hbox_time run 1, 2, 3, 4 for days, hours, minutes and
			// seconds. Inside the groups, label weights continue one sequence from 1 to 8.
			m_hbox_time.addWeight(m_hbox_days, 1);
			// Number label: white, right-aligned, height 30, with wrapping width, so its width
			// follows whatever digits are written to text. It starts with the text "1".
			m_label_days = new UGUI_Label();
			m_hbox_days.addChild(m_label_days);
			m_label_days.m_name = "m_label_days";
			m_label_days.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_days.height = 30;
			m_label_days.text = "1";
			m_label_days.text_horizontal_alignment = UGUI_Component.EPositioning.eRight;
			m_label_days.rich_text = false;
			m_label_days.clip_text = false;
			m_label_days.max_lines = 0;
			m_label_days.font_name = "bebasneue";
			m_label_days.font_size = 22;
			m_label_days.font_style = FontStyle.Normal;
			m_label_days.content_color = new Color32(255, 255, 255, 255);
			m_label_days.show_text_shadow = false;
			m_label_days.shadow_color = new Color32(0, 0, 0, 255);
			m_label_days.shadow_offset = new Vector2(0, 0);
			m_label_days.show_text_outline = false;
			m_hbox_days.addWeight(m_label_days, 1);
			// Unit label: grey (113, 113, 113), centred text. Unlike the number labels, it leaves
			// clip_text and max_lines unset. It also sets x and y to 100 even though it is placed
			// inside an HBox.
			m_label_sign_days = new UGUI_Label();
			m_hbox_days.addChild(m_label_sign_days);
			m_label_sign_days.m_name = "m_label_sign_days";
			m_label_sign_days.x = 100;
			m_label_sign_days.y = 100;
			m_label_sign_days.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_sign_days.height = 30;
			// The unit text is looked up by key at creation time, so it is read once, when
			// createChildren runs.
			m_label_sign_days.text = Model.Common.GetText("time.days");
			m_label_sign_days.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_sign_days.rich_text = false;
			m_label_sign_days.font_name = "bebasneue";
			m_label_sign_days.font_size = 22;
			m_label_sign_days.font_style = FontStyle.Normal;
			m_label_sign_days.content_color = new Color32(113, 113, 113, 255);
			m_label_sign_days.show_text_shadow = false;
			m_label_sign_days.shadow_color = new Color32(0, 0, 0, 255);
			m_label_sign_days.shadow_offset = new Vector2(0, 0);
			m_label_sign_days.show_text_outline = false;
			m_hbox_days.addWeight(m_label_sign_days, 2);
			// Hours group, built the same way as the days group, with group weight 2 and label
			// weights 3 and 4.
			m_hbox_hours = new UGUI_HBox();
			m_hbox_time.addChild(m_hbox_hours);
			m_hbox_hours.m_name = "m_hbox_hours";
			m_hbox_hours.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_hbox_hours.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_hbox_hours.padding_left = 0;
			m_hbox_hours.padding_right = 0;
			m_hbox_hours.padding_top = 0;
			m_hbox_hours.padding_bottom = 0;
			m_hbox_hours.gaps = -4;
			m_hbox_hours.auto_layout = UGUI_Component.EPositioning.eCenter;
			m_hbox_time.addWeight(m_hbox_hours, 2);
			m_label_hours = new UGUI_Label();
			m_hbox_hours.addChild(m_label_hours);
			m_label_hours.m_name = "m_label_hours";
			m_label_hours.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_hours.height = 30;
			m_label_hours.text = "14";
			m_label_hours.text_horizontal_alignment = UGUI_Component.EPositioning.eRight;
			m_label_hours.rich_text = false;
			m_label_hours.clip_text = false;
			m_label_hours.max_lines = 0;
			m_label_hours.font_name = "bebasneue";
			m_label_hours.font_size = 22;
			m_label_hours.font_style = FontStyle.Normal;
			m_label_hours.content_color = new Color32(255, 255, 255, 255);
			m_label_hours.show_text_shadow = false;
			m_label_hours.shadow_color = new Color32(0, 0, 0, 255);
			m_label_hours.shadow_offset = new Vector2(0, 0);
			m_label_hours.show_text_outline = false;
			m_hbox_hours.addWeight(m_label_hours, 3);
			m_label_sign_hours = new UGUI_Label();
			m_hbox_hours.addChild(m_label_sign_hours);
			m_label_sign_hours.m_name = "m_label_sign_hours";
			m_label_sign_hours.x = 100;
			m_label_sign_hours.y = 100;
			m_label_sign_hours.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_sign_hours.height = 30;
			m_label_sign_hours.text = Model.Common.GetText("time.hours");
			m_label_sign_hours.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_sign_hours.rich_text = false;
			m_label_sign_hours.font_name = "bebasneue";
			m_label_sign_hours.font_size = 22;
			m_label_sign_hours.font_style = FontStyle.Normal;
			m_label_sign_hours.content_color = new Color32(113, 113, 113, 255);
			m_label_sign_hours.show_text_shadow = false;
			m_label_sign_hours.shadow_color = new Color32(0, 0, 0, 255);
			m_label_sign_hours.shadow_offset = new Vector2(0, 0);
			m_label_sign_hours.show_text_outline = false;
			m_hbox_hours.addWeight(m_label_sign_hours, 4);
			// Minutes group, built the same way, with group weight 3 and label weights 5 and 6.
			m_hbox_minutes = new UGUI_HBox();
			m_hbox_time.addChild(m_hbox_minutes);
			m_hbox_minutes.m_name = "m_hbox_minutes";
			m_hbox_minutes.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_hbox_minutes.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_hbox_minutes.padding_left = 0;
			m_hbox_minutes.padding_right = 0;
			m_hbox_minutes.padding_top = 0;
			m_hbox_minutes.padding_bottom = 0;
			m_hbox_minutes.gaps = -4;
			m_hbox_minutes.auto_layout = UGUI_Component.EPositioning.eCenter;
			m_hbox_time.addWeight(m_hbox_minutes, 3);
			m_label_minutes = new UGUI_Label();
			m_hbox_minutes.addChild(m_label_minutes);
			m_label_minutes.m_name = "m_label_minutes";
			m_label_minutes.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_minutes.height = 30;
			m_label_minutes.text = "24";
			m_label_minutes.text_horizontal_alignment = UGUI_Component.EPositioning.eRight;
			m_label_minutes.rich_text = false;
			m_label_minutes.clip_text = false;
			m_label_minutes.max_lines = 0;
			m_label_minutes.font_name = "bebasneue";
			m_label_minutes.font_size = 22;
			m_label_minutes.font_style = FontStyle.Normal;
			m_label_minutes.content_color = new Color32(255, 255, 255, 255);
			m_label_minutes.show_text_shadow = false;
			m_label_minutes.shadow_color = new Color32(0, 0, 0, 255);
			m_label_minutes.shadow_offset = new Vector2(0, 0);
			m_label_minutes.show_text_outline = false;
			m_hbox_minutes.addWeight(m_label_minutes, 5);
			m_label_sign_minutes = new UGUI_Label();
			m_hbox_minutes.addChild(m_label_sign_minutes);
			m_label_sign_minutes.m_name = "m_label_sign_minutes";
			m_label_sign_minutes.x = 100;
			m_label_sign_minutes.y = 100;
			m_label_sign_minutes.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_sign_minutes.height = 30;
			m_label_sign_minutes.text = Model.Common.GetText("time.minutes");
			m_label_sign_minutes.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_sign_minutes.rich_text = false;
			m_label_sign_minutes.font_name = "bebasneue";
			m_label_sign_minutes.font_size = 22;
			m_label_sign_minutes.font_style = FontStyle.Normal;
			m_label_sign_minutes.content_color = new Color32(113, 113, 113, 255);
			m_label_sign_minutes.show_text_shadow = false;
			m_label_sign_minutes.shadow_color = new Color32(0, 0, 0, 255);
			m_label_sign_minutes.shadow_offset = new Vector2(0, 0);
			m_label_sign_minutes.show_text_outline = false;
			m_hbox_minutes.addWeight(m_label_sign_minutes, 6);
			// Seconds group, built the same way, with group weight 4 and label weights 7 and 8.
			m_hbox_seconds = new UGUI_HBox();
			m_hbox_time.addChild(m_hbox_seconds);
			m_hbox_seconds.m_name = "m_hbox_seconds";
			m_hbox_seconds.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_hbox_seconds.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_hbox_seconds.padding_left = 0;
			m_hbox_seconds.padding_right = 0;
			m_hbox_seconds.padding_top = 0;
			m_hbox_seconds.padding_bottom = 0;
			m_hbox_seconds.gaps = -4;
			m_hbox_seconds.auto_layout = UGUI_Component.EPositioning.eCenter;
			m_hbox_time.addWeight(m_hbox_seconds, 4);
			m_label_seconds = new UGUI_Label();
			m_hbox_seconds.addChild(m_label_seconds);
			m_label_seconds.m_name = "m_label_seconds";
			// Unlike the other three number labels, this one has a fixed width of 20 instead of
			// wrap mode. Its width stays 20 whether it shows "59" or "9", while the days, hours
			// and minutes widths follow their text.
			m_label_seconds.width = 20;
			m_label_seconds.height = 30;
			m_label_seconds.text = "59";
			m_label_seconds.text_horizontal_alignment = UGUI_Component.EPositioning.eRight;
			m_label_seconds.rich_text = false;
			m_label_seconds.clip_text = false;
			m_label_seconds.max_lines = 0;
			m_label_seconds.font_name = "bebasneue";
			m_label_seconds.font_size = 22;
			m_label_seconds.font_style = FontStyle.Normal;
			m_label_seconds.content_color = new Color32(255, 255, 255, 255);
			m_label_seconds.show_text_shadow = false;
			m_label_seconds.shadow_color = new Color32(0, 0, 0, 255);
			m_label_seconds.shadow_offset = new Vector2(0, 0);
			m_label_seconds.show_text_outline = false;
			m_hbox_seconds.addWeight(m_label_seconds, 7);
			m_label_sign_seconds = new UGUI_Label();
			m_hbox_seconds.addChild(m_label_sign_seconds);
			m_label_sign_seconds.m_name = "m_label_sign_seconds";
			m_label_sign_seconds.x = 100;
			m_label_sign_seconds.y = 100;
			m_label_sign_seconds.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_sign_seconds.height = 30;
			m_label_sign_seconds.text = Model.Common.GetText("time.seconds");
			m_label_sign_seconds.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_sign_seconds.rich_text = false;
			m_label_sign_seconds.font_name = "bebasneue";
			m_label_sign_seconds.font_size = 22;
			m_label_sign_seconds.font_style = FontStyle.Normal;
			m_label_sign_seconds.content_color = new Color32(113, 113, 113, 255);
			m_label_sign_seconds.show_text_shadow = false;
			m_label_sign_seconds.shadow_color = new Color32(0, 0, 0, 255);
			m_label_sign_seconds.shadow_offset = new Vector2(0, 0);
			m_label_sign_seconds.show_text_outline = false;
			m_hbox_seconds.addWeight(m_label_sign_seconds, 8);
		}
		/// <summary>
		/// Adds the panel's stretchable frame. It is called from createChildren before any child is
		/// added.
		/// </summary>
		private void decorateMe()
		{
			UGUI_DisplayElement3x3Bitmap background = new UGUI_DisplayElement3x3Bitmap();
			background.m_state = string.Empty;
			background.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/championship/small_time_frame");
			// The frame's source rectangle is 8×8, and each const_ edge is 4. The left and right
			// borders together take 4 + 4 = 8 px, the full width, and the same holds for top and
			// bottom.
			background.m_rectangle = new Rect(0, 0, 8, 8);
			background.m_rule_h = UGUI_Component.EPositioning.eCenter;
			background.m_rule_v = UGUI_Component.EPositioning.eCenter;
			background.const_left = 4;
			background.const_right = 4;
			background.const_top = 4;
			background.const_bottom = 4;
			// The frame is sized by percentage instead of a fixed pixel size, with both tilings
			// off, so its border pieces are laid out from the 4-px edge values.
			background.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
			background.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
			background.horizontal_tiling = false;
			background.vertical_tiling = false;
			addDisplayElement(background, false);
		}
	}
}
