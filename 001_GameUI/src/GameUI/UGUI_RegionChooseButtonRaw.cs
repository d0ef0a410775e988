/*
 * Builds an 80 by 85 region button entirely in createChildren, out of three groups of children.
 * The first group is a wrap-sized container at x = 27 that holds the active number label, with its
 * pointer bitmap, and the region name label, with its stretchable background. The second group is
 * two region icons, inactive and active, both anchored bottom-centre so they occupy the same spot.
 * The third is an inactive number label centred on the whole button. Every active/inactive pair is
 * created and positioned here. This class contains no logic that chooses between the two variants.
 */
using UnityEngine;
using UGUI;
using SimpleGraphics;
using Model;

namespace GameUI {
	public class UGUI_RegionChooseButtonRaw : UGUI_RelativeLayout {
		/// <summary>
		/// Container whose x offset moves the active number label and the name label together,
		/// because both are its children rather than the button's.
		/// </summary>
		public UGUI_RelativeLayout	m_name_component_active;
		public UGUI_DelayedIcon		m_region_icon_inactive;
		public UGUI_DelayedIcon		m_region_icon_active;
		public UGUI_Label			m_region_number_label_inactive;
		public UGUI_Label			m_region_number_label_active;
		public UGUI_Label			m_region_name_label;

		/// <summary>
		/// The fixed 80 by 85 box is the reference for every addRule below. The bottom-anchored
		/// icons and the centred inactive number label are placed against these dimensions.
		/// </summary>
		public UGUI_RegionChooseButtonRaw (): base() {
			x				= 0.0f;
			y				= 0.0f;
			width			= 80.0f;
			height			= 85.0f;
		}

