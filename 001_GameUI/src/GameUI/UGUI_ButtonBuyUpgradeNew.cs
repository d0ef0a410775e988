/*
 * Builds a 76×104 upgrade slot like the older button: an item area with icon, level label, padlock
 * and "full" ribbon, a green buy button along the bottom edge, and a slot frame centred over
 * everything. The constructor sets a default position and size, and createChildren creates each
 * child once, names it with its field name through m_name, and places it with a RuleDescription.
 * The item area here is 80×100 with a plain single bitmap background instead of a stretched 3×3
 * one. The public fields let other code update the label text, the icon and which indicators are
 * shown.
 */
using UnityEngine;

using UGUI;

namespace GameUI
{
	public class UGUI_ButtonBuyUpgradeNew : UGUI_RelativeLayout
	{
		public UGUI_RelativeLayout	m_layout_item;
		public UGUI_ButtonGreenNew	m_button_buy;
		public UGUI_Icon			m_highlight;
		public UGUI_DelayedIcon		m_icon_item;
		public UGUI_Label			m_label_level;
		public UGUI_Icon			m_icon_lock;
		public UGUI_Icon			m_icon_full;

		//----------------------------------------------

		public UGUI_ButtonBuyUpgradeNew()
		{
			// Default position of 100, 100 until a parent layout or caller places the control.
			x = 100.0f;
			y = 100.0f;
			
			width  = 76.0f;
			height = 104.0f;
		}

		//----------------------------------------------

		public override void createChildren()
		{
			// The base setup must run before children are attached to this layout.
			base.createChildren();

			decorateMe();
			
			// layout

			m_layout_item = new UGUI_RelativeLayout();
			addChild(m_layout_item);
			{
				// Each child gets an m_name equal to its field name, which gives the parts a
				// readable name.
				m_layout_item.m_name = "m_layout_item";
				// The item area is 80×100, larger than the outer 76×104 in width and close to it
				// in height, so it reaches down behind the button strip.
				m_layout_item.width  = 80.0f;
				m_layout_item.height = 100.0f;
				// bg
				{
					// A plain bitmap drawn at the full 80×100 rectangle; unlike a 3×3 bitmap it
					// has no fixed borders, so it matches the area's size as given.
					m_layout_item.addDisplayElement(new UGUI_DisplayElementBitmap()
					{
						m_state					= string.Empty,
						icon_data 				= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_slot_bg"),
						m_rectangle				= new Rect(0.0f, 0.0f, 80.0f, 100.0f),
						m_rule_h				= EPositioning.eAbsolute,
						m_rule_v				= EPositioning.eAbsolute
					}
					, false);
				}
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
					m_icon_item.m_name				= "m_icon_item";
					m_icon_item.width				= 72.0f;
					m_icon_item.height				= 72.0f;
					m_icon_item.padding_left		= 0.0f;
					m_icon_item.padding_right		= 0.0f;
					m_icon_item.padding_top			= 0.0f;
					m_icon_item.padding_bottom		= 0.0f;
				}
				// The icon is placed centred at the top, not in the middle, leaving the lower part
				// of the 100-pixel area for the level label.
				m_layout_item.addRule(m_icon_item, new RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 0.0f,
					v_param = 0.0f
				});
				
				m_label_level = new UGUI_Label();
				m_layout_item.addChild(m_label_level);
				{
					m_label_level.m_name			= "m_label_level";
					m_label_level.width_mode		= UGUI_Component.ESizeMode.eWrap;
					m_label_level.height_mode		= UGUI_Component.ESizeMode.eWrap;
					m_label_level.zet_order			= 10;
					m_label_level.padding_left		= 0.0f;
					m_label_level.padding_right		= 0.0f;
					m_label_level.padding_top		= 0.0f;
					m_label_level.padding_bottom	= 0.0f;
					// "1/5" is placeholder text until the real level is set.
					m_label_level.text				= "1/5";
					m_label_level.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
					m_label_level.rich_text			= false;
					m_label_level.clip_text			= false;
					// clip_text and max_lines are set here where the older button leaves them at
					// their defaults.
					m_label_level.max_lines			= 0;
					m_label_level.font_name			= "arial_bold";
					m_label_level.font_size			= 14;
					m_label_level.font_style		= FontStyle.Normal;
					m_label_level.content_color		= new Color32(255, 255, 255, 255);
					m_label_level.show_text_shadow	= true;
					m_label_level.shadow_color		= new Color32(0, 0, 0, 255);
					m_label_level.shadow_offset		= new Vector2(1.0f, 1.0f);
					m_label_level.show_text_outline	= false;
				}
				// Centred and lifted 20 pixels from the bottom of the item area, which places it
				// below the 72-pixel icon.
				m_layout_item.addRule(m_label_level, new RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eBottom,
					h_param = 0.0f,
					v_param = -20.0f
				});
				
				m_icon_lock = new UGUI_Icon();
				m_layout_item.addChild(m_icon_lock);
				{
					m_icon_lock.m_name			= "m_icon_lock";
					m_icon_lock.width_mode		= UGUI_Component.ESizeMode.eWrap;
					m_icon_lock.height_mode		= UGUI_Component.ESizeMode.eWrap;
					m_icon_lock.zet_order		= 10;
					m_icon_lock.icon_data		= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/backpack/backpack_slot_small_padlock");
					m_icon_lock.mode			= UGUI_Icon.EMode.eOriginal;
				}
				m_layout_item.addRule(m_icon_lock, new RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eTop,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 5.0f,
					v_param = 5.0f
				});
				
				m_icon_full = new UGUI_Icon();
				m_layout_item.addChild(m_icon_full);
				{
					m_icon_full.m_name			= "m_icon_full";
					m_icon_full.width_mode		= UGUI_Component.ESizeMode.eWrap;
					m_icon_full.height_mode		= UGUI_Component.ESizeMode.eWrap;
					// zet_order 11, one step above the padlock's 10, so the ribbon and padlock are
					// ordered the same way if both show.
					m_icon_full.zet_order		= 11;
					m_icon_full.icon_data		= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/weapon_upgrade/weapon_upgrade_ribbon_100");
					m_icon_full.mode			= UGUI_Icon.EMode.eOriginal;
				}
				m_layout_item.addRule(m_icon_full, new RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eTop,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 0.0f,
					v_param = 0.0f
				});
			}
			
			// button
			
			m_button_buy = new UGUI_ButtonGreenNew();
			// Placed centred on the bottom edge of the outer layout, over the lower part of the
			// item area.
			addChild(m_button_buy);
			{
				m_button_buy.m_name			= "m_button_buy";
			}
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
				m_highlight.m_name			= "m_highlight";
				// Wrap sizing takes the frame's size from its texture rather than a fixed 92×92.
				m_highlight.width_mode		= UGUI_Component.ESizeMode.eWrap;
				m_highlight.height_mode		= UGUI_Component.ESizeMode.eWrap;
				// zet_order 10 here, unlike the older button's -10, orders the frame with the
				// label and padlock instead of behind everything.
				m_highlight.zet_order		= 10;
				m_highlight.icon_data		= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/equipment_new/equipment_item_slot_frame");
				m_highlight.mode			= UGUI_Icon.EMode.eOriginal;
			}
			addRule(m_highlight, new RuleDescription()
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 0.0f,
				v_param = 0.0f
			});
		}
		
		//----------------------------------------------
		
		void decorateMe()
		{
		}
	}
}
