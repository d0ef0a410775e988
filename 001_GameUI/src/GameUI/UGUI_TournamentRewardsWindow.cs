/*
 * Builds the tournament rewards window: a fixed 930×566 panel with 9-pixel padding and a
 * nine-slice frame. It holds a title, a description, a prize image at the top right, a header row
 * with position and reward columns, and a rankings scroll view at the bottom. Each child is
 * created, added, named and sized, then pinned by a relative-layout rule that gives its anchor and
 * offset. The header labels are pinned inside their own layout, not the window. decorateMe adds
 * the frame and two pattern bands at coordinates that match these offsets.
 */
using Model;
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_TournamentRewardsWindow : UGUI_RelativeLayout
	{
		/// <summary>
		/// The children are public fields that stay null until createChildren runs.
		/// </summary>
		public UGUI_ScrollViewRankings m_scroller;
		public UGUI_Icon m_icon_prize;
		public UGUI_Label m_label_title;
		public UGUI_Label m_label_description;
		public UGUI_RelativeLayout m_layout_headers;
		public UGUI_Label m_label_position;
		public UGUI_Label m_label_reward;

		public UGUI_TournamentRewardsWindow()
		{
			x = 10;
			y = 10;
			width = 930;
			height = 566;
			padding_left = 9;
			padding_right = 9;
			padding_top = 9;
			padding_bottom = 9;
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();

			m_scroller = new UGUI_ScrollViewRankings();
			addChild(m_scroller);
			m_scroller.m_name = "m_scroller";
			// 912 is the window width of 930 less the left and right padding of 9 each; the header
			// row and the pattern bands use the same width.
			m_scroller.width = 912;
			m_scroller.height = 358;
			// Centred horizontally and anchored to the bottom with no offset, so the 358-pixel
			// list sits in the lower part of the window.
			addRule(m_scroller, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eBottom,
				h_param = 0,
				v_param = 0,
			});

			m_icon_prize = new UGUI_Icon();
			addChild(m_icon_prize);
			m_icon_prize.m_name = "m_icon_prize";
			m_icon_prize.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_icon_prize.height_mode = UGUI_Component.ESizeMode.eWrap;
			// The icon data is built straight from the texture with the standard UV rectangle and
			// is named after its texture path.
			m_icon_prize.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/tournaments_new/tournaments_top_image"),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = "GUI_Elements/tournaments_new/tournaments_top_image",
			};
			// The image is shown in original mode and the icon wraps its content on both axes, so
			// its size follows the image.
			m_icon_prize.mode = UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_prize, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eRight,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0,
				v_param = 23,
			});

			m_label_title = new UGUI_Label();
			addChild(m_label_title);
			m_label_title.m_name = "m_label_title";
			m_label_title.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_title.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_title.text = Common.GetText("tournament.rewards.title");
			m_label_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_title.rich_text = false;
			// Font definition 2 is applied first and font_size is set afterwards, so 36 overrides
			// any size the definition sets.
			LHFonts.applyDefinition(m_label_title, 2);
			m_label_title.font_size = 36;
			addRule(m_label_title, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0,
				v_param = 0,
			});

			m_label_description = new UGUI_Label();
			addChild(m_label_description);
			m_label_description.m_name = "m_label_description";
			m_label_description.width = 460;
			m_label_description.height = 60;
			m_label_description.text = Common.GetText("tournament.rewards.description");
			m_label_description.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_description.rich_text = true;
			m_label_description.font_name = "arial";
			m_label_description.font_size = 14;
			m_label_description.font_style = FontStyle.Normal;
			m_label_description.content_color = new Color32(255, 255, 255, 255);
			m_label_description.show_text_shadow = false;
			m_label_description.shadow_color = new Color32(0, 0, 0, 255);
			m_label_description.shadow_offset = new Vector2(0, 0);
			m_label_description.show_text_outline = false;
			addRule(m_label_description, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0,
				v_param = 58,
			});

			m_layout_headers = new UGUI_RelativeLayout();
			addChild(m_layout_headers);
			m_layout_headers.m_name = "m_layout_headers";
			m_layout_headers.width = 912;
			m_layout_headers.height = 64;
			// The offset of 123 plus the 9-pixel top padding equals 132, the y of the second
			// pattern band in decorateMe, and both are 64 pixels tall.
			addRule(m_layout_headers, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0,
				v_param = 123,
			});

			m_label_position = new UGUI_Label();
			m_layout_headers.addChild(m_label_position);
			m_label_position.m_name = "m_label_position";
			m_label_position.width = 90;
			m_label_position.height = 64;
			m_label_position.max_width = 90;
			m_label_position.max_height = 60;
			m_label_position.text = Common.GetText("championship.ranking.header.position");
			m_label_position.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_position.rich_text = false;
			// Same order as the title: definition 2 first, then size 22.
			LHFonts.applyDefinition(m_label_position, 2);
			m_label_position.font_size = 22;
			m_layout_headers.addRule(m_label_position, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 0,
				v_param = 0,
			});

			m_label_reward = new UGUI_Label();
			m_layout_headers.addChild(m_label_reward);
			m_label_reward.m_name = "m_label_reward";
			m_label_reward.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_reward.height = 64;
			m_label_reward.max_height = 64;
			m_label_reward.text = Common.GetText("championship.ranking.header.reward");
			m_label_reward.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_reward.rich_text = false;
			m_label_reward.font_name = "bebasneue";
			m_label_reward.font_size = 22;
			m_label_reward.font_style = FontStyle.Normal;
			m_label_reward.content_color = new Color32(255, 255, 255, 255);
			m_label_reward.show_text_shadow = true;
			m_label_reward.shadow_color = new Color32(0, 0, 0, 255);
			m_label_reward.shadow_offset = new Vector2(0, -2);
			m_label_reward.show_text_outline = false;
			// Centred in the header row and shifted by 32 pixels on the horizontal axis, while the
			// position label sits at the row's left edge.
			m_layout_headers.addRule(m_label_reward, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 32,
				v_param = 0,
			});
		}

		private void decorateMe()
		{
			// Nine-slice background with fixed 9-pixel borders on every side, the same as the
			// window padding, using percentage sizing and no tiling.
			UGUI_DisplayElement3x3Bitmap uGUI_DisplayElement3x3Bitmap = new UGUI_DisplayElement3x3Bitmap();
			uGUI_DisplayElement3x3Bitmap.m_state = string.Empty;
			uGUI_DisplayElement3x3Bitmap.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg");
			uGUI_DisplayElement3x3Bitmap.m_rectangle = new Rect(0, 0, 256, 256);
			uGUI_DisplayElement3x3Bitmap.m_rule_h = UGUI_Component.EPositioning.eCenter;
			uGUI_DisplayElement3x3Bitmap.m_rule_v = UGUI_Component.EPositioning.eCenter;
			uGUI_DisplayElement3x3Bitmap.const_left = 9;
			uGUI_DisplayElement3x3Bitmap.const_right = 9;
			uGUI_DisplayElement3x3Bitmap.const_top = 9;
			uGUI_DisplayElement3x3Bitmap.const_bottom = 9;
			uGUI_DisplayElement3x3Bitmap.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
			uGUI_DisplayElement3x3Bitmap.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
			uGUI_DisplayElement3x3Bitmap.horizontal_tiling = false;
			uGUI_DisplayElement3x3Bitmap.vertical_tiling = false;
			addDisplayElement(uGUI_DisplayElement3x3Bitmap);

			// First pattern band, placed absolutely at (9, 9) with size 912×51 and tiled both
			// ways, across the top where the title and description sit.
			addDisplayElement(new UGUI_DisplayElementResizableBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
				m_rectangle = new Rect(9, 9, 912 ,51),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				m_width_mode = UGUI_Component.ESizeMode.eExplicit,
				m_height_mode = UGUI_Component.ESizeMode.eExplicit,
				horizontal_tiling = true,
				vertical_tiling = true,
			});

			// Second pattern band at (9, 132), 64 tall like the header row; unlike the first band
			// it uses wrap size modes.
			UGUI_DisplayElementResizableBitmap uGUI_DisplayElementResizableBitmap = new UGUI_DisplayElementResizableBitmap();
			uGUI_DisplayElementResizableBitmap.m_state = string.Empty;
			uGUI_DisplayElementResizableBitmap.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern");
			uGUI_DisplayElementResizableBitmap.m_rectangle = new Rect(9, 132, 912, 64);
			uGUI_DisplayElementResizableBitmap.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
			uGUI_DisplayElementResizableBitmap.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			uGUI_DisplayElementResizableBitmap.m_width_mode = UGUI_Component.ESizeMode.eWrap;
			uGUI_DisplayElementResizableBitmap.m_height_mode = UGUI_Component.ESizeMode.eWrap;
			uGUI_DisplayElementResizableBitmap.horizontal_tiling = true;
			uGUI_DisplayElementResizableBitmap.vertical_tiling = true;
			addDisplayElement(uGUI_DisplayElementResizableBitmap);
		}
	}
}
