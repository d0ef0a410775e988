/*
 * Builds four fixed-size notification panels, each a UGUI_RelativeLayout whose constructor only
 * sets its size and whose createChildren override builds the contents. Each createChildren calls
 * base.createChildren, then decorateMe to attach the panel's own background, then creates each
 * label, button or icon, styles it and registers its placement with addRule. Every texture is
 * fetched by path from the shared UGUI_Manager.layout_manager.m_textures_manager when
 * createChildren or decorateMe runs. The child fields are public so outside code can reach them,
 * but they stay null until createChildren has run.
 */
using UGUI;
using UnityEngine;
using GameUI;

namespace NotificationsOverlay
{	
	//=========================================================================
	public class UGUI_OverlayNotificationM : UGUI_RelativeLayout
	{		
		/// <summary>
		/// Public so code outside the panel can change the text or icon after construction. Nothing
		/// but createChildren assigns these four fields, so reading them earlier yields null.
		/// </summary>
		public UGUI_Label m_label_title;
		
		public UGUI_Button m_button_x;
		
		public UGUI_Label m_label_description;
		
		public UGUI_Icon m_icon_award;
		
		/// <summary>
		/// The constructor only fixes the panel at 284 by 88. No child exists until createChildren
		/// runs, so a new instance has no title, close button, description or icon yet.
		/// </summary>
		public UGUI_OverlayNotificationM()
		{
			width = 284f;
			height = 88f;
		}
		
		//-------------------------------------------------------------------------
		public override void createChildren ()
		{
			// The base call comes first, then decorateMe, so the background element is attached to
			// the layout itself before any child is added.
			base.createChildren ();
			decorateMe ();
			
			m_label_title = new UGUI_Label();
			addChild(m_label_title);
			
			m_label_title.x = 100f;
			
			m_label_title.y = 100f;
			
			m_label_title.width_mode = ESizeMode.eWrap;
			m_label_title.height_mode = ESizeMode.eWrap;
			
			m_label_title.padding_left = 0f;
			
			m_label_title.padding_right = 0f;
			
			m_label_title.padding_top = 0f;
			
			m_label_title.padding_bottom = 0f;
			
			m_label_title.text = "Misja";
			
			m_label_title.text_horizontal_alignment = EPositioning.eTop;
			
			m_label_title.rich_text = false;
			
			
			m_label_title.font_name = "Arial_Bold";
			
			m_label_title.font_size = 12;
			
			m_label_title.font_style = FontStyle.Normal;
			
			// The title is opaque white with a black shadow offset by 1, 1. The description
			// further down is 0.8 grey with its shadow turned off, so the two text rows differ in
			// both colour and shadow.
			m_label_title.content_color = new Color(1f, 1f, 1f, 1f);
			
			m_label_title.show_text_shadow = true;
			
			m_label_title.shadow_color = new Color(0f, 0f, 0f, 1f);
			
			m_label_title.shadow_offset = new Vector2(1f, 1f);
			
			m_label_title.show_text_outline = false;
			
			// The title's rule pairs eTop with 70 horizontally and eTop with 10 vertically. The
			// description's rule uses 68 and 30, so by these parameters it starts 2 further left
			// and 20 lower, while the award icon's rule at 7 takes the left column.
			addRule (m_label_title, new RuleDescription(){h_rule = EPositioning.eTop, h_param = 70f, v_rule = EPositioning.eTop, v_param = 10f});
			
			
			// The close button is 8 by 8, and its only bitmap is registered under an empty m_state
			// and exactly fills that 8 by 8 area.
			m_button_x = new UGUI_Button();
			addChild(m_button_x);
			
			m_button_x.width = 8f;
			
			m_button_x.height = 8f;
			
			m_button_x.addDisplayElement(new UGUI_DisplayElementBitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/notification_small_close"), 
	m_rectangle = new Rect(0f, 0f, 8f, 8f), 
	m_rule_h = EPositioning.eCenter, 
	m_rule_v = EPositioning.eCenter}, false);
			
			// This is the only rule in the panel that pairs eRight with a negative horizontal
			// parameter, -5. The other children pair eTop with positive values.
			addRule (m_button_x, new RuleDescription(){h_rule = EPositioning.eRight, h_param = -5f, v_rule = EPositioning.eTop, v_param = 5f});
			
			
			m_label_description = new UGUI_Label();
			addChild(m_label_description);
			
