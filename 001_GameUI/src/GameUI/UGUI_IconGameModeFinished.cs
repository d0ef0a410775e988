/*
 * Builds the finished-state game-mode widget in the same 195 by 180 frame as the active and chosen
 * variants. It contains a 194 by 140 background, one name label and the same three mode logos. It
 * has no progress label and no badge. createChildren still runs the base setup and decorateMe
 * before adding the children. The label's text is read by key through Model.Common.GetText at the
 * moment createChildren runs.
 */
using UnityEngine;

using UGUI;

namespace GameUI
{
	public class UGUI_IconGameModeFinished : UGUI_RelativeLayout
	{
		/// <summary>
		/// This is the only label in the widget. It is assigned in createChildren and is null until
		/// then.
		/// </summary>
		public UGUI_Label m_label_mode_name;
		
		/// <summary>
		/// The quest and fh logos reuse the "_active" textures, and the rh logo uses the runhunt
		/// active texture. All three get an identical centre rule.
		/// </summary>
		public UGUI_Icon m_icon_quest_logo;
		public UGUI_Icon m_icon_fh_logo;
		public UGUI_Icon m_icon_rh_logo;
		
		/// <summary>
		/// Only the frame is set here, and it matches the other two game-mode widgets.
		/// </summary>
		public UGUI_IconGameModeFinished() : base()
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
			
			m_label_mode_name = new UGUI_Label();
			addChild(m_label_mode_name);
			m_label_mode_name.m_name								= "m_label_mode_name";
			m_label_mode_name.x									= 100;
			m_label_mode_name.y									= 100;
			m_label_mode_name.width_mode							= UGUI_Component.ESizeMode.eWrap;
			m_label_mode_name.height_mode							= UGUI_Component.ESizeMode.eWrap;
			// The text is looked up once, here, with the key "window.location.mode.finished".
			// Nothing in this class reads the key again.
			m_label_mode_name.text								= Model.Common.GetText("window.location.mode.finished");
			m_label_mode_name.text_horizontal_alignment			= UGUI_Component.EPositioning.eCenter;
			// Unlike the other two widgets, clip_text and max_lines are not set, so they keep
			// UGUI_Label's own values.
			m_label_mode_name.rich_text							= false;
			m_label_mode_name.font_name							= "bebasneue";
			// The name uses 18 pt with a black (0,-1) shadow, smaller than the 26 pt name in the
			// active and chosen widgets.
			m_label_mode_name.font_size							= 18;
			m_label_mode_name.font_style						= UnityEngine.FontStyle.Normal;
			m_label_mode_name.content_color						= (UnityEngine.Color) new UnityEngine.Color32( 255, 255, 255, 255 );
			m_label_mode_name.show_text_shadow					= true;
			m_label_mode_name.shadow_color						= (UnityEngine.Color) new UnityEngine.Color32( 0, 0, 0, 255 );
			m_label_mode_name.shadow_offset						= new UnityEngine.Vector2( 0.0f, -1f );
			m_label_mode_name.show_text_outline					= false;
			// A v_param of -17 on the bottom rule, against 1 in the other widgets, places the name
			// differently relative to the bottom edge.
			addRule(m_label_mode_name, new UGUI_RelativeLayout.RuleDescription{h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eBottom, h_param = 0f, v_param = -17f});
			
			m_icon_quest_logo = new UGUI_Icon();
			addChild(m_icon_quest_logo);
			m_icon_quest_logo.m_name						= "m_icon_quest_logo";
			m_icon_quest_logo.width_mode					= UGUI_Component.ESizeMode.eWrap;
			m_icon_quest_logo.height_mode					= UGUI_Component.ESizeMode.eWrap;
			m_icon_quest_logo.icon_data						= new SimpleGraphics.IconData{m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/mode_icon_quests_active"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/common_new/mode_icon_quests_active"};
			m_icon_quest_logo.mode							= UGUI_Icon.EMode.eOriginal;
			// A v_param of 4 falls between the active widget's 9 and the chosen widget's 0, and
			// the same value is repeated for the other two logos.
			addRule(m_icon_quest_logo, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 4f});
			
			m_icon_fh_logo = new UGUI_Icon();
			addChild(m_icon_fh_logo);
			m_icon_fh_logo.m_name						= "m_icon_fh_logo";
			m_icon_fh_logo.width_mode					= UGUI_Component.ESizeMode.eWrap;
			m_icon_fh_logo.height_mode					= UGUI_Component.ESizeMode.eWrap;
			m_icon_fh_logo.icon_data						= new SimpleGraphics.IconData{m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/mode_icon_freehunt_active"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/common_new/mode_icon_freehunt_active"};
			m_icon_fh_logo.mode							= UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_fh_logo, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 4f});
			
			m_icon_rh_logo = new UGUI_Icon();
			addChild(m_icon_rh_logo);
			m_icon_rh_logo.m_name						= "m_icon_rh_logo";
			m_icon_rh_logo.width_mode					= UGUI_Component.ESizeMode.eWrap;
			m_icon_rh_logo.height_mode					= UGUI_Component.ESizeMode.eWrap;
			m_icon_rh_logo.icon_data						= new SimpleGraphics.IconData{m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/runhunt/mode_icon_runhunt_active"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/runhunt/mode_icon_runhunt_active"};
			m_icon_rh_logo.mode							= UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_rh_logo, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 4f});
			
		}
		
		/// <summary>
		/// Adds a 194 by 140 bitmap, centred and bottom-aligned. It is one unit narrower than the
		/// 195 frame and leaves 40 units uncovered at the top (180 - 140 = 40).
		/// </summary>
		private void decorateMe(){
			
			addDisplayElement(new UGUI_DisplayElementBitmap{m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/mode_finished"),
				m_rectangle = new UnityEngine.Rect(0f,0f,194f,140f),
				m_rule_h = UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI_Component.EPositioning.eBottom} , false );	
			
		}
	}
}
