/*
 * Builds the 907 by 180 middle panel of a finished quest hunt. It has a centred background bitmap,
 * a rich-text heading label at the top and an empty horizontal box at the bottom. Unlike the
 * sibling panels, it also places itself: the last step of createChildren adds a top-centred rule
 * for this panel to its parent. That step reads m_parent, which has to be set before
 * createChildren runs. If the parent is null or not a UGUI_RelativeLayout, the check fails and no
 * self rule is added.
 */
using UGUI;


namespace GameUI
{
	/// <summary>
	/// Middle panel of the finished quest hunt showing the quest and its location.
	/// </summary>
	public class UGUI_QuestHuntFinishedMiddle : UGUI_RelativeLayout
	{
		// children
		public UGUI.UGUI_Label					m_label_location_name;
		/// <summary>
		/// Stays null until createChildren; this class adds no entries to it.
		/// </summary>
		public UGUI.UGUI_HBox						m_hbox_location;
		
		// code
		public UGUI_QuestHuntFinishedMiddle()
		{
			width		=		907f;
			// No x or y is set, unlike the other quest hunt panels; placement relies on the parent
			// rule added at the end of createChildren.
			height		=		180f;
		}
		// ----------------------------------------
		public override void createChildren ()
		{
			// Base setup runs before decorateMe and the children.
			base.createChildren ();
			
			// decoration
			decorateMe();
			
			// !!! children
			
			m_label_location_name			=		new UGUI.UGUI_Label();
			addChild( m_label_location_name );
			m_label_location_name.m_name					=	  "m_label_location_name";
			m_label_location_name.x						=		100f;
			m_label_location_name.y						=		100f;
			m_label_location_name.width_mode				=		UGUI_Component.ESizeMode.eWrap;
			m_label_location_name.height_mode			=		UGUI_Component.ESizeMode.eWrap;
			// Fixed heading text; the color tag inside it is interpreted only because rich_text is
			// set to true below.
			m_label_location_name.text					=		"ZADANIE 15:  <color=#ECD379>CO W TRAWIE PISZCZY</color>";
			m_label_location_name.text_horizontal_alignment			=		UGUI_Component.EPositioning.eCenter;
			m_label_location_name.rich_text				=		true;
			m_label_location_name.font_name				=		"bebasneue";
			m_label_location_name.font_size				=		40;
			m_label_location_name.font_style				=		UnityEngine.FontStyle.Normal;
			m_label_location_name.content_color			=		new UnityEngine.Color(255f / 255f,255f / 255f,255f / 255f,255f / 255f);
			// Shadow is off, so the shadow colour and zero offset set below have no visible effect
			// unless this flag is turned on.
			m_label_location_name.show_text_shadow		=		false;
			m_label_location_name.shadow_color			=		new UnityEngine.Color(0f / 255f,0f / 255f,0f / 255f,255f / 255f);
			m_label_location_name.shadow_offset			=		new UnityEngine.Vector2(0f,0f);
			m_label_location_name.show_text_outline		=		false;
			
			// Centred horizontally, 5 units from the top edge.
			addRule( m_label_location_name, new UGUI.UGUI_RelativeLayout.RuleDescription()	{h_rule=UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop ,
																				  h_param = 0f   , v_param = 5f });
			
			m_hbox_location				=		new UGUI_HBox();
			addChild( m_hbox_location );
			m_hbox_location.m_name					=	  "m_hbox_location";
			m_hbox_location.width_mode				=		UGUI_Component.ESizeMode.eWrap;
			m_hbox_location.height_mode				=		UGUI_Component.ESizeMode.eWrap;
			// Lower bounds of 157 by 103 for the wrapped box.
			m_hbox_location.min_width				=		157f;
			m_hbox_location.min_height				=		103f;
			
			// Centred horizontally with v_param -15 from the bottom edge.
			addRule( m_hbox_location, new UGUI.UGUI_RelativeLayout.RuleDescription()	{h_rule=UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eBottom ,
																				  h_param = 0f     , v_param = -15f		});
			
			// An is test on a null parent yields false, so a panel without a parent gets no rule;
			// after the test the as cast cannot yield null. The rule centres the panel
			// horizontally at the parent's top with zero offsets.
			if (m_parent is UGUI_RelativeLayout)
				(m_parent as UGUI_RelativeLayout).addRule( this , new UGUI.UGUI_RelativeLayout.RuleDescription() { h_rule=UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop , h_param = 0f     , v_param = 0f });
		}
		// ----------
		private void decorateMe()
		{
			// !!! background
			addDisplayElement( new UGUI.UGUI_DisplayElementBitmap()
			{
				m_state		=	string.Empty ,  
				icon_data	=	UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/BG_04"),  
				m_rectangle	=	new UnityEngine.Rect(  0f , 0f , 907f , 180f ) ,  
				m_rule_h 	=	UGUI_Component.EPositioning.eCenter,
				m_rule_v	=	UGUI_Component.EPositioning.eCenter
			},false);
		}
		// -------------------------------------------
	}
}
