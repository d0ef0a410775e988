/*
 * Builds a tournament region tile: a fixed-size relative layout with a background, a title label,
 * a region icon, a lock overlay, a middle label and a full-size frame. The constructor sets the
 * tile's position and size. createChildren calls the base first, then decorateMe to paint the
 * tile's own background. After that it creates each child in turn: it adds the child, configures
 * it, and registers one positioning rule for it. Every child is placed by horizontal centring plus
 * a top or centre vertical rule, so each one's place depends only on its offset and the tile's
 * size.
 */
using UnityEngine;
using SimpleGraphics;

namespace GameUI
{
	/// <summary>
	/// The child widgets are public fields, so code outside the class can change their text and
	/// icons after createChildren has built them.
	/// </summary>
	public class UGUI_TournamentRegionTile: UGUI.UGUI_RelativeLayout
	{		
		public UGUI.UGUI_Label m_label_top;
		public UGUI.UGUI_Label m_label_middle;
		public UGUI_DelayedIcon m_icon_region;
		public UGUI.UGUI_Icon m_icon_lock;
		public UGUI.UGUI_Label m_label_border;
		
		/// <summary>
		/// These dimensions are the box that the rules in createChildren measure against. For
		/// example, an eTop offset of 320 plus the 34-pixel middle label ends at 354 of the
		/// 406-pixel height.
		/// </summary>
		public UGUI_TournamentRegionTile() : base()
		{
			x = 100;
			y = 100;
			width = 256;
			height = 406;
		}
		
