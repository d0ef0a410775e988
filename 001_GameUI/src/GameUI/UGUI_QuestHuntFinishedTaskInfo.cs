/*
 * Builds one 400 by 25 task row for a finished quest hunt. Each row holds a left-anchored text
 * label and two status icons, one loaded from a requirement_ok bitmap and one from
 * requirement_failed. Both icons receive the identical right-centre rule, so they anchor to the
 * same point at the row's right edge. This class sets no visibility on either icon. decorateMe
 * adds no display elements, so the row has no background bitmap.
 */
using System;
using UGUI;


namespace GameUI
{
	/// <summary>
	/// Single task line of the finished quest hunt with its ok / failed mark.
	/// </summary>
	public class UGUI_QuestHuntFinishedTaskInfo : UGUI_RelativeLayout
	{
		// children
		public UGUI.UGUI_Label					m_label_text;
		/// <summary>
		/// Both icons stay null until createChildren assigns them.
		/// </summary>
		public UGUI.UGUI_Icon						m_icon_ok;
		public UGUI.UGUI_Icon						m_icon_failed;

		// code
		public UGUI_QuestHuntFinishedTaskInfo()
		{
			x		=		100f;
			y		=		100f;
			width	=		400f;
			// The row is 25 units tall, while the label below is given a height of 100.
			height	=		25f;
		}
		// ----------------------------------------
		public override void createChildren ()
		{
			// Base setup runs before the children are created.
			base.createChildren ();
			
			// decoration
			decorateMe();
			
			// !!! children
			
			m_label_text			=		new UGUI.UGUI_Label();
			addChild( m_label_text );
			m_label_text.m_name					=	  "m_label_text";
			// x and y are assigned as well as the left-centre rule added below.
			m_label_text.x						=		100f;
			m_label_text.y						=		100f;
			m_label_text.width_mode				=		UGUI_Component.ESizeMode.eWrap;
			// Only the width uses wrap mode; the height is set directly to 100.
			m_label_text.height				=		100f;
			// Fixed task text, set directly rather than read through Model.Common.GetText.
			m_label_text.text					=		"1.USTRZEL W BIEGU 2 WILKI. UŻYJ STRZELBY!";
			m_label_text.text_horizontal_alignment			=		UGUI_Component.EPositioning.eCenter;
			m_label_text.rich_text				=		false;
			m_label_text.font_name				=		"bebasneue";
			m_label_text.font_size				=		24;
			m_label_text.font_style				=		UnityEngine.FontStyle.Normal;
			m_label_text.content_color			=		new UnityEngine.Color(255f / 255f,255f / 255f,255f / 255f,255f / 255f);
			m_label_text.show_text_shadow		=		true;
			m_label_text.shadow_color			=		new UnityEngine.Color(0f / 255f,0f / 255f,0f / 255f,255f / 255f);
			// Opaque black shadow (255/255 alpha) at -2 on y.
			m_label_text.shadow_offset			=		new UnityEngine.Vector2(0f,-2f);
			m_label_text.show_text_outline		=		false;
			
			// Left edge with no offset, centred vertically in the 25 unit row.
			addRule( m_label_text, new UGUI.UGUI_RelativeLayout.RuleDescription()	{h_rule=UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eCenter ,
																				  h_param = 0f   , v_param = 0f });
			
			m_icon_ok				=		new UGUI_Icon();
			addChild( m_icon_ok );
			m_icon_ok.m_name					=	  "m_icon_ok";
			
			m_icon_ok.width_mode				=		UGUI_Component.ESizeMode.eWrap;
			m_icon_ok.height_mode				=		UGUI_Component.ESizeMode.eWrap;
			
			m_icon_ok.icon_data					=	UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/quest_hunt/requirement_ok");
			// Paired with wrap sizing on both axes; no explicit width or height is given.
			m_icon_ok.mode						=		UGUI_Icon.EMode.eOriginal;
			
			// Right edge, vertically centred, no offsets.
			addRule( m_icon_ok, new UGUI.UGUI_RelativeLayout.RuleDescription()	{h_rule=UGUI_Component.EPositioning.eRight, v_rule = UGUI_Component.EPositioning.eCenter ,
																				  h_param = 0f     , v_param = 0f		});
			
			m_icon_failed				=		new UGUI_Icon();
			addChild( m_icon_failed );
			m_icon_failed.m_name					=	  "m_icon_failed";
			
			m_icon_failed.width_mode				=		UGUI_Component.ESizeMode.eWrap;
			m_icon_failed.height_mode				=		UGUI_Component.ESizeMode.eWrap;
			
			m_icon_failed.icon_data					=	UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/quest_hunt/requirement_failed");
			// Same mode and wrap sizing as m_icon_ok.
			m_icon_failed.mode						=		UGUI_Icon.EMode.eOriginal;
			
			// Same rule as m_icon_ok, so the two icons anchor to the same point.
			addRule( m_icon_failed, new UGUI.UGUI_RelativeLayout.RuleDescription()	{h_rule=UGUI_Component.EPositioning.eRight, v_rule = UGUI_Component.EPositioning.eCenter ,
																				  h_param = 0f     , v_param = 0f		});
			
			
			
		}
		// ----------
		private void decorateMe()
		{
		}
		
		// ----------------------------------------
	}
}
