/*
 * Builds one 912 by 70 table row for an event. The row holds a result mark, a title, a medal head
 * and three reward cells, each pinned at a fixed left offset and vertically centered. decorateMe
 * first draws a full-width bottom line and three vertical dividers at absolute x positions, which
 * split the row into columns. The ok and fail marks share one position, and the bronze, silver and
 * gold heads share another, so as built each group overlaps in one spot. All child fields are
 * public and stay null until createChildren runs.
 */
using UnityEngine;

namespace GameUI
{
	public class UGUI_UnifiedFHEvent : UGUI.UGUI_RelativeLayout
	{
		public UGUI.UGUI_Icon m_icon_ok;
		public UGUI.UGUI_Icon m_icon_fail;
		public UGUI.UGUI_Label m_label_title;
		public UGUI.UGUI_Icon m_icon_bronze;
		public UGUI.UGUI_Icon m_icon_silver;
		public UGUI.UGUI_Icon m_icon_gold;
		public UGUI_ViewUnifiedFHEventReward m_reward_exp;
		public UGUI_ViewUnifiedFHEventReward m_reward_coins;
		public UGUI_ViewUnifiedFHEventReward m_reward_custom;

		/// <summary>
		/// The x and y are starting values. The 912 width is the same as the bottom separator that
		/// decorateMe draws.
		/// </summary>
		public UGUI_UnifiedFHEvent()
		{
			x = 100f;
			y = 100f;
			width = 912f;
			height = 70f;
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			m_icon_ok = new UGUI.UGUI_Icon();
			addChild(m_icon_ok);
			m_icon_ok.m_name = "m_icon_ok";
			m_icon_ok.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_ok.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			// The texture is fetched by path and wrapped in an IconData whose m_name repeats the
			// same path, with the standard UV rect. With eOriginal and wrapped size, the icon
			// keeps the texture's own size.
			m_icon_ok.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/summary_new/OK_m"),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = "GUI_Elements/summary_new/OK_m"
			};
			m_icon_ok.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			// Left 20 is shared with m_icon_fail below, so the two marks land in the same place.
			addRule(m_icon_ok, new UGUI.UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 20f,
				v_param = 0f
			});
			m_icon_fail = new UGUI.UGUI_Icon();
			addChild(m_icon_fail);
			m_icon_fail.m_name = "m_icon_fail";
			m_icon_fail.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_fail.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_fail.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/summary_new/X_m"),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = "GUI_Elements/summary_new/X_m"
			};
			m_icon_fail.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_fail, new UGUI.UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 20f,
				v_param = 0f
			});
			m_label_title = new UGUI.UGUI_Label();
			addChild(m_label_title);
			m_label_title.m_name = "m_label_title";
			// A width of 290 from left 82 ends the title at 372, leaving 20 before the medal heads
			// at 392. The text wraps over up to 3 lines and is clipped past that. rich_text lets
			// markup in the text take effect.
			m_label_title.width = 290f;
			m_label_title.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_title.text = "LISY ŚPIĄ Z OTWARTYMI ˽OCZAMI";
			m_label_title.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eLeft;
			m_label_title.rich_text = true;
			m_label_title.clip_text = true;
			m_label_title.max_lines = 3;
			m_label_title.font_name = "bebasneueCustom";
			m_label_title.font_size = 18;
			m_label_title.font_style = FontStyle.Normal;
			m_label_title.content_color = new Color32(255, 255, 255, 255);
			m_label_title.show_text_shadow = false;
			m_label_title.shadow_color = new Color32(0, 0, 0, 255);
			m_label_title.shadow_offset = new Vector2(0f, 0f);
			m_label_title.show_text_outline = false;
			addRule(m_label_title, new UGUI.UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 82f,
				v_param = 0f
			});
			m_icon_bronze = new UGUI.UGUI_Icon();
			addChild(m_icon_bronze);
			m_icon_bronze.m_name = "m_icon_bronze";
			m_icon_bronze.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_bronze.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_bronze.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/freehunt/summary/summary_event_bronze_head"),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = "GUI_Elements/freehunt/summary/summary_event_bronze_head"
			};
			m_icon_bronze.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			// All three medal heads use left 392. That puts them in the 70-wide column between the
			// title's end area and the first divider at 462.
			addRule(m_icon_bronze, new UGUI.UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 392f,
				v_param = 0f
			});
			m_icon_silver = new UGUI.UGUI_Icon();
			addChild(m_icon_silver);
			m_icon_silver.m_name = "m_icon_silver";
			m_icon_silver.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_silver.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_silver.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/freehunt/summary/summary_event_silver_head"),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = "GUI_Elements/freehunt/summary/summary_event_silver_head"
			};
			m_icon_silver.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_silver, new UGUI.UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 392f,
				v_param = 0f
			});
			m_icon_gold = new UGUI.UGUI_Icon();
			addChild(m_icon_gold);
			m_icon_gold.m_name = "m_icon_gold";
			m_icon_gold.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_gold.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_gold.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/freehunt/summary/summary_event_gold_head"),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = "GUI_Elements/freehunt/summary/summary_event_gold_head"
			};
			m_icon_gold.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_gold, new UGUI.UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 392f,
				v_param = 0f
			});
			// The reward cells are created in the order exp, coins, custom. Their offsets place
			// coins first at 470, then exp at 620 and custom at 770, so screen order differs from
			// creation order.
			m_reward_exp = new UGUI_ViewUnifiedFHEventReward();
			addChild(m_reward_exp);
			m_reward_exp.m_name = "m_reward_exp";
			// Exp at 620 sits 10 past the divider at 610, with 143 of room before the divider at
			// 763.
			addRule(m_reward_exp, new UGUI.UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 620f,
				v_param = 0f
			});
			m_reward_coins = new UGUI_ViewUnifiedFHEventReward();
			addChild(m_reward_coins);
			m_reward_coins.m_name = "m_reward_coins";
			// Coins at 470 sit 8 past the divider at 462, and the next divider at 610 leaves them
			// 140 of room.
			addRule(m_reward_coins, new UGUI.UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 470f,
				v_param = 0f
			});
			m_reward_custom = new UGUI_ViewUnifiedFHEventReward();
			addChild(m_reward_custom);
			m_reward_custom.m_name = "m_reward_custom";
			// Custom at 770 sits 7 past the divider at 763, leaving 142 up to the 912 edge.
			addRule(m_reward_custom, new UGUI.UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 770f,
				v_param = 0f
			});
		}

		private void decorateMe()
		{
			// The bottom line is a resizable bitmap, 912 by 2, centered horizontally and pinned to
			// the bottom, with tiling off in both directions.
			UGUI.UGUI_DisplayElementResizableBitmap separator = new UGUI.UGUI_DisplayElementResizableBitmap();
			separator.m_state = string.Empty;
			separator.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator");
			separator.m_rectangle = new Rect
			{
				x = 0f,
				y = 0f,
				width = 912f,
				height = 2f
			};
			separator.m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter;
			separator.m_rule_v = UGUI.UGUI_Component.EPositioning.eBottom;
			separator.m_width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			separator.m_height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			separator.horizontal_tiling = false;
			separator.vertical_tiling = false;
			addDisplayElement(separator, false);
			// With eAbsolute, the rectangle's x of 462 sets the divider's horizontal position
			// directly. eCenter keeps the 49-high line centered in the 70-high row. This first
			// divider separates the medal column from the coins cell.
			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"),
				m_rectangle = new Rect
				{
					x = 462f,
					y = 0f,
					width = 2f,
					height = 49f
				},
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter
			}, false);
			// The second divider, at 610, closes the coins column that starts at 470 and opens the
			// exp column at 620.
			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"),
				m_rectangle = new Rect
				{
					x = 610f,
					y = 0f,
					width = 2f,
					height = 49f
				},
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter
			}, false);
			// The third divider, at 763, closes the exp column and opens the custom column at 770.
			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"),
				m_rectangle = new Rect
				{
					x = 763f,
					y = 0f,
					width = 2f,
					height = 49f
				},
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter
			}, false);
		}
	}
}
