/*
 * Builds a 195 by 180 relative-layout widget that shows a game mode in its active look. The widget
 * holds a bottom-aligned background bitmap, a progress label with its own badge bitmap, a
 * mode-name label and three mode logos. The constructor sets only the widget's own frame, so
 * createChildren must run afterwards to build the contents. createChildren runs the base layout
 * setup, then decorateMe, then creates each child, attaches it with addChild, styles it and gives
 * it a position rule with addRule. Every child is kept in a public field so code outside the class
 * can reach it.
 */
using UnityEngine;

using UGUI;

namespace GameUI
{
	public class UGUI_IconGameModeActive : UGUI_RelativeLayout
	{
		/// <summary>
		/// These labels are assigned only in createChildren, so they are null until it has run.
		/// </summary>
		public UGUI_Label m_label_mode_progress;
		public UGUI_Label m_label_mode_name;

		/// <summary>
		/// All three logos get an identical centre rule with v_param 9, so they occupy the same
		/// spot. Nothing in this class hides any of them or chooses which one shows.
		/// </summary>
		public UGUI_Icon m_icon_quest_logo;
		public UGUI_Icon m_icon_fh_logo;
		public UGUI_Icon m_icon_rh_logo;

		/// <summary>
		/// Only the frame is set here and no children are built. The 195 width matches the 195-wide
		/// background bitmap that decorateMe adds.
		/// </summary>
		public UGUI_IconGameModeActive() : base()
		{
			x			= 100;
			y			= 100;
			width		= 195;
			height		= 180;
		}
		public override void createChildren()
		{
			base.createChildren();

			// The background bitmap goes onto the widget itself, before any child exists.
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
			// Color32 takes channels from 0 to 255, and the cast to Color scales them to 0 to 1,
			// so (255,255,255,255) becomes opaque white (1,1,1,1).
			m_label_mode_progress.content_color					= (UnityEngine.Color) new UnityEngine.Color32( 255, 255, 255, 255 );
			m_label_mode_progress.show_text_shadow				= false;
			m_label_mode_progress.shadow_color					= (UnityEngine.Color) new UnityEngine.Color32( 0, 0, 0, 255 );
			m_label_mode_progress.shadow_offset					= new UnityEngine.Vector2( 0.0f, 0.0f );
			m_label_mode_progress.show_text_outline				= false;
			// The badge bitmap is attached to the label rather than to the widget. It is a 55 by
			// 21 rectangle centred on the label and shifted by -2 in y, so it follows the label
			// wherever the layout places it.
			m_label_mode_progress.addDisplayElement(new UGUI_DisplayElementBitmap{m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/mode_progress_info_bg"), m_rectangle = new UnityEngine.Rect(0f,-2f,55f,21f), m_rule_h = UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI_Component.EPositioning.eCenter} ,false);

			// The progress label is pinned to the bottom edge with h_param 70 and v_param -44.
			// Because 70 is less than half the 195 width (97.5), the offset stays inside the frame
			// horizontally. The x=149 and y=87 set above sit alongside this rule, and
			// UGUI_RelativeLayout decides which of them fixes the final position.
			addRule(m_label_mode_progress, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eBottom, h_param = 70f, v_param = -44f});

			m_label_mode_name = new UGUI_Label();
			addChild(m_label_mode_name);
			m_label_mode_name.m_name								= "m_label_mode_name";
			m_label_mode_name.x									= 100;
			m_label_mode_name.y									= 100;
			m_label_mode_name.width_mode							= UGUI_Component.ESizeMode.eWrap;
			m_label_mode_name.height_mode							= UGUI_Component.ESizeMode.eWrap;
			// Both labels start with fixed text ("22/30" above and this one), and nothing in this
			// class changes either text after creation.
			m_label_mode_name.text								= "WYKONUJ COŚ TAM";
			m_label_mode_name.text_horizontal_alignment			= UGUI_Component.EPositioning.eCenter;
			m_label_mode_name.rich_text							= false;
			m_label_mode_name.clip_text							= false;
			m_label_mode_name.max_lines							= 0;
			m_label_mode_name.font_name							= "bebasneue";
			m_label_mode_name.font_size							= 26;
			m_label_mode_name.font_style							= UnityEngine.FontStyle.Normal;
			m_label_mode_name.content_color						= (UnityEngine.Color) new UnityEngine.Color32( 255, 255, 255, 255 );
			// Only the name label gets a shadow: black, offset by (0,-1), at 26 pt against 18 pt
			// for the progress label.
			m_label_mode_name.show_text_shadow					= true;
			m_label_mode_name.shadow_color						= (UnityEngine.Color) new UnityEngine.Color32( 0, 0, 0, 255 );
			m_label_mode_name.shadow_offset						= new UnityEngine.Vector2( 0.0f, -1f );
			m_label_mode_name.show_text_outline					= false;
			// The name is centred on the bottom edge with v_param 1, so it sits at the foot of the
			// frame while the logos stay on the centre rule.
			addRule(m_label_mode_name, new UGUI_RelativeLayout.RuleDescription{h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eBottom, h_param = 0f, v_param = 1f});

			m_icon_quest_logo = new UGUI_Icon();
			addChild(m_icon_quest_logo);
			m_icon_quest_logo.m_name						= "m_icon_quest_logo";
			m_icon_quest_logo.width_mode					= UGUI_Component.ESizeMode.eWrap;
			m_icon_quest_logo.height_mode					= UGUI_Component.ESizeMode.eWrap;
			// Here the texture is fetched with getTexture and wrapped in an IconData with the
			// standard UV rect and the path as its name. The background and badge bitmaps instead
			// pass the result of m_textures_manager.get straight into icon_data.
			m_icon_quest_logo.icon_data						= new SimpleGraphics.IconData{m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/mode_icon_quests_active"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/common_new/mode_icon_quests_active"};
			m_icon_quest_logo.mode							= UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_quest_logo, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 9f});

