/*
 * Builds a 74x74 tile showing a level requirement. decorateMe adds a slot background and a level
 * bitmap as display elements before any child exists. createChildren then adds a centered level
 * label and a confirm icon near a corner. Both children are public so the level text and the icon
 * can be changed afterwards.
 */
using UnityEngine;
using UGUI;

namespace RegionMap
{
	public class UGUI_LocationRequirementLevel : UGUI_RelativeLayout
	{
		public UGUI_LocationRequirementLevel():base()
		{
			width = 74;
			height = 74;
		}
		
		/// <summary>
		/// Both fields stay null until createChildren runs.
		/// </summary>
		public UGUI_Label m_label_level;
		public UGUI_Icon m_icon_confirm;
	
		public override void createChildren()
		{
			base.createChildren();
	
			// Display elements are added before the child widgets. The tooltip class, by contrast,
			// calls decorateMe after its children.
			decorateMe();

			m_label_level = new UGUI_Label();
			addChild(m_label_level);
			m_label_level.width_mode = ESizeMode.eWrap;
			m_label_level.height_mode = ESizeMode.eWrap;
			// Fixed starting text. The label is public, so the real level can be written in later.
			m_label_level.text = "5";
			m_label_level.text_horizontal_alignment = EPositioning.eCenter;
			m_label_level.font_name = "Arial_Bold";
			m_label_level.font_size = 26;
			m_label_level.font_style = FontStyle.Normal;
			m_label_level.content_color = new Color32(0xff,0xff,0xff,0xff);
			m_label_level.show_text_shadow = true;
			m_label_level.shadow_color = new Color32(0x00,0x00,0x00,0xff);
			m_label_level.shadow_offset = new Vector2(0,1);
			m_label_level.show_text_outline = false;
			// Centered with zero offsets, so the wrapped label stays in the middle of the 74x74
			// tile whatever its width.
			addRule(m_label_level, new RuleDescription{ h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter, h_param = 0, v_param = 0});

			m_icon_confirm = new UGUI_Icon();
			addChild(m_icon_confirm);
			m_icon_confirm.width_mode = ESizeMode.eWrap;
			m_icon_confirm.height_mode = ESizeMode.eWrap;
			m_icon_confirm.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/mapa/region_info_requirement_ok");
			m_icon_confirm.mode = UGUI_Icon.EMode.eOriginal;
			// Offsets of -2 on both axes move the icon 2 units off the edge its rule names.
			addRule(m_icon_confirm, new RuleDescription{ h_rule = EPositioning.eRight, v_rule = EPositioning.eRight, h_param = -2, v_param = -2});
		}
	
		private void decorateMe()
		{
			{
				// Slot background using 4-unit insets on every side, sized by percentage so it
				// follows the tile's size.
				UGUI_DisplayElement3x3Bitmap item = new UGUI_DisplayElement3x3Bitmap();
				item.m_state = string.Empty;
				item.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/backpack/backpack_slot_small");
				item.m_rectangle = new Rect(0f, 0f, 20f, 70f);
				item.m_rule_h = UGUI_Component.EPositioning.eCenter;
				item.m_rule_v = UGUI_Component.EPositioning.eCenter;
				item.const_left = 4f;
				item.const_right = 4f;
				item.const_top = 4f;
				item.const_bottom = 4f;
				item.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
				item.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
				item.horizontal_tiling = false;
				item.vertical_tiling = false;
				
				addDisplayElement(item, false);
			}
			{
				// A plain bitmap taken from a 64x64 source rectangle and centered in the tile.
				UGUI_DisplayElementBitmap item = new UGUI_DisplayElementBitmap();
				item.m_state = string.Empty;
				item.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/mapa/location_info_buy_requirement_level");
				item.m_rectangle = new Rect(0f, 0f, 64f, 64f);
				item.m_rule_h = UGUI_Component.EPositioning.eCenter;
				item.m_rule_v = UGUI_Component.EPositioning.eCenter;

				addDisplayElement(item, false);
			}
		}
	}
}
