/*
 * Builds a wrap-sized vertical tooltip with a title label, a thin separator, a multi-line
 * description and an empty horizontal box for reward entries. Children are centred by auto_layout
 * with no gaps between them. The box grows with them inside 10 units of side padding and 6 above
 * and below.
 */
using SimpleGraphics;
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_RewardsTooltip : UGUI_VBox
	{
		public UGUI_Label m_label_top;

		public UGUI_Icon m_icon_separator;

		public UGUI_Label m_label_bottom;

		public UGUI_HBox m_rewards_hbox;

		public UGUI_RewardsTooltip()
		{
			this.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.padding_left = 10f;
			this.padding_right = 10f;
			this.padding_top = 6f;
			this.padding_bottom = 6f;
			this.gaps = 0f;
			this.auto_layout = UGUI_Component.EPositioning.eCenter;
		}

		public override void createChildren()
		{
			base.createChildren();
			this.decorateMe();
			this.m_label_top = new UGUI_Label();
			this.addChild(this.m_label_top);
			this.m_label_top.m_name = "m_label_top";
			this.m_label_top.width_mode = UGUI_Component.ESizeMode.eWrap;
			// Fixed 23 height with wrap width, so the title's length sets its width.
			this.m_label_top.height = 23f;
			this.m_label_top.text = "KONGO";
			this.m_label_top.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			// Rich text is on for both labels, so Unity markup in the title or description is
			// applied, not printed.
			this.m_label_top.rich_text = true;
			this.m_label_top.clip_text = false;
			this.m_label_top.max_lines = 0;
			this.m_label_top.font_name = "bebasneue";
			this.m_label_top.font_size = 20;
			this.m_label_top.font_style = FontStyle.Normal;
			this.m_label_top.content_color = new Color32(224, 243, 12, 255);
			this.m_label_top.show_text_shadow = false;
			this.m_label_top.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_top.shadow_offset = new Vector2(0f, 0f);
			this.m_label_top.show_text_outline = false;
			// Weights rise with child order: 10, 30, 40 and 50.
			this.addWeight(this.m_label_top, 10);
			this.m_icon_separator = new UGUI_Icon();
			this.addChild(this.m_icon_separator);
			this.m_icon_separator.m_name = "m_icon_separator";
			this.m_icon_separator.width = 270f;
			this.m_icon_separator.height = 2f;
			// Built from getTexture with the standard UV rect, and eStretch makes the image fill
			// the 270 by 2 box.
			this.m_icon_separator.icon_data = new IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/separator"),
				m_uv = IconData.RECT_STANDARD,
				m_name = "GUI_Elements/common_new/separator"
			};
			this.m_icon_separator.mode = UGUI_Icon.EMode.eStretch;
			this.addWeight(this.m_icon_separator, 30);
			this.m_label_bottom = new UGUI_Label();
			this.addChild(this.m_label_bottom);
			this.m_label_bottom.m_name = "m_label_bottom";
			// Fixed 300 width with wrapped height, so long descriptions run onto more lines and
			// the tooltip grows taller; this is the widest fixed-size child.
			this.m_label_bottom.width = 300f;
			this.m_label_bottom.height_mode = UGUI_Component.ESizeMode.eWrap;
			// Callers can replace this through the public field.
			this.m_label_bottom.text = "Bilet uprawnia do polowania na obszarze Puszcza Białowieska. Możesz go zakupić lub zdobyć polując na rzadkie zwierzęta w trybie swobodnego polowania.";
			this.m_label_bottom.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_bottom.rich_text = true;
			// Unlike the title, this label clips its text.
			this.m_label_bottom.clip_text = true;
			this.m_label_bottom.max_lines = 0;
			this.m_label_bottom.font_name = "arial";
			this.m_label_bottom.font_size = 13;
			this.m_label_bottom.font_style = FontStyle.Normal;
			this.m_label_bottom.content_color = new Color32(255, 255, 255, 255);
			this.m_label_bottom.show_text_shadow = false;
			this.m_label_bottom.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_bottom.shadow_offset = new Vector2(0f, 0f);
			this.m_label_bottom.show_text_outline = false;
			this.addWeight(this.m_label_bottom, 40);
			// Left empty here; callers add reward children to this public box, which wraps to
			// their size.
			this.m_rewards_hbox = new UGUI_HBox();
			this.addChild(this.m_rewards_hbox);
			this.m_rewards_hbox.m_name = "m_rewards_hbox";
			this.m_rewards_hbox.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_rewards_hbox.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.addWeight(this.m_rewards_hbox, 50);
		}

		private void decorateMe()
		{
		}
	}
}
