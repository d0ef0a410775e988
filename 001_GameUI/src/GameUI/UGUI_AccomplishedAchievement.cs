/*
 * Builds the accomplished-achievement banner as a relative layout that uses wrap sizing on both
 * axes. createChildren first has decorateMe paint a background bitmap. It then adds three
 * decoration strips, a check-sign icon, a delayed achievement icon, a description label, a
 * localized header and a thin separator. Each child is pinned by a rule whose params are pixel
 * offsets from its anchor edge. Vertically, the header sits at 10, the separator at 38, the
 * description at 47 and the icons near the top.
 */
using UnityEngine;
using UGUI;
using SimpleGraphics;

namespace GameUI
{
	public class UGUI_AccomplishedAchievement : UGUI_RelativeLayout
	{
		public UGUI_Icon m_decoration_bronze;
		public UGUI_Icon m_decoration_silver;
		public UGUI_Icon m_decoration_gold;
		
		public UGUI_Icon m_icon_check_sign;
		public UGUI_DelayedIcon m_icon_achievement;
		public UGUI_Label m_achievement_description;
		public UGUI_Label m_label_header;
		public UGUI_Component m_horizontal_separaotr;
		
		public
		UGUI_AccomplishedAchievement()
		: base()
		{
			// Wrap on both axes replaces an explicit width and height, unlike the fixed 390x370
			// reward window.
			width_mode = ESizeMode.eWrap;
			height_mode = ESizeMode.eWrap;
		}
		
		public override void
		createChildren()
		{
			// Base children come first, then the background display element, then this banner's
			// own children.
			base.createChildren();
			
			decorateMe();
			
			// The bronze, silver and gold strips share the same 548x44 size and the same left/top
			// rule with zero offsets. As a result, all three occupy exactly the same area at the
			// top-left corner.
			m_decoration_bronze = new UGUI_Icon();
			addChild(m_decoration_bronze);
			m_decoration_bronze.m_name = "m_decoration_bronze";
				m_decoration_bronze.width = 548;
				m_decoration_bronze.height = 44;
				m_decoration_bronze.icon_data = new IconData(){m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/achievements/decoration_bronze"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/achievements/decoration_bronze"};
				m_decoration_bronze.mode = UGUI_Icon.EMode.eOriginal;
			addRule(m_decoration_bronze,new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 0, v_param = 0});

			m_decoration_silver = new UGUI_Icon();
			addChild(m_decoration_silver);
			m_decoration_silver.m_name = "m_decoration_silver";
				m_decoration_silver.width = 548;
				m_decoration_silver.height = 44;
				m_decoration_silver.icon_data = new IconData(){m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/achievements/decoration_silver"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/achievements/decoration_silver"};
				m_decoration_silver.mode = UGUI_Icon.EMode.eOriginal;
			addRule(m_decoration_silver,new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 0, v_param = 0});

