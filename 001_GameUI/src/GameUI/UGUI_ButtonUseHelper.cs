/*
 * Configures a 188 by 58 button derived from UGUI_ButtonNext. Its caption is looked up by key
 * through Model.Common.GetText, and createChildren adds a 43 by 43 delayed icon near its left
 * edge. The 70-unit left padding against 30 on the right shifts the centered caption right of the
 * button's middle.
 */
namespace GameUI
{
	using UGUI;
	using UnityEngine;
	
	// Button, open help
	public class UGUI_ButtonUseHelper : UGUI_ButtonNext
	{
		public UGUI_DelayedIcon m_icon_helper;
		
		public UGUI_ButtonUseHelper()
		{
			this.width = 188f;
			this.height = 58f;
			
			this.padding_left = 70f;
			this.padding_right = 30f;
			this.padding_top = 0f;
			this.padding_bottom = 0f;
			
			this.text = Model.Common.GetText("invasive.quest.failed.button.use.help", null);
			this.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			this.rich_text = false;
			this.font_name = "bebasneue";
			this.font_size = 36;
			this.font_style = FontStyle.Normal;
			this.content_color = new Color32(255, 255, 255, 255);
			this.show_text_shadow = true;
			this.shadow_color = new Color32(0, 0, 0, 255);
			this.shadow_offset = new Vector2(0f, -2f);
			this.show_text_outline = false;
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			
			m_icon_helper = new UGUI_DelayedIcon();
			this.addChild(m_icon_helper);
			m_icon_helper.m_name = "m_icon_helper";
			m_icon_helper.width = 43f;
			m_icon_helper.height = 43f;
			m_icon_helper.mode = UGUI.UGUI_Icon.EMode.eExpand;
			// The icon is anchored left and top with an h_param of -43, the negative of the icon's
			// own width, and 3 units down from the top.
			this.addRule(m_icon_helper, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eLeft, v_rule=UGUI.UGUI_Component.EPositioning.eTop, h_param=-43f, v_param=3f});
		}

		private void decorateMe()
		{
		}
	}
}
