/*
 * Builds the 57x72 tile for a slot that holds a friend: a framed 45x46 profile picture near the
 * top, a gift badge over that picture, a name caption at the bottom and a level badge in the
 * top-left corner. The constructor fixes the size, and createChildren adds the frame through
 * decorateMe before creating each child with its placement rule. The public child fields are left
 * for subclasses to fill, as UGUI_ViewFriendBarIconFull does with the profile and name.
 */
using UGUI;
using SimpleGraphics;
using UnityEngine;

namespace GameUI
{
	public class UGUI_FriendBarIconFull : UGUI_RelativeLayout
	{
		public UGUI_SocialProfileIcon m_icon_friend;
		public UGUI_Label m_label_name;
		public UGUI_Label m_label_level;
		public UGUI_Icon m_icon_gift;

		public UGUI_FriendBarIconFull()
		{
			width = 57;
			height = 72;
		}

		public override void createChildren()
		{
			base.createChildren();

			decorateMe();

			m_icon_friend = new UGUI_SocialProfileIcon();
			addChild(m_icon_friend);
			m_icon_friend.m_name = "m_icon_friend";
			m_icon_friend.width = 45;
			m_icon_friend.height = 46;
			// The frame starts at -1,-1 and is 2px larger each way (47 = 45 + 2, 48 = 46 + 2), so
			// it rims the picture by one pixel on every side.
			m_icon_friend.addDisplayElement(new UGUI_DisplayElementBitmap() { m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/avatar_frame"), m_rectangle = new Rect(-1, -1, 47, 48), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute }, false);
			addRule(m_icon_friend, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0, v_param = 4 });

			m_icon_gift = new UGUI_Icon();
			// Added to the profile icon rather than to this layout, so the x and y below are
			// relative to the picture; at 27,26 inside a 45x46 picture it sits over the
			// lower-right area.
			m_icon_friend.addChild(m_icon_gift);
			m_icon_gift.m_name = "m_icon_gift";
			m_icon_gift.x = 27;
			m_icon_gift.y = 26;
			m_icon_gift.width_mode = ESizeMode.eWrap;
			m_icon_gift.height_mode = ESizeMode.eWrap;
			m_icon_gift.icon_data = new IconData() { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/chat/chat_send_gift_button"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/chat/chat_send_gift_button" };
			m_icon_gift.mode = UGUI_Icon.EMode.eOriginal;

			m_label_name = new UGUI_Label();
			addChild(m_label_name);
			m_label_name.m_name = "m_label_name";
			m_label_name.width_mode = ESizeMode.eWrap;
			m_label_name.height_mode = ESizeMode.eWrap;
			m_label_name.max_width = 57;
			m_label_name.text = "Sample";
			m_label_name.text_horizontal_alignment = EPositioning.eCenter;
			m_label_name.rich_text = false;
			m_label_name.clip_text = false;
			// With clip_text off and max_lines 0, the caption may wrap over several lines within
			// max_width 57; UGUI_ViewFriendBarIconFull narrows this to one clipped line.
			m_label_name.max_lines = 0;
			LHFonts.applyDefinition(m_label_name, 6);
			m_label_name.font_size = 12;
			addRule(m_label_name, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 0, v_param = 0 });

			m_label_level = new UGUI_Label();
			addChild(m_label_level);
			m_label_level.m_name = "m_label_level";
			m_label_level.width = 26;
			m_label_level.height = 26;
			m_label_level.zet_order = 10;
			m_label_level.text = "99";
			m_label_level.text_horizontal_alignment = EPositioning.eCenter;
			m_label_level.rich_text = false;
			m_label_level.clip_text = false;
			m_label_level.max_lines = 0;
			LHFonts.applyDefinition(m_label_level, 8);
			m_label_level.font_size = 12;
			m_label_level.addDisplayElement(new UGUI_DisplayElementBitmap() { m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/friends/friends_lvl_bg"), m_rectangle = new Rect(0, -1, 26, 25), m_rule_h = UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI_Component.EPositioning.eCenter }, false);
			// Pinned to the top-left corner with no offset, so the 26x26 badge overlaps the
			// picture, which starts only 4px down.
			addRule(m_label_level, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 0, v_param = 0 });
		}

		private void decorateMe()
		{
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap() { m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_frame"), m_rectangle = new Rect(0, 0, 16, 16), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute, const_left = 2, const_right = 2, const_top = 2, const_bottom = 2, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false }, false);
		}
	}
}
