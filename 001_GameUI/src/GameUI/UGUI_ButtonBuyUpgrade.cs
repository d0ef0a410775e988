/*
 * Builds a 76×104 upgrade slot: a 76×76 framed item area stacked above a small buy button, with a
 * larger highlight frame behind it. The constructor sets the outer size, and createChildren builds
 * the tree once: the item layout holds the item icon, a level label, a padlock icon and a "full"
 * ribbon, each placed by a RuleDescription on that inner layout. The button and highlight are
 * placed by rules on this outer layout. The public fields keep these children reachable after
 * createChildren so other code can change their text, icons or state.
 */
using UnityEngine;

using UGUI;

namespace GameUI
{
	/// <summary>
	/// Outer container whose fixed size leaves room for the 76×76 item area plus 28 pixels below it
	/// for the button.
	/// </summary>
	public class UGUI_ButtonBuyUpgrade : UGUI_RelativeLayout
	{
		public UGUI_RelativeLayout	m_layout_item;
		public UGUI_ButtonSmallBuy	m_button_buy;
		public UGUI_Icon			m_highlight;
		public UGUI_DelayedIcon		m_icon_item;
		public UGUI_Label			m_label_level;
		public UGUI_Icon			m_icon_lock;
		public UGUI_Icon			m_icon_full;

		//----------------------------------------------

		public UGUI_ButtonBuyUpgrade()
		{
			// The 104 height is the 76 item area plus 28 for the buy button at the bottom.
			width  = 76.0f;
			height = 104.0f;
		}

		//----------------------------------------------

		public override void createChildren()
		{
			// The base class runs first so this layout is initialised before any children or
			// display elements are added.
			base.createChildren();

			// Adds no decoration here, because the framed look comes from the 3×3 bitmap on the
			// inner item layout.
			decorateMe();

			// layout

			m_layout_item = new UGUI_RelativeLayout();
			addChild(m_layout_item);
			{
				m_layout_item.width  = 76.0f;
				m_layout_item.height = 76.0f;
				// bg
				{
					// A 3×3 bitmap keeps the 4-pixel borders at their set size and stretches only
					// the middle, so the 21×72 source can fill the whole 76×76 area.
					UGUI_DisplayElement3x3Bitmap bitmap = new UGUI_DisplayElement3x3Bitmap();
					bitmap.m_state		= string.Empty;
					bitmap.icon_data	= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/weapon_upgrade/upgrade_slot");
					bitmap.m_rectangle	= new Rect(0.0f, 0.0f, 21.0f, 72.0f);
					bitmap.m_rule_h		= EPositioning.eAbsolute;
					bitmap.m_rule_v		= EPositioning.eAbsolute;
					bitmap.const_left	= 4.0f;
					bitmap.const_right	= 4.0f;
					bitmap.const_top	= 4.0f;
					bitmap.const_bottom	= 4.0f;
					// Percentage sizing makes the frame follow the item layout's size rather than
					// the 21×72 source rectangle.
					bitmap.m_width_mode	= ESizeMode.ePercentage;
					bitmap.m_height_mode= ESizeMode.ePercentage;
					bitmap.horizontal_tiling	= false;
					bitmap.vertical_tiling		= false;
					m_layout_item.addDisplayElement(bitmap, false);
				}
				// The rule goes on the outer layout because m_layout_item is its child; centred at
				// the top, it sits above the button.
				addRule(m_layout_item, new RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 0.0f,
					v_param = 0.0f
				});

				m_icon_item = new UGUI_DelayedIcon();
				m_layout_item.addChild(m_icon_item);
				{
					// At 72×72, centred in the 76×76 area, the icon leaves 2 pixels on every side,
					// inside the 4-pixel frame border.
					m_icon_item.width = 72.0f;
					m_icon_item.height = 72.0f;
					m_icon_item.padding_left = 0.0f;
					m_icon_item.padding_right = 0.0f;
					m_icon_item.padding_top = 0.0f;
					m_icon_item.padding_bottom = 0.0f;
				}
				m_layout_item.addRule(m_icon_item, new RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eCenter,
					h_param = 0.0f,
					v_param = 0.0f
				});