			m_decoration_gold = new UGUI_Icon();
			addChild(m_decoration_gold);
			m_decoration_gold.m_name = "m_decoration_gold";
				m_decoration_gold.width = 548;
				m_decoration_gold.height = 44;
				m_decoration_gold.icon_data = new IconData(){m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/achievements/decoration_gold"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/achievements/decoration_gold"};
				m_decoration_gold.mode = UGUI_Icon.EMode.eOriginal;
			addRule(m_decoration_gold,new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 0, v_param = 0});
			
			m_icon_check_sign = new UGUI_Icon();
			addChild(m_icon_check_sign);
			m_icon_check_sign.m_name = "m_icon_check_sign";
				m_icon_check_sign.width = 38;
				m_icon_check_sign.height = 38;
				m_icon_check_sign.icon_data = new IconData(){m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/achievements/check_sign"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/achievements/check_sign"};
				m_icon_check_sign.mode = UGUI_Icon.EMode.eOriginal;
			// The check sign is the only child anchored to the right edge, with small offsets of
			// -2 horizontally and 3 vertically.
			addRule(m_icon_check_sign, new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eRight, v_rule = EPositioning.eTop, h_param = -2, v_param = 3});
			
			// The icon starts with the sample_avatar texture. At offset (4, 8) and 75 pixels tall,
			// it spans 8 to 83, inside the background band that runs from 5 to 87.
			m_icon_achievement = new UGUI_DelayedIcon();
			addChild(m_icon_achievement);
			m_icon_achievement.m_name = "m_icon_achievement";
				m_icon_achievement.width = 75;
				m_icon_achievement.height = 75;
				m_icon_achievement.icon_data = new IconData(){m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/achievements/sample_avatar"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/achievements/sample_avatar"};
				m_icon_achievement.mode = UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_achievement, new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 4, v_param = 8});

			m_achievement_description = new UGUI_Label();
			addChild(m_achievement_description);
			m_achievement_description.m_name = "m_achievement_description";
				// With clip_text on, text longer than the 380x30 box is cut off rather than
				// growing the label. The label is centred 47 pixels down, just under the separator
				// at 38.
				m_achievement_description.width = 380;
				m_achievement_description.height = 30;
				m_achievement_description.text = "KUPA KUPA SEKS SEKS KUPA KUPA SEKS SEKS KUPA KUPA SEKS SEKS KUPA KUPA SEKS SEK S KUPA KUPA SEKS SEKS KUPA KUPA SEKS SEKS ";
				m_achievement_description.text_horizontal_alignment = EPositioning.eCenter;
				m_achievement_description.rich_text = false;
				m_achievement_description.clip_text = true;
				m_achievement_description.max_lines = 0;
				m_achievement_description.font_name = "bebasneueCustom";
				m_achievement_description.font_size = 22;
				m_achievement_description.font_style = FontStyle.Normal;
			addRule(m_achievement_description, new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0, v_param = 47});	

			m_label_header = new UGUI_Label();
			addChild(m_label_header);
			m_label_header.m_name = "m_label_header";
				// The header text comes from a localization key. font_size is assigned after
				// LHFonts.applyDefinition, so 14 overrides any size the definition set.
				m_label_header.text = Model.Common.GetText("achievement.accomplished.header");
				m_label_header.text_horizontal_alignment = EPositioning.eCenter;
				m_label_header.rich_text = false;
				LHFonts.applyDefinition(m_label_header, LHFonts.E_ID.ACHIEVEMENTS_ACCOMPLISHED_HEADER);
				m_label_header.font_size = 14;
			addRule(m_label_header, new RuleDescription(){h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0, v_param = 10});
		
		//resizable bitmap horizontal_smooth_separator_3x1
			m_horizontal_separaotr = new UGUI_Component();
			// The separator is a component with no size of its own that carries one resizable
			// bitmap. That bitmap is 419x2 at an absolute offset of -188, and the component is
			// centred 38 pixels from the top.
			addChild(m_horizontal_separaotr);
			m_horizontal_separaotr.m_name = "m_horizontal_separaotr";
				m_horizontal_separaotr.addDisplayElement(
			  new UGUI_DisplayElementResizableBitmap()
			  {
						m_state = string.Empty,
						icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/achievements/horizontal_smooth_separator_3x1"),
						m_rectangle = new Rect(  - 188, 0, 419, 2),
						m_rule_h = EPositioning.eAbsolute,
						m_rule_v = EPositioning.eAbsolute,
						m_width_mode = ESizeMode.eWrap,
						m_height_mode = ESizeMode.eWrap,
						horizontal_tiling = false,
						vertical_tiling = false
				  }, false);
		  
			addRule(m_horizontal_separaotr, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0, v_param = 38 });
		}
		
		void decorateMe()
		{
			var bg = new UGUI_DisplayElementBitmap();
			bg.m_state = string.Empty;
				bg.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/achievements/background");
				// The background rectangle starts 5 pixels down and is 82 tall, so it covers 5 to
				// 87. Its 523-pixel width is narrower than the 548-pixel decoration strips.
				bg.m_rectangle = new Rect(0, 5, 523, 82);
				bg.m_rule_h = EPositioning.eAbsolute;
				bg.m_rule_v = EPositioning.eAbsolute;
			addDisplayElement(bg, false);
		}
	}
}
