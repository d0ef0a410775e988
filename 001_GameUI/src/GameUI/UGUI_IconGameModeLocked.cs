/*
 * Builds a fixed-size tile for a game mode in its inactive state: a grey background bitmap, a
 * mode-name label along the bottom and three mode logos. The constructor fixes the box size, and
 * createChildren adds the background through decorateMe before creating the label and logos,
 * pinning each with a relative-layout rule. The label and logos are public fields. This class sets
 * no visibility on the logos, so all three start shown and overlap at one position.
 */
using UnityEngine;
using ClientConnection;
using Vector2 = UnityEngine.Vector2;

namespace GameUI
{
	public class UGUI_IconGameModeLocked : UGUI.UGUI_RelativeLayout
	{
		public UGUI.UGUI_Label m_label_mode_name;
		public UGUI.UGUI_Icon m_icon_quest_logo;
		public UGUI.UGUI_Icon m_icon_fh_logo;
		public UGUI.UGUI_Icon m_icon_rh_logo;

		/// <summary>
		/// Fixed 195 by 180 box with an initial position of 100,100. The background added in
		/// decorateMe fills only the bottom 135 pixels of this height.
		/// </summary>
		public UGUI_IconGameModeLocked() : base()
		{
			x = 100;
			y= 100;
			width = 195;
			height = 180;
		}

		public override void createChildren()
		{
			// The base layout builds its own children first; decorateMe then attaches the
			// background as a display element of this layout, not as a child component.
			base.createChildren();

			decorateMe();

			m_label_mode_name = new UGUI.UGUI_Label();
			addChild(m_label_mode_name);
			m_label_mode_name.m_name = "m_label_mode_name";
			m_label_mode_name.x = 100;
			m_label_mode_name.y = 100;
			// Wrap sizing in both directions sizes the label from its text, so the center rule
			// below centers the text itself.
			m_label_mode_name.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_mode_name.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_mode_name.text = "WYKONUJ COŚ TAM";
			m_label_mode_name.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_mode_name.rich_text = false;

			m_label_mode_name.clip_text = false;
			m_label_mode_name.max_lines = 0;

			// appearance
			m_label_mode_name.font_name = "bebasneue";
			m_label_mode_name.font_size = 26;
			m_label_mode_name.font_style = FontStyle.Normal;

			m_label_mode_name.content_color = new Color32(138, 138, 138, 255);
			m_label_mode_name.show_text_shadow = false;
			m_label_mode_name.shadow_color = new Color32(0, 0, 0, 255);
			m_label_mode_name.shadow_offset = new Vector2(0, -1);

			m_label_mode_name.show_text_outline = false;
			// Centered horizontally and pinned to the bottom edge of the 180-high box, with
			// v_param 1.
			addRule(m_label_mode_name, new UGUI.UGUI_RelativeLayout.RuleDescription{
				h_rule			= UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule 			= UGUI.UGUI_Component.EPositioning.eBottom,
				h_param			= 0f,
				v_param			= 1f
			});


			// quests logo
			m_icon_quest_logo = new UGUI.UGUI_Icon();
			addChild(m_icon_quest_logo);
			m_icon_quest_logo.m_name = "m_icon_quest_logo";
			m_icon_quest_logo.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_quest_logo.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			// The IconData is assembled by hand from a texture lookup plus the standard UV
			// rectangle, whereas decorateMe takes a ready IconData from get(). m_name repeats the
			// texture path.
			m_icon_quest_logo.icon_data = new SimpleGraphics.IconData
			{
				m_texture	= UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/mode_icon_quests_inactive"),
				m_uv 		= SimpleGraphics.IconData.RECT_STANDARD,
				m_name		= "GUI_Elements/common_new/mode_icon_quests_inactive"
			};
			m_icon_quest_logo.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			// eOriginal together with wrap sizing keeps the logo at its texture size. All three
			// logos get this exact rule (center, v_param 9), so they sit on top of each other.
			addRule(m_icon_quest_logo, new UGUI.UGUI_RelativeLayout.RuleDescription{
				h_rule			= UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule 			= UGUI.UGUI_Component.EPositioning.eCenter,
				h_param			= 0f,
				v_param			= 9f
			});

			// free hunt logo
			m_icon_fh_logo = new UGUI.UGUI_Icon();
			addChild(m_icon_fh_logo);
			m_icon_fh_logo.m_name = "m_icon_fh_logo";
			m_icon_fh_logo.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_fh_logo.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_fh_logo.icon_data =  new SimpleGraphics.IconData
			{
				m_texture	= UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/mode_icon_freehunt_inactive"),
				m_uv 		= SimpleGraphics.IconData.RECT_STANDARD,
				m_name		= "GUI_Elements/common_new/mode_icon_freehunt_inactive"
			};
			m_icon_fh_logo.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_fh_logo, new UGUI.UGUI_RelativeLayout.RuleDescription{
				h_rule			= UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule 			= UGUI.UGUI_Component.EPositioning.eCenter,
				h_param			= 0f,
				v_param			= 9f
			});

			// run hunt logo
			m_icon_rh_logo = new UGUI.UGUI_Icon();
			addChild(m_icon_rh_logo);
			m_icon_rh_logo.m_name = "m_icon_rh_logo";
			m_icon_rh_logo.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_rh_logo.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_rh_logo.icon_data =  new SimpleGraphics.IconData
			{
				m_texture	= UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/runhunt/mode_icon_runhunt_inactive"),
				m_uv 		= SimpleGraphics.IconData.RECT_STANDARD,
				m_name		= "GUI_Elements/runhunt/mode_icon_runhunt_inactive"
			};
			m_icon_rh_logo.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_rh_logo, new UGUI.UGUI_RelativeLayout.RuleDescription{
				h_rule			= UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule 			= UGUI.UGUI_Component.EPositioning.eCenter,
				h_param			= 0f,
				v_param			= 9f
			});
		}

		/// <summary>
		/// Adds the background under the empty state name, bottom-centered at 195 by 135.
		/// </summary>
		private void decorateMe()
		{
			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap
			{
				m_state			= string.Empty,
				icon_data 		= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/mode_inactive"),
				m_rectangle 	= new Rect(0f, 0f, 195f, 135f),
				m_rule_h 		= UGUI.UGUI_Component.EPositioning.eCenter,
				m_rule_v 		= UGUI.UGUI_Component.EPositioning.eBottom,
			});
		}
	}
}