			m_icon_fh_logo = new UGUI_Icon();
			addChild(m_icon_fh_logo);
			m_icon_fh_logo.m_name						= "m_icon_fh_logo";
			m_icon_fh_logo.width_mode					= UGUI_Component.ESizeMode.eWrap;
			m_icon_fh_logo.height_mode					= UGUI_Component.ESizeMode.eWrap;
			m_icon_fh_logo.icon_data						= new SimpleGraphics.IconData{m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/mode_icon_freehunt_active"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/common_new/mode_icon_freehunt_active"};
			m_icon_fh_logo.mode							= UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_fh_logo, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 9f});
			
			m_icon_rh_logo = new UGUI_Icon();
			addChild(m_icon_rh_logo);
			m_icon_rh_logo.m_name						= "m_icon_rh_logo";
			m_icon_rh_logo.width_mode					= UGUI_Component.ESizeMode.eWrap;
			m_icon_rh_logo.height_mode					= UGUI_Component.ESizeMode.eWrap;
			m_icon_rh_logo.icon_data						= new SimpleGraphics.IconData{m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/runhunt/mode_icon_runhunt_active"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/runhunt/mode_icon_runhunt_active"};
			m_icon_rh_logo.mode							= UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_rh_logo, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 9f});

		}

		/// <summary>
		/// Adds a 195 by 134 background bitmap, centred and bottom-aligned. In the 180-high frame
		/// this leaves 46 units uncovered at the top (180 - 134 = 46).
		/// </summary>
		private void decorateMe(){

			addDisplayElement(new UGUI_DisplayElementBitmap{m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/mode_active"),
				m_rectangle = new UnityEngine.Rect(0f,0f,195f,134f),
				m_rule_h = UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI_Component.EPositioning.eBottom} , false );	

		}

	}
}
