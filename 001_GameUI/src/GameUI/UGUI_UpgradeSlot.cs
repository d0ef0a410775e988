/*
 * Builds an 80 by 100 upgrade slot. decorateMe attaches a background bitmap of that same size to
 * the slot itself before any child exists. createChildren then adds, in order: a buy button and a
 * "max" label that share the bottom-centre anchor; an 83 by 104 highlight frame; a 55 by 55 item
 * icon near the top; a level label below the centre; and a padlock icon near the top-left corner.
 * All children are positioned through addRule against the slot's box. This class sets no
 * visibility for any child and contains no logic choosing between the overlapping buy button and
 * max label.
 */
using UnityEngine;
using UGUI;
using SimpleGraphics;
using Model;

namespace GameUI {
	public class UGUI_UpgradeSlot : UGUI_RelativeLayout {
		public UGUI_ButtonGreenBuy	m_button_buy;
		/// <summary>
		/// A plain component used only to carry the frame bitmap, so it has no behaviour of its own
		/// here.
		/// </summary>
		public UGUI_Component	 	m_highlight;
		public UGUI_DelayedIcon		m_icon_item;
		public UGUI_Label			m_label_level;
		public UGUI_Icon			m_icon_lock;
		public UGUI_Label			m_max_label;

        /// <summary>
        /// The 80 by 100 size equals the background rectangle in decorateMe. The x and y values are
        /// only the starting position.
        /// </summary>
        public UGUI_UpgradeSlot () : base() {
			x				= 100.0f;
			y				= 100.0f;
			width			= 80.0f;
			height			= 100.0f;
		}

