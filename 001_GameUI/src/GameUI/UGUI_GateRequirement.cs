/*
 * Builds a 90 by 90 requirement badge that shows either a satisfied or a failed panel, with either
 * a map icon or an avatar frame on top. UGUI_GateRequirement only creates the widgets in
 * createChildren. UGUI_ViewGateRequirement adds profile and satisfied properties whose handlers
 * switch visibility. Both handlers return early while the widgets do not exist yet, and
 * createChildren calls them once after building, so values set before createChildren still take
 * effect.
 */
using UGUI;
using SimpleGraphics;
using UnityEngine;
using Model;

namespace GameUI
{
	public class UGUI_GateRequirement : UGUI_RelativeLayout
	{
		public UGUI_RelativeLayout m_box_requirement_ok;
		public UGUI_RelativeLayout m_box_requirement_failed;
		public UGUI_Icon m_map_icon;
		public UGUI_Icon m_avatar_icon;
		public UGUI_Label m_label_requirement_failed;
		
		
		
		
		public UGUI_GateRequirement ()
		{
			// Every bitmap below uses an absolute 90 by 90 rectangle, so changing this size leaves
			// those bitmaps at 90 unless their rectangles change too.
			width = 90f;
			height = 90f;
		}
		
		public override void createChildren ()
		{
			base.createChildren ();
			
			decorateMe ();
			
			m_box_requirement_ok = new UGUI_RelativeLayout ();
			addChild (m_box_requirement_ok);
			m_box_requirement_ok.m_name = "m_box_requirement_ok";
			m_box_requirement_ok.percent_width = 100f;
			m_box_requirement_ok.percent_height = 100f;
			// The ok and failed boxes both fill the whole badge and overlap. Only their
			// visibility, set by UGUI_ViewGateRequirement, decides which one shows.
			m_box_requirement_ok.addDisplayElement (new UGUI_DisplayElementBitmap () {m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/requirement_ok"), m_rectangle = new Rect (0f, 0f, 90f, 90f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute}, false);
			
			m_avatar_icon = new UGUI_Icon ();
			m_box_requirement_ok.addChild (m_avatar_icon);
			m_avatar_icon.m_name = "m_avatar_icon";
			m_avatar_icon.width = 47f;
			m_avatar_icon.height = 48f;
			m_avatar_icon.addDisplayElement (new UGUI_DisplayElementBitmap () {m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/avatar_frame"), m_rectangle = new Rect (0f, 0f, 47f, 48f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute}, false);
			// Centred horizontally and 12 from the top of the ok box, so the avatar frame can only
			// show while the ok box is visible.
			m_box_requirement_ok.addRule (m_avatar_icon, new UGUI_RelativeLayout.RuleDescription () {h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 12f});
			
			m_box_requirement_failed = new UGUI_RelativeLayout ();
			addChild (m_box_requirement_failed);
			m_box_requirement_failed.m_name = "m_box_requirement_failed";
			m_box_requirement_failed.percent_width = 100f;
			m_box_requirement_failed.percent_height = 100f;
			m_box_requirement_failed.addDisplayElement (new UGUI_DisplayElementBitmap () {m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/requirement_failed"), m_rectangle = new Rect (0f, 0f, 90f, 90f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute}, false);
			
			m_label_requirement_failed = new UGUI_Label ();
			m_box_requirement_failed.addChild (m_label_requirement_failed);
			m_label_requirement_failed.m_name = "m_label_requirement_failed";
			m_label_requirement_failed.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_requirement_failed.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_requirement_failed.text = Model.Common.GetText ("requirement.missing");
			m_label_requirement_failed.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_requirement_failed.rich_text = false;
			m_label_requirement_failed.font_name = "bebasneue";
			m_label_requirement_failed.font_size = 0;
			m_label_requirement_failed.font_style = FontStyle.Normal;
			m_label_requirement_failed.content_color = new Color32 (254, 33, 17, 255);
			m_label_requirement_failed.show_text_shadow = false;
			m_label_requirement_failed.shadow_color = new Color32 (0, 0, 0, 255);
			m_label_requirement_failed.shadow_offset = new Vector2 (0f, 0f);
			m_label_requirement_failed.show_text_outline = false;
			m_box_requirement_failed.addRule (m_label_requirement_failed, new UGUI_RelativeLayout.RuleDescription () {h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 25f});
			
			// Added to the root rather than to a box, so the map icon does not depend on the
			// satisfied state and only the profile switches it.
			m_map_icon = new UGUI_Icon ();
			addChild (m_map_icon);
			m_map_icon.m_name = "m_map_icon";
			m_map_icon.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/requirement_ask_map_icon");
			m_map_icon.mode = UGUI_Icon.EMode.eOriginal;
			addRule (m_map_icon, new UGUI_RelativeLayout.RuleDescription () {h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = -8f});
		}
		
		private void decorateMe ()
		{
			addDisplayElement (new UGUI_DisplayElementBitmap () {m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/requirement_ask"), m_rectangle = new Rect (0f, 0f, 90f, 90f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute}, false);
		}
	}
	
	public class UGUI_ViewGateRequirement : UGUI_GateRequirement
	{
		/// <summary>
		/// Profile whose listener this view holds. Null means the map icon shows instead of the
		/// avatar frame.
		/// </summary>
		private Model.Profile m_profile;
		/// <summary>
		/// Starts false, so a freshly built view shows the failed panel.
		/// </summary>
		private bool m_satisfied;
		
		
		
		
		public UGUI_ViewGateRequirement ()
		{
		}
		
		public override void createChildren ()
		{
			base.createChildren ();
			
			// Applies any profile and satisfied values set before the children existed. With the
			// defaults (null profile, false), this shows the map icon and the failed panel.
			profileChanged ();
			satisfiedChanged ();
		}
		
		public Model.Profile profile
		{
			get
			{
				return m_profile;
			}
			set
			{
				// Assigning the same profile again does nothing, so its listener is not registered
				// a second time.
				if (m_profile != value)
				{
					if (m_profile != null)
					{
						// Unhooks the old profile so its changes no longer refresh this view.
						m_profile.removeListener (profileChanged);
					}
					
					m_profile = value;
					
					if (m_profile != null)
					{
						m_profile.addListener (profileChanged);
					}
					
					// Refreshes right away, because the new value may be null where the old one
					// was not, or the other way round.
					profileChanged ();
				}
			}
		}
		
		private void profileChanged ()
		{
			// m_avatar_icon is created before m_map_icon in createChildren, so a non-null map icon
			// means both exist.
			if (m_map_icon == null)
			{
				return;
			}
			
			m_map_icon.visible = (m_profile == null);
			m_avatar_icon.visible = (m_profile != null);
		}
		
		public bool satisfied
		{
			get
			{
				return m_satisfied;
			}
			set
			{
				// Only a real change refreshes the boxes.
				if (m_satisfied != value)
				{
					m_satisfied = value;
					
					satisfiedChanged ();
				}
			}
		}
		
		private void satisfiedChanged ()
		{
			// m_box_requirement_ok is built before m_box_requirement_failed, so checking the
			// failed box is enough to know both exist.
			if (m_box_requirement_failed == null)
			{
				return;
			}
			
			m_box_requirement_failed.visible = (m_satisfied == false);
			m_box_requirement_ok.visible = m_satisfied;
		}
	}
}
