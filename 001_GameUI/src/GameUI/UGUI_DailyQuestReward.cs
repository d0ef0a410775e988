/*
 * Builds a reward row holding a 50 by 50 icon and a count label, with a gap of 10 between them and
 * the row sized to wrap both children. The icon and label are public fields that are created only
 * in createChildren, so they are still null right after construction.
 */
using UGUI;
using UnityEngine;

namespace GameUI {
	public class UGUI_DailyQuestReward : UGUI_HBox {
		public UGUI_DelayedIcon m_icon_full = null;
		public UGUI_Label m_label_count = null;
		public UGUI_DailyQuestReward() {
			// Wrap mode on both axes lets the row size itself to the icon, the gap and the label's
			// text width.
			this.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.gaps = 10f;
			this.auto_layout = UGUI_Component.EPositioning.eCenter;
		}
		public override void createChildren() {
			base.createChildren();
			this.decorateMe();
			this.m_icon_full = new UGUI_DelayedIcon();
			this.addChild(this.m_icon_full);
			this.m_icon_full.m_name = "m_icon_full";
			this.m_icon_full.width = 50f;
			this.m_icon_full.height = 50f;
			this.m_icon_full.icon_data = new SimpleGraphics.IconData {
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(""),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = ""
			};
			// Stretch mode fits the texture to the fixed 50 by 50 box.
			this.m_icon_full.mode = UGUI_Icon.EMode.eStretch;
			this.m_label_count = new UGUI_Label();
			this.addChild(this.m_label_count);
			this.m_label_count.m_name = "m_label_count";
			// Because the label wraps to its text and the row wraps to its children, a longer
			// count widens the whole row.
			this.m_label_count.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label_count.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label_count.text = "10000";
			this.m_label_count.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_count.rich_text = false;
			this.m_label_count.clip_text = false;
			this.m_label_count.max_lines = 0;
			this.m_label_count.font_name = "bebasneue";
			this.m_label_count.font_size = 18;
			this.m_label_count.font_style = FontStyle.Normal;
			this.m_label_count.content_color = new Color32(255, 255, 255, 255);
			this.m_label_count.show_text_shadow = false;
			this.m_label_count.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_count.shadow_offset = new Vector2(0f, 0f);
			this.m_label_count.show_text_outline = false;
		}
		private void decorateMe() {
		}
	}
}
