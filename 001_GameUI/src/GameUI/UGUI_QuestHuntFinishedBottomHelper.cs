/*
 * Builds the 907 by 150 bottom panel shown after a quest hunt that offers a helper. decorateMe
 * lays a background bitmap of exactly the panel size at an absolute position. createChildren then
 * adds a wrapped text label anchored to the top and two buttons anchored to the bottom. The cancel
 * and use-helper buttons sit symmetrically, 160 units in from the left and right edges and at
 * v_param -15 from the bottom. The label and cancel captions are resolved through
 * Model.Common.GetText, so their wording lives in the text table rather than here.
 */
using UGUI;


namespace GameUI
{
	/// <summary>
	/// Bottom panel of the finished quest hunt offering the use of a helper.
	/// </summary>
	public class UGUI_QuestHuntFinishedBottomHelper : UGUI_RelativeLayout
	{
		// children
		public UGUI.UGUI_Label					m_label_text;
		/// <summary>
		/// Public fields; both stay null until createChildren assigns them.
		/// </summary>
		public UGUI_ButtonGray					m_button_cancel;
		public UGUI_ButtonUseHelper				m_button_use_helper;

		// code
		public UGUI_QuestHuntFinishedBottomHelper()
		{
			x			=		100f;
			y			=		100f;
			width		=		907f;
			// Same 907 by 150 as the background rectangle in decorateMe; change both together.
			height		=		150f;
		}
		// ----------------------------------------
		public override void createChildren ()
		{
			// Base setup precedes decorateMe and the children, so the background is registered
			// before any child is added.
			base.createChildren ();
			
			// decoration
			decorateMe();
			
			// !!! children
			m_label_text			=		new UGUI.UGUI_Label();
			addChild( m_label_text );
			m_label_text.m_name					=	  "m_label_text";
			m_label_text.width_mode				=		UGUI_Component.ESizeMode.eWrap;
			m_label_text.height_mode			=		UGUI_Component.ESizeMode.eWrap;
			m_label_text.text					=		Model.Common.GetText("quest.hunt.finished.label.helper");
			m_label_text.text_horizontal_alignment			=		UGUI_Component.EPositioning.eCenter;
			m_label_text.rich_text				=		false;
			m_label_text.font_name				=		"bebasneue";
			m_label_text.font_size				=		24;
			m_label_text.font_style				=		UnityEngine.FontStyle.Normal;
			m_label_text.content_color			=		new UnityEngine.Color(255f / 255f,255f / 255f,255f / 255f,255f / 255f);
			m_label_text.show_text_shadow		=		true;
			// Shadow alpha is 255/255 = 1.0, fully opaque black, unlike the half-transparent
			// shadow of the title headers.
			m_label_text.shadow_color			=		new UnityEngine.Color(0f / 255f,0f / 255f,0f / 255f,255f / 255f);
			m_label_text.shadow_offset			=		new UnityEngine.Vector2(0f,-2f);
			m_label_text.show_text_outline		=		false;
			
			// Centred horizontally, 10 units from the top edge.
			addRule( m_label_text, new UGUI.UGUI_RelativeLayout.RuleDescription()	{h_rule=UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop ,
																				  h_param = 0f     , v_param = 10f		});
			
			
			
			m_button_cancel			=		new UGUI_ButtonGray();
			addChild( m_button_cancel );
			m_button_cancel.m_name					=	  "m_button_cancel";
			// Only the caption and its alignment are set; size and look are left to
			// UGUI_ButtonGray.
			m_button_cancel.text					=		Model.Common.GetText("invasive.quest.failed.button.cancel");
			m_button_cancel.text_horizontal_alignment			=		UGUI_Component.EPositioning.eCenter;
			m_button_cancel.rich_text				=		false;
			
			// eLeft with h_param 160 and eBottom with v_param -15; the use-helper rule below
			// mirrors it with eRight and h_param -160.
			addRule( m_button_cancel, new UGUI.UGUI_RelativeLayout.RuleDescription()	{h_rule=UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eBottom ,
																				  h_param = 160f     , v_param = -15f		});
			
			
			// This class gives the button only a name and a placement rule; no text or style is
			// assigned here.
			m_button_use_helper		=		new UGUI_ButtonUseHelper();
			addChild( m_button_use_helper );
			m_button_use_helper.m_name					=	  "m_button_use_helper";
			
			addRule( m_button_use_helper, new UGUI.UGUI_RelativeLayout.RuleDescription()	{h_rule=UGUI_Component.EPositioning.eRight, v_rule = UGUI_Component.EPositioning.eBottom ,
																				  h_param = -160f     , v_param = -15f		});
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
