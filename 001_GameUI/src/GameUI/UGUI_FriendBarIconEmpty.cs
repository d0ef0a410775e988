/*
 * Builds the 57x72 tile for a friend slot with no friend: a stretched frame, a centred decoration
 * image near the top and an add-friend caption along the bottom edge. createChildren runs the base
 * setup, then decorateMe for the background images, and only then creates the label, so the images
 * are registered before the text child.
 */
using UGUI;
using SimpleGraphics;
using UnityEngine;

namespace GameUI
{
	public class UGUI_FriendBarIconEmpty : UGUI_RelativeLayout
	{
		public UGUI_Label m_label_name;

		public UGUI_FriendBarIconEmpty()
		{
			width = 57;
			height = 72;
		}

		public override void createChildren()
		{
			base.createChildren();

			decorateMe();

			m_label_name = new UGUI_Label();
			addChild(m_label_name);
			m_label_name.m_name = "m_label_name";
			m_label_name.width_mode = ESizeMode.eWrap;
			m_label_name.height_mode = ESizeMode.eWrap;
			// Matches the tile's 57px width, so the wrapped caption never grows wider than the
			// tile.
			m_label_name.max_width = 57;
			m_label_name.text = Model.Common.GetText("friends.bar.button.add", null);
			m_label_name.text_horizontal_alignment = EPositioning.eCenter;
			m_label_name.rich_text = false;
			LHFonts.applyDefinition(m_label_name, 19);
			// Set after applyDefinition, so this 12px size is the one left on the label.
			m_label_name.font_size = 12;
			addRule(m_label_name, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 0, v_param = 0 });
		}

		private void decorateMe()
		{
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap() { m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_frame"), m_rectangle = new Rect(0, 0, 16, 16), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute, const_left = 2, const_right = 2, const_top = 2, const_bottom = 2, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false }, false);
			addDisplayElement(new UGUI_DisplayElementBitmap() { m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/friends/friends_add_decoration"), m_rectangle = new Rect(0, 9, 26, 26), m_rule_h = UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI_Component.EPositioning.eAbsolute }, false);
		}
	}
}
