/*
 * Builds a 930 by 566 championship rewards window as a relative layout with 9 pixels of padding on
 * every side. The layout has a title, a rich-text description, a prize image at the top right, and
 * a 64 high header row with position and reward labels. A 358 high rankings scroll view is
 * anchored to the bottom. decorateMe paints a 9-slice window background and two tiled pattern
 * bands behind the title area and the header row. The public fields let other code fill the
 * scroller and update the labels after createChildren.
 */
using UnityEngine;
using UGUI;
using Model;

namespace GameUI
{
	public class UGUI_ChampionshipRewardsWindow : UGUI_RelativeLayout
	{
		/// <summary>
		/// With 9 pixels of padding on each side, the inner width is 930 - 18 = 912. This matches
		/// the widths of the scroller, the header row and both pattern bands.
		/// </summary>
		public UGUI_ChampionshipRewardsWindow
			()
		{
			this.x = 10f;
			this.y = 10f;
			this.width = 930f;
			this.height = 566f;
			this.padding_left = 9f;
			this.padding_right = 9f;
			this.padding_top = 9f;
			this.padding_bottom = 9f;
		}
		
		/// <summary>
		/// decorateMe runs first so the background and bands exist before any child is added. Each
		/// child is then added, configured and given a rule on this layout. The two header labels
		/// are the exception: their rules go to m_layout_headers.
		/// </summary>
		public override void createChildren ()
		{
			base.createChildren ();
			this.decorateMe ();
			// The scroller is 912 by 358 and anchored bottom-center. With an inner height of 566 -
			// 18 = 548, it covers the lower 358 pixels of the window.
			this.m_scroller = new UGUI_ScrollViewRankings ();
			this.addChild (this.m_scroller);
			this.m_scroller.m_name = "m_scroller";
			this.m_scroller.width = 912f;
			this.m_scroller.height = 358f;
			UGUI_ScrollViewRankings uGUI_ScrollViewRankings = this.m_scroller;
			UGUI_RelativeLayout.RuleDescription ruleDescription = new UGUI_RelativeLayout.RuleDescription ();
			ruleDescription.h_rule = UGUI_Component.EPositioning.eCenter;
			ruleDescription.v_rule = UGUI_Component.EPositioning.eBottom;
			ruleDescription.h_param = 0f;
			ruleDescription.v_param = 0f;
			this.addRule (uGUI_ScrollViewRankings, ruleDescription);
			// The IconData is built directly from getTexture with the standard UV rect and the
			// same path as its name. Both sizes wrap the content, and the mode is eOriginal, so
			// the image is shown at its texture size. It is pinned to the top right, 32 pixels
			// down.
			this.m_icon_prize = new UGUI_Icon ();
			this.addChild (this.m_icon_prize);
			this.m_icon_prize.m_name = "m_icon_prize";
			this.m_icon_prize.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_icon_prize.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_icon_prize.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture ("GUI_Elements/championship/championship_bg_image"),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = "GUI_Elements/championship/championship_bg_image"
			};
			this.m_icon_prize.mode = UGUI_Icon.EMode.eOriginal;
			UGUI_Icon uGUI_Icon = this.m_icon_prize;
			UGUI_RelativeLayout.RuleDescription ruleDescription2 = new UGUI_RelativeLayout.RuleDescription ();
			ruleDescription2.h_rule = UGUI_Component.EPositioning.eRight;
			ruleDescription2.v_rule = UGUI_Component.EPositioning.eTop;
			ruleDescription2.h_param = 0f;
			ruleDescription2.v_param = 32f;
			this.addRule (uGUI_Icon, ruleDescription2);
			this.m_label_title = new UGUI_Label ();
			this.addChild (this.m_label_title);
			this.m_label_title.m_name = "m_label_title";
			this.m_label_title.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label_title.height_mode = UGUI_Component.ESizeMode.eWrap;
			// The title text is the localized "championship.rewards.title" string. It is centered
			// at the top with offset 0, where the first pattern band is painted.
			this.m_label_title.text = Common.GetText ("championship.rewards.title", null);
			this.m_label_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_title.rich_text = false;
			// font_size 36 is applied after definition 2, so it is the final size.
			LHFonts.applyDefinition (this.m_label_title, 2);
			this.m_label_title.font_size = 36;
			UGUI_Label uGUI_Label = this.m_label_title;
			UGUI_RelativeLayout.RuleDescription ruleDescription3 = new UGUI_RelativeLayout.RuleDescription ();
			ruleDescription3.h_rule = UGUI_Component.EPositioning.eCenter;
			ruleDescription3.v_rule = UGUI_Component.EPositioning.eTop;
			ruleDescription3.h_param = 0f;
			ruleDescription3.v_param = 0f;
			this.addRule (uGUI_Label, ruleDescription3);
			this.m_label_description = new UGUI_Label ();
			this.addChild (this.m_label_description);
			this.m_label_description.m_name = "m_label_description";
			this.m_label_description.width = 460f;
			this.m_label_description.height = 60f;
			// This is the only label here with rich_text enabled. It uses an explicit arial 14
			// font, white text, and no shadow or outline. It sits 58 pixels below the top, below
			// the title.
			this.m_label_description.text = Common.GetText ("championship.rewards.description", null);
			this.m_label_description.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_description.rich_text = true;
			this.m_label_description.font_name = "arial";
			this.m_label_description.font_size = 14;
			this.m_label_description.font_style = FontStyle.Normal;
			this.m_label_description.content_color = new Color32 (255, 255, 255, 255);
			this.m_label_description.show_text_shadow = false;
			this.m_label_description.shadow_color = new Color32 (0, 0, 0, 255);
			this.m_label_description.shadow_offset = new Vector2 (0f, 0f);
			this.m_label_description.show_text_outline = false;
			UGUI_Label uGUI_Label2 = this.m_label_description;
			UGUI_RelativeLayout.RuleDescription ruleDescription4 = new UGUI_RelativeLayout.RuleDescription ();
			ruleDescription4.h_rule = UGUI_Component.EPositioning.eCenter;
			ruleDescription4.v_rule = UGUI_Component.EPositioning.eTop;
			ruleDescription4.h_param = 0f;
			ruleDescription4.v_param = 58f;
			this.addRule (uGUI_Label2, ruleDescription4);
			// The header row is 912 by 64 and placed 123 pixels below the top. The second pattern
			// band starts at 9 + 123 = 132 in window coordinates, so it lines up behind this row.
			this.m_layout_headers = new UGUI_RelativeLayout ();
			this.addChild (this.m_layout_headers);
			this.m_layout_headers.m_name = "m_layout_headers";
			this.m_layout_headers.width = 912f;
			this.m_layout_headers.height = 64f;
			UGUI_RelativeLayout uGUI_RelativeLayout = this.m_layout_headers;
			UGUI_RelativeLayout.RuleDescription ruleDescription5 = new UGUI_RelativeLayout.RuleDescription ();
			ruleDescription5.h_rule = UGUI_Component.EPositioning.eCenter;
			ruleDescription5.v_rule = UGUI_Component.EPositioning.eTop;
			ruleDescription5.h_param = 0f;
			ruleDescription5.v_param = 123f;
			this.addRule (uGUI_RelativeLayout, ruleDescription5);
			// The 90 wide position header matches the 90 wide position column of each rewards
			// line.
			this.m_label_position = new UGUI_Label ();
			this.m_layout_headers.addChild (this.m_label_position);
			this.m_label_position.m_name = "m_label_position";
			this.m_label_position.width = 90f;
			this.m_label_position.height = 64f;
			this.m_label_position.max_width = 90f;
			this.m_label_position.max_height = 60f;
			this.m_label_position.text = Common.GetText ("championship.ranking.header.position", null);
			this.m_label_position.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_position.rich_text = false;
			LHFonts.applyDefinition (this.m_label_position, 2);
			this.m_label_position.font_size = 22;
			// The rule is added straight to m_layout_headers, not to this window, because the
			// label is that layout's child.
			this.m_layout_headers.addRule (this.m_label_position, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 0f,
				v_param = 0f
			});
			// The width wraps the text while the height is fixed at 64. The font, color and a
			// shadow offset of 0,-2 are set explicitly rather than through LHFonts.
			this.m_label_reward = new UGUI_Label ();
			this.m_layout_headers.addChild (this.m_label_reward);
			this.m_label_reward.m_name = "m_label_reward";
			this.m_label_reward.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label_reward.height = 64f;
			this.m_label_reward.max_height = 64f;
			this.m_label_reward.text = Common.GetText ("championship.ranking.header.reward", null);
			this.m_label_reward.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_reward.rich_text = false;
			this.m_label_reward.font_name = "bebasneue";
			this.m_label_reward.font_size = 22;
			this.m_label_reward.font_style = FontStyle.Normal;
			this.m_label_reward.content_color = new Color32 (255, 255, 255, 255);
			this.m_label_reward.show_text_shadow = true;
			this.m_label_reward.shadow_color = new Color32 (0, 0, 0, 255);
			this.m_label_reward.shadow_offset = new Vector2 (0f, -2f);
			this.m_label_reward.show_text_outline = false;
			UGUI_RelativeLayout uGUI_RelativeLayout2 = this.m_layout_headers;
			UGUI_Label label_reward = this.m_label_reward;
			UGUI_RelativeLayout.RuleDescription ruleDescription6 = new UGUI_RelativeLayout.RuleDescription ();
			ruleDescription6.h_rule = UGUI_Component.EPositioning.eCenter;
			ruleDescription6.v_rule = UGUI_Component.EPositioning.eCenter;
			// Centered with an extra horizontal offset of 32 inside the 912 wide header row.
			ruleDescription6.h_param = 32f;
			ruleDescription6.v_param = 0f;
			uGUI_RelativeLayout2.addRule (label_reward, ruleDescription6);
		}
		
		/// <summary>
		/// Paints three layers in order. The first is a 9-slice window background from a 256 by 256
		/// source with 9 pixel fixed borders and percentage sizing. Next comes a tiled pattern band
		/// at 9,9 of size 912 by 51 behind the title area. Last is a tiled band at 9,132 of size
		/// 912 by 64 behind the header row. The 9 pixel offsets match the window padding.
		/// </summary>
		private void decorateMe ()
		{
			UGUI_DisplayElement3x3Bitmap uGUI_DisplayElement3x3Bitmap = new UGUI_DisplayElement3x3Bitmap ();
			uGUI_DisplayElement3x3Bitmap.m_state = string.Empty;
			uGUI_DisplayElement3x3Bitmap.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/window_bg");
			uGUI_DisplayElement3x3Bitmap.m_rectangle = new Rect (0f, 0f, 256f, 256f);
			uGUI_DisplayElement3x3Bitmap.m_rule_h = UGUI_Component.EPositioning.eCenter;
			uGUI_DisplayElement3x3Bitmap.m_rule_v = UGUI_Component.EPositioning.eCenter;
			// The chained assignment sets all four border widths to 9.
			uGUI_DisplayElement3x3Bitmap.const_left = (uGUI_DisplayElement3x3Bitmap.const_right = (uGUI_DisplayElement3x3Bitmap.const_top = (uGUI_DisplayElement3x3Bitmap.const_bottom = 9f)));
			uGUI_DisplayElement3x3Bitmap.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
			uGUI_DisplayElement3x3Bitmap.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
			uGUI_DisplayElement3x3Bitmap.horizontal_tiling = false;
			uGUI_DisplayElement3x3Bitmap.vertical_tiling = false;
			this.addDisplayElement (uGUI_DisplayElement3x3Bitmap, false);
			this.addDisplayElement (new UGUI_DisplayElementResizableBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/pattern"),
				m_rectangle = new Rect (9f, 9f, 912f, 51f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				m_width_mode = UGUI_Component.ESizeMode.eExplicit,
				m_height_mode = UGUI_Component.ESizeMode.eExplicit,
				horizontal_tiling = true,
				vertical_tiling = true
			}, false);
			// This band has a 912 by 64 rectangle but uses wrapped width and height modes, unlike
			// the explicit modes of the band above.
			UGUI_DisplayElementResizableBitmap uGUI_DisplayElementResizableBitmap = new UGUI_DisplayElementResizableBitmap ();
			uGUI_DisplayElementResizableBitmap.m_state = string.Empty;
			uGUI_DisplayElementResizableBitmap.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/pattern");
			uGUI_DisplayElementResizableBitmap.m_rectangle = new Rect (9f, 132f, 912f, 64f);
			uGUI_DisplayElementResizableBitmap.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
			uGUI_DisplayElementResizableBitmap.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			uGUI_DisplayElementResizableBitmap.m_width_mode = UGUI_Component.ESizeMode.eWrap;
			uGUI_DisplayElementResizableBitmap.m_height_mode = UGUI_Component.ESizeMode.eWrap;
			uGUI_DisplayElementResizableBitmap.horizontal_tiling = true;
			uGUI_DisplayElementResizableBitmap.vertical_tiling = true;
			this.addDisplayElement (uGUI_DisplayElementResizableBitmap, false);
		}
		
		/// <summary>
		/// The rankings scroll view anchored at the bottom of the window.
		/// </summary>
		public UGUI_ScrollViewRankings m_scroller;
		
		public UGUI_Icon m_icon_prize;
		
		public UGUI_Label m_label_title;
		
		public UGUI_Label m_label_description;
		
		/// <summary>
		/// The header row container that holds m_label_position and m_label_reward.
		/// </summary>
		public UGUI_RelativeLayout m_layout_headers;
		
		public UGUI_Label m_label_position;
		
		public UGUI_Label m_label_reward;
	}
}
