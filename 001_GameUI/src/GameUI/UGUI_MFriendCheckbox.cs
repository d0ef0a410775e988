/*
 * Builds one friend entry for a multi-friend selector as a 140x32 checkbox row. The row holds a
 * background, a checked or unchecked box, a profile icon with a frame laid over it, and a one-line
 * name label. The constructor sets the row size. createChildren lets the base build its children
 * first, then adds the bitmaps, and after them the icon, frame and label, which are public fields.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	// [2013-05-25 00:56] MFriendCheckbox
    // Class widoku pojedynczego checkboxa MFrienda
    public class UGUI_MFriendCheckbox : UGUI_Checkbox
	{
		public UGUI_SocialProfileIcon m_icon;
		public UGUI_Label m_label;
		public UGUI_Component m_frame;

		public UGUI_MFriendCheckbox()
			: base()
		{
			x = 100f;
			y = 100f;
			width = 140f;
			height = 32f;
		}

		public override void createChildren()
		{
			base.createChildren();

			decorateMe();

			// +---------------+
            // | Init Children |
            // +---------------+

			m_icon = new UGUI_SocialProfileIcon();
			addChild(m_icon);
			m_icon.m_name = "m_icon";
			// The icon starts 4 px after the box: the box sits at x 4 and is 25 px wide, so it
			// ends at 29, and the icon begins at 33.
			m_icon.x = 33f;
			m_icon.y = 2f;
			m_icon.width = 27f;
			m_icon.height = 27f;
			m_icon.mode = UGUI_Icon.EMode.eZoom;

			m_frame = new UGUI_Component();
			// The frame is a child of the icon, not of the row, so it sits over the icon at the
			// same 27x27 size and moves with it.
			m_icon.addChild(m_frame);
			m_frame.m_name = "m_frame";
			m_frame.width = 27f;
			m_frame.height = 27f;

			m_frame.addDisplayElement(new UGUI_DisplayElementBitmap()
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/multifriends_selector/friend_avatar_frame"),
				m_rectangle = new Rect(0f, 0f, 27f, 27f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			});

			m_label = new UGUI_Label();
			addChild(m_label);
			m_label.m_name = "m_label";
			// The icon ends at 33 + 27 = 60, so the label starts 4 px later. The label ends at 64
			// + 68 = 132, which keeps it inside the 140 px row.
			m_label.x = 64f;
			m_label.y = 3f;
			m_label.width = 68f;
			m_label.height = 27f;
			m_label.text = "IGNACY";
			m_label.text_horizontal_alignment = EPositioning.eLeft;
			m_label.rich_text = false;
			// Clipping and a single line keep a long name inside the 68 px width instead of
			// wrapping it.
			m_label.clip_text = true;
			m_label.max_lines = 1;
			m_label.font_name = "bebasneue";
			m_label.font_size = 20;
			m_label.font_style = FontStyle.Normal;
			m_label.content_color = new Color32(255, 255, 255, 255);
			m_label.show_text_shadow = false;
			m_label.shadow_color = new Color32(0, 0, 0, 255);
			m_label.shadow_offset = new Vector2(0f, 0f);
			m_label.show_text_outline = false;
		}

		private void decorateMe()
		{
			addDisplayElement(new UGUI_DisplayElementBitmap()
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/multifriends_selector/friend_label_bg"),
				m_rectangle = new Rect(0f, 0f, 140f, 32f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			});

			addDisplayElement(new UGUI_DisplayElementBitmap()
			{
				m_state = "unchecked",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/multifriends_selector/checkbox_inactive"),
				m_rectangle = new Rect(4f, 4f, 25f, 23f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			});

			addDisplayElement(new UGUI_DisplayElementBitmap()
			{
				m_state = "checked",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/multifriends_selector/checkbox_active"),
				m_rectangle = new Rect(4f, 4f, 25f, 23f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			});
		}
	} // UGUI_MFriendCheckbox

} // GameUI