		public override void createChildren()
		{
			// decorateMe runs before any child is added, so the background element is attached to
			// the tile itself rather than to a child.
			base.createChildren();
			
			decorateMe();
			
			// The top label spans the full tile width, and its height wraps to one clipped line
			// plus 12 pixels of padding above and 5 below.
			m_label_top = new UGUI.UGUI_Label();
			addChild(m_label_top);
			m_label_top.m_name = "m_label_top";
			m_label_top.percent_width = 100;
			m_label_top.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_top.padding_left = 0;
			m_label_top.padding_right = 0;
			m_label_top.padding_top = 12;
			m_label_top.padding_bottom = 5;
			m_label_top.text = "NAZWA REGIONU";
			m_label_top.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_top.rich_text = false;
			m_label_top.clip_text = true;
			m_label_top.max_lines = 1;
			m_label_top.font_name = "bebasneue";
			m_label_top.font_size = 30;
			m_label_top.font_style = FontStyle.Normal;
			m_label_top.content_color = new Color32(255, 255, 255, 255);
			m_label_top.show_text_shadow = false;
			m_label_top.shadow_color = new Color32(0, 0, 0, 255);
			m_label_top.shadow_offset = new Vector2(0, 0);
			m_label_top.show_text_outline = false;
			{
				UGUI.UGUI_DisplayElementResizableBitmap d = new UGUI.UGUI_DisplayElementResizableBitmap();
				d.m_state = string.Empty;
				d.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern");
				d.m_rectangle = new Rect(0, 0, 3, 3);
				d.m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute;
				d.m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute;
				d.m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
				d.m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
				d.horizontal_tiling = true;
				d.vertical_tiling = true;
				m_label_top.addDisplayElement(d, false);
			}
			
			// The top label sits at the tile's top edge with no offset, centred horizontally.
			addRule(
				m_label_top,
				new UGUI.UGUI_RelativeLayout.RuleDescription	{	h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI.UGUI_Component.EPositioning.eTop,
					h_param = 0,
					v_param = 0
				}
			);
			
			// Unlike the top label, the middle label has a fixed 220x34 size, so longer text is
			// clipped to one line instead of growing the label.
			m_label_middle = new UGUI.UGUI_Label();
			addChild(m_label_middle);
			m_label_middle.m_name = "m_label_middle";
			m_label_middle.width = 220;
			m_label_middle.height = 34;
			m_label_middle.text = "OPIS REGIONU";
			m_label_middle.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_middle.rich_text = false;
			m_label_middle.clip_text = true;
			m_label_middle.max_lines = 1;
			m_label_middle.font_name = "bebasneue";
			m_label_middle.font_size = 26;
			m_label_middle.font_style = FontStyle.Normal;
			m_label_middle.content_color = new Color32(255, 255, 255, 255);
			m_label_middle.show_text_shadow = false;
			m_label_middle.shadow_color = new Color32(0, 0, 0, 255);
			m_label_middle.shadow_offset = new Vector2(0, 0);
			m_label_middle.show_text_outline = false;
			
			addRule(
				m_label_middle,
				new UGUI.UGUI_RelativeLayout.RuleDescription	{	h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI.UGUI_Component.EPositioning.eTop,
					h_param = 0,
					v_param = 320
				}
			);
			
			// The region icon is 244 by 168 and uses eOriginal mode. Its icon_data is built from
			// an empty texture path and an empty name.
			m_icon_region = new UGUI_DelayedIcon();
			addChild(m_icon_region);
			m_icon_region.m_name = "m_icon_region";
			m_icon_region.width = 244;
			m_icon_region.height = 168;
			m_icon_region.icon_data = new IconData { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(string.Empty), m_uv = IconData.RECT_STANDARD, m_name = string.Empty};
			m_icon_region.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			
			// The offset of 100 matches the lock icon's rule, so the two icons share a top edge
			// and centre line.
			addRule(
				m_icon_region,
				new UGUI.UGUI_RelativeLayout.RuleDescription	{	h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI.UGUI_Component.EPositioning.eTop,
					h_param = 0,
					v_param = 100
				}
			);
			
			// The lock has the same 244 width and the same position as the region icon but is 164
			// tall, so it covers all but the icon's bottom 4 pixels. zet_order 10 sets its
			// ordering apart from the icon, which has no zet_order set here.
			m_icon_lock = new UGUI.UGUI_Icon();
			addChild(m_icon_lock);
			m_icon_lock.m_name = "m_icon_lock";
			m_icon_lock.width = 244;
			m_icon_lock.height = 164;
			m_icon_lock.zet_order = 10;
			m_icon_lock.icon_data = new IconData { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/tournaments_new/tournaments_region_locked"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/tournaments_new/tournaments_region_locked"};
			m_icon_lock.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			{
				UGUI.UGUI_DisplayElementResizableBitmap d = new UGUI.UGUI_DisplayElementResizableBitmap();
				d.m_state = string.Empty;
				d.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern");
				d.m_rectangle = new Rect(0, 0, 3, 3);
				d.m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute;
				d.m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute;
				d.m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
				d.m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
				d.horizontal_tiling = true;
				d.vertical_tiling = true;
				m_icon_lock.addDisplayElement(d, false);
			}
			
			addRule(
				m_icon_lock,
				new UGUI.UGUI_RelativeLayout.RuleDescription	{	h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI.UGUI_Component.EPositioning.eTop,
					h_param = 0,
					v_param = 100
				}
			);
			
			// The border label fills 100% of the tile in both directions and has zet_order 20, the
			// highest value set in this class.
			m_label_border = new UGUI.UGUI_Label();
			addChild(m_label_border);
			m_label_border.m_name = "m_label_border";
			m_label_border.percent_width = 100;
			m_label_border.percent_height = 100;
			m_label_border.zet_order = 20;
			// The 3x3 frame comes from a 16x16 source rectangle with 6-pixel edge bands on every
			// side, leaving a 4x4 centre (16 - 6 - 6). The frame is scaled by percentage to the
			// label's full size without tiling.
			m_label_border.addDisplayElement(
				new UGUI.UGUI_DisplayElement3x3Bitmap	{	m_state = string.Empty, 
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/tournaments_new/tournaments_region_active_frame"), 
					m_rectangle = new Rect(0, 0, 16, 16), 
					m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute, 
					m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute, 
					const_left = 6,
					const_right = 6,
					const_top = 6,
					const_bottom = 6,
					m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage, 
					m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
					horizontal_tiling = false, 
					vertical_tiling = false
				},
				false
			);
			
			// Centring a 100% by 100% child on both axes places it exactly over the tile.
			addRule(
				m_label_border,
				new UGUI.UGUI_RelativeLayout.RuleDescription	{	h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
					h_param = 0,
					v_param = 0
				}
			);
		}
		
		/// <summary>
		/// Adds the tile's background: a 32x60 source rectangle cut with 4-pixel edges into a 24x52
		/// centre, stretched by percentage to the tile's size.
		/// </summary>
		private void decorateMe()
		{
			addDisplayElement(
				new UGUI.UGUI_DisplayElement3x3Bitmap	{	m_state = string.Empty, 
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/active_quest_bg"), 
					m_rectangle = new Rect(0, 0, 32, 60), 
					m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute, 
					m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute, 
					const_left = 4,
					const_right = 4,
					const_top = 4,
					const_bottom = 4,
					m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage, 
					m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
					horizontal_tiling = false, 
					vertical_tiling = false
				},
				false
			);
		}
	}
}
