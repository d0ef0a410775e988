/*
 * Lays out a 912 by 184 quest card: a picture on each side, a patterned description area across
 * the full width, a header row with a list icon, a large number and a two-line title, and a column
 * of three task rows beneath the header. createChildren builds the whole tree once and keeps every
 * part in a public field so that a subclass can fill in text and images. The texts set here are
 * only initial values; UGUI_QuestDescriptionDisplayWidgetWithLogic overwrites the number label,
 * the name label and the task rows when its properties are committed. Positioning depends on the
 * parent type: relative-layout parents use addRule, while VBox and HBox parents place their
 * children in the order they were added.
 */
using UnityEngine;
using UGUI;
using SimpleGraphics;
using GameUI;
using Model;

namespace GameUI
{
	public class UGUI_QuestDescriptionDisplayWidget : UGUI_RelativeLayout
	{
		public UGUI_DelayedIcon m_quest_icon_left;
		public UGUI_DelayedIcon m_quest_icon_right;
		public UGUI_VBox m_quest_desc_box;
		public UGUI_HBox m_quest_header_box;
		public UGUI_VBox m_quest_tasks_box;
		public UGUI_Icon m_quest_list_icon;
		public UGUI_Label m_quest_number_label;
		public UGUI_RelativeLayout m_quest_name_box;
		public UGUI_Label m_quest_task_label;
		public UGUI_Label m_quest_name_label;
		public UGUI_MissionTaskRow m_task_row0;
		public UGUI_MissionTaskRow m_task_row1;
		public UGUI_MissionTaskRow m_task_row2;

		/// <summary>
		/// Fixed card size. The 181-pixel height of the side icons and the description box leaves 3
		/// pixels of the 184 unused at the bottom.
		/// </summary>
		public UGUI_QuestDescriptionDisplayWidget() 
		{
			x = 0;
			y = 0;
			width = 912;
			height = 184;
		}
		
	  	public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			
			m_quest_icon_left = new UGUI_DelayedIcon();
			addChild( m_quest_icon_left );
			m_quest_icon_left.m_name = "m_quest_icon_left";
			m_quest_icon_left.x = 0;
			m_quest_icon_left.y = 0;
			m_quest_icon_left.width = 209;
			m_quest_icon_left.height = 181;
			// Both side icons share the same 209 by 181 size and top anchor, and differ only in
			// being pinned to the left or the right edge.
			addRule( m_quest_icon_left, new RuleDescription() { h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 0, v_param = 0 } );
		
			m_quest_icon_right = new UGUI_DelayedIcon();
			addChild( m_quest_icon_right );
			m_quest_icon_right.m_name = "m_quest_icon_right";
			m_quest_icon_right.x = 0;
			m_quest_icon_right.y = 0;
			m_quest_icon_right.width = 209;
			m_quest_icon_right.height = 181;
			addRule( m_quest_icon_right, new RuleDescription() { h_rule = EPositioning.eRight, v_rule = EPositioning.eTop, h_param = 0, v_param = 0 } );
		
