/*
 * Builds the header strip shown when a quest hunt fails. The constructor fixes an 882 by 80 frame.
 * createChildren then runs the base setup and decorateMe, which adds a background bitmap and a 66
 * by 66 icon at x 254 centred vertically. Finally it adds one centred label whose text comes from
 * the localised key "quest.hunt.failed.top.title". Frame, font and rule match
 * UGUI_QuestHuntSucceedTitle; only the text key and icon bitmap differ.
 */
using UGUI;


namespace GameUI
{
	/// <summary>
	/// Header title shown when quest hunt has failed.
	/// </summary>
	public class UGUI_QuestHuntFailedTitle : UGUI_RelativeLayout
	{
		// children
		public UGUI.UGUI_Label		m_label_text;
		
		// code
		public UGUI_QuestHuntFailedTitle()
		{
			// Starting frame; the width is one unit wider than the 881 by 80 background rectangle
			// added in decorateMe.
			x		=	    100f;
			y 		= 	    100f;
			width	=	    882f;
			height	=	     80f;
		}
		// ----------------------------------------
		public override void createChildren ()
		{
			// Base setup comes first, then decorateMe, so both bitmaps are registered before the
			// label child exists.
			base.createChildren ();
			
			// decoration
			decorateMe();
			
			// !!! children
			
			m_label_text			=		new UGUI.UGUI_Label();
			addChild( m_label_text );
			m_label_text.m_name					=	  "m_label_text";
			m_label_text.x						=		100f;
			m_label_text.y						=		100f;
			m_label_text.width_mode				=		UGUI_Component.ESizeMode.eWrap;
			m_label_text.height_mode			=		UGUI_Component.ESizeMode.eWrap;
			m_label_text.text					=		Model.Common.GetText("quest.hunt.failed.top.title");
			m_label_text.text_horizontal_alignment			=		UGUI_Component.EPositioning.eCenter;
			m_label_text.rich_text				=		true;
			m_label_text.font_name				=		"BebasNeue";
			m_label_text.font_size				=		55;
			m_label_text.font_style				=		UnityEngine.FontStyle.Normal;
			// Each channel is 255/255 = 1.0, giving opaque white text.
			m_label_text.content_color			=		new UnityEngine.Color(255f / 255f,255f / 255f,255f / 255f,255f / 255f);
			m_label_text.show_text_shadow		=		true;
			// Alpha 127/255 is about 0.5, so the shadow is half-transparent black, shifted by -2
			// on y through shadow_offset below.
			m_label_text.shadow_color			=		new UnityEngine.Color(0f / 255f,0f / 255f,0f / 255f,127f / 255f);
			m_label_text.shadow_offset			=		new UnityEngine.Vector2(0f,-2f);
			m_label_text.show_text_outline		=		false;
			
			// Centred on both axes, with v_param 4 moving the label off the exact vertical centre;
			// the x and y of 100 set above are assigned as well as this rule.
			addRule( m_label_text, new UGUI.UGUI_RelativeLayout.RuleDescription()	{h_rule=UGUI_Component.EPositioning.eCenter, v_rule=UGUI_Component.EPositioning.eCenter , h_param = 0f   , v_param = 4f });
		}
		// ----------
		private void decorateMe()
		{
			// !!! background
			addDisplayElement( new UGUI.UGUI_DisplayElementBitmap()
			{
				m_state		=	string.Empty ,  
				icon_data	=	UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/start_event/BG_02"),  
				m_rectangle	=	new UnityEngine.Rect(  0f , 0f , 881f , 80f ) ,  
				m_rule_h 	=	UGUI_Component.EPositioning.eCenter,
				m_rule_v	=	UGUI_Component.EPositioning.eCenter
			},false);
			
			// !!! icon
			addDisplayElement( new UGUI.UGUI_DisplayElementBitmap()
			{
				m_state		=	string.Empty ,  
				icon_data	=	UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/start_event/x_m"),  
				m_rectangle	=	new UnityEngine.Rect(  254f , 2f , 66f , 66f ) ,  
				m_rule_h 	=	UGUI_Component.EPositioning.eAbsolute,
				m_rule_v	=	UGUI_Component.EPositioning.eCenter
			},false);
		}
		// ----------------------------------------
	}
}
