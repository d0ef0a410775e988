/*
 * Builds the header strip shown when a quest hunt succeeds. It mirrors UGUI_QuestHuntFailedTitle
 * in frame, background, font and rule, and differs only in its text key
 * "quest.hunt.succeed.top.title" and its icon bitmap. createChildren runs the base setup, then
 * decorateMe adds the 881 by 80 background and a 66 by 66 icon at x 254, then the centred label is
 * created. Layout numbers here have an exact twin in the failed title.
 */
using UGUI;


namespace GameUI
{
	/// <summary>
	/// Header title shown when quest hunt has succeeded.
	/// </summary>
	public class UGUI_QuestHuntSucceedTitle : UGUI_RelativeLayout
	{
		// children
		public UGUI.UGUI_Label		m_label_text;
		
		// code
		public UGUI_QuestHuntSucceedTitle()
		{
			x		=	    100f;
			y 		= 	    100f;
			width	=	    882f;
			// An 882 by 80 frame, one unit wider than the background bitmap rectangle.
			height	=	     80f;
		}
		// ----------------------------------------
		public override void createChildren ()
		{
			// Base setup runs before decorateMe and the label.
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
			m_label_text.text					=		Model.Common.GetText("quest.hunt.succeed.top.title");
			m_label_text.text_horizontal_alignment			=		UGUI_Component.EPositioning.eCenter;
			// With rich_text on, markup in the localised string is interpreted rather than
			// printed.
			m_label_text.rich_text				=		true ;
			m_label_text.font_name				=		"BebasNeue";
			m_label_text.font_size				=		55;
			m_label_text.font_style				=		UnityEngine.FontStyle.Normal;
			// 255/255 = 1.0 per channel: opaque white.
			m_label_text.content_color			=		new UnityEngine.Color(255f / 255f,255f / 255f,255f / 255f,255f / 255f);
			m_label_text.show_text_shadow		=		true;
			// Alpha 127/255 is about 0.5, a half-transparent black shadow, offset -2 on y below.
			m_label_text.shadow_color			=		new UnityEngine.Color(0f / 255f,0f / 255f,0f / 255f,127f / 255f);
			m_label_text.shadow_offset			=		new UnityEngine.Vector2(0f,-2f);
			m_label_text.show_text_outline		=		false;
			
			// Centred on both axes; v_param 4 shifts the label off the exact vertical centre, as
			// in the failed title.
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
				icon_data	=	UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/start_event/ok_m"),  
				m_rectangle	=	new UnityEngine.Rect(  254f , 2f , 66f , 66f ) ,  
				m_rule_h 	=	UGUI_Component.EPositioning.eAbsolute,
				m_rule_v	=	UGUI_Component.EPositioning.eCenter
			},false);
		}
		// ----------------------------------------
	}
}
