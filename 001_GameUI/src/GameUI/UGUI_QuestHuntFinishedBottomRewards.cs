/*
 * Builds the 907 by 150 bottom panel that lists rewards after a quest hunt. It has a full-size
 * background bitmap from decorateMe, a wrapped title label anchored at the top, and a horizontal
 * box anchored at the bottom. Nothing in this class adds entries to m_hbox_rewards, so any reward
 * items must be added from outside once createChildren has created the box. Frame size and
 * background bitmap are the same as in UGUI_QuestHuntFinishedBottomHelper.
 */
using UGUI;


namespace GameUI
{
	/// <summary>
	/// Bottom panel of the finished quest hunt listing the rewards.
	/// </summary>
	public class UGUI_QuestHuntFinishedBottomRewards : UGUI_RelativeLayout
	{
		// children
		public UGUI.UGUI_Label					m_label_text;
		/// <summary>
		/// Stays null until createChildren runs.
		/// </summary>
		public UGUI.UGUI_HBox						m_hbox_rewards;

		// code
		public UGUI_QuestHuntFinishedBottomRewards()
		{
			x			=		100f;
			y			=		100f;
			width		=		907f;
			// Matches the 907 by 150 background rectangle in decorateMe; keep the two in step.
			height		=		150f;
		}
		// ----------------------------------------
		public override void createChildren ()
		{
			// Base setup, then the background, then the children, in that order.
			base.createChildren ();
			
			// decoration
			decorateMe();
			
			// !!! children
			m_label_text			=		new UGUI.UGUI_Label();
			addChild( m_label_text );
			m_label_text.m_name					=	  "m_label_text";
			m_label_text.width_mode				=		UGUI_Component.ESizeMode.eWrap;
			m_label_text.height_mode			=		UGUI_Component.ESizeMode.eWrap;
			m_label_text.text					=		Model.Common.GetText("quest.hunt.finished.label.rewards");
			m_label_text.text_horizontal_alignment			=		UGUI_Component.EPositioning.eCenter;
			m_label_text.rich_text				=		false;
			m_label_text.font_name				=		"bebasneue";
			// A 30 point title, larger than the 24 point label of the helper panel.
			m_label_text.font_size				=		30;
			m_label_text.font_style				=		UnityEngine.FontStyle.Normal;
			m_label_text.content_color			=		new UnityEngine.Color(255f / 255f,255f / 255f,255f / 255f,255f / 255f);
			m_label_text.show_text_shadow		=		true;
			m_label_text.shadow_color			=		new UnityEngine.Color(0f / 255f,0f / 255f,0f / 255f,255f / 255f);
			m_label_text.shadow_offset			=		new UnityEngine.Vector2(0f,-2f);
			m_label_text.show_text_outline		=		false;
			
			// Centred horizontally, 7 units from the top edge.
			addRule( m_label_text, new UGUI.UGUI_RelativeLayout.RuleDescription()	{h_rule=UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop ,
																				  h_param = 0f     , v_param = 7f		});
			
			
			m_hbox_rewards				=		new UGUI_HBox();
			addChild( m_hbox_rewards );
			m_hbox_rewards.m_name					=	  "m_hbox_rewards";
			m_hbox_rewards.width_mode				=		UGUI_Component.ESizeMode.eWrap;
			m_hbox_rewards.height_mode				=		UGUI_Component.ESizeMode.eWrap;
			// Lower bounds of 74 by 90 for the wrapped box; these are the only sizes set, so they
			// also hold while it has no entries.
			m_hbox_rewards.min_width				=		74f;
			m_hbox_rewards.min_height				=		90f;
			
			// Centred horizontally with v_param -12 from the bottom edge, so the box stays on the
			// centre line as its wrapped width changes.
			addRule( m_hbox_rewards, new UGUI.UGUI_RelativeLayout.RuleDescription()	{h_rule=UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eBottom ,
																				  h_param = 0f     , v_param = -12f		});
		}
		// ----------
		private void decorateMe()
		{
			// !!! background
			addDisplayElement( new UGUI.UGUI_DisplayElementBitmap()
			{
				m_state		=	string.Empty ,  
				icon_data	=	UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/quest_hunt/BG_07"),  
				m_rectangle	=	new UnityEngine.Rect(  0f , 0f , 907f , 150f ) ,  
				m_rule_h 	=	UGUI_Component.EPositioning.eAbsolute,
				m_rule_v	=	UGUI_Component.EPositioning.eAbsolute
			},false);
		}
		// ----------------------------------------
	}
}
