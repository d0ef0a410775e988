/*
 * Lays out the friends side bar as two panels side by side. On the left is a 36x76 tab with the
 * friends icon and both arrow buttons. On the right is a 100x396 list panel with a title, a
 * ranking scroller and an add-friend button. Each child's placement rule goes on the panel that
 * owns it. UGUI_ViewFriendBarIconFull is the friend tile fed by a social profile, which it applies
 * in commitProperties rather than in its setter.
 */
using UGUI;
using SimpleGraphics;
using UnityEngine;

namespace GameUI
{
	public class UGUI_FriendsBar : UGUI_RelativeLayout
	{
		public UGUI_RelativeLayout m_layout_friend;
		public UGUI_RelativeLayout m_layout_list;

		public UGUI_Icon m_icon_friend;
		public UGUI_FriendButtonHide m_button_hide;
		public UGUI_FriendButtonShow m_button_show;

		public UGUI_Label m_label_title;
		public UGUI_SoundButton m_button_add_friend;

		public UGUI_ScrollViewRankings m_scroller;

		public UGUI_FriendsBar()
		{
			x = 100;
			y = 100;
			// The width is the 36px tab plus the 100px list, so the tab pinned left and the list
			// pinned right meet edge to edge.
			width = 100 + 36; // 136;
			height = 398;
		}

		public override void createChildren()
		{
			base.createChildren();

			decorateMe();

			m_layout_friend = new UGUI_RelativeLayout();
			addChild(m_layout_friend);
			m_layout_friend.m_name = "m_layout_friend";
			m_layout_friend.width = 36;
			m_layout_friend.height = 76;
			m_layout_friend.addDisplayElement(new UGUI_DisplayElementBitmap() { m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/friends/friends_bar_bg"), m_rectangle = new Rect(0, 0, 36, 76), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute }, false);
			addRule(m_layout_friend, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 0, v_param = 0 });

			m_icon_friend = new UGUI_Icon();
			m_layout_friend.addChild(m_icon_friend);
			m_icon_friend.m_name = "m_icon_friend";
			m_icon_friend.width_mode = ESizeMode.eWrap;
			m_icon_friend.height_mode = ESizeMode.eWrap;
			m_icon_friend.icon_data = new IconData() { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/friends/friends_icon"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/friends/friends_icon" };
			m_icon_friend.mode = UGUI_Icon.EMode.eOriginal;
			// The rule is added to m_layout_friend, the icon's parent, so the 4px offset is
			// measured inside the tab.
			m_layout_friend.addRule(m_icon_friend, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0, v_param = 4 });

			m_button_hide = new UGUI_FriendButtonHide();
			m_layout_friend.addChild(m_button_hide);
			m_button_hide.m_name = "m_button_hide";
			m_layout_friend.addRule(m_button_hide, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 0, v_param = -10 });

			m_button_show = new UGUI_FriendButtonShow();
			m_layout_friend.addChild(m_button_show);
			m_button_show.m_name = "m_button_show";
			// Both arrow buttons get the same rule, so they occupy one spot at the tab's bottom
			// and overlap each other.
			m_layout_friend.addRule(m_button_show, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 0, v_param = -10 });

			m_layout_list = new UGUI_RelativeLayout();
			addChild(m_layout_list);
			m_layout_list.m_name = "m_layout_list";
			m_layout_list.width = 100;
			m_layout_list.height = 396;
			// The 3x3 bitmap keeps 4px left, top and bottom borders and a 1px right border from
			// the 100x448 source, sized to the panel in percentage mode.
			m_layout_list.addDisplayElement(new UGUI_DisplayElement3x3Bitmap() { m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/friends/friends_bg"), m_rectangle = new Rect(0, 0, 100, 448), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute, const_left = 4, const_right = 1, const_top = 4, const_bottom = 4, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false }, false);
			addRule(m_layout_list, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eRight, v_rule = EPositioning.eTop, h_param = 0, v_param = 0 });

			m_label_title = new UGUI_Label();
			m_layout_list.addChild(m_label_title);
			m_label_title.m_name = "m_label_title";
			m_label_title.width_mode = ESizeMode.eWrap;
			m_label_title.height_mode = ESizeMode.eWrap;
			m_label_title.text = "";
			m_label_title.text_horizontal_alignment = EPositioning.eCenter;
			m_label_title.rich_text = false;
			m_label_title.clip_text = false;
			m_label_title.max_lines = 0;
			m_label_title.text = Model.Common.GetText("friends.bar.title", null);
			m_label_title.text_horizontal_alignment = EPositioning.eCenter;
			m_label_title.rich_text = false;
			LHFonts.applyDefinition(m_label_title, 2);
			m_label_title.font_size = 22;
			m_layout_list.addRule(m_label_title, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0, v_param = 2 });

