/*
 * Builds the chosen-state variant of the game-mode widget. It uses the same 195 by 180 frame and
 * the same five children as UGUI_IconGameModeActive, created in the same order: base setup, then
 * decorateMe, then each child being added, styled and given a rule. The differences are that the
 * logo textures end in "_chosen", the background is taller and is topped by a separator bitmap,
 * the progress text is yellow-green, the name text is black without a shadow, and the logos sit
 * exactly on the centre rule. The children are public fields, reachable from outside once
 * createChildren has run.
 */
using UnityEngine;

using UGUI;

namespace GameUI
{
	public class UGUI_IconGameModeChosen : UGUI_RelativeLayout
	{
		/// <summary>
		/// These fields are set only in createChildren and are null before it runs.
		/// </summary>
		public UGUI_Label m_label_mode_progress;
		public UGUI_Label m_label_mode_name;


		/// <summary>
		/// All three logos receive the same centre rule with zero offsets, so they overlap. This
		/// class never hides any of them.
		/// </summary>
		public UGUI_Icon m_icon_quest_logo;
		public UGUI_Icon m_icon_fh_logo;
		public UGUI_Icon m_icon_rh_logo;
		
		/// <summary>
		/// Only the widget's own frame is set here. It is the same 195 by 180 frame as the active
		/// variant, so the two can be swapped in the same spot.
		/// </summary>
		public UGUI_IconGameModeChosen() : base()
		{
			x			= 100;
			y			= 100;
			width		= 195;
			height		= 180;
		}
		public override void createChildren()
		{
			base.createChildren();

			decorateMe();
			

			m_label_mode_progress = new UGUI_Label();
			addChild(m_label_mode_progress);
			m_label_mode_progress.m_name							= "m_label_mode_progress";
			m_label_mode_progress.x								= 149;
			m_label_mode_progress.y								= 87;
			m_label_mode_progress.width_mode						= UGUI_Component.ESizeMode.eWrap;
			m_label_mode_progress.height_mode						= UGUI_Component.ESizeMode.eWrap;
			m_label_mode_progress.text							= "22/30";
			m_label_mode_progress.text_horizontal_alignment		= UGUI_Component.EPositioning.eCenter;
			m_label_mode_progress.rich_text						= false;
			m_label_mode_progress.clip_text						= false;
			m_label_mode_progress.max_lines						= 0;
			m_label_mode_progress.font_name						= "bebasneue";
			m_label_mode_progress.font_size						= 18;
			m_label_mode_progress.font_style						= UnityEngine.FontStyle.Normal;
			// Color32(224,243,12,255) cast to Color gives about (0.88, 0.95, 0.05, 1), a
			// yellow-green, where the active variant uses white.
			m_label_mode_progress.content_color					= (UnityEngine.Color) new UnityEngine.Color32( 224, 243, 12, 255 );
			m_label_mode_progress.show_text_shadow				= false;
			m_label_mode_progress.shadow_color					= (UnityEngine.Color) new UnityEngine.Color32( 0, 0, 0, 255 );
			m_label_mode_progress.shadow_offset					= new UnityEngine.Vector2( 0.0f, 0.0f );
			m_label_mode_progress.show_text_outline				= false;
			// This is the same 55 by 21 badge, centred on the label and shifted by -2 in y, as in
			// the active widget. It is attached to the label, so it moves with the label.
			m_label_mode_progress.addDisplayElement(new UGUI_DisplayElementBitmap{m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/mode_progress_info_bg"), m_rectangle = new UnityEngine.Rect(0f,-2f,55f,21f), m_rule_h = UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI_Component.EPositioning.eCenter} ,false);

			// The rule uses the same 70 and -44 offsets as the active widget, so the progress
			// label lands in the same place in both states.
			addRule(m_label_mode_progress, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eBottom, h_param = 70f, v_param = -44f});

			m_label_mode_name = new UGUI_Label();
			addChild(m_label_mode_name);
			m_label_mode_name.m_name								= "m_label_mode_name";
			m_label_mode_name.x									= 100;
			m_label_mode_name.y									= 100;
			m_label_mode_name.width_mode							= UGUI_Component.ESizeMode.eWrap;
			m_label_mode_name.height_mode							= UGUI_Component.ESizeMode.eWrap;
			m_label_mode_name.text								= "WYKONUJ COŚ TAM";
			m_label_mode_name.text_horizontal_alignment			= UGUI_Component.EPositioning.eCenter;
			m_label_mode_name.rich_text							= false;
			m_label_mode_name.clip_text							= false;
			m_label_mode_name.max_lines							= 0;
			m_label_mode_name.font_name							= "bebasneue";
			m_label_mode_name.font_size							= 26;
			m_label_mode_name.font_style							= UnityEngine.FontStyle.Normal;
			// The name text is opaque black with its shadow turned off. The active widget uses
			// white text with a (0,-1) shadow.
			m_label_mode_name.content_color						= (UnityEngine.Color) new UnityEngine.Color32( 0, 0, 0, 255 );
			m_label_mode_name.show_text_shadow					= false;
			m_label_mode_name.shadow_color						= (UnityEngine.Color) new UnityEngine.Color32( 0, 0, 0, 255 );
			m_label_mode_name.shadow_offset						= new UnityEngine.Vector2( 0.0f, 0.0f );
			m_label_mode_name.show_text_outline					= false;
			// The name is centred on the bottom edge with v_param 1, identical to the active
			// widget's name rule.
			addRule(m_label_mode_name, new UGUI_RelativeLayout.RuleDescription{h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eBottom, h_param = 0f, v_param = 1f});

			m_icon_quest_logo = new UGUI_Icon();
			addChild(m_icon_quest_logo);
			m_icon_quest_logo.m_name						= "m_icon_quest_logo";
			m_icon_quest_logo.width_mode					= UGUI_Component.ESizeMode.eWrap;
			m_icon_quest_logo.height_mode					= UGUI_Component.ESizeMode.eWrap;
			m_icon_quest_logo.icon_data						= new SimpleGraphics.IconData{m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/mode_icon_quests_chosen"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/common_new/mode_icon_quests_chosen"};
			m_icon_quest_logo.mode							= UGUI_Icon.EMode.eOriginal;
			// A v_param of 0 keeps the logo exactly on the vertical centre, where the active
			// widget raises it by 9.
			addRule(m_icon_quest_logo, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 0f});

			m_icon_fh_logo = new UGUI_Icon();
			addChild(m_icon_fh_logo);
			m_icon_fh_logo.m_name						= "m_icon_fh_logo";
			m_icon_fh_logo.width_mode					= UGUI_Component.ESizeMode.eWrap;
			m_icon_fh_logo.height_mode					= UGUI_Component.ESizeMode.eWrap;
			m_icon_fh_logo.icon_data						= new SimpleGraphics.IconData{m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/mode_icon_freehunt_chosen"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/common_new/mode_icon_freehunt_chosen"};
			m_icon_fh_logo.mode							= UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_fh_logo, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 0f});
			
