/*
 * Builds a 74x74 tile for a location requirement. It has the same slot background and confirm icon
 * as UGUI_LocationRequirementLevel but no text label. Its centered bitmap uses a different texture
 * and a 60x64 source rectangle. decorateMe adds the display elements before createChildren adds
 * the icon.
 */
using UnityEngine;
using UGUI;

namespace RegionMap
{
	public class UGUI_LocationRequirementLocation : UGUI_RelativeLayout
	{
		public UGUI_LocationRequirementLocation():base()
		{
			width = 74;
			height = 74;
		}
		
		/// <summary>
		/// Null until createChildren runs. The texture is set there.
		/// </summary>
		public UGUI_Icon m_icon_confirm;
	
		public override void createChildren()
		{
			base.createChildren();
	
			decorateMe();

			m_icon_confirm = new UGUI_Icon();
			addChild(m_icon_confirm);
			m_icon_confirm.width_mode = ESizeMode.eWrap;
			m_icon_confirm.height_mode = ESizeMode.eWrap;
			m_icon_confirm.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/mapa/region_info_requirement_ok");
			m_icon_confirm.mode = UGUI_Icon.EMode.eOriginal;
			// Same -2, -2 corner offset as the level tile, so both tiles place the check icon
			// alike.
			addRule(m_icon_confirm, new RuleDescription{ h_rule = EPositioning.eRight, v_rule = EPositioning.eRight, h_param = -2, v_param = -2});
		}
	
		private void decorateMe()
		{
			{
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
				UGUI_DisplayElementBitmap item = new UGUI_DisplayElementBitmap();
				item.m_state = string.Empty;
				item.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/mapa/location_info_buy_requirement_location");
				// Taken from a 60-wide rectangle, not the 64x64 used by the level tile, so this
				// bitmap is narrower.
				item.m_rectangle = new Rect(0f, 0f, 60f, 64f);
				item.m_rule_h = UGUI_Component.EPositioning.eCenter;
				item.m_rule_v = UGUI_Component.EPositioning.eCenter;

				addDisplayElement(item, false);
			}
		}
	}
}
