/*
 * Builds the fixed 912 by 149 header shown when the friend selector runs in request mode. It has
 * the same layout as the gift and invite headers: a centred title at the top, an icon at the
 * bottom-left and a 496 by 60 description box in the middle, each placed by an addRule rule after
 * addChild. The title is looked up with the same key the gift header uses, and only the icon
 * texture differs from the gift header. The owning selector overwrites the title and description
 * right after adding the header.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_MFriendsHeaderRequest : UGUI_RelativeLayout 
	{
		/// <summary>
		/// Only the size is set; placement comes from the selector's top-centre rule.
		/// </summary>
		public UGUI_MFriendsHeaderRequest() : base()
		{
            this.width = 912;
            this.height = 149;
		}

        /// <summary>
        /// Public so the selector can overwrite the title.
        /// </summary>
        public UGUI.UGUI_Label m_label_title;

        public UGUI.UGUI_Icon m_icon_left;

        /// <summary>
        /// Public so the selector can overwrite the description.
        /// </summary>
        public UGUI.UGUI_Label m_label_description;

        // [GENERATED_CODE]

        public override void createChildren()
		{
			// Base children come before this header's own children.
			base.createChildren();

            decorateMe();
            // Each child is added first, then styled, then given its layout rule.
            this.m_label_title = new UGUI.UGUI_Label();
            this.addChild(this.m_label_title);
            this.m_label_title.m_name = "m_label_title";
            // Wrap sizing lets the title size itself to its text.
            this.m_label_title.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            this.m_label_title.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            // Looked up with the same key as the gift header's title; the selector replaces the
            // text anyway.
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
            // Map icon path from the shared texture manager; this header differs from the gift
            // header only here.
            this.m_icon_left.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/multifriends_selector/map_icon");
            this.m_icon_left.mode = UGUI.UGUI_Icon.EMode.eOriginal;
            // Anchored to the bottom-left corner without offset.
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
            // Fixed 496 by 60 box with centred text and rich text enabled.
            this.m_label_description.width = 496;
            this.m_label_description.height = 60;
            // Default text; the selector replaces it with its constructor's description.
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
            // Centred both ways, with a vertical parameter of 20.
            this.addRule(this.m_label_description, new UGUI.UGUI_RelativeLayout.RuleDescription()
            {
                h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
                h_param = 0,
                v_param = 20
            });
        }

		/// <summary>
		/// Empty hook called before the children are created.
		/// </summary>
		private void decorateMe()
		{
        }
	}
}