		public override void createChildren() {
			base.createChildren();
			decorateMe();
			//---------------------------------------------------
			m_name_component_active = new UGUI_RelativeLayout();
			addChild(m_name_component_active);
			m_name_component_active.m_name 					= "m_name_component_active";
			// Positions inside this group are relative to x = 27 within the button. Because the
			// width and height modes wrap, the group's size follows whatever its two labels need.
			m_name_component_active.x 						= 27.0f;
			m_name_component_active.y 						= 0.0f;
			m_name_component_active.width_mode 				= UGUI_Component.ESizeMode.eWrap;
			m_name_component_active.height_mode 			= UGUI_Component.ESizeMode.eWrap;
			//---------------------------------------------------
			m_region_number_label_active = new UGUI_Label();
			m_name_component_active.addChild(m_region_number_label_active);
			m_region_number_label_active.m_name 					= "m_region_number_label_active";
			// The 27 by 36 size equals the pointer bitmap's rectangle, so the bitmap covers the
			// label box exactly.
			m_region_number_label_active.width 						= 27.0f;
			m_region_number_label_active.height 					= 36.0f;
			// The negative paddings (-3 left, -7 top) pull the digit up and to the left inside the
			// 36-pixel-tall box, toward the upper part of the pointer shape.
			m_region_number_label_active.padding_left 				= -3.0f;
			m_region_number_label_active.padding_right 				= 0.0f;
			m_region_number_label_active.padding_top 				= -7.0f;
			m_region_number_label_active.padding_bottom 			= 0.0f;
			m_region_number_label_active.text 						= @"1";
			m_region_number_label_active.text_horizontal_alignment 	= UGUI_Component.EPositioning.eCenter;
			m_region_number_label_active.rich_text 					= false;
			m_region_number_label_active.clip_text 					= false;
			m_region_number_label_active.max_lines 					= 0;
			m_region_number_label_active.font_name 					= "bebasneue";
			m_region_number_label_active.font_size 					= 18;
			m_region_number_label_active.font_style 				= FontStyle.Normal;
			m_region_number_label_active.content_color 				= new Color32(0, 0, 0, 255);
			m_region_number_label_active.show_text_shadow 			= false;
			m_region_number_label_active.shadow_color 				= new Color32(0, 0, 0, 255);
			m_region_number_label_active.shadow_offset 				= new Vector2(0.0f, 0.0f);
			m_region_number_label_active.show_text_outline 			= false;
			// The bitmap sits at an absolute 0,0 with the label's own size, unlike the inactive
			// pointer further down, which is centred.
			m_region_number_label_active.addDisplayElement(new UGUI_DisplayElementBitmap() {
				m_state 		= @"",
				icon_data 		= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/equipment_new/equipment_region_pointer_active"),
				m_rectangle 	= new Rect(0.0f, 0.0f, 27.0f, 36.0f),
				m_rule_h 		= UGUI_Component.EPositioning.eAbsolute,
				m_rule_v 		= UGUI_Component.EPositioning.eAbsolute,
			}, false);
			//---------------------------------------------------
			m_region_name_label = new UGUI_Label();
			m_name_component_active.addChild(m_region_name_label);
			m_region_name_label.m_name 						= "m_region_name_label";
			// The label starts 10 pixels into the group while the number label spans 0 to 27, so
			// 17 pixels of the name background lie under the number label. With padding_left 25,
			// the text itself begins at 35, which is 8 pixels past the number label's right edge.
			m_region_name_label.x 							= 10.0f;
			m_region_name_label.y 							= 1.0f;
			// Only the width wraps, to the text plus 25 + 15 pixels of padding. The height stays
			// fixed at 27 so the background strip keeps one height for any name.
			m_region_name_label.width_mode 					= UGUI_Component.ESizeMode.eWrap;
			m_region_name_label.height 						= 27.0f;
			// Only this label in the button sets a zet_order, which puts it at a different
			// stacking level from the number label it overlaps.
			m_region_name_label.zet_order 					= -5;
			m_region_name_label.padding_left 				= 25.0f;
			m_region_name_label.padding_right 				= 15.0f;
			m_region_name_label.padding_top 				= 0.0f;
			m_region_name_label.padding_bottom 				= 0.0f;
			m_region_name_label.text 						= @"europa środkowa";
			m_region_name_label.text_horizontal_alignment 	= UGUI_Component.EPositioning.eCenter;
			m_region_name_label.rich_text 					= false;
			m_region_name_label.clip_text 					= false;
			m_region_name_label.max_lines 					= 0;
			m_region_name_label.font_name 					= "bebasneue";
			m_region_name_label.font_size 					= 20;
			m_region_name_label.font_style 					= FontStyle.Normal;
			m_region_name_label.content_color 				= new Color32(233, 231, 25, 255);
			m_region_name_label.show_text_shadow 			= false;
			m_region_name_label.shadow_color 				= new Color32(0, 0, 0, 255);
			m_region_name_label.shadow_offset 				= new Vector2(0.0f, 0.0f);
			m_region_name_label.show_text_outline 			= false;
			// A 3x3 bitmap keeps its left and right borders fixed and stretches the middle. Its
			// percentage width makes it follow the label's wrapped width, and with tiling off the
			// middle is stretched rather than repeated.
			m_region_name_label.addDisplayElement(new UGUI_DisplayElement3x3Bitmap() {
				m_state 			= @"",
				icon_data 			= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/region_map/location_name_bg"),
				m_rectangle 		= new Rect(0.0f, 0.0f, 16.0f, 26.0f),
				m_rule_h 			= UGUI_Component.EPositioning.eAbsolute,
				m_rule_v 			= UGUI_Component.EPositioning.eAbsolute,
				const_left 			= 10.0f,
				const_right 		= 10.0f,
				const_top 			= 0.0f,
				const_bottom 		= 0.0f,
				m_width_mode 		= UGUI_Component.ESizeMode.ePercentage,
				m_height_mode 		= UGUI_Component.ESizeMode.eWrap,
				horizontal_tiling 	= false,
				vertical_tiling 	= false,
			}, false);
			//---------------------------------------------------
			m_region_icon_inactive = new UGUI_DelayedIcon();
			// The icon is added directly to the button, not to the name group, so its
			// bottom-centre rule is measured against the 80 by 85 box.
			addChild(m_region_icon_inactive);
			m_region_icon_inactive.m_name 			= "m_region_icon_inactive";
			m_region_icon_inactive.width_mode 		= UGUI_Component.ESizeMode.eWrap;
			m_region_icon_inactive.height_mode 		= UGUI_Component.ESizeMode.eWrap;
			// The texture is looked up by path, and the same path string is stored in m_name
			// alongside it.
			m_region_icon_inactive.icon_data 		= new IconData() {
				m_texture 		= UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/equipment_new/equipment_region01_icon_inactive"),
				m_uv 			= IconData.RECT_STANDARD,
				m_name 			= @"GUI_Elements/equipment_new/equipment_region01_icon_inactive",
			};
			// eOriginal together with wrap sizing lets the icon take its size from the texture
			// instead of from fixed dimensions.
			m_region_icon_inactive.mode = UGUI_Icon.EMode.eOriginal;
			addRule(m_region_icon_inactive, new UGUI_RelativeLayout.RuleDescription() {
				h_rule 			= UGUI_Component.EPositioning.eCenter,
				v_rule 			= UGUI_Component.EPositioning.eBottom,
				h_param 		= 0.0f,
				v_param 		= 0.0f,
			});
			//---------------------------------------------------
			m_region_icon_active = new UGUI_DelayedIcon();
			// The rule is identical to the inactive icon's, so the two icons overlap exactly. If
			// either rule is changed, the other must change with it.
			addChild(m_region_icon_active);
			m_region_icon_active.m_name 			= "m_region_icon_active";
			m_region_icon_active.width_mode 		= UGUI_Component.ESizeMode.eWrap;
			m_region_icon_active.height_mode 		= UGUI_Component.ESizeMode.eWrap;
			m_region_icon_active.icon_data 		= new IconData() {
				m_texture 		= UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/equipment_new/equipment_region01_icon_active"),
				m_uv 			= IconData.RECT_STANDARD,
				m_name 			= @"GUI_Elements/equipment_new/equipment_region01_icon_active",
			};
			m_region_icon_active.mode = UGUI_Icon.EMode.eOriginal;
			addRule(m_region_icon_active, new UGUI_RelativeLayout.RuleDescription() {
				h_rule 			= UGUI_Component.EPositioning.eCenter,
				v_rule 			= UGUI_Component.EPositioning.eBottom,
				h_param 		= 0.0f,
				v_param 		= 0.0f,
			});
			//---------------------------------------------------
			m_region_number_label_inactive = new UGUI_Label();
			// Unlike the active number label, this one belongs to the button itself. It is also 27
			// by 27 rather than 27 by 36, with no top padding, because its pointer bitmap is
			// square.
			addChild(m_region_number_label_inactive);
			m_region_number_label_inactive.m_name 					= "m_region_number_label_inactive";
			m_region_number_label_inactive.width 					= 27.0f;
			m_region_number_label_inactive.height 					= 27.0f;
			m_region_number_label_inactive.padding_left 			= -3.0f;
			m_region_number_label_inactive.padding_right 			= 0.0f;
			m_region_number_label_inactive.padding_top 				= 0.0f;
			m_region_number_label_inactive.padding_bottom 			= 0.0f;
			m_region_number_label_inactive.text 					= @"1";
			m_region_number_label_inactive.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_region_number_label_inactive.rich_text 				= false;
			m_region_number_label_inactive.clip_text 				= false;
			m_region_number_label_inactive.max_lines 				= 0;
			m_region_number_label_inactive.font_name 				= "bebasneue";
			m_region_number_label_inactive.font_size 				= 18;
			m_region_number_label_inactive.font_style 				= FontStyle.Normal;
			m_region_number_label_inactive.content_color 			= new Color32(0, 0, 0, 255);
			m_region_number_label_inactive.show_text_shadow 		= false;
			m_region_number_label_inactive.shadow_color 			= new Color32(0, 0, 0, 255);
			m_region_number_label_inactive.shadow_offset 			= new Vector2(0.0f, 0.0f);
			m_region_number_label_inactive.show_text_outline 		= false;
			// The bitmap is centred in the label instead of placed at 0,0. Since its size equals
			// the label's, it lands in the same place either way unless the label's size changes.
			m_region_number_label_inactive.addDisplayElement(new UGUI_DisplayElementBitmap() {
				m_state 		= @"",
				icon_data 		= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/equipment_new/equipment_region_pointer_inactive"),
				m_rectangle 	= new Rect(0.0f, 0.0f, 27.0f, 27.0f),
				m_rule_h 		= UGUI_Component.EPositioning.eCenter,
				m_rule_v 		= UGUI_Component.EPositioning.eCenter,
			}, false);
			// Centring a 27 by 27 label in the 80 by 85 box puts its left edge at (80 - 27) / 2 =
			// 26.5 and its top at (85 - 27) / 2 = 29.
			addRule(m_region_number_label_inactive, new UGUI_RelativeLayout.RuleDescription() {
				h_rule 			= UGUI_Component.EPositioning.eCenter,
				v_rule 			= UGUI_Component.EPositioning.eCenter,
				h_param 		= 0.0f,
				v_param 		= 0.0f,
			});
		}
		private void decorateMe() {
		}
	}
}
