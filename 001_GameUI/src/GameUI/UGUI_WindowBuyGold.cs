/*
 * Builds the fixed layout of the gold shop window that UGUI_ViewBuyGold fills in. It is a
 * bitmap-framed panel with a title, an 890-wide horizontal box for the pack tiles and, under it, a
 * framed bottom strip holding the thank-you title, the description and a promotion clock. The
 * constructor fixes the window size and padding. createChildren creates each child, adds it to its
 * parent, styles it and then pins it with a relative-layout rule. The view subclass relies on
 * these public fields existing once base.createChildren returns, and chooses which bottom-strip
 * elements are visible.
 */
using UGUI;

namespace GameUI {
	public class UGUI_WindowBuyGold : UGUI_RelativeLayout {
		public UGUI_Label m_label_title;

		public UGUI_RelativeLayout m_layout_bottom;

		public UGUI_HBox m_hbox_goldpacks;

		public UGUI_Label m_label_thanks_title;

		public UGUI_Label m_label_thanks_description;

		public UGUI_BuyGoldPromotionClock m_promotion_clock;

		public override void createChildren() {
			base.createChildren();
			decorateMe();
			m_label_title = new UGUI_Label();
			addChild(m_label_title);
			m_label_title.m_name = "m_label_title";
			// Full width and 50 high, pinned to the top centre below; the hbox is placed at 60 so
			// it starts under the title.
			m_label_title.percent_width = 100f;
			m_label_title.height = 50f;
			m_label_title.text = Model.Common.GetText("buy.gold.title", null);
			m_label_title.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_title.rich_text = false;
			LHFonts.applyDefinition(m_label_title, LHFonts.Definition.BIG_TEXT_NEW);
			m_label_title.font_size = 36;
			// Tiles a pattern bitmap across the whole title area in both directions, from a 3x3
			// source rectangle.
			m_label_title.addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap {
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
				m_rectangle = new UnityEngine.Rect(0f, 0f, 3f, 3f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter,
				m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = true,
				vertical_tiling = true
			}, false);
			addRule(m_label_title, new UGUI.UGUI_RelativeLayout.RuleDescription {
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eTop,
				h_param = 0f,
				v_param = 0f
			});
			// The bottom strip has the same 890 width as the pack row and is anchored to the
			// bottom centre with a -10 offset.
			m_layout_bottom = new UGUI.UGUI_RelativeLayout();
			addChild(m_layout_bottom);
			m_layout_bottom.m_name = "m_layout_bottom";
			m_layout_bottom.width = 890f;
			m_layout_bottom.height = 104f;
			// Frame from a 16x16 source with 4-unit fixed edges, stretched to the strip's full
			// size without tiling.
			m_layout_bottom.addDisplayElement(new UGUI.UGUI_DisplayElement3x3Bitmap {
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_frame"),
				m_rectangle = new UnityEngine.Rect(0f, 0f, 16f, 16f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute,
				const_left = 4f,
				const_right = 4f,
				const_top = 4f,
				const_bottom = 4f,
				m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);
			addRule(m_layout_bottom, new UGUI.UGUI_RelativeLayout.RuleDescription {
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eBottom,
				h_param = 0f,
				v_param = -10f
			});
			// The title and description both wrap to their text and are centred horizontally, one
			// offset 20 from the strip's top and the other -22 from its bottom; UGUI_ViewBuyGold
			// shows them only when no promotion is running.
			m_label_thanks_title = new UGUI.UGUI_Label();
			m_layout_bottom.addChild(m_label_thanks_title);
			m_label_thanks_title.m_name = "m_label_thanks_title";
			m_label_thanks_title.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_thanks_title.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_thanks_title.text = Model.Common.GetText("payments.support.title", null);
			m_label_thanks_title.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_thanks_title.rich_text = false;
			LHFonts.applyDefinition(m_label_thanks_title, LHFonts.Definition.REGULAR_TEXT_ORANJ);
			m_label_thanks_title.font_size = 26;
			m_layout_bottom.addRule(m_label_thanks_title, new UGUI.UGUI_RelativeLayout.RuleDescription {
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eTop,
				h_param = 0f,
				v_param = 20f
			});
			m_label_thanks_description = new UGUI.UGUI_Label();
			m_layout_bottom.addChild(m_label_thanks_description);
			m_label_thanks_description.m_name = "m_label_thanks_description";
			m_label_thanks_description.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_thanks_description.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_thanks_description.text = Model.Common.GetText("payments.support.description", null);
			m_label_thanks_description.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_thanks_description.rich_text = false;
			LHFonts.applyDefinition(m_label_thanks_description, LHFonts.Definition.REGULAR_TEXT_MIDDLE);
			m_label_thanks_description.font_size = 14;
			m_layout_bottom.addRule(m_label_thanks_description, new UGUI.UGUI_RelativeLayout.RuleDescription {
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eBottom,
				h_param = 0f,
				v_param = -22f
			});
			// The clock sits in the same strip as the thank-you labels, centred with a 3-unit
			// vertical offset; the view shows either the clock or the labels.
			m_promotion_clock = new UGUI_BuyGoldPromotionClock();
			m_layout_bottom.addChild(m_promotion_clock);
			m_promotion_clock.m_name = "m_promotion_clock";
			m_layout_bottom.addRule(m_promotion_clock, new UGUI.UGUI_RelativeLayout.RuleDescription {
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 0f,
				v_param = 3f
			});
			// The pack row is an 890x364 HBox whose tiles are spaced 10 apart and centred as a
			// group; rebuildGoldPacks empties and refills it.
			m_hbox_goldpacks = new UGUI.UGUI_HBox();
			addChild(m_hbox_goldpacks);
			m_hbox_goldpacks.m_name = "m_hbox_goldpacks";
			m_hbox_goldpacks.width = 890f;
			m_hbox_goldpacks.height = 364f;
			m_hbox_goldpacks.gaps = 10f;
			m_hbox_goldpacks.auto_layout = UGUI.UGUI_Component.EPositioning.eCenter;
			addRule(m_hbox_goldpacks, new UGUI.UGUI_RelativeLayout.RuleDescription {
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eTop,
				h_param = 0f,
				v_param = 60f
			});
		}

		/// <summary>
		/// Draws the window background as a 3x3 frame from a 40x40 source with 10-unit fixed edges,
		/// sized to the whole window.
		/// </summary>
		private void decorateMe() {
			addDisplayElement(new UGUI.UGUI_DisplayElement3x3Bitmap {
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg"),
				m_rectangle = new UnityEngine.Rect(0f, 0f, 40f, 40f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter,
				const_left = 10f,
				const_right = 10f,
				const_top = 10f,
				const_bottom = 10f,
				m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);
		}

		/// <summary>
		/// 928 wide with 9 padding on each side leaves 910 inside, room for the 890-wide rows
		/// centred with 10 to spare on each side.
		/// </summary>
		public UGUI_WindowBuyGold() {
			width = 928f;
			height = 564f;
			padding_left = 9f;
			padding_right = 9f;
			padding_top = 9f;
			padding_bottom = 9f;
		}
	}
}