				m_label_level = new UGUI_Label();
				m_layout_item.addChild(m_label_level);
				{
					m_label_level.width_mode = UGUI_Component.ESizeMode.eWrap;
					m_label_level.height_mode= UGUI_Component.ESizeMode.eWrap;
					m_label_level.zet_order = 10;
					m_label_level.padding_left = 0.0f;
					m_label_level.padding_right = 0.0f;
					m_label_level.padding_top = 0.0f;
					m_label_level.padding_bottom = 0.0f;
					// "1/5" is only the starting text; code that uses this control is expected to
					// set the real level.
					m_label_level.text = "1/5";
					m_label_level.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
					m_label_level.rich_text = false;
					m_label_level.font_name = "arial_bold";
					m_label_level.font_size = 14;
					m_label_level.font_style = FontStyle.Normal;
					m_label_level.content_color = new Color32(255, 255, 255, 255);
					m_label_level.show_text_shadow = true;
					m_label_level.shadow_color = new Color32(0, 0, 0, 255);
					m_label_level.shadow_offset = new Vector2(1.0f, 1.0f);
					m_label_level.show_text_outline = false;
				}
				// Placed at the bottom of the item area with a -5 offset on the horizontal rule.
				m_layout_item.addRule(m_label_level, new RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eBottom,
					v_rule = UGUI_Component.EPositioning.eBottom,
					h_param = -5.0f,
					v_param = 0.0f
				});

				m_icon_lock = new UGUI_Icon();
				m_layout_item.addChild(m_icon_lock);
				{
					m_icon_lock.width_mode		= UGUI_Component.ESizeMode.eWrap;
					m_icon_lock.height_mode		= UGUI_Component.ESizeMode.eWrap;
					// zet_order 10 orders the padlock against the item icon, which keeps the
					// default order.
					m_icon_lock.zet_order		= 10;
					m_icon_lock.icon_data		= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/backpack/backpack_slot_small_padlock");
					m_icon_lock.mode			= UGUI_Icon.EMode.eOriginal;
				}
				m_layout_item.addRule(m_icon_lock, new RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eTop,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 2.0f,
					v_param = 2.0f
				});

				m_icon_full = new UGUI_Icon();
				m_layout_item.addChild(m_icon_full);
				{
					m_icon_full.width_mode		= UGUI_Component.ESizeMode.eWrap;
					m_icon_full.height_mode		= UGUI_Component.ESizeMode.eWrap;
					// zet_order 11 puts the ribbon one step above the padlock, so they are ordered
					// the same way if both show.
					m_icon_full.zet_order		= 11;
					m_icon_full.icon_data		= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/weapon_upgrade/weapon_upgrade_ribbon_100");
					m_icon_full.mode			= UGUI_Icon.EMode.eOriginal;
				}
				m_layout_item.addRule(m_icon_full, new RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eTop,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = -1.0f,
					v_param = -1.0f
				});
			}

			// button

			m_button_buy = new UGUI_ButtonSmallBuy();
			// The button is a direct child of the outer layout, so it sits in the 28-pixel strip
			// under the item area.
			addChild(m_button_buy);
			addRule(m_button_buy, new RuleDescription()
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eBottom,
				h_param = 0.0f,
				v_param = 0.0f
			});

			// highlight

			m_highlight = new UGUI_Icon();
			addChild(m_highlight);
			{
				// 92 is 76 plus 8 on each side; with the -8, -8 offset from the top-left, the
				// highlight extends 8 pixels past the item area on every edge.
				m_highlight.width = 92.0f;
				m_highlight.height = 92.0f;
				// zet_order -10 is the lowest set in this control, ordering the highlight behind
				// its siblings.
				m_highlight.zet_order		= -10;
				m_highlight.icon_data		= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/weapon_upgrade/highlight_upgrade");
				m_highlight.mode			= UGUI_Icon.EMode.eOriginal;
			}
			addRule(m_highlight, new RuleDescription()
			{
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = -8.0f,
				v_param = -8.0f
			});
		}

		//----------------------------------------------

		void decorateMe()
		{
		}
	}
}
