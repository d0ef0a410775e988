/*
 * Builds a 930 by 566 window that holds a title, a description fetched by key, a large image at
 * the top right and a rankings scroll view across the lower part. decorateMe runs before any child
 * is added and draws a nine-slice frame plus two tiled pattern strips behind the children. The
 * strips' positions are fixed numbers that line up with the title and description area. Every
 * child field stays null until createChildren runs, so code that fills the scroller or changes the
 * texts must come after that call.
 */
using UGUI;
using SimpleGraphics;
using UnityEngine;
using Model;

namespace GameUI
{
    public class UGUI_DownloadChampionshipWindow : UGUI_RelativeLayout
    {

		public UGUI_ScrollViewRankings m_scroller;
		public UGUI_Icon m_icon_prize;
		public UGUI_Label m_label_title;
		public UGUI_Label m_label_description;
		
		public UGUI_DownloadChampionshipWindow()
		{
			width = 930;
			height = 566;
			// A 9 px padding on each side leaves an inner width of 930 - 18 = 912, the width of
			// the scroller and of both pattern strips.
			padding_left = 9;
			padding_right = 9;
			padding_top = 9;
			padding_bottom = 9;
		}

		public override void createChildren()
		{
			base.createChildren();
			
			// --- populating layer decorateMe
			decorateMe();
			
			// --- populating layer main
			// m_scroller (UGUI_ScrollViewRankings)
			m_scroller = new UGUI_ScrollViewRankings();
			this.addChild(m_scroller);
			m_scroller.m_name = "m_scroller";
			m_scroller.width = 912;
			m_scroller.height = 358;
			// The scroller is anchored to the bottom with a height of 358. If the bottom padding
			// applies, its top sits at 566 - 9 - 358 = 199, just below the second pattern strip,
			// which ends at 132 + 64 = 196.
			addRule(m_scroller, new RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 0, v_param = 0 });
			
			// m_icon_prize (UGUI_Icon)
			m_icon_prize = new UGUI_Icon();
			this.addChild(m_icon_prize);
			m_icon_prize.m_name = "m_icon_prize";
			m_icon_prize.width_mode = ESizeMode.eWrap;
			m_icon_prize.height_mode = ESizeMode.eWrap;
			m_icon_prize.icon_data = new IconData { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/championship/championship_bg_image"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/championship/championship_bg_image" };
			// Original mode with wrapped width and height keeps the image at its texture size. The
			// rule pins it to the right edge, 32 px from the top.
			m_icon_prize.mode = UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_prize, new RuleDescription { h_rule = EPositioning.eRight, v_rule = EPositioning.eTop, h_param = 0, v_param = 32 });
			
			// m_label_title (UGUI_Label)
			m_label_title = new UGUI_Label();
			this.addChild(m_label_title);
			m_label_title.m_name = "m_label_title";
			m_label_title.width_mode = ESizeMode.eWrap;
			m_label_title.height_mode = ESizeMode.eWrap;
			m_label_title.text = @"MISTRZOSTWA";
			m_label_title.text_horizontal_alignment = EPositioning.eCenter;
			m_label_title.rich_text = false;
			m_label_title.clip_text = false;
			m_label_title.max_lines = 0;
			m_label_title.font_name = "bebasneue";
			m_label_title.font_size = 36;
			m_label_title.font_style = FontStyle.Normal;
			m_label_title.content_color = new Color32(0xff, 0xff, 0xff, 0xff);
			m_label_title.show_text_shadow = true;
			m_label_title.shadow_color = new Color32(0x00, 0x00, 0x00, 0xff);
			// A y offset of -2 displaces the shadow by 2 px vertically; this title is the only
			// label in these files with a shadow turned on.
			m_label_title.shadow_offset = new Vector2(0, -2);
			m_label_title.show_text_outline = false;
			addRule(m_label_title, new RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0, v_param = 0 });
			
			// m_label_description (UGUI_Label)
			m_label_description = new UGUI_Label();
			this.addChild(m_label_description);
			m_label_description.m_name = "m_label_description";
			m_label_description.width = 460;
			m_label_description.height = 60;
			m_label_description.text = Common.GetText("championship.window.wait.download");
			m_label_description.text_horizontal_alignment = EPositioning.eCenter;
			m_label_description.rich_text = false;
			m_label_description.font_name = "arial";
			m_label_description.font_size = 14;
			m_label_description.font_style = FontStyle.Normal;
			m_label_description.content_color = new Color32(0xff, 0xff, 0xff, 0xff);
			m_label_description.show_text_shadow = false;
			m_label_description.shadow_color = new Color32(0x00, 0x00, 0x00, 0xff);
			m_label_description.shadow_offset = new Vector2(0, 0);
			m_label_description.show_text_outline = false;
			// The 460 by 60 box starts 266 px from the left and 58 px from the top, just below the
			// first pattern strip, which spans y 9 to 60.
			addRule(m_label_description, new RuleDescription { h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 266, v_param = 58 });
		}


		private void decorateMe()
		{
			UGUI_DisplayElement3x3Bitmap _element1 = new UGUI_DisplayElement3x3Bitmap();
			_element1.m_state = string.Empty;
			_element1.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg");
			_element1.m_rectangle = new Rect(0, 0, 256, 256);
			_element1.m_rule_h = EPositioning.eCenter;
			_element1.m_rule_v = EPositioning.eCenter;
			// The 9 px fixed borders match the window padding. With percentage size modes and
			// tiling off, the middle of the 256 by 256 source is stretched to the window size
			// while the 9 px edges keep their size.
			_element1.const_left = 9;
			_element1.const_right = 9;
			_element1.const_top = 9;
			_element1.const_bottom = 9;
			_element1.m_width_mode = ESizeMode.ePercentage;
			_element1.m_height_mode = ESizeMode.ePercentage;
			_element1.horizontal_tiling = false;
			_element1.vertical_tiling = false;
			addDisplayElement(_element1);
			
			// A 912 by 51 tiled strip at (9, 9) sits inside the padding, behind the title.
			addDisplayElement(new UGUI_DisplayElementResizableBitmap { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"), m_rectangle = new Rect(9, 9, 912, 51), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eAbsolute, m_width_mode = ESizeMode.eExplicit, m_height_mode = ESizeMode.eExplicit, horizontal_tiling = true, vertical_tiling = true });
			
			UGUI_DisplayElementResizableBitmap _element3 = new UGUI_DisplayElementResizableBitmap();
			_element3.m_state = string.Empty;
			_element3.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern");
			_element3.m_rectangle = new Rect(9, 132, 912, 64);
			_element3.m_rule_h = EPositioning.eAbsolute;
			_element3.m_rule_v = EPositioning.eAbsolute;
			_element3.m_width_mode = ESizeMode.eWrap;
			_element3.m_height_mode = ESizeMode.eWrap;
			_element3.horizontal_tiling = true;
			_element3.vertical_tiling = true;
			addDisplayElement(_element3);
		}
    }
}