			m_icon_rh_logo = new UGUI_Icon();
			addChild(m_icon_rh_logo);
			m_icon_rh_logo.m_name						= "m_icon_rh_logo";
			m_icon_rh_logo.width_mode					= UGUI_Component.ESizeMode.eWrap;
			m_icon_rh_logo.height_mode					= UGUI_Component.ESizeMode.eWrap;
			m_icon_rh_logo.icon_data						= new SimpleGraphics.IconData{m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/runhunt/mode_icon_runhunt_chosen"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/runhunt/mode_icon_runhunt_chosen"};
			m_icon_rh_logo.mode							= UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_rh_logo, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 0f});
			
		}
		
		/// <summary>
		/// Adds two bitmaps to the widget itself, the background and then the separator, before any
		/// child exists.
		/// </summary>
		private void decorateMe(){
			
			// The 195 by 161 background is bottom-aligned, which leaves 19 units at the top of the
			// 180-high frame (180 - 161 = 19).
			addDisplayElement(new UGUI_DisplayElementBitmap{m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/mode_active_chosen"),
				m_rectangle = new UnityEngine.Rect(0f,0f,195f,161f),
				m_rule_h = UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI_Component.EPositioning.eBottom} , false );
			// The 17 by 9 separator is centred on the top edge with zero offsets. Its 9-unit
			// height fits within the 19-unit strip the background leaves free.
			addDisplayElement(new UGUI_DisplayElementBitmap{m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration"),
				m_rectangle = new UnityEngine.Rect(0f,0f,17f,9f),
				m_rule_h = UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI_Component.EPositioning.eTop} , false );	
		}
	}
}
