/*
 * Builds a full-width bar 40 pixels high that shows a UID readout on its right and a row of three
 * buttons. The constructor fixes the bar's size. createChildren runs the base setup first, then
 * adds the background and separator bitmaps, then the boxes and their contents in display order.
 * Every child is kept in a public field, so the owning code can set the number text and attach
 * button handlers once createChildren has run.
 */
using UGUI;

namespace GameUI {

	public class UGUI_AdditionalTobBar : UGUI_RelativeLayout {

		/// <summary>
		/// Width is a percentage of the parent, so the bar stretches with it while its height stays
		/// at 40, the same height as the background's source rectangle.
		/// </summary>
		public UGUI_AdditionalTobBar()
		{
			this.x				= 0;
			this.y				= 0;
			this.percent_width	= 100;
			this.height			= 40;
		}

		#region UGUI
		public override void createChildren()
		{
			base.createChildren();
			
			// The bitmaps are added to the bar itself rather than to a child, so they sit behind
			// the boxes added next and cover the whole bar.
			decorateMe();

			// The box wraps its content horizontally. Its height of 40 equals the bar's height, so
			// the vertical centring rule below leaves no offset.
			m_uid_box				= new UGUI_HBox();
			this.addChild(m_uid_box);
			m_uid_box.m_name		= "m_uid_box";
			m_uid_box.x				= 0;
			m_uid_box.y				= 0;
			m_uid_box.width_mode	= ESizeMode.eWrap;
			m_uid_box.height		= 40;
			{ //addRule(UGUI_RelativeLayout.RuleDescription)
				UGUI_RelativeLayout.RuleDescription	rule;
				rule	= new UGUI_RelativeLayout.RuleDescription();
				// The right rule with a parameter of 0 pins the box to the bar's right edge, and
				// the centre rule places it vertically within the bar.
				rule.h_rule		= EPositioning.eRight;
				rule.v_rule		= EPositioning.eCenter;
				rule.h_param	= 0;
				rule.v_param	= 0;
				addRule(m_uid_box, rule);
			}


			m_uid_icon					= new UGUI_Icon();
			m_uid_box.addChild(m_uid_icon);
			m_uid_icon.m_name			= "m_uid_icon";
			m_uid_icon.x				= 100;
			m_uid_icon.y				= 100;
			m_uid_icon.width			= 30;
			// Width is fixed at 30 while the height wraps the content.
			m_uid_icon.height_mode		= ESizeMode.eWrap;
			// The same texture path is used both to fetch the texture and as the icon data's name.
			m_uid_icon.icon_data		= new SimpleGraphics.IconData { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/hud_new/additional_topbar_uid_icon"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/hud_new/additional_topbar_uid_icon" };
			m_uid_icon.mode				= UGUI_Icon.EMode.eOriginal;

			m_uid_label						= new UGUI_Label();
			m_uid_box.addChild(m_uid_label);
			m_uid_label.m_name				= "m_uid_label";
			m_uid_label.x					= 0;
			m_uid_label.y					= 0;
			m_uid_label.width_mode			= ESizeMode.eWrap;
			m_uid_label.height_mode			= ESizeMode.eWrap;
			m_uid_label.padding_left		= 0;
			m_uid_label.padding_right		= 0;
			// Both labels get a top padding of 3 and share the same font, size and grey colour, so
			// they read as one line of text.
			m_uid_label.padding_top			= 3;
			m_uid_label.padding_bottom		= 0;
			m_uid_label.text				= "UID: ";
			m_uid_label.text_horizontal_alignment = EPositioning.eCenter;
			m_uid_label.rich_text			= false;
			m_uid_label.clip_text			= false;
			m_uid_label.max_lines			= 0;
			m_uid_label.font_name			= "bebasneue";
			m_uid_label.font_size			= 14;
			m_uid_label.font_style			= UnityEngine.FontStyle.Normal;
			m_uid_label.content_color		= new UnityEngine.Color32(113, 113, 113, 255);
			m_uid_label.show_text_shadow	= false;
			m_uid_label.shadow_color		= new UnityEngine.Color32(0, 0, 0, 255);
			m_uid_label.shadow_offset		= new UnityEngine.Vector2(0, 0);
			m_uid_label.show_text_outline	= false;

			m_uid_number_label						= new UGUI_Label();
			m_uid_box.addChild(m_uid_number_label);
			m_uid_number_label.m_name				= "m_uid_number_label";
			m_uid_number_label.x					= 0;
			m_uid_number_label.y					= 0;
			m_uid_number_label.width_mode			= ESizeMode.eWrap;
			m_uid_number_label.height_mode			= ESizeMode.eWrap;
			m_uid_number_label.padding_left			= 0;
			// This is the only horizontal padding in the UID row, and it keeps a 10-pixel gap
			// after the number at the bar's right edge.
			m_uid_number_label.padding_right		= 10;
			m_uid_number_label.padding_top			= 3;
			m_uid_number_label.padding_bottom		= 0;
			// Initial text; the field is public, so other code can replace it.
			m_uid_number_label.text					= "1234567891236";
			m_uid_number_label.text_horizontal_alignment = EPositioning.eCenter;
			m_uid_number_label.rich_text			= false;
			m_uid_number_label.clip_text			= false;
			m_uid_number_label.max_lines			= 0;
			m_uid_number_label.font_name			= "bebasneue";
			m_uid_number_label.font_size			= 14;
			m_uid_number_label.font_style			= UnityEngine.FontStyle.Normal;
			m_uid_number_label.content_color		= new UnityEngine.Color32(113, 113, 113, 255);
			m_uid_number_label.show_text_shadow		= false;
			m_uid_number_label.shadow_color			= new UnityEngine.Color32(0, 0, 0, 255);
			m_uid_number_label.shadow_offset		= new UnityEngine.Vector2(0, 0);
			m_uid_number_label.show_text_outline	= false;


			// No layout rule is added for this box, so it keeps x and y of 0, the bar's top-left
			// corner, and wraps to the width of its buttons.
			m_buttons_box				= new UGUI_HBox();
			this.addChild(m_buttons_box);
			m_buttons_box.m_name		= "m_buttons_box";
			m_buttons_box.x				= 0;
			m_buttons_box.y				= 0;
			m_buttons_box.width_mode	= ESizeMode.eWrap;
			m_buttons_box.height_mode	= ESizeMode.eWrap;


			// The two black buttons keep their own default size and only get a name and position
			// here; the wide button below also gets its text settings.
			m_payments_button			= new UGUI_BlackRectangleButton();
			m_buttons_box.addChild(m_payments_button);
			m_payments_button.m_name	= "m_payments_button";
			m_payments_button.x			= 0;
			m_payments_button.y			= 0;

			m_group_button				= new UGUI_BlackRectangleButton();
			m_buttons_box.addChild(m_group_button);
			m_group_button.m_name		= "m_group_button";
			m_group_button.x			= 0;
			m_group_button.y			= 0;

			m_help_button				= new UGUI_WideBlackRectangleButton();
			m_buttons_box.addChild(m_help_button);
			m_help_button.m_name		= "m_help_button";
			m_help_button.x				= 0;
			m_help_button.y				= 0;
			m_help_button.text			= "reportiero a problem";
			m_help_button.text_horizontal_alignment = EPositioning.eCenter;
			m_help_button.rich_text		= false;
			m_help_button.clip_text		= false;
			m_help_button.max_lines		= 0;
		}
		#endregion //UGUI

