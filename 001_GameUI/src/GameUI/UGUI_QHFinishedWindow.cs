/*
 * Builds a 930 by 568 vertical box window with 10-unit padding and a 3x3 bitmap background. Its
 * children, added in order, are a quest description widget, a large red result label, an info
 * label framed by separator bitmaps, and a full-size relative layout. That layout centers an
 * auto-sizing horizontal box for rewards. Both labels get their text by passing fixed strings to
 * Model.Common.GetText. The rewards box is left empty here and is exposed through the public
 * m_rewards_box field.
 */
namespace GameUI
{
	using UGUI;
	using Model;
	using UnityEngine;
	
	// Window
	public class UGUI_QHFinishedWindow : UGUI_VBox
	{
		public UGUI_QuestDescriptionDisplayWidgetWithLogic m_quest_desc;
		public UGUI_Label m_result_label;
		public UGUI_Label m_info_label;
		public UGUI_RelativeLayout m_rewards_meta_box;
		public UGUI_HBox m_rewards_box;
		
		public UGUI_QHFinishedWindow()
		{
			this.x = 0f;
			this.y = 0f;
			this.width = 930f;
			this.height = 568f;
			this.padding_left = 10f;
			this.padding_right = 10f;
			this.padding_top = 10f;
			this.padding_bottom = 10f;
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			
			// This is the first child of the vertical box and is created with its default settings
			// only.
			this.m_quest_desc = new UGUI_QuestDescriptionDisplayWidgetWithLogic();
			this.addChild(this.m_quest_desc);
			this.m_quest_desc.m_name = "m_quest_desc";
			
			this.m_result_label = new UGUI_Label();
			this.addChild(this.m_result_label);
			this.m_result_label.m_name = "m_result_label";
			this.m_result_label.x = 0f;
			this.m_result_label.y = 0f;
			// The label is full width with a fixed 160 height and 15 top padding for its size-120
			// caption, drawn in red (255, 32, 20).
			this.m_result_label.percent_width = 100f;
			this.m_result_label.height = 160f;
			this.m_result_label.padding_left = 0f;
			this.m_result_label.padding_right = 0f;
			this.m_result_label.padding_top = 15f;
			this.m_result_label.padding_bottom = 0f;
			this.m_result_label.text = Model.Common.GetText("zly napis", null);
			this.m_result_label.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			this.m_result_label.rich_text = false;
			this.m_result_label.font_name = "bebasneue";
			this.m_result_label.font_size = 120;
			this.m_result_label.font_style = FontStyle.Normal;
			this.m_result_label.content_color = new Color32(255, 32, 20, 255);
			this.m_result_label.show_text_shadow = false;
			this.m_result_label.shadow_color = new Color32(0, 0, 0, 255);
			this.m_result_label.shadow_offset = new Vector2(0f, 0f);
			this.m_result_label.show_text_outline = false;
			
			this.m_info_label = new UGUI_Label();
			this.addChild(this.m_info_label);
			this.m_info_label.m_name = "m_info_label";
			this.m_info_label.x = 0f;
			this.m_info_label.y = 0f;
			// The label is full width with a fixed 43 height, padded 3 from the top. The separator
			// art below is attached to this label, not to the window.
			this.m_info_label.percent_width = 100f;
			this.m_info_label.height = 43f;
			this.m_info_label.padding_left = 0f;
			this.m_info_label.padding_right = 0f;
			this.m_info_label.padding_top = 3f;
			this.m_info_label.padding_bottom = 0f;
			this.m_info_label.text = Model.Common.GetText("możesz łaskawie zachować postęp", null);
			this.m_info_label.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			this.m_info_label.rich_text = false;
			this.m_info_label.font_name = "bebasneue";
			this.m_info_label.font_size = 26;
			this.m_info_label.font_style = FontStyle.Normal;
			this.m_info_label.content_color = new Color32(255, 255, 255, 255);
			this.m_info_label.show_text_shadow = false;
			this.m_info_label.shadow_color = new Color32(0, 0, 0, 255);
			this.m_info_label.shadow_offset = new Vector2(0f, 0f);
			this.m_info_label.show_text_outline = false;
			// The top and bottom separators share one texture, a 2 by 2 rectangle, percentage
			// width and wrap height. Their vertical rule pins one to the label's top edge and the
			// other to its bottom edge.
			UGUI.UGUI_DisplayElementResizableBitmap bitmapTOP = new UGUI.UGUI_DisplayElementResizableBitmap();
			bitmapTOP.m_state = string.Empty;
			bitmapTOP.icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get("GUI_Elements/common_new/separator");
			bitmapTOP.m_rectangle = new Rect(0f, 0f, 2f, 2f);
			bitmapTOP.m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter;
			bitmapTOP.m_rule_v = UGUI.UGUI_Component.EPositioning.eTop;
			bitmapTOP.m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			bitmapTOP.m_height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			bitmapTOP.horizontal_tiling = false;
			bitmapTOP.vertical_tiling = false;
			this.m_info_label.addDisplayElement(bitmapTOP, false);
			UGUI.UGUI_DisplayElementResizableBitmap bitmapBOTTOM = new UGUI.UGUI_DisplayElementResizableBitmap();
			bitmapBOTTOM.m_state = string.Empty;
			bitmapBOTTOM.icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get("GUI_Elements/common_new/separator");
			bitmapBOTTOM.m_rectangle = new Rect(0f, 0f, 2f, 2f);
			bitmapBOTTOM.m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter;
			bitmapBOTTOM.m_rule_v = UGUI.UGUI_Component.EPositioning.eBottom;
			bitmapBOTTOM.m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			bitmapBOTTOM.m_height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			bitmapBOTTOM.horizontal_tiling = false;
			bitmapBOTTOM.vertical_tiling = false;
			this.m_info_label.addDisplayElement(bitmapBOTTOM, false);
			// A third element, with its own decoration texture and rectangle, is placed at the
			// label's bottom center and has no size modes set.
			this.m_info_label.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap{m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get("GUI_Elements/common_new/separator_decoration"), m_rectangle = new Rect(0f, 9f, 17f, 9f), m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI.UGUI_Component.EPositioning.eBottom}, false);
			