			m_quest_desc_box = new UGUI_VBox();
			addChild( m_quest_desc_box );
			m_quest_desc_box.m_name = "m_quest_desc_box";
			m_quest_desc_box.x = 0;
			m_quest_desc_box.y = 0;
			// The description box spans the full card width and is added after the side icons, so
			// it shares the area between them.
			m_quest_desc_box.percent_width = 100;
			m_quest_desc_box.height = 181;
			// The pattern texture is given a zero rectangle and tiled in both directions to fill
			// the box.
			m_quest_desc_box.addDisplayElement( new UGUI_DisplayElementResizableBitmap() { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/common_new/pattern" ), m_rectangle = new Rect( 0, 0, 0, 0 ), m_rule_h = EPositioning.eCenter, m_rule_v = EPositioning.eCenter, m_width_mode = ESizeMode.ePercentage, m_height_mode = ESizeMode.ePercentage, horizontal_tiling = true, vertical_tiling = true }, false );
			// Anchored center-top with zero offsets, so the box lines up with the tops of the side
			// icons.
			addRule( m_quest_desc_box, new RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0, v_param = 0 } );
		
			m_quest_header_box = new UGUI_HBox();
			m_quest_desc_box.addChild( m_quest_header_box );
			m_quest_header_box.m_name = "m_quest_header_box";
			m_quest_header_box.x = 0;
			m_quest_header_box.y = 0;
			// The header row is a fixed 560 by 70; padding_left 36 pushes the list icon, number
			// and name box to the right inside it.
			m_quest_header_box.width = 560;
			m_quest_header_box.height = 70;
			m_quest_header_box.padding_left = 36;
			m_quest_header_box.padding_right = 0;
			m_quest_header_box.padding_top = 0;
			m_quest_header_box.padding_bottom = 0;
		
			m_quest_list_icon = new UGUI_Icon();
			m_quest_header_box.addChild( m_quest_list_icon );
			m_quest_list_icon.m_name = "m_quest_list_icon";
			m_quest_list_icon.x = 0;
			m_quest_list_icon.y = 0;
			m_quest_list_icon.width = 70;
			// Takes the full 70-pixel header height at a fixed width of 70 and draws the texture
			// in eOriginal mode.
			m_quest_list_icon.percent_height = 100;
			m_quest_list_icon.icon_data = new IconData() { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture( "GUI_Elements/common_new/quest_icon_small" ), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/common_new/quest_icon_small" };
			m_quest_list_icon.mode = UGUI_Icon.EMode.eOriginal;
		
			m_quest_number_label = new UGUI_Label();
			m_quest_header_box.addChild( m_quest_number_label );
			m_quest_number_label.m_name = "m_quest_number_label";
			// eWrap lets the number label size its width to its text, so a two-digit index takes
			// more room than a one-digit index.
			m_quest_number_label.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_quest_number_label.percent_height = 100;
			m_quest_number_label.padding_left = 0;
			m_quest_number_label.padding_right = 0;
			// The 8-pixel top padding shifts the large 66-point digits within the 70-pixel row.
			m_quest_number_label.padding_top = 8;
			m_quest_number_label.padding_bottom = 0;
			m_quest_number_label.text = Model.Common.GetText("66", null);
			m_quest_number_label.text_horizontal_alignment = EPositioning.eCenter;
			m_quest_number_label.rich_text = false;
			m_quest_number_label.font_name = "bebasneue";
			m_quest_number_label.font_size = 66;
			m_quest_number_label.font_style = FontStyle.Normal;
			// This orange (255,167,0) is shared with the task heading below, so the number and the
			// heading are drawn in the same color.
			m_quest_number_label.content_color = new Color32( 255,167,0, 255 );
			m_quest_number_label.show_text_shadow = false;
			m_quest_number_label.shadow_color = new Color32( 0,0,0, 255 );
			m_quest_number_label.shadow_offset = new Vector2( 0,0 );
			m_quest_number_label.show_text_outline = false;
		
			m_quest_name_box = new UGUI_RelativeLayout();
			m_quest_header_box.addChild( m_quest_name_box );
			m_quest_name_box.m_name = "m_quest_name_box";
			m_quest_name_box.x = 0;
			m_quest_name_box.y = 0;
			m_quest_name_box.percent_width = 100;
			// The name box holds the two title lines and takes the rest of the header row, with a
			// 15-pixel gap before its contents.
			m_quest_name_box.percent_height = 100;
			m_quest_name_box.padding_left = 15;
			m_quest_name_box.padding_right = 0;
			m_quest_name_box.padding_top = 0;
			m_quest_name_box.padding_bottom = 0;
		
			m_quest_task_label = new UGUI_Label();
			m_quest_name_box.addChild( m_quest_task_label );
			m_quest_task_label.m_name = "m_quest_task_label";
			m_quest_task_label.x = 0;
			m_quest_task_label.y = 0;
			m_quest_task_label.percent_width = 100;
			// The heading is 38 high and the name below is 35 high, which is 73 pixels stacked
			// inside a 70-pixel row, so one of them is placed by anchoring rather than by
			// stacking.
			m_quest_task_label.height = 38;
			m_quest_task_label.text = Model.Common.GetText("quest.hunt.start.location.label.task", null);
			m_quest_task_label.text_horizontal_alignment = EPositioning.eLeft;
			m_quest_task_label.rich_text = false;
			m_quest_task_label.font_name = "bebasneue";
			m_quest_task_label.font_size = 36;
			m_quest_task_label.font_style = FontStyle.Normal;
			m_quest_task_label.content_color = new Color32( 255,167,0, 255 );
			m_quest_task_label.show_text_shadow = false;
			m_quest_task_label.shadow_color = new Color32( 0,0,0, 255 );
			m_quest_task_label.shadow_offset = new Vector2( 0,0 );
			m_quest_task_label.show_text_outline = false;
			// Pinned to the top with a 6-pixel offset, while the name label below is pinned to the
			// bottom with none; the two sit at opposite edges of the name box instead of flowing
			// one after the other.
			m_quest_name_box.addRule( m_quest_task_label, new RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0, v_param = 6 } );
		
			m_quest_name_label = new UGUI_Label();
			m_quest_name_box.addChild( m_quest_name_label );
			m_quest_name_label.m_name = "m_quest_name_label";
			m_quest_name_label.x = 0;
			m_quest_name_label.y = 0;
			m_quest_name_label.percent_width = 100;
			m_quest_name_label.height = 35;
			// Initial key only; the subclass replaces this text with the quest's Name.
			m_quest_name_label.text = Model.Common.GetText("żubr słoń", null);
			m_quest_name_label.text_horizontal_alignment = EPositioning.eLeft;
			m_quest_name_label.rich_text = false;
			m_quest_name_label.font_name = "bebasneue";
			m_quest_name_label.font_size = 26;
			m_quest_name_label.font_style = FontStyle.Normal;
			m_quest_name_label.content_color = new Color32( 255,255,255, 255 );
			m_quest_name_label.show_text_shadow = false;
			m_quest_name_label.shadow_color = new Color32( 0,0,0, 255 );
			// The shadow offset is set even though show_text_shadow is false, so it has no visible
			// effect while the shadow stays off.
			m_quest_name_label.shadow_offset = new Vector2( 0,-5 );
			m_quest_name_label.show_text_outline = false;
			m_quest_name_box.addRule( m_quest_name_label, new RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 0, v_param = 0 } );
		
