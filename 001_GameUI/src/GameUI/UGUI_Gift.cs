/*
 * Builds a fixed-layout gift panel out of UGUI components and holds references to the parts it
 * creates in public fields. At the top sits a title label with separator art along its bottom
 * edge. Below it is a vertical box that holds a footer and an item frame. The footer holds the
 * send button, a recipient row (avatar frame plus name) and a caption label, each positioned by
 * centre rules with its own vertical offset. The panel has a fixed 290 px width and a wrapping
 * height, so its height follows the content box. createChildren does all the building, and
 * decorateMe adds the outer border to the panel itself.
 */
using UGUI;
using Model;
using UnityEngine;
using SocialConnection;
using GameUI;

namespace GameUI
{
/// <summary>
/// A 290 px wide relative layout whose child components are created in createChildren and exposed
/// through the fields below.
/// </summary>
public class UGUI_Gift : UGUI_RelativeLayout
{
	public UGUI_Label m_label_title;
	public UGUI_VBox m_content;
	public UGUI_SoundButton m_button_send;
	public UGUI_HBox m_recipient_wrapper;
	public UGUI_Label m_recipient_label;
	public UGUI_RelativeLayout m_footer;
	public UGUI_RelativeLayout m_item_wrapper;
	public UGUI_Icon m_recipient_icon;
	public UGUI_Label m_recipient_name;
	public UGUI_ViewItemWithAmount m_item;
	
	public UGUI_Gift ()
	{


		// Only the width is fixed. The wrap height mode lets the panel grow vertically to fit
		// whatever the content box ends up measuring.
		this.width = 290f;
        height_mode = UGUI_Component.ESizeMode.eWrap;
	}
	
