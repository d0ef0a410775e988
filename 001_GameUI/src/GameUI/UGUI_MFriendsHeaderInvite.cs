/*
 * Builds the fixed 912 by 149 header shown when the friend selector runs in invite mode. Its
 * layout matches the gift header: a title centred at the top, an icon at the bottom-left and a 496
 * by 60 description in the middle. createChildren calls the base version and the empty decorateMe
 * hook, then adds, styles and places each child with addRule. The differences from the gift header
 * are the invite title key and the hunter icon texture. The owning selector replaces both texts
 * after adding the header.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_MFriendsHeaderInvite : UGUI_RelativeLayout 
	{
		/// <summary>
		/// The selector positions this header at its top centre, so only the size is set here.
		/// </summary>
		public UGUI_MFriendsHeaderInvite() : base()
		{
            this.width = 912;
            this.height = 149;
		}

        /// <summary>
        /// Public so the selector can set its own title.
        /// </summary>
        public UGUI.UGUI_Label m_label_title;

        public UGUI.UGUI_Icon m_icon_left;

        /// <summary>
        /// Public so the selector can set its own description.
        /// </summary>
        public UGUI.UGUI_Label m_label_description;

        // [GENERATED_CODE]

        public override void createChildren()
		{
			// Base children first, then this header's own.
			base.createChildren();

            decorateMe();
            // addChild comes before styling and addRule, the same order used for every child here.
            this.m_label_title = new UGUI.UGUI_Label();
            this.addChild(this.m_label_title);
            this.m_label_title.m_name = "m_label_title";
            // Wrap sizing lets the title take the size of its text so the centring rule works from
            // that size.
            this.m_label_title.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            this.m_label_title.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            // Invite title looked up by localization key; the selector replaces it after creation.
            this.m_label_title.text = Model.Common.GetText("multi.friends.invite.title");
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
            // Horizontally centred, with a vertical parameter of 5 from the top.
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
            // Icon texture by path from the shared texture manager; this path is the only visual
            // difference from the other two headers apart from the title key.
            this.m_icon_left.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/multifriends_selector/hunter_icon");
            this.m_icon_left.mode = UGUI.UGUI_Icon.EMode.eOriginal;
            // Anchored to the bottom-left corner with zero offsets.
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
            // Fixed 496 by 60 box with centred text and rich text enabled, unlike the wrap-sized
            // title.
            this.m_label_description.width = 496;
            this.m_label_description.height = 60;
            // Default text; the selector writes its constructor's description over it.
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
            // Centred both ways, shifted by a vertical parameter of 20.
            this.addRule(this.m_label_description, new UGUI.UGUI_RelativeLayout.RuleDescription()
            {
                h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
                h_param = 0,
                v_param = 20
            });
        }

		/// <summary>
		/// Empty hook run before the children are created.
		/// </summary>
		private void decorateMe()
		{
        }
	}
}