			// The width is fixed while the height follows eWrap, so longer text grows the label
			// downward rather than sideways. With the 68 offset, 68 + 210 = 278, which leaves 6 of
			// the panel's 284 width to its right.
			m_label_description.width = 210f;
			
			m_label_description.height_mode = ESizeMode.eWrap;
			
			m_label_description.padding_left = 0f;
			
			m_label_description.padding_right = 0f;
			
			m_label_description.padding_top = 0f;
			
			m_label_description.padding_bottom = 0f;
			
			m_label_description.text = "Ukończyłeś akcję Zabij Pterokosmitę w zadaniu Purpurowy Kutacz w misji Siusiacz.";
			
			m_label_description.text_horizontal_alignment = EPositioning.eTop;
			
			// Rich text is turned on for the description only; the title keeps it off.
			m_label_description.rich_text = true;
			
			
			m_label_description.font_name = "Arial";
			
			m_label_description.font_size = 12;
			
			m_label_description.font_style = FontStyle.Normal;
			
			m_label_description.content_color = new Color(0.8f, 0.8f, 0.8f, 1f);
			
			m_label_description.show_text_shadow = false;
			
			m_label_description.shadow_color = new Color(0f, 0f, 0f, 1f);
			
			m_label_description.shadow_offset = new Vector2(0f, 0f);
			
			m_label_description.show_text_outline = false;
			
			addRule (m_label_description, new RuleDescription(){h_rule = EPositioning.eTop, h_param = 68f, v_rule = EPositioning.eTop, v_param = 30f});
			
			
			// The award icon is 52 by 52 with its vertical rule eCenter and parameter 0. If it is
			// centred in the 88-high panel, that leaves (88 - 52) / 2 = 18 above and below it.
			m_icon_award = new UGUI_Icon();
			addChild(m_icon_award);
			
			m_icon_award.width = 52f;
			
			m_icon_award.height = 52f;
			
			// The star texture here is one of only three things that set this panel apart from
			// UGUI_OverlayNotificationR. The other two are the title and description strings.
			m_icon_award.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/notification_star_icon");
			
			m_icon_award.mode = UGUI_Icon.EMode.eOriginal;
			
			addRule (m_icon_award, new RuleDescription(){h_rule = EPositioning.eTop, h_param = 7f, v_rule = EPositioning.eCenter, v_param = 0f});
			
			
		}
		
