/*
 * Builds a fixed 912 by 149 header panel for the friend selector's gift mode, with a title centred
 * along the top, an icon in the bottom-left corner and a fixed-size description box in the middle.
 * The constructor only sets the size. createChildren calls the base version, then the empty
 * decorateMe hook, and then creates each child in turn: it adds the child with addChild, styles it
 * and places it with an addRule rule. UGUI_ViewMultiFriendSelector assigns its own title and
 * description texts to these labels right after adding the header.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_MFriendsHeaderGift : UGUI_RelativeLayout 
	{
		/// <summary>
		/// Only the size is fixed here; the selector places the header at its own top centre.
		/// </summary>
		public UGUI_MFriendsHeaderGift() : base()
		{
            this.width = 912;
            this.height = 149;
		}

        /// <summary>
        /// Public so the owning selector can replace the title text.
        /// </summary>
        public UGUI.UGUI_Label m_label_title;

        public UGUI.UGUI_Icon m_icon_left;

        /// <summary>
        /// Public so the owning selector can replace the description text.
        /// </summary>
        public UGUI.UGUI_Label m_label_description;

        // [GENERATED_CODE]

        public override void createChildren()
		{
			// Base children are created before this header's own children.
			base.createChildren();

            decorateMe();
            // Each child goes through addChild before its properties and rule are set, so addRule
            // always receives a child already in this layout.
            this.m_label_title = new UGUI.UGUI_Label();
            this.addChild(this.m_label_title);
            this.m_label_title.m_name = "m_label_title";
            // Wrap sizing makes the title as large as its text rather than a fixed box, unlike the
            // description below.
            this.m_label_title.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            this.m_label_title.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            // Default title looked up by localization key; the selector overwrites it with its own
            // title.
            this.m_label_title.text = Model.Common.GetText("multi.friends.gift.title");
            this.m_label_title.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
            this.m_label_title.rich_text = false;
            this.m_label_title.font_name = "bebasneue";
            this.m_label_title.font_size = 36;
            this.m_label_title.font_style = UnityEngine.FontStyle.Normal;
            this.m_label_title.content_color = new Color32(255, 255, 255, 255);
            this.m_label_title.show_text_shadow = false;
            this.m_label_title.shadow_color = new Color32(0, 0, 0, 255);
            this.m_label_title.shadow_offset = new Vector2(0, 0);
            this.m_label_title.show_text_outline = false;
            // Centred horizontally, with a vertical parameter of 5 measured from the top edge.
            this.addRule(this.m_label_title, new UGUI.UGUI_RelativeLayout.RuleDescription()
            {
                h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI.UGUI_Component.EPositioning.eTop,
                h_param = 0,
                v_param = 5
            });
            this.m_icon_left = new UGUI.UGUI_Icon();
            this.addChild(this.m_icon_left);
            this.m_icon_left.m_name = "m_icon_left";
            this.m_icon_left.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            this.m_icon_left.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            // Gift icon fetched by path from the shared texture manager; the invite and request
            // headers use other paths here.
            this.m_icon_left.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/multifriends_selector/gift_icon");
            this.m_icon_left.mode = UGUI.UGUI_Icon.EMode.eOriginal;
            // Pinned to the bottom-left corner with no offset.
            this.addRule(this.m_icon_left, new UGUI.UGUI_RelativeLayout.RuleDescription()
            {
                h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI.UGUI_Component.EPositioning.eBottom,
                h_param = 0,
                v_param = 0
            });
            this.m_label_description = new UGUI.UGUI_Label();
            this.addChild(this.m_label_description);
            this.m_label_description.m_name = "m_label_description";
            // Explicit 496 by 60 box instead of wrap sizing; the text is centred in it, and rich
            // text is on, unlike the title.
            this.m_label_description.width = 496;
            this.m_label_description.height = 60;
            // Default description; the selector overwrites it with the text passed to its
            // constructor.
            this.m_label_description.text = "Zaproś wszystkich znajomych by podziwiali twoje wspaniałe osiągnięcia w tej prześwietnej grze!";
            this.m_label_description.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
            this.m_label_description.rich_text = true;
            this.m_label_description.clip_text = false;
            this.m_label_description.max_lines = 0;
            this.m_label_description.font_name = "arial";
            this.m_label_description.font_size = 13;
            this.m_label_description.font_style = UnityEngine.FontStyle.Normal;
            this.m_label_description.content_color = new Color32(255, 255, 255, 255);
            this.m_label_description.show_text_shadow = false;
            this.m_label_description.shadow_color = new Color32(0, 0, 0, 255);
            this.m_label_description.shadow_offset = new Vector2(0, 0);
            this.m_label_description.show_text_outline = false;
            // Centred both ways, with a vertical parameter of 20 that moves it off the exact
            // centre.
            this.addRule(this.m_label_description, new UGUI.UGUI_RelativeLayout.RuleDescription()
            {
                h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
                h_param = 0,
                v_param = 20
            });
        }

		/// <summary>
		/// Empty hook that createChildren calls before any child is created.
		/// </summary>
		private void decorateMe()
		{
        }
	}
}