		public override void createChildren() {
			base.createChildren();
			// The background goes onto the slot itself, before the children, rather than onto a
			// child component.
			decorateMe();
			//---------------------------------------------------
			m_button_buy = new UGUI_ButtonGreenBuy();
			addChild(m_button_buy);
			m_button_buy.m_name 			= "m_button_buy";
			// This is the same bottom-centre rule that m_max_label uses further down, so the two
			// occupy the same place at the bottom of the slot.
			addRule(m_button_buy, new UGUI_RelativeLayout.RuleDescription() {
				h_rule 			= UGUI_Component.EPositioning.eCenter,
				v_rule 			= UGUI_Component.EPositioning.eBottom,
				h_param 		= 0.0f,
				v_param 		= 0.0f,
			});
			//---------------------------------------------------
			m_highlight = new UGUI_Component();
			addChild(m_highlight);
			m_highlight.m_name 				= "m_highlight";
			// Centred, the 83 by 104 frame overhangs the 80 by 100 slot by 1.5 pixels on each side
			// and 2 pixels at the top and bottom. The -1 h_param then shifts it one pixel further
			// horizontally.
			m_highlight.width 				= 83.0f;
			m_highlight.height 				= 104.0f;
			m_highlight.addDisplayElement(new UGUI_DisplayElementBitmap() {
				m_state 		= @"",
				icon_data 		= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/equipment_new/equipment_item_slot_frame"),
				m_rectangle 	= new Rect(0.0f, 0.0f, 83.0f, 104.0f),
				m_rule_h 		= UGUI_Component.EPositioning.eAbsolute,
				m_rule_v 		= UGUI_Component.EPositioning.eAbsolute,
			}, false);
			addRule(m_highlight, new UGUI_RelativeLayout.RuleDescription() {
				h_rule 			= UGUI_Component.EPositioning.eCenter,
				v_rule 			= UGUI_Component.EPositioning.eCenter,
				h_param 		= -1.0f,
				v_param 		= 0.0f,
			});
			//---------------------------------------------------
			m_icon_item = new UGUI_DelayedIcon();
			addChild(m_icon_item);
			m_icon_item.m_name 				= "m_icon_item";
			// With a fixed 55 by 55 size, top-centring puts the icon's left edge at (80 - 55) / 2
			// = 12.5, offset 2 pixels from the top edge.
			m_icon_item.width 				= 55.0f;
			m_icon_item.height 				= 55.0f;
			addRule(m_icon_item, new UGUI_RelativeLayout.RuleDescription() {
				h_rule 			= UGUI_Component.EPositioning.eCenter,
				v_rule 			= UGUI_Component.EPositioning.eTop,
				h_param 		= 0.0f,
				v_param 		= 2.0f,
			});
			//---------------------------------------------------
			m_label_level = new UGUI_Label();
			addChild(m_label_level);
			m_label_level.m_name 					= "m_label_level";
			// The label wraps to its text. The centre rule with v_param 15 offsets it 15 pixels
			// from the slot's vertical centre rather than using a fixed y.
			m_label_level.width_mode 				= UGUI_Component.ESizeMode.eWrap;
			m_label_level.height_mode 				= UGUI_Component.ESizeMode.eWrap;
			m_label_level.text 						= @"poziom 1";
			m_label_level.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_level.rich_text 				= false;
			m_label_level.clip_text 				= false;
			m_label_level.max_lines 				= 0;
			m_label_level.font_name 				= "bebasneue";
			m_label_level.font_size 				= 14;
			m_label_level.font_style 				= FontStyle.Normal;
			m_label_level.content_color 			= new Color32(153, 153, 153, 255);
			m_label_level.show_text_shadow 			= true;
			m_label_level.shadow_color 				= new Color32(0, 0, 0, 255);
			// A 0,-1 shadow offset puts the shadow only one pixel off vertically, with no
			// horizontal shift.
			m_label_level.shadow_offset 			= new Vector2(0.0f, -1.0f);
			m_label_level.show_text_outline 		= false;
			addRule(m_label_level, new UGUI_RelativeLayout.RuleDescription() {
				h_rule 			= UGUI_Component.EPositioning.eCenter,
				v_rule 			= UGUI_Component.EPositioning.eCenter,
				h_param 		= 0.0f,
				v_param 		= 15.0f,
			});
			//---------------------------------------------------
			m_icon_lock = new UGUI_Icon();
			addChild(m_icon_lock);
			m_icon_lock.m_name 				= "m_icon_lock";
			m_icon_lock.width_mode 			= UGUI_Component.ESizeMode.eWrap;
			m_icon_lock.height_mode 		= UGUI_Component.ESizeMode.eWrap;
			// This is the only child in the slot with an explicit zet_order, so the padlock's
			// stacking level differs from every sibling's.
			m_icon_lock.zet_order 			= 10;
			m_icon_lock.icon_data 			= new IconData() {
				m_texture 		= UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/backpack/backpack_slot_small_padlock"),
				m_uv 			= IconData.RECT_STANDARD,
				m_name 			= @"GUI_Elements/backpack/backpack_slot_small_padlock",
			};
			m_icon_lock.mode = UGUI_Icon.EMode.eOriginal;
			// With left and top rules, the params act as offsets from the top-left corner: 8
			// pixels in and 6 pixels down.
			addRule(m_icon_lock, new UGUI_RelativeLayout.RuleDescription() {
				h_rule 			= UGUI_Component.EPositioning.eLeft,
				v_rule 			= UGUI_Component.EPositioning.eTop,
				h_param 		= 8.0f,
				v_param 		= 6.0f,
			});
			
			m_max_label = new UGUI_Label();
			addChild(m_max_label);
			m_max_label.m_name 						= "m_max_label";
			// The 78 by 28 size equals its background bitmap's rectangle. The text comes from the
			// localisation key rather than a literal.
			m_max_label.width 						= 78.0f;
			m_max_label.height 						= 28.0f;
			m_max_label.text 						= Common.GetText("upgrade.max.level.btn");
			m_max_label.text_horizontal_alignment 	= UGUI_Component.EPositioning.eCenter;
			m_max_label.rich_text 					= false;
			m_max_label.font_name 					= "bebasneue";
			m_max_label.font_size 					= 20;
			m_max_label.font_style 					= FontStyle.Normal;
			m_max_label.content_color 				= new Color32(121, 176, 20, 255);
			m_max_label.show_text_shadow 			= false;
			m_max_label.shadow_color 				= new Color32(0, 0, 0, 255);
			m_max_label.shadow_offset 				= new Vector2(0.0f, 0.0f);
			m_max_label.show_text_outline 			= false;
			m_max_label.addDisplayElement(new UGUI_DisplayElementBitmap() {
				m_state 		= @"",
				icon_data 		= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/max_black_bg"),
				m_rectangle 	= new Rect(0.0f, 0.0f, 78.0f, 28.0f),
				m_rule_h 		= UGUI_Component.EPositioning.eCenter,
				m_rule_v 		= UGUI_Component.EPositioning.eCenter,
			}, false);
			// The label shares the buy button's anchor and ends up over the same bottom-centre
			// area.
			addRule(m_max_label, new UGUI_RelativeLayout.RuleDescription() {
				h_rule 			= UGUI_Component.EPositioning.eCenter,
				v_rule 			= UGUI_Component.EPositioning.eBottom,
				h_param 		= 0.0f,
				v_param 		= 0.0f,
			});
		}

		private void decorateMe() {
			// The rectangle is 80 by 100 at 0,0, the same size as the slot, so the background
			// fills it exactly.
			addDisplayElement(new UGUI_DisplayElementBitmap() {
				m_state 		= @"",
				icon_data 		= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_slot_bg"),
				m_rectangle 	= new Rect(0.0f, 0.0f, 80.0f, 100.0f),
				m_rule_h 		= UGUI_Component.EPositioning.eAbsolute,
				m_rule_v 		= UGUI_Component.EPositioning.eAbsolute,
			}, false);
		}
	}
}