		//-------------------------------------------------------------------------
		private void decorateMe()
		{
			// The background is a 3x3 bitmap over a 32 by 60 source rectangle with each const_
			// edge set to 5. Taking 5 from each side leaves a 22 by 50 middle, and tiling is off
			// in both directions. Every addDisplayElement call in this file passes false as its
			// second argument.
			var _decoration_3x3_0 = new UGUI_DisplayElement3x3Bitmap();
			_decoration_3x3_0.m_state = string.Empty;
			_decoration_3x3_0.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/active_quest_bg");
			_decoration_3x3_0.m_rectangle = new Rect(0f,0f,32f,60f);
			_decoration_3x3_0.m_rule_h = EPositioning.eCenter;
			_decoration_3x3_0.m_rule_v = EPositioning.eCenter;
			_decoration_3x3_0.const_left = 5f;
			_decoration_3x3_0.const_right = 5f;
			_decoration_3x3_0.const_top = 5f;
			_decoration_3x3_0.const_bottom = 5f;
			_decoration_3x3_0.m_width_mode = ESizeMode.ePercentage;
			_decoration_3x3_0.m_height_mode = ESizeMode.ePercentage;
			_decoration_3x3_0.horizontal_tiling = false;
			_decoration_3x3_0.vertical_tiling = false;
			addDisplayElement(_decoration_3x3_0, false);
			
		}
		
	}
	
	
	
	//=========================================================================
	public class UGUI_OverlayNotificationR : UGUI_RelativeLayout
	{		
		/// <summary>
		/// Same four public fields as UGUI_OverlayNotificationM, likewise null until createChildren
		/// assigns them.
		/// </summary>
		public UGUI_Label m_label_title;
		
		public UGUI_Button m_button_x;
		
		public UGUI_Label m_label_description;
		
		public UGUI_Icon m_icon_award;
		
		/// <summary>
		/// Same 284 by 88 size and the same child layout as UGUI_OverlayNotificationM. The title
		/// string, the description string and the cup texture are the only differences, so layout
		/// edits need repeating in both classes to keep them aligned.
		/// </summary>
		public UGUI_OverlayNotificationR()
		{
			width = 284f;
			height = 88f;
		}
		
		//-------------------------------------------------------------------------
		public override void createChildren ()
		{
			base.createChildren ();
			decorateMe ();
			
			m_label_title = new UGUI_Label();
			addChild(m_label_title);
			
			m_label_title.x = 100f;
			
			m_label_title.y = 100f;
			
			m_label_title.width_mode = ESizeMode.eWrap;
			m_label_title.height_mode = ESizeMode.eWrap;
			
			m_label_title.padding_left = 0f;
			
			m_label_title.padding_right = 0f;
			
			m_label_title.padding_top = 0f;
			
			m_label_title.padding_bottom = 0f;
			
			m_label_title.text = "Ranking";
			
			m_label_title.text_horizontal_alignment = EPositioning.eTop;
			
			m_label_title.rich_text = false;
			
			
			m_label_title.font_name = "Arial_Bold";
			
			m_label_title.font_size = 12;
			
			m_label_title.font_style = FontStyle.Normal;
			
			m_label_title.content_color = new Color(1f, 1f, 1f, 1f);
			
			m_label_title.show_text_shadow = true;
			
			m_label_title.shadow_color = new Color(0f, 0f, 0f, 1f);
			
			m_label_title.shadow_offset = new Vector2(1f, 1f);
			
			m_label_title.show_text_outline = false;
			
			// Same placement values as the M panel's title, 70 and 10, so both panel types line up
			// if shown together.
			addRule (m_label_title, new RuleDescription(){h_rule = EPositioning.eTop, h_param = 70f, v_rule = EPositioning.eTop, v_param = 10f});
			
			
			m_button_x = new UGUI_Button();
			addChild(m_button_x);
			
			m_button_x.width = 8f;
			
			m_button_x.height = 8f;
			
			m_button_x.addDisplayElement(new UGUI_DisplayElementBitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/notification_small_close"), 
	m_rectangle = new Rect(0f, 0f, 8f, 8f), 
	m_rule_h = EPositioning.eCenter, 
	m_rule_v = EPositioning.eCenter}, false);
			
			addRule (m_button_x, new RuleDescription(){h_rule = EPositioning.eRight, h_param = -5f, v_rule = EPositioning.eTop, v_param = 5f});
			
			
			m_label_description = new UGUI_Label();
			addChild(m_label_description);
			
			m_label_description.width = 210f;
			
			m_label_description.height_mode = ESizeMode.eWrap;
			
			m_label_description.padding_left = 0f;
			
			m_label_description.padding_right = 0f;
			
			m_label_description.padding_top = 0f;
			
			m_label_description.padding_bottom = 0f;
			
			// The description text is set once here; changing it later goes through the public
			// m_label_description field.
			m_label_description.text = "Awansowałeś na 12 miejsce w rankingu dziennym na największą rybę";
			
			m_label_description.text_horizontal_alignment = EPositioning.eTop;
			
			m_label_description.rich_text = true;
			
			
			m_label_description.font_name = "Arial";
			
			m_label_description.font_size = 12;
			
			m_label_description.font_style = FontStyle.Normal;
			
			m_label_description.content_color = new Color(0.8f, 0.8f, 0.8f, 1f);
			
			m_label_description.show_text_shadow = false;
			
			m_label_description.shadow_color = new Color(0f, 0f, 0f, 1f);
			
			m_label_description.shadow_offset = new Vector2(0f, 0f);
			
			m_label_description.show_text_outline = false;
			
			addRule (m_label_description, new RuleDescription(){h_rule = EPositioning.eTop, h_param = 68f, v_rule = EPositioning.eTop, v_param = 30f});
			
			
			m_icon_award = new UGUI_Icon();
			addChild(m_icon_award);
			
			m_icon_award.width = 52f;
			
			m_icon_award.height = 52f;
			
			// Uses the cup texture, which UGUI_OverlayNotificationChampionshipAdvancement also
			// uses.
			m_icon_award.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/notification_cup_icon");
			
			m_icon_award.mode = UGUI_Icon.EMode.eOriginal;
			
			addRule (m_icon_award, new RuleDescription(){h_rule = EPositioning.eTop, h_param = 7f, v_rule = EPositioning.eCenter, v_param = 0f});
			
			
		}
		
		//-------------------------------------------------------------------------
		private void decorateMe()
		{
			// Identical to decorateMe in the M and championship panels. The H panel uses the same
			// background but adds a separator.
			var _decoration_3x3_0 = new UGUI_DisplayElement3x3Bitmap();
			_decoration_3x3_0.m_state = string.Empty;
			_decoration_3x3_0.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/active_quest_bg");
			_decoration_3x3_0.m_rectangle = new Rect(0f,0f,32f,60f);
			_decoration_3x3_0.m_rule_h = EPositioning.eCenter;
			_decoration_3x3_0.m_rule_v = EPositioning.eCenter;
			_decoration_3x3_0.const_left = 5f;
			_decoration_3x3_0.const_right = 5f;
			_decoration_3x3_0.const_top = 5f;
			_decoration_3x3_0.const_bottom = 5f;
			_decoration_3x3_0.m_width_mode = ESizeMode.ePercentage;
			_decoration_3x3_0.m_height_mode = ESizeMode.ePercentage;
			_decoration_3x3_0.horizontal_tiling = false;
			_decoration_3x3_0.vertical_tiling = false;
			addDisplayElement(_decoration_3x3_0, false);
			
		}
		
	}
	
	
	
	//=========================================================================
	public class UGUI_OverlayNotificationChampionshipAdvancement : UGUI_RelativeLayout
	{		
		/// <summary>
		/// Has no close-button field, so this panel builds only a title, a description and an icon.
		/// </summary>
		public UGUI_Label m_label_title;
		
		public UGUI_Label m_label_description;
		
		public UGUI_Icon m_icon_award;
		
		/// <summary>
		/// Keeps the same 284 by 88 size as the M and R panels, so all three occupy the same area.
		/// </summary>
		public UGUI_OverlayNotificationChampionshipAdvancement()
		{
			width = 284f;
			height = 88f;
		}
		
		//-------------------------------------------------------------------------
		public override void createChildren ()
		{
			base.createChildren ();
			decorateMe ();
			
			m_label_title = new UGUI_Label();
			addChild(m_label_title);
			
			// Here and in the H panel, each child's m_name repeats its field name. The M and R
			// panels leave m_name unset.
			m_label_title.m_name = "m_label_title";
			
			m_label_title.x = 100f;
			
			m_label_title.y = 100f;
			
			m_label_title.width_mode = ESizeMode.eWrap;
			m_label_title.height_mode = ESizeMode.eWrap;
			
			m_label_title.padding_left = 0f;
			
			m_label_title.padding_right = 0f;
			
			m_label_title.padding_top = 0f;
			
			m_label_title.padding_bottom = 0f;
			
			m_label_title.text = "Mistrzostwa";
			
			m_label_title.text_horizontal_alignment = EPositioning.eTop;
			
			m_label_title.rich_text = false;
			
			// clip_text false and max_lines 0 are set explicitly on both labels here, which the M
			// and R panels do not do.
			m_label_title.clip_text = false;
			
			m_label_title.max_lines = 0;
			
			m_label_title.font_name = "Arial_Bold";
			
			m_label_title.font_size = 12;
			
			m_label_title.font_style = FontStyle.Normal;
			
			m_label_title.content_color = new Color(1f, 1f, 1f, 1f);
			
			m_label_title.show_text_shadow = true;
			
			m_label_title.shadow_color = new Color(0f, 0f, 0f, 1f);
			
			m_label_title.shadow_offset = new Vector2(1f, 1f);
			
			m_label_title.show_text_outline = false;
			
			addRule (m_label_title, new RuleDescription(){h_rule = EPositioning.eTop, h_param = 70f, v_rule = EPositioning.eTop, v_param = 10f});
			
			
			m_label_description = new UGUI_Label();
			addChild(m_label_description);
			
			m_label_description.m_name = "m_label_description";
			
			m_label_description.width = 210f;
			
			// Unlike the M and R panels, the description has a fixed height of 50 instead of
			// eWrap. If its vertical offset of 30 is measured from the top, 30 + 50 = 80 ends 8
			// short of the 88-high panel.
			m_label_description.height = 50f;
			
			m_label_description.padding_left = 0f;
			
			m_label_description.padding_right = 0f;
			
			m_label_description.padding_top = 0f;
			
			m_label_description.padding_bottom = 0f;
			
			m_label_description.text = "Awansowałeś na 12 miejsce w rankingu dziennym na największą rybę";
			
			m_label_description.text_horizontal_alignment = EPositioning.eTop;
			
			m_label_description.rich_text = true;
			
			m_label_description.clip_text = false;
			
			m_label_description.max_lines = 0;
			
			m_label_description.font_name = "Arial";
			
			m_label_description.font_size = 12;
			
			m_label_description.font_style = FontStyle.Normal;
			
			m_label_description.content_color = new Color(0.8f, 0.8f, 0.8f, 1f);
			
			m_label_description.show_text_shadow = false;
			
			m_label_description.shadow_color = new Color(0f, 0f, 0f, 1f);
			
			m_label_description.shadow_offset = new Vector2(0f, 0f);
			
			m_label_description.show_text_outline = false;
			
			addRule (m_label_description, new RuleDescription(){h_rule = EPositioning.eTop, h_param = 68f, v_rule = EPositioning.eTop, v_param = 30f});
			
			
			m_icon_award = new UGUI_Icon();
			addChild(m_icon_award);
			
			m_icon_award.m_name = "m_icon_award";
			
			m_icon_award.width = 52f;
			
			m_icon_award.height = 52f;
			
			// Same cup texture and 52 by 52 eOriginal setup as the R panel's award icon.
			m_icon_award.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/notification_cup_icon");
			
			m_icon_award.mode = UGUI_Icon.EMode.eOriginal;
			
			addRule (m_icon_award, new RuleDescription(){h_rule = EPositioning.eTop, h_param = 7f, v_rule = EPositioning.eCenter, v_param = 0f});
			
			
		}
		
		//-------------------------------------------------------------------------
		private void decorateMe()
		{
			var _decoration_3x3_0 = new UGUI_DisplayElement3x3Bitmap();
			_decoration_3x3_0.m_state = string.Empty;
			_decoration_3x3_0.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/active_quest_bg");
			_decoration_3x3_0.m_rectangle = new Rect(0f,0f,32f,60f);
			_decoration_3x3_0.m_rule_h = EPositioning.eCenter;
			_decoration_3x3_0.m_rule_v = EPositioning.eCenter;
			_decoration_3x3_0.const_left = 5f;
			_decoration_3x3_0.const_right = 5f;
			_decoration_3x3_0.const_top = 5f;
			_decoration_3x3_0.const_bottom = 5f;
			_decoration_3x3_0.m_width_mode = ESizeMode.ePercentage;
			_decoration_3x3_0.m_height_mode = ESizeMode.ePercentage;
			_decoration_3x3_0.horizontal_tiling = false;
			_decoration_3x3_0.vertical_tiling = false;
			addDisplayElement(_decoration_3x3_0, false);
			
		}
		
	}
	
	
	
	//=========================================================================
	public class UGUI_OverlayNotificationH : UGUI_RelativeLayout
	{		
		/// <summary>
		/// Nine public fields. The three star icons belong to m_hbox_stars rather than to the panel
		/// directly, and all nine stay null until createChildren runs.
		/// </summary>
		public UGUI_Label m_label_title;
		
		public UGUI_Label m_label_info_points;
		
		public UGUI_Label m_label_points;
		
		public UGUI_DelayedIcon m_icon_animal;
		
		public UGUI_HBox m_hbox_stars;
		
		public UGUI_Label m_label_best_score;
		
		public UGUI_Icon m_star_1;
		
		public UGUI_Icon m_star_2;
		
		public UGUI_Icon m_star_3;
		
		/// <summary>
		/// At 82, this panel is 6 shorter than the other three. It is also the only one that zeroes
		/// its own padding in the constructor.
		/// </summary>
		public UGUI_OverlayNotificationH()
		{
			width = 284f;
			height = 82f;
			
			padding_left = 0f;
			
			padding_right = 0f;
			
			padding_top = 0f;
			
			padding_bottom = 0f;
		}
		
		//-------------------------------------------------------------------------
		public override void createChildren ()
		{
			base.createChildren ();
			decorateMe ();
			
			m_label_title = new UGUI_Label();
			addChild(m_label_title);
			
			m_label_title.m_name = "m_label_title";
			
			m_label_title.x = 100f;
			
			m_label_title.y = 100f;
			
			m_label_title.width_mode = ESizeMode.eWrap;
			m_label_title.height_mode = ESizeMode.eWrap;
			
			m_label_title.padding_left = 0f;
			
			m_label_title.padding_right = 0f;
			
			m_label_title.padding_top = 0f;
			
			m_label_title.padding_bottom = 0f;
			
			m_label_title.text = "Jelen szlachetny";
			
			// This title is centre-aligned, whereas the other panels' titles use eTop. Its
			// vertical offset of 6, set in the rule below, is also 4 less than their 10.
			m_label_title.text_horizontal_alignment = EPositioning.eCenter;
			
			m_label_title.rich_text = false;
			
			m_label_title.clip_text = false;
			
			m_label_title.max_lines = 0;
			
			m_label_title.font_name = "Arial_Bold";
			
			m_label_title.font_size = 12;
			
			m_label_title.font_style = FontStyle.Normal;
			
			m_label_title.content_color = new Color(1f, 1f, 1f, 1f);
			
			m_label_title.show_text_shadow = true;
			
			m_label_title.shadow_color = new Color(0f, 0f, 0f, 1f);
			
			m_label_title.shadow_offset = new Vector2(1f, 1f);
			
			m_label_title.show_text_outline = false;
			
			addRule (m_label_title, new RuleDescription(){h_rule = EPositioning.eTop, h_param = 70f, v_rule = EPositioning.eTop, v_param = 6f});
			
			
			m_label_info_points = new UGUI_Label();
			addChild(m_label_info_points);
			
			m_label_info_points.m_name = "m_label_info_points";
			
			// The "Punkty:" caption wraps to its text and, unlike the title and value labels, gets
			// no x or y before its rule.
			m_label_info_points.width_mode = ESizeMode.eWrap;
			m_label_info_points.height_mode = ESizeMode.eWrap;
			
			m_label_info_points.padding_left = 0f;
			
			m_label_info_points.padding_right = 0f;
			
			m_label_info_points.padding_top = 0f;
			
			m_label_info_points.padding_bottom = 0f;
			
			m_label_info_points.text = "Punkty:";
			
			m_label_info_points.text_horizontal_alignment = EPositioning.eTop;
			
			m_label_info_points.rich_text = false;
			
			m_label_info_points.clip_text = false;
			
			m_label_info_points.max_lines = 0;
			
			m_label_info_points.font_name = "Arial";
			
			m_label_info_points.font_size = 12;
			
			m_label_info_points.font_style = FontStyle.Normal;
			
			m_label_info_points.content_color = new Color(0.8f, 0.8f, 0.8f, 1f);
			
			m_label_info_points.show_text_shadow = false;
			
			m_label_info_points.shadow_color = new Color(0f, 0f, 0f, 1f);
			
			m_label_info_points.shadow_offset = new Vector2(0f, 0f);
			
			m_label_info_points.show_text_outline = false;
			
			// The caption sits at 70, 35, while the value label's rule uses vertical 34. The
			// one-unit difference likely offsets the value's larger size-14 font against the
			// caption's size 12.
			addRule (m_label_info_points, new RuleDescription(){h_rule = EPositioning.eTop, h_param = 70f, v_rule = EPositioning.eTop, v_param = 35f});
			
			
			m_label_points = new UGUI_Label();
			addChild(m_label_points);
			
			m_label_points.m_name = "m_label_points";
			
			m_label_points.x = 100f;
			
			m_label_points.y = 100f;
			
			m_label_points.width_mode = ESizeMode.eWrap;
			m_label_points.height_mode = ESizeMode.eWrap;
			
			m_label_points.padding_left = 0f;
			
			m_label_points.padding_right = 0f;
			
			m_label_points.padding_top = 0f;
			
			m_label_points.padding_bottom = 0f;
			
			m_label_points.text = "123.9 pkt";
			
			m_label_points.text_horizontal_alignment = EPositioning.eCenter;
			
			m_label_points.rich_text = false;
			
			m_label_points.clip_text = false;
			
			m_label_points.max_lines = 0;
			
			m_label_points.font_name = "Arial_Bold";
			
			m_label_points.font_size = 14;
			
			m_label_points.font_style = FontStyle.Normal;
			
			m_label_points.content_color = new Color(0.8f, 0.8f, 0.8f, 1f);
			
			m_label_points.show_text_shadow = false;
			
			m_label_points.shadow_color = new Color(0f, 0f, 0f, 1f);
			
			m_label_points.shadow_offset = new Vector2(0f, 0f);
			
			m_label_points.show_text_outline = false;
			
			// The value label is the only child placed with eBottom horizontally, with parameter
			// -12. Its font is the bold face at size 14 against the caption's plain 12.
			addRule (m_label_points, new RuleDescription(){h_rule = EPositioning.eBottom, h_param = -12f, v_rule = EPositioning.eTop, v_param = 34f});
			
			
			
			// The animal icon is a UGUI_DelayedIcon of 48 by 48 carrying a 3x3 frame of 38 by 39
			// with absolute rules. Edges of 4 on each side leave a 30 by 31 middle.
			m_icon_animal = new UGUI_DelayedIcon();
			addChild(m_icon_animal);
			
			m_icon_animal.m_name = "m_icon_animal";
			
			m_icon_animal.width = 48f;
			
			m_icon_animal.height = 48f;
			
			var _decoration_0 = new UGUI_DisplayElement3x3Bitmap();
			_decoration_0.m_state = string.Empty;
			_decoration_0.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/animal_info_window/animal_info_colorversion_icon_active");
			_decoration_0.m_rectangle = new Rect(0f,0f,38f,39f);
			_decoration_0.m_rule_h = EPositioning.eAbsolute;
			_decoration_0.m_rule_v = EPositioning.eAbsolute;
			_decoration_0.const_left = 4f;
			_decoration_0.const_right = 4f;
			_decoration_0.const_top = 4f;
			_decoration_0.const_bottom = 4f;
			_decoration_0.m_width_mode = ESizeMode.ePercentage;
			_decoration_0.m_height_mode = ESizeMode.ePercentage;
			_decoration_0.horizontal_tiling = false;
			_decoration_0.vertical_tiling = false;
			m_icon_animal.addDisplayElement(_decoration_0, false);
			
			// The icon's vertical offset of 27 plus its 48 height gives 75, which stays 7 inside
			// the panel's 82 height.
			addRule (m_icon_animal, new RuleDescription(){h_rule = EPositioning.eTop, h_param = 10f, v_rule = EPositioning.eTop, v_param = 27f});
			
			
			// The stars box wraps to its contents, with 1 between children and eCenter auto
			// layout. The box is positioned by its own rule, eCenter with -108 horizontally and
			// top 10.
			m_hbox_stars = new UGUI_HBox();
			addChild(m_hbox_stars);
			
			m_hbox_stars.m_name = "m_hbox_stars";
			
			m_hbox_stars.width_mode = ESizeMode.eWrap;
			m_hbox_stars.height_mode = ESizeMode.eWrap;
			
			m_hbox_stars.gaps = 1f;
			
			m_hbox_stars.auto_layout = EPositioning.eCenter;
			
			addRule (m_hbox_stars, new RuleDescription(){h_rule = EPositioning.eCenter, h_param = -108f, v_rule = EPositioning.eTop, v_param = 10f});
			
			
			// The stars are added with m_hbox_stars.addChild, not the panel's addChild, and get no
			// addRule of their own, so the box arranges them.
			m_star_1 = new UGUI_Icon();
			m_hbox_stars.addChild(m_star_1);
			
			m_star_1.m_name = "m_star_1";
			
			m_star_1.width = 15f;
			
			m_star_1.height = 14f;
			
			m_star_1.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/star_full");
			
			m_star_1.mode = UGUI_Icon.EMode.eOriginal;
			
			// Each star gets a distinct weight, rising 1, 2, 3 in the order the stars are added.
			// All three start with the star_full texture.
			m_hbox_stars.addWeight(m_star_1, 1);
			
			
			m_star_2 = new UGUI_Icon();
			m_hbox_stars.addChild(m_star_2);
			
			m_star_2.m_name = "m_star_2";
			
			m_star_2.width = 15f;
			
			m_star_2.height = 14f;
			
			m_star_2.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/star_full");
			
			m_star_2.mode = UGUI_Icon.EMode.eOriginal;
			
			m_hbox_stars.addWeight(m_star_2, 2);
			
			
			m_star_3 = new UGUI_Icon();
			m_hbox_stars.addChild(m_star_3);
			
			m_star_3.m_name = "m_star_3";
			
			m_star_3.width = 15f;
			
			m_star_3.height = 14f;
			
			m_star_3.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/star_full");
			
			m_star_3.mode = UGUI_Icon.EMode.eOriginal;
			
			m_hbox_stars.addWeight(m_star_3, 3);
			
			
			
			
			m_label_best_score = new UGUI_Label();
			addChild(m_label_best_score);
			
			m_label_best_score.m_name = "m_label_best_score";
			
			// The best-score label has a fixed 200 by 20 size. Its 16 left padding clears the
			// 10-wide dot bitmap at x 0, leaving 6 between the dot and the text.
			m_label_best_score.width = 200f;
			
			m_label_best_score.height = 20f;
			
			m_label_best_score.padding_left = 16f;
			
			m_label_best_score.padding_right = 0f;
			
			m_label_best_score.padding_top = 0f;
			
			m_label_best_score.padding_bottom = 0f;
			
			m_label_best_score.text = "NAJLEPSZY WYNIK";
			
			m_label_best_score.text_horizontal_alignment = EPositioning.eLeft;
			
			m_label_best_score.rich_text = false;
			
			m_label_best_score.clip_text = false;
			
			m_label_best_score.max_lines = 0;
			
			m_label_best_score.font_name = "arial";
			
			m_label_best_score.font_size = 14;
			
			m_label_best_score.font_style = FontStyle.Bold;
			
			// 195 / 255 is about 0.765, so with red 1 and blue 0 this is an orange-yellow on
			// Unity's 0 to 1 colour scale.
			m_label_best_score.content_color = new Color(1f, 195f / 255f, 0f, 1f);
			
			m_label_best_score.show_text_shadow = false;
			
			m_label_best_score.shadow_color = new Color(0f, 0f, 0f, 1f);
			
			m_label_best_score.shadow_offset = new Vector2(0f, 0f);
			
			m_label_best_score.show_text_outline = false;
			
			// The dot's rectangle starts at y -1 and is centred vertically with eCenter, nudging
			// it one unit up against the text.
			m_label_best_score.addDisplayElement(new UGUI_DisplayElementBitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/nofification_dot"),  
	m_rectangle = new Rect(0f,-1f,10f,10f),  
	m_rule_h = EPositioning.eLeft,  
	m_rule_v = EPositioning.eCenter}, false);
			
			
		// Vertical 56 plus the label's 20 height gives 76, which stays 6 inside the 82-high panel.
		addRule (m_label_best_score, new RuleDescription(){h_rule = EPositioning.eLeft, h_param = 70f, v_rule = EPositioning.eTop, v_param = 56f});
			
			
		}
		
		//-------------------------------------------------------------------------
		private void decorateMe()
		{
			var _decoration_3x3_0 = new UGUI_DisplayElement3x3Bitmap();
			_decoration_3x3_0.m_state = string.Empty;
			_decoration_3x3_0.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/active_quest_bg");
			_decoration_3x3_0.m_rectangle = new Rect(0f,0f,32f,60f);
			_decoration_3x3_0.m_rule_h = EPositioning.eCenter;
			_decoration_3x3_0.m_rule_v = EPositioning.eCenter;
			_decoration_3x3_0.const_left = 5f;
			_decoration_3x3_0.const_right = 5f;
			_decoration_3x3_0.const_top = 5f;
			_decoration_3x3_0.const_bottom = 5f;
			_decoration_3x3_0.m_width_mode = ESizeMode.ePercentage;
			_decoration_3x3_0.m_height_mode = ESizeMode.ePercentage;
			_decoration_3x3_0.horizontal_tiling = false;
			_decoration_3x3_0.vertical_tiling = false;
			addDisplayElement(_decoration_3x3_0, false);
			
			
			// The separator is a resizable bitmap 210 by 2 at y 27, with eRight horizontally and
			// eAbsolute vertically. Its y lies between the title's offset of 6 and the points row
			// at 34 to 35.
			var line = new UGUI_DisplayElementResizableBitmap();
			line.m_state = string.Empty;
			line.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator");
 			line.m_rectangle = new Rect(-7f, 27f, 210f, 2f);
			line.m_rule_h = EPositioning.eRight;
			line.m_rule_v = EPositioning.eAbsolute;
			line.m_width_mode = ESizeMode.eWrap;
			line.m_height_mode = ESizeMode.eWrap;
			line.horizontal_tiling = false;
			line.vertical_tiling = false;
			addDisplayElement(line, false);			
		}		
	}	
}
