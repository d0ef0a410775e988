using UGUI;
using UnityEngine;

namespace GameUI
{
	/// <summary>
	/// Window for entering a location, 900 by 560: the location's name over its description, a
	/// landscape picture on each side, and the ticket the location asks for (its icon, how many
	/// the player owns, whether that is enough, and a buy button). The animal row and the mode
	/// list are added by UGUI_ViewChooseLocationMode.
	/// </summary>
	public class UGUI_EnterLocationWindow : UGUI_RelativeLayout
	{
		/// <summary>
		/// The description text under the title.
		/// </summary>
		public class Description : UGUI_RelativeLayout
		{
			public UGUI_Label m_label_description;

			public Description() : base()
			{
				this.width = 560f;
				this.height_mode = UGUI_Component.ESizeMode.eWrap;
			}

			public override void createChildren()
			{
				base.createChildren();

				this.m_label_description = new UGUI_Label();
				this.addChild(this.m_label_description);
				this.m_label_description.m_name = "m_label_description";
				this.m_label_description.percent_width = 100f;
				this.m_label_description.height_mode = UGUI_Component.ESizeMode.eWrap;
				this.m_label_description.text = string.Empty;
				this.m_label_description.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
				this.m_label_description.rich_text = true;
				this.m_label_description.clip_text = false;
				this.m_label_description.max_lines = 0;
				this.m_label_description.font_size = 16;
				this.addRule(this.m_label_description, new UGUI_RelativeLayout.RuleDescription{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 0f,
					v_param = 0f } );
			}
		}

		/// <summary>
		/// The ticket the location asks for: its icon with the owned count, a mark telling
		/// whether the player has enough, and the buy button.
		/// </summary>
		public class Tickets : UGUI_RelativeLayout
		{
			public UGUI_ViewItem m_icon;
			public UGUI_ViewLabelItemsCount m_ownCount;
			public UGUI_Icon m_requirementOk;
			public UGUI_Icon m_requirementFailed;
			public UGUI_ButtonGreenBuy m_buttonBuy;

			public Tickets() : base()
			{
				this.width = 156f;
				this.height = 170f;
			}

			public override void createChildren()
			{
				base.createChildren();

				this.m_icon = new UGUI_ViewItem();
				this.addChild(this.m_icon);
				this.m_icon.m_name = "m_icon";
				this.addRule(this.m_icon, new UGUI_RelativeLayout.RuleDescription{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 0f,
					v_param = 0f } );

				this.m_ownCount = new UGUI_ViewLabelItemsCount();
				this.addChild(this.m_ownCount);
				this.m_ownCount.m_name = "m_ownCount";
				this.addRule(this.m_ownCount, new UGUI_RelativeLayout.RuleDescription{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eBottom,
					h_param = 0f,
					v_param = -60f } );

				this.m_requirementOk = createMark("m_requirementOk", "GUI_Elements/quest_hunt/requirement_ok");
				this.m_requirementFailed = createMark("m_requirementFailed", "GUI_Elements/quest_hunt/requirement_failed");

				this.m_buttonBuy = new UGUI_ButtonGreenBuy();
				this.addChild(this.m_buttonBuy);
				this.m_buttonBuy.m_name = "m_buttonBuy";
				this.addRule(this.m_buttonBuy, new UGUI_RelativeLayout.RuleDescription{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eBottom,
					h_param = 0f,
					v_param = 0f } );
			}

			private UGUI_Icon createMark(string name, string texture)
			{
				UGUI_Icon mark = new UGUI_Icon();
				this.addChild(mark);
				mark.m_name = name;
				mark.width_mode = UGUI_Component.ESizeMode.eWrap;
				mark.height_mode = UGUI_Component.ESizeMode.eWrap;
				mark.zet_order = 1;
				mark.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get(texture);
				mark.mode = UGUI_Icon.EMode.eOriginal;
				this.addRule(mark, new UGUI_RelativeLayout.RuleDescription{
					h_rule = UGUI_Component.EPositioning.eRight,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 0f,
					v_param = 0f } );
				return mark;
			}
		}

		public UGUI_Label m_label_title;
		public Description m_description;
		public UGUI_DelayedIcon m_icon_landscape_left;
		public UGUI_DelayedIcon m_icon_landscape_right;
		public Tickets m_tickets;

		public UGUI_EnterLocationWindow() : base()
		{
			this.width = 900f;
			this.height = 560f;
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();

			this.m_icon_landscape_left = createLandscape("m_icon_landscape_left", UGUI_Component.EPositioning.eLeft);
			this.m_icon_landscape_right = createLandscape("m_icon_landscape_right", UGUI_Component.EPositioning.eRight);

			this.m_label_title = new UGUI_Label();
			this.addChild(this.m_label_title);
			this.m_label_title.m_name = "m_label_title";
			this.m_label_title.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label_title.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label_title.text = string.Empty;
			this.m_label_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_title.rich_text = false;
			this.m_label_title.font_size = 30;
			this.addRule(this.m_label_title, new UGUI_RelativeLayout.RuleDescription{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0f,
				v_param = 10f } );

			this.m_description = new Description();
			this.addChild(this.m_description);
			this.m_description.m_name = "m_description";
			this.addRule(this.m_description, new UGUI_RelativeLayout.RuleDescription{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0f,
				v_param = 170f } );

			this.m_tickets = new Tickets();
			this.addChild(this.m_tickets);
			this.m_tickets.m_name = "m_tickets";
			this.m_tickets.visible = false;
			this.addRule(this.m_tickets, new UGUI_RelativeLayout.RuleDescription{
				h_rule = UGUI_Component.EPositioning.eRight,
				v_rule = UGUI_Component.EPositioning.eBottom,
				h_param = -20f,
				v_param = -120f } );
		}

		private UGUI_DelayedIcon createLandscape(string name, UGUI_Component.EPositioning side)
		{
			UGUI_DelayedIcon icon = new UGUI_DelayedIcon();
			this.addChild(icon);
			icon.m_name = name;
			icon.width = 170f;
			icon.percent_height = 100f;
			icon.mode = UGUI_Icon.EMode.eZoom;
			this.addRule(icon, new UGUI_RelativeLayout.RuleDescription{
				h_rule = side,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0f,
				v_param = 0f } );
			return icon;
		}

		private void decorateMe()
		{
			this.addDisplayElement( new UGUI_DisplayElementResizableBitmap{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/common_new/pattern" ),
				m_rectangle = new Rect( 0f, 0f, 100f, 100f ),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = true,
				vertical_tiling = true} );
		}
	}
}