			m_button_add_friend = new UGUI_SoundButton();
			m_layout_list.addChild(m_button_add_friend);
			m_button_add_friend.m_name = "m_button_add_friend";
			m_button_add_friend.width = 92;
			m_button_add_friend.height = 36;
			m_button_add_friend.zet_order = 10;
			// The 33px left padding shifts the centred caption right, so it is centred over the
			// remaining 59px of the 92px button.
			m_button_add_friend.padding_left = 33;
			m_button_add_friend.padding_right = 0;
			m_button_add_friend.padding_top = 5;
			m_button_add_friend.padding_bottom = 0;
			m_button_add_friend.text = Model.Common.GetText("friends.bar.button.add", null);
			m_button_add_friend.text_horizontal_alignment = EPositioning.eCenter;
			m_button_add_friend.rich_text = false;
			LHFonts.applyDefinition(m_button_add_friend, 2);
			m_button_add_friend.font_size = 18;
			m_button_add_friend.addDisplayElement(new UGUI_DisplayElementBitmap() { m_state = "up", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/friends/friends_add_button"), m_rectangle = new Rect(0, 0, 92, 36), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute }, false);
			m_button_add_friend.addDisplayElement(new UGUI_DisplayElementBitmap() { m_state = "over", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/friends/friends_add_button_hover"), m_rectangle = new Rect(0, 0, 92, 36), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute }, false);
			m_button_add_friend.addDisplayElement(new UGUI_DisplayElementBitmap() { m_state = "down", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/friends/friends_add_button_down"), m_rectangle = new Rect(0, 0, 92, 36), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute }, false);
			m_layout_list.addRule(m_button_add_friend, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 0, v_param = -5 });

			m_scroller = new UGUI_ScrollViewRankings();
			m_layout_list.addChild(m_scroller);
			m_scroller.m_name = "m_scroller";
			m_scroller.width = 100;
			m_scroller.height = 320;
			// 60 - 25 puts the scroller 35 units below the panel top. With its 320 height it ends
			// at 355 of the 396-high panel, leaving 41 units for the 36-high add button.
			m_layout_list.addRule(m_scroller, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0, v_param = 60 - 25 });
		}

		private void decorateMe()
		{
		}
	}
	public class UGUI_ViewFriendBarIconFull : UGUI_FriendBarIconFull
	{
		/// <summary>
		/// The profile last given to the setter; null makes commitProperties show dashes instead of
		/// a name.
		/// </summary>
		SocialConnection.SocialProfile m_socialProfile;
		/// <summary>
		/// Set by the setter and cleared by commitProperties, so each assignment is applied in one
		/// commit pass only.
		/// </summary>
		bool m_dirtySocialProfile;

		public UGUI_ViewFriendBarIconFull()
		{
		}

		public SocialConnection.SocialProfile socialProfile
		{
			get
			{
				return m_socialProfile;
			}
			// Only stores the value and marks it dirty; the children change later in
			// commitProperties, so several assignments before a commit end with just the last one
			// shown.
			set
			{
				m_socialProfile = value;
				m_dirtySocialProfile = true;
				invalidateProperties();
			}
		}

		public override void createChildren()
		{
			base.createChildren();

			// This tile shows no level, so the inherited level badge is hidden.
			m_label_level.visible = false;

			// Replaces the base caption's multi-line wrapping with a single clipped line in a
			// 55x20 box, so long names stay inside the 57px tile.
			m_label_name.clip_text = true;
			m_label_name.max_lines = 1;
			m_label_name.width = 55;
			m_label_name.height = 20;
		}

		public override void commitProperties()
		{
			base.commitProperties();

			if (m_dirtySocialProfile)
			{
				m_dirtySocialProfile = false;

				if (socialProfile != null)
				{
					m_icon_friend.profile = socialProfile;
					// The level text is not touched here, since the badge is hidden in
					// createChildren.
					m_label_name.text = RankingUtils.formatPlayerNameForRecord(socialProfile.Name);
				}
				else
				{
					// With no profile, the picture is cleared and dashes replace the name and
					// level text.
					m_icon_friend.profile = null;
					m_label_name.text = "---";
					m_label_level.text = "--";
				}
			}
		}
	}
}