		/// <summary>
		/// Adds two resizable bitmaps to the bar's own display list, both with the empty state
		/// string: a background centred in both axes and a separator pinned to the bottom edge.
		/// </summary>
		void decorateMe()
		{
			UGUI_DisplayElementResizableBitmap		element;

			element						= new UGUI_DisplayElementResizableBitmap();
			element.m_state				= string.Empty;
			element.icon_data			= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/additional_topbar_bg");
			// The source is 2 by 40. With percentage width it stretches across the bar, while the
			// height wraps to the 40-pixel source.
			element.m_rectangle			= new UnityEngine.Rect(0, 0, 2, 40);
			element.m_rule_h			= EPositioning.eCenter;
			element.m_rule_v			= EPositioning.eCenter;
			element.m_width_mode		= ESizeMode.ePercentage;
			element.m_height_mode		= ESizeMode.eWrap;
			element.horizontal_tiling	= false;
			element.vertical_tiling		= false;
			addDisplayElement(element, false);


			element						= new UGUI_DisplayElementResizableBitmap();
			element.m_state				= string.Empty;
			element.icon_data			= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator");
			// A 2 by 2 source, stretched horizontally and pinned to the bottom, draws a thin line
			// along the bar's lower edge.
			element.m_rectangle			= new UnityEngine.Rect(0, 0, 2, 2);
			element.m_rule_h			= EPositioning.eCenter;
			element.m_rule_v			= EPositioning.eBottom;
			element.m_width_mode		= ESizeMode.ePercentage;
			element.m_height_mode		= ESizeMode.eWrap;
			element.horizontal_tiling	= false;
			element.vertical_tiling		= false;
			addDisplayElement(element, false);
		}

		/// <summary>
		/// All of these fields stay null until createChildren assigns them.
		/// </summary>
		public UGUI_HBox					m_uid_box;
		public UGUI_HBox					m_buttons_box;

		public	UGUI.UGUI_Icon				m_uid_icon;
		public	UGUI.UGUI_Label				m_uid_label;

		public	UGUI.UGUI_Label				m_uid_number_label;

		public	UGUI_BlackRectangleButton	m_payments_button;
		public	UGUI_BlackRectangleButton	m_group_button;
		public	UGUI_WideBlackRectangleButton	m_help_button;
	}
}