			this.m_rewards_meta_box = new UGUI_RelativeLayout();
			this.addChild(this.m_rewards_meta_box);
			this.m_rewards_meta_box.m_name = "m_rewards_meta_box";
			// x and y are set to 100, but the percent width and height of 100 size this layout
			// relative to its parent.
			this.m_rewards_meta_box.x = 100f;
			this.m_rewards_meta_box.y = 100f;
			this.m_rewards_meta_box.percent_width = 100f;
			this.m_rewards_meta_box.percent_height = 100f;
			
			this.m_rewards_box = new UGUI_HBox();
			this.m_rewards_meta_box.addChild(this.m_rewards_box);
			this.m_rewards_box.m_name = "m_rewards_box";
			this.m_rewards_box.x = 0f;
			this.m_rewards_box.y = 0f;
			this.m_rewards_box.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_rewards_box.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			// The rewards box is centered both ways inside the meta box, so items added to
			// m_rewards_box stay centered as the box wraps to their size.
			this.m_rewards_meta_box.addRule(this.m_rewards_box, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eCenter, v_rule=UGUI.UGUI_Component.EPositioning.eCenter, h_param=0f, v_param=0f});
			
		}

		private void decorateMe()
		{
			// This background is attached to the window itself before any child is added.
			// Percentage sizing in both directions stretches the 256 by 256 texture to the window.
			// Its 10-unit const values on each side equal the window's 10-unit padding.
			UGUI.UGUI_DisplayElement3x3Bitmap bitmapBG = new UGUI.UGUI_DisplayElement3x3Bitmap();
			bitmapBG.m_state = string.Empty;
			bitmapBG.icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get("GUI_Elements/common_new/window_bg");
			bitmapBG.m_rectangle = new Rect(0f, 0f, 256f, 256f);
			bitmapBG.m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter;
			bitmapBG.m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter;
			bitmapBG.const_left = 10f;
			bitmapBG.const_right = 10f;
			bitmapBG.const_top = 10f;
			bitmapBG.const_bottom = 10f;
			bitmapBG.m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			bitmapBG.m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			bitmapBG.horizontal_tiling = false;
			bitmapBG.vertical_tiling = false;
			this.addDisplayElement(bitmapBG, false);
		}
	}
}