			m_quest_tasks_box = new UGUI_VBox();
			m_quest_desc_box.addChild( m_quest_tasks_box );
			m_quest_tasks_box.m_name = "m_quest_tasks_box";
			m_quest_tasks_box.x = 0;
			m_quest_tasks_box.y = 0;
			m_quest_tasks_box.percent_width = 100;
			// Fills the rest of the description box below the header; padding_top 2 separates the
			// first task row from the header.
			m_quest_tasks_box.percent_height = 100;
			m_quest_tasks_box.padding_left = 0;
			m_quest_tasks_box.padding_right = 0;
			m_quest_tasks_box.padding_top = 2;
			m_quest_tasks_box.padding_bottom = 0;
		
			// The three rows are added in a fixed order, and the subclass copies row0, row1 and
			// row2 into an array in that same order, so the array index matches both the display
			// order and the task number.
			m_task_row0 = new UGUI_MissionTaskRow();
			m_quest_tasks_box.addChild( m_task_row0 );
			m_task_row0.m_name = "m_task_row0";
		
			m_task_row1 = new UGUI_MissionTaskRow();
			m_quest_tasks_box.addChild( m_task_row1 );
			m_task_row1.m_name = "m_task_row1";
		
			m_task_row2 = new UGUI_MissionTaskRow();
			m_quest_tasks_box.addChild( m_task_row2 );
			m_task_row2.m_name = "m_task_row2";
	    }
		
	  	/// <summary>
	  	/// An empty hook; unlike the recommendations window, this widget adds no frame of its own.
	  	/// </summary>
	  	private void decorateMe()
		{
		}
	}
}