	public override void createChildren ()
	{
		// The base setup runs first, so this panel's own children and decoration are added on top
		// of what the base prepares.
		base.createChildren ();

		// The border is attached as a display element of the panel itself rather than as a child,
		// so it does not take part in the child layout rules.
		decorateMe ();

		// The title text is hard-coded here. clip_text is set, so text too long for the 40 px high
		// label is cut off.
		m_label_title = new UGUI_Label {
    		m_name = "m_label_title",
    		percent_width = 100,
    		height = 40,
    		text = @"Wabik na niedźwiedzia europejskiego",
    		text_horizontal_alignment = UGUI_Component.EPositioning.eCenter,
    		rich_text = false,
    		clip_text = true,
    		max_lines = 0,
    		font_name = "bebasneue",
    		font_size = 26,
    		font_style = FontStyle.Normal,
    		content_color = new Color32(0xFF, 0xFF, 0xFF, 0xFF),
    		show_text_shadow = false,
    		shadow_color = new Color32(0x0, 0x0, 0x0, 0xFF),
    		shadow_offset = new Vector2(0, -1),
    		show_text_outline = false
		};
		this.addChild(m_label_title);
		// The separator uses percentage width and is anchored to the bottom centre, so it
		// stretches along the underside of the title.
		m_label_title.addDisplayElement (new UGUI_DisplayElementResizableBitmap () {
			m_state = "",
			icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/separator"),
			m_rectangle = new Rect (0, 0, 2, 2),
			m_rule_h = UGUI_Component.EPositioning.eCenter,
			m_rule_v = UGUI_Component.EPositioning.eBottom,
			m_width_mode = UGUI_Component.ESizeMode.ePercentage,
			m_height_mode = UGUI_Component.ESizeMode.eWrap,
			horizontal_tiling = false,
			vertical_tiling = false		
		});
		// This small decoration is also anchored bottom-centre, so it sits in the middle of the
		// separator drawn just before it.
		m_label_title.addDisplayElement (new UGUI_DisplayElementBitmap () {
			m_state = "",
			icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/separator_decoration"),
			m_rectangle = new Rect (0, 9, 17, 9),
			m_rule_h = UGUI_Component.EPositioning.eCenter,
			m_rule_v = UGUI_Component.EPositioning.eBottom
		});
		
		// The title is pinned to the top centre with no offset, occupying y 0 to 40. The content
		// box is placed at v_param 40, so it starts exactly where the title ends.
		this.addRule (m_label_title, new RuleDescription { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0, v_param = 0 });

		//_Middle_
		
		m_content = new UGUI_VBox ();
		m_content.m_name = "m_content";
		// A 288 px box centred in the 290 px panel leaves 1 px free on each side.
		m_content.width = 288;
		m_content.height_mode = UGUI_Component.ESizeMode.eWrap;
		m_content.show_box = true;
		this.addChild(m_content);
		
		
		this.addRule (m_content, new RuleDescription { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0, v_param = 40 });
		
		
		// Footer
		
		m_footer = new UGUI_RelativeLayout();
		m_footer.m_name = "m_footer";
		m_footer.width = 288;
		m_footer.height = 100;
		
		// The pattern tiles in both directions at an explicit 288 px width, which matches the
		// footer. Its height is a percentage of the footer.
		m_footer.addDisplayElement (new UGUI_DisplayElementResizableBitmap () {
			m_state = string.Empty,
			icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/pattern"),
			m_rectangle = new Rect (0, 0, 288, 85),
			m_rule_h = UGUI_Component.EPositioning.eCenter,
			m_rule_v = UGUI_Component.EPositioning.eTop,
			m_width_mode = UGUI_Component.ESizeMode.eExplicit,
			m_height_mode = UGUI_Component.ESizeMode.ePercentage,
			horizontal_tiling = true,
			vertical_tiling = true
		});

		m_content.addChild (m_footer);
		// The footer gets weight 5 inside the vertical box. The item wrapper added later is given
		// no weight call.
		m_content.addWeight (m_footer, 5);
		
		
		m_button_send = new UGUI_SoundButton ();
		m_button_send.m_name = "m_button_send";
		m_button_send.width = 256;
		m_button_send.height = 42;
		// The button caption comes from the localisation key through Model.Common.GetText rather
		// than a literal.
		m_button_send.text = Model.Common.GetText ("gift.send");
		m_button_send.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
		m_button_send.rich_text = false;
		m_button_send.font_name = "bebasneue";
		m_button_send.font_size = 30;
		m_button_send.font_style = FontStyle.Normal;
		m_button_send.content_color = new Color32 (0xff, 0xff, 0xff, 0xff);
		m_button_send.show_text_shadow = true;
		m_button_send.shadow_color = new Color32 (0x0, 0x0, 0x0, 0xff);
		m_button_send.shadow_offset = new Vector2 (0, -1);
		m_button_send.show_text_outline = false;
		m_footer.addChild (m_button_send);
		
		
		// The button gets three 3x3 bitmaps selected by state: the empty state for normal, then
		// "down" and "over". The 5 px fixed borders keep the corners unscaled while percentage
		// sizing stretches the middle to the 256x42 button.
		m_button_send.addDisplayElement (new UGUI_DisplayElement3x3Bitmap () {
			m_state = string.Empty,
			icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/item_request_button"),
			m_rectangle = new Rect (0, 0, 0, 0),
			m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			m_rule_v = UGUI_Component.EPositioning.eAbsolute,
			const_left = 5,
			const_right = 5,
			const_top = 5,
			const_bottom = 5,
			m_width_mode = UGUI_Component.ESizeMode.ePercentage,
			m_height_mode = UGUI_Component.ESizeMode.ePercentage,
			horizontal_tiling = false,
			vertical_tiling = false
		});
		m_button_send.addDisplayElement (new UGUI_DisplayElement3x3Bitmap () {

			m_state = "down",
			icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/item_request_button_down"),
			m_rectangle = new Rect (0, 0, 100, 100),
			m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			m_rule_v = UGUI_Component.EPositioning.eAbsolute,
			const_left = 5,
			const_right = 5,
			const_top = 5,
			const_bottom = 5,
			m_width_mode = UGUI_Component.ESizeMode.ePercentage,
			m_height_mode = UGUI_Component.ESizeMode.ePercentage,
			horizontal_tiling = false,
			vertical_tiling = false
		});
		m_button_send.addDisplayElement (new UGUI_DisplayElement3x3Bitmap () {
			
			m_state = "over",
			icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/item_request_button_hover"),
			m_rectangle = new Rect (0, 0, 320, 54),
			m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			m_rule_v = UGUI_Component.EPositioning.eAbsolute,
			const_left = 5,
			const_right = 5,
			const_top = 5,
			const_bottom = 5,
			m_width_mode = UGUI_Component.ESizeMode.ePercentage,
			m_height_mode = UGUI_Component.ESizeMode.ePercentage,
			horizontal_tiling = false,
			vertical_tiling = false
		});
		
		// The send button sits at the exact centre of the 100 px footer.
		this.m_footer.addRule (m_button_send, new RuleDescription { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0, v_param = 0 });

		m_recipient_wrapper = new UGUI_HBox ();
		m_recipient_wrapper.m_name = "m_recipient_wrapper";
		// Wrapping in both directions sizes the row to icon width + 8 px gap + name width, and the
		// row is then centred as a whole.
		m_recipient_wrapper.width_mode = UGUI_Component.ESizeMode.eWrap;
		m_recipient_wrapper.height_mode = UGUI_Component.ESizeMode.eWrap;
		m_recipient_wrapper.gaps = 8;
		m_recipient_wrapper.auto_layout = UGUI_Component.EPositioning.eCenter;
		m_footer.addChild (m_recipient_wrapper);

		// Three children share the footer's centre. The send button uses offset 0, this row sits 8
		// px below centre, and the caption label sits 15 px above it.
		m_footer.addRule (m_recipient_wrapper, new RuleDescription { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0, v_param = 8 });
		
		m_recipient_icon = new UGUI_Icon ();
		m_recipient_icon.m_name = "m_recipient_icon";
		m_recipient_icon.width = 27;
		m_recipient_icon.height = 27;
		m_recipient_wrapper.addChild (m_recipient_icon);
		// A 27x27 avatar frame bitmap fills the 27x27 icon exactly.
		m_recipient_icon.addDisplayElement (new UGUI_DisplayElementBitmap () {
			m_state = string.Empty,
			icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/multifriends_selector/friend_avatar_frame"),
			m_rectangle = new Rect (0, 0, 27, 27),
			m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			m_rule_v = UGUI_Component.EPositioning.eAbsolute

		});

		// In the row, the icon gets weight 0 and the name gets weight 10.
		m_recipient_wrapper.addWeight (m_recipient_icon, 0);

		m_recipient_name = new UGUI_Label ();
		m_recipient_name.m_name = "m_recipient_name";
		m_recipient_name.width_mode = UGUI_Component.ESizeMode.eWrap;
		m_recipient_name.height = 30;
		// The name starts with fixed text. Because its width wraps, the label resizes to whatever
		// name text it holds.
		m_recipient_name.text = "JOHN SAMPLE";
		m_recipient_name.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
		m_recipient_name.rich_text = false;
		m_recipient_name.clip_text = false;
		m_recipient_name.max_lines = 0;
		m_recipient_name.font_name = "bebasneue";
		m_recipient_name.font_size = 20;
		m_recipient_name.font_style = FontStyle.Normal;
		m_recipient_name.content_color = new Color32 (0xff, 0xff, 0xff, 0xff);
		m_recipient_name.show_text_shadow = true;
		m_recipient_name.shadow_color = new Color32 (0x0, 0x0, 0x0, 0xff);
		m_recipient_name.shadow_offset = new Vector2 (0, 1);
		m_recipient_name.show_text_outline = false;
		m_recipient_wrapper.addChild (m_recipient_name);

		m_recipient_wrapper.addWeight (m_recipient_name, 10);

		m_recipient_label = new UGUI_Label ();
		m_recipient_label.m_name = "m_recipient_label";
		m_recipient_label.width_mode = UGUI_Component.ESizeMode.eWrap;
		m_recipient_label.height_mode = UGUI_Component.ESizeMode.eWrap;
		// The caption text is also a localisation key, resolved through Model.Common.GetText.
		m_recipient_label.text = Model.Common.GetText ("gift.already.send.to");
		m_recipient_label.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
		m_recipient_label.rich_text = false;
		m_recipient_label.font_name = "ArialCustom";
		m_recipient_label.font_size = 14;
		m_recipient_label.font_style = FontStyle.Normal;
		m_recipient_label.content_color = new Color32 (0xff, 0xff, 0xff, 0xff);
		m_recipient_label.show_text_shadow = false;
		m_recipient_label.shadow_color = new Color32 (0x0, 0x0, 0x0, 0xff);
		m_recipient_label.shadow_offset = new Vector2 (0, 0);
		m_recipient_label.show_text_outline = false;
		m_footer.addChild (m_recipient_label);

		m_footer.addRule (m_recipient_label, new RuleDescription { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0, v_param = -15 });
		
		m_item_wrapper = new UGUI_RelativeLayout();
		m_item_wrapper.m_name = "m_item_wrapper";
		m_item_wrapper.width = 100;
		// The item frame is a fixed 100x144 box inside the content box, added after the footer.
		m_item_wrapper.height = 144;

		m_content.addChild(m_item_wrapper);

        // bg is only a local alias for the item wrapper that the decoration is attached to.
        UGUI_RelativeLayout bg = this.m_item_wrapper;
        bg.addDisplayElement(new UGUI_DisplayElementResizableBitmap()
        {
            m_state = "",
            icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/weapon_icon_decoration"),
            m_rectangle = new Rect(0, 0, 168, 144),
            m_rule_h = UGUI_Component.EPositioning.eCenter,
            m_rule_v = UGUI_Component.EPositioning.eAbsolute,
            m_width_mode = UGUI_Component.ESizeMode.eWrap,
            m_height_mode = UGUI_Component.ESizeMode.eWrap,
            horizontal_tiling = false,
            vertical_tiling = false
        });

		m_item = new UGUI_ViewItemWithAmount ();
		m_item.m_name = "m_item";
		m_item_wrapper.addChild (m_item);

		// The item is centred in its frame but shifted 4 px to the right by h_param.
		m_item_wrapper.addRule (m_item, new RuleDescription { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 4, v_param = 0 });
	}

	/// <summary>
	/// Adds a 3x3 border bitmap to the panel with 2 px fixed edges. Its width is a percentage of
	/// the panel, and its height mode is explicit, paired with a rectangle height of 285.
	/// </summary>
	void decorateMe()
    {
        this.addDisplayElement(new UGUI.UGUI_DisplayElement3x3Bitmap() { 
            m_state = "",
			icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/separator_border"),
			m_rectangle = new Rect (0, 0, 0, 285),
			m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			m_rule_v = UGUI_Component.EPositioning.eAbsolute,
			const_left = 2,
			const_right = 2,
			const_top = 2,
			const_bottom = 2,
			m_width_mode = UGUI_Component.ESizeMode.ePercentage,
			m_height_mode = UGUI_Component.ESizeMode.eExplicit,
			horizontal_tiling = false,
			vertical_tiling = false
		});
	}

}
}
