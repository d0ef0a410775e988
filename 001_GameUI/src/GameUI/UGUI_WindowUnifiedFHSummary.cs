/*
 * Builds a fixed-size 930 by 568 summary window from nested relative layouts, boxes, labels, icons
 * and bitmap display elements. The constructor only sets the window's own geometry and padding.
 * createChildren first runs the base setup and attaches the window's own background through
 * decorateMe. It then creates each child, stores it in a public field, names it, styles it and
 * registers a positioning rule with the container that owns it. The nesting goes several levels
 * deep: the window holds m_layout_received, which holds m_hbox_points, which holds number labels,
 * which in turn hold explosion views.
 */
namespace GameUI {
	using UnityEngine;
	using UGUI;
	using Model;
	using SimpleGraphics;

	/// <summary>
	/// The top-level window. As a UGUI_RelativeLayout it places most direct children with addRule,
	/// using an edge or centre anchor plus an offset. The three event rows are the exception: they
	/// are placed only through plain x and y values.
	/// </summary>
	public class UGUI_WindowUnifiedFHSummary : UGUI_RelativeLayout{

		//------------------------ U G U I   V A R I A B L E S 8 88-------------
		public UGUI_DelayedIcon m_icon_landscape_left			,
								m_icon_landscape_right			;
		//----------------------------------------------------------------------
		public UGUI.UGUI_HBox m_hbox_title						;
		/// <summary>
		/// Section headings. m_label_events sits 180 below the top. m_label_receive sits at 435 and
		/// is shifted right of centre.
		/// </summary>
		public UGUI.UGUI_Label 	m_label_events					, 
								m_label_receive					;
		/// <summary>
		/// Strip along the bottom that holds the points group on the left half and the coin,
		/// experience and rewards display on the right.
		/// </summary>
		public UGUI_RelativeLayout m_layout_received			;
		
		/// <summary>
		/// Event rows stacked at fixed y positions 222, 292 and 362, so each row starts 70 below
		/// the one before.
		/// </summary>
		public UGUI_UnifiedFHEvent	m_layout_event_1			,
									m_layout_event_2			,
									m_layout_event_3			;
		/// <summary>
		/// Block centred under the title, between the two landscape icons.
		/// </summary>
		public UGUI_UnifiedFHAnimalsLayout m_layout_animals		;
		/// <summary>
		/// m_label_points is the heading for the left half, matching m_label_receive on the right.
		/// The received_* labels hold the numbers shown in the bottom strip.
		/// </summary>
		public UGUI.UGUI_Label 	m_label_points					,
								m_label_title					,
								m_label_location				,
								m_label_received_coins			,
								m_label_received_exp			;
		/// <summary>
		/// Icons that sit just left of their matching number labels in the bottom strip.
		/// </summary>
		public UGUI.UGUI_Icon 	m_icon_received_exp				,
								m_icon_received_coins			;
		/// <summary>
		/// Horizontal box inside the bottom strip, centred on the left half.
		/// </summary>
		public UGUI.UGUI_HBox m_hbox_points						;
		/// <summary>
		/// Anchored to the right edge of the bottom strip.
		/// </summary>
		public UGUI_FHRewardsSummary m_rewards_summary			;
		/// <summary>
		/// Each explosion view is parented to the number label it belongs to, not to the window, so
		/// it is positioned relative to that label.
		/// </summary>
		public UGUI_ViewExplosion	m_points_explosion			,
									m_silver_explosion			,		
									m_exp_explosion				;
		/// <summary>
		/// Labels that live inside m_hbox_points: the points tag, the points number and four
		/// coloured record badges.
		/// </summary>
		public UGUI.UGUI_Label 	m_label_pkt						,
								m_label_received_points			,
								m_label_record_alltime			,
								m_label_record_monthly			,
								m_label_personal_alltime		,
								m_label_personal_monthly		;
		//-------------------- M E T H O D S -----------------------------------
		public UGUI_WindowUnifiedFHSummary()
		{
			// Padding of 9 on each side turns the 930 by 568 outer size into a 912 by 550 content
			// area. The 912 width is reused below for the full-width separator under the events
			// heading, and half of it, 456, for the two half-width separators.
			x = 0.0f;
			y = 0.0f;
			width = 930.0f;
			height = 568.0f;
			padding_left = 9.0f;
			padding_right = 9.0f;
			padding_top = 9.0f;
			padding_bottom = 9.0f;
		}

		
		/// <summary>
		/// Builds the whole child tree. The same pattern repeats for every child: create it, add it
		/// to its container, name it, style it, then register its rule with that same container.
		/// Containers are always created before anything is added to them. For example,
		/// m_layout_received exists before the coin labels, and each number label exists before its
		/// explosion view.
		/// </summary>
		public override void createChildren()
		{
			base.createChildren();
			
			// The window's own background elements are attached before any child is created. They
			// belong to the window itself, not to any child component.
			decorateMe(); // duct tape FTW
			
			// The left landscape icon is 208 by 180 and pinned to the top-left corner with no
			// offset. Its 180 height matches the header pattern band drawn in decorateMe and the
			// 180 offset of the events heading.
			m_icon_landscape_left = new UGUI_DelayedIcon();
			addChild(m_icon_landscape_left);
			m_icon_landscape_left.m_name = "m_icon_landscape_left";
			m_icon_landscape_left.width = 208.0f;
			m_icon_landscape_left.height = 180.0f;
			m_icon_landscape_left.icon_data = new IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(""),
				m_uv = IconData.RECT_STANDARD,
				m_name = ""
			};
			m_icon_landscape_left.mode = UGUI_Icon.EMode.eOriginal;
			
			
			addRule(m_icon_landscape_left, new RuleDescription
			        {
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0.0f,
				v_param = 0.0f
			});
			
			// Mirrors the left icon at the top-right corner, with the same 208 by 180 size and
			// zero offsets.
			m_icon_landscape_right = new UGUI_DelayedIcon();
			addChild(m_icon_landscape_right);
			m_icon_landscape_right.m_name = "m_icon_landscape_right";
			m_icon_landscape_right.width = 208.0f;
			m_icon_landscape_right.height = 180.0f;
			m_icon_landscape_right.icon_data = new IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(""),
				m_uv = IconData.RECT_STANDARD,
				m_name = ""
			};
			m_icon_landscape_right.mode = UGUI_Icon.EMode.eOriginal;
			
			
			addRule(m_icon_landscape_right, new RuleDescription
			        {
				h_rule = UGUI_Component.EPositioning.eRight,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0.0f,
				v_param = 0.0f
			});
			
			// The title box wraps to its two labels and puts a 5 gap between them. It is centred
			// horizontally and 5 below the top, so the title and location read as one line.
			m_hbox_title = new UGUI.UGUI_HBox();
			addChild(m_hbox_title);
			m_hbox_title.m_name = "m_hbox_title";
			m_hbox_title.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_hbox_title.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_hbox_title.gaps = 5.0f;
			m_hbox_title.auto_layout = UGUI_Component.EPositioning.eBottom;
			
			addRule(m_hbox_title, new RuleDescription
			        {
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0.0f,
				v_param = 5.0f
			});
			
			// The title is larger than the location text (36 against 26) and is drawn in opaque
			// orange (255,167,0) rather than white.
			m_label_title = new UGUI.UGUI_Label();
			m_hbox_title.addChild(m_label_title);
			m_label_title.m_name = "m_label_title";
			m_label_title.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_title.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_title.text = Common.GetText("window.unified.fh.summary.title");
			m_label_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_title.rich_text = false;
			m_label_title.font_name = "bebasneue";
			m_label_title.font_size = 36;
			m_label_title.font_style = FontStyle.Normal;
			m_label_title.content_color = new Color32(255,167,0,255);
			m_label_title.show_text_shadow = false;
			m_label_title.shadow_color = new Color32(0,0,0,255);
			m_label_title.shadow_offset = new Vector2(0.0f,0.0f);
			m_label_title.show_text_outline = false;
			
			// The title gets weight 1 and the location, added next, gets weight 2.
			m_hbox_title.addWeight(m_label_title, 1);
			
			// Unlike the other text in the window, the location text is a literal string rather
			// than a Common.GetText key. Its 4 bottom padding lowers its visible text relative to
			// the 36-size title beside it.
			m_label_location = new UGUI.UGUI_Label();
			m_hbox_title.addChild(m_label_location);
			m_label_location.m_name = "m_label_location";
			m_label_location.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_location.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_location.padding_left = 0.0f;
			m_label_location.padding_right = 0.0f;
			m_label_location.padding_top = 0.0f;
			m_label_location.padding_bottom = 4.0f;
			m_label_location.text = "TRANSEXUAL TRANSYLWANIA";
			m_label_location.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_location.rich_text = false;
			m_label_location.clip_text = false;
			m_label_location.max_lines = 0;
			m_label_location.font_name = "bebasneue";
			m_label_location.font_size = 26;
			m_label_location.font_style = FontStyle.Normal;
			m_label_location.content_color = new Color32(255,255,255,255);
			m_label_location.show_text_shadow = false;
			m_label_location.shadow_color = new Color32(0,0,0,255);
			m_label_location.shadow_offset = new Vector2(0.0f,0.0f);
			m_label_location.show_text_outline = false;
			
			m_hbox_title.addWeight(m_label_location, 2);
			
			// The events heading is grey (138,138,138) and sits 180 from the top, directly under
			// the 180-tall landscape icons.
			m_label_events = new UGUI.UGUI_Label();
			addChild(m_label_events);
			m_label_events.m_name = "m_label_events";
			m_label_events.x = 0.0f;
			m_label_events.y = 0.0f;
			m_label_events.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_events.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_events.text = Common.GetText("window.unified.fh.summary.events");
			m_label_events.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_events.rich_text = false;
			m_label_events.font_name = "bebasneue";
			m_label_events.font_size = 26;
			m_label_events.font_style = FontStyle.Normal;
			m_label_events.content_color = new Color32(138,138,138,255);
			m_label_events.show_text_shadow = false;
			m_label_events.shadow_color = new Color32(0,0,0,255);
			m_label_events.shadow_offset = new Vector2(0.0f,0.0f);
			m_label_events.show_text_outline = false;
			
			// The separator is 912 by 2 and anchored to the label's bottom centre. Because the
			// heading is centred, this 912 line spans the full content width, whatever width the
			// heading's own text wraps to.
			m_label_events.addDisplayElement(
				new UGUI_DisplayElementResizableBitmap{
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),
					m_rectangle = new Rect(0.0f,0.0f,912.0f,2.0f),
					m_rule_h = UGUI_Component.EPositioning.eCenter,
					m_rule_v = UGUI_Component.EPositioning.eBottom,
					m_width_mode = UGUI_Component.ESizeMode.eWrap,
					m_height_mode = UGUI_Component.ESizeMode.eWrap,
					horizontal_tiling = false,
					vertical_tiling = false}
				, false);
			
			addRule(m_label_events, new RuleDescription
			        {
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0.0f,
				v_param = 180.0f
			});
			
			// The received heading is centred with an h_param of +228, which places it over the
			// right half of the content. The points heading uses -228 for the left half.
			m_label_receive = new UGUI.UGUI_Label();
			addChild(m_label_receive);
			m_label_receive.m_name = "m_label_receive";
			m_label_receive.x = 100.0f;
			m_label_receive.y = 100.0f;
			m_label_receive.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_receive.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_receive.text = Common.GetText("window.unified.fh.summary.received");
			m_label_receive.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_receive.rich_text = false;
			m_label_receive.font_name = "bebasneue";
			m_label_receive.font_size = 26;
			m_label_receive.font_style = FontStyle.Normal;
			m_label_receive.content_color = new Color32(255,255,255,255);
			m_label_receive.show_text_shadow = false;
			m_label_receive.shadow_color = new Color32(0,0,0,255);
			m_label_receive.shadow_offset = new Vector2(0.0f,0.0f);
			m_label_receive.show_text_outline = false;
			
			// A 456-wide line is half of 912. Centred at 456 + 228 = 684, it runs from 456 to 912,
			// so it covers exactly the right half of the content width.
			m_label_receive.addDisplayElement(
				new UGUI_DisplayElementResizableBitmap{
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),
					m_rectangle = new Rect(0.0f,0.0f,456.0f,2.0f),
					m_rule_h = UGUI_Component.EPositioning.eCenter,
					m_rule_v = UGUI_Component.EPositioning.eBottom,
					m_width_mode = UGUI_Component.ESizeMode.eWrap,
					m_height_mode = UGUI_Component.ESizeMode.eWrap,
					horizontal_tiling = false,
					vertical_tiling = false}
				, false);
			
			// A 17-wide decoration bitmap, also anchored bottom centre, so it sits in the middle
			// of the half-width separator line.
			m_label_receive.addDisplayElement(new UGUI_DisplayElementBitmap{
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration"),
				m_rectangle = new Rect(0.0f,9.0f,17.0f,9.0f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eBottom}
			, false);
			
			addRule(m_label_receive, new RuleDescription
			        {
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 228.0f,
				v_param = 435.0f
			});
			
			// The bottom strip is 100 percent wide and 55 tall, anchored to the bottom with a -10
			// offset. The labels and boxes inside it use 100 percent height, so they resolve to
			// these 55 units.
			m_layout_received = new UGUI.UGUI_RelativeLayout();
			addChild(m_layout_received);
			m_layout_received.m_name = "m_layout_received";
			m_layout_received.percent_width = 100.0f;
			m_layout_received.height = 55.0f;
			
			// A vertical divider 2 wide and 49 tall, centred in the strip. It separates the left
			// points half from the right coins and experience half, in line with the two headings
			// at -228 and +228.
			m_layout_received.addDisplayElement(new UGUI_DisplayElementBitmap{
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"),
				m_rectangle = new Rect(0.0f,0.0f,2.0f,49.0f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eCenter}
			, false);
			
			addRule(m_layout_received, new RuleDescription
			        {
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eBottom,
				h_param = 0.0f,
				v_param = -10.0f
			});
			
			// In the strip, the icon and number pairs run left to right by their left offsets:
			// coin icon at 550, coins at 600, experience icon at 700, experience at 760. All four
			// offsets are greater than 456, half of the 912 content width.
			m_label_received_coins = new UGUI.UGUI_Label();
			m_layout_received.addChild(m_label_received_coins);
			m_label_received_coins.m_name = "m_label_received_coins";
			m_label_received_coins.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_received_coins.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_received_coins.zet_order = 10;
			m_label_received_coins.padding_left = 0.0f;
			m_label_received_coins.padding_right = 0.0f;
			m_label_received_coins.padding_top = 2.0f;
			m_label_received_coins.padding_bottom = 0.0f;
			m_label_received_coins.text = "580";
			m_label_received_coins.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_received_coins.rich_text = false;
			m_label_received_coins.clip_text = false;
			m_label_received_coins.max_lines = 0;
			m_label_received_coins.font_name = "bebasneue";
			m_label_received_coins.font_size = 36;
			m_label_received_coins.font_style = FontStyle.Normal;
			m_label_received_coins.content_color = new Color32(255,255,255,255);
			m_label_received_coins.show_text_shadow = false;
			m_label_received_coins.shadow_color = new Color32(0,0,0,255);
			m_label_received_coins.shadow_offset = new Vector2(0.0f,0.0f);
			m_label_received_coins.show_text_outline = false;
			
			m_layout_received.addRule(m_label_received_coins, new RuleDescription
			                          {
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 600.0f,
				v_param = 0.0f
			});
			
			// Centring the explosion on the coins label keeps it over the number however wide the
			// label's text makes it.
			m_silver_explosion = new UGUI_ViewExplosion();
			m_label_received_coins.addChild(m_silver_explosion);
			m_silver_explosion.m_name = "m_silver_explosion";
			
			m_label_received_coins.addRule(m_silver_explosion, new RuleDescription
			                               {
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 0.0f,
				v_param = 0.0f
			});
			
			// The experience number is styled the same as the coins number. Both wrap to their
			// content, use size 36 and have top padding of 2.
			m_label_received_exp = new UGUI.UGUI_Label();
			m_layout_received.addChild(m_label_received_exp);
			m_label_received_exp.m_name = "m_label_received_exp";
			m_label_received_exp.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_received_exp.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_received_exp.zet_order = 1;
			m_label_received_exp.padding_left = 0.0f;
			m_label_received_exp.padding_right = 0.0f;
			m_label_received_exp.padding_top = 2.0f;
			m_label_received_exp.padding_bottom = 0.0f;
			m_label_received_exp.text = "2000";
			m_label_received_exp.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_received_exp.rich_text = false;
			m_label_received_exp.clip_text = false;
			m_label_received_exp.max_lines = 0;
			m_label_received_exp.font_name = "bebasneue";
			m_label_received_exp.font_size = 36;
			m_label_received_exp.font_style = FontStyle.Normal;
			m_label_received_exp.content_color = new Color32(255,255,255,255);
			m_label_received_exp.show_text_shadow = false;
			m_label_received_exp.shadow_color = new Color32(0,0,0,255);
			m_label_received_exp.shadow_offset = new Vector2(0.0f,0.0f);
			m_label_received_exp.show_text_outline = false;
			
			m_layout_received.addRule(m_label_received_exp, new RuleDescription
			                          {
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 760.0f,
				v_param = 0.0f
			});
			
			// Same arrangement as the coin explosion: it is parented to the experience number and
			// centred on it.
			m_exp_explosion = new UGUI_ViewExplosion();
			m_label_received_exp.addChild(m_exp_explosion);
			m_exp_explosion.m_name = "m_exp_explosion";
			
			m_label_received_exp.addRule(m_exp_explosion, new RuleDescription
			                             {
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 0.0f,
				v_param = 0.0f
			});
			
			// Uses the same texture path for both the texture lookup and m_name.
			m_icon_received_exp = new UGUI.UGUI_Icon();
			m_layout_received.addChild(m_icon_received_exp);
			m_icon_received_exp.m_name = "m_icon_received_exp";
			m_icon_received_exp.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_icon_received_exp.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_icon_received_exp.icon_data = new IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/hud_new/hud_up_bar_level_icon"),
				m_uv = IconData.RECT_STANDARD,
				m_name = "GUI_Elements/hud_new/hud_up_bar_level_icon"
			};
			m_icon_received_exp.mode = UGUI_Icon.EMode.eOriginal;
			
			
			m_layout_received.addRule(m_icon_received_exp, new RuleDescription
			                          {
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 700.0f,
				v_param = 0.0f
			});
			
			// The coin icon sits at left offset 550, 50 before the coins number at 600.
			m_icon_received_coins = new UGUI.UGUI_Icon();
			m_layout_received.addChild(m_icon_received_coins);
			m_icon_received_coins.m_name = "m_icon_received_coins";
			m_icon_received_coins.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_icon_received_coins.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_icon_received_coins.icon_data = new IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/summary_new/coins_icon"),
				m_uv = IconData.RECT_STANDARD,
				m_name = "GUI_Elements/summary_new/coins_icon"
			};
			m_icon_received_coins.mode = UGUI_Icon.EMode.eOriginal;
			
			
			m_layout_received.addRule(m_icon_received_coins, new RuleDescription
			                          {
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 550.0f,
				v_param = 0.0f
			});
			
			// The points box wraps to the width of its children but takes the strip's full 55
			// height. Its -228 centre offset matches the points heading, so the group sits under
			// that heading in the left half.
			m_hbox_points = new UGUI.UGUI_HBox();
			m_layout_received.addChild(m_hbox_points);
			m_hbox_points.m_name = "m_hbox_points";
			m_hbox_points.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_hbox_points.percent_height = 100.0f;
			
			m_layout_received.addRule(m_hbox_points, new RuleDescription
			                          {
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = -228.0f,
				v_param = 0.0f
			});
			
			// The points tag fills the box height and is at least 50 wide, which is wider than the
			// 41 by 35 background bitmap centred behind its text.
			m_label_pkt = new UGUI.UGUI_Label();
			m_hbox_points.addChild(m_label_pkt);
			m_label_pkt.m_name = "m_label_pkt";
			m_label_pkt.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_pkt.percent_height = 100.0f;
			m_label_pkt.min_width = 50;
			m_label_pkt.padding_left = 0.0f;
			m_label_pkt.padding_right = 0.0f;
			m_label_pkt.padding_top = 2.0f;
			m_label_pkt.padding_bottom = 0.0f;
			m_label_pkt.text = Common.GetText("score.pts.name");
			m_label_pkt.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_pkt.rich_text = false;
			m_label_pkt.font_name = "bebasneue";
			m_label_pkt.font_size = 18;
			m_label_pkt.font_style = FontStyle.Normal;
			m_label_pkt.content_color = new Color32(138,138,138,255);
			m_label_pkt.show_text_shadow = false;
			m_label_pkt.shadow_color = new Color32(0,0,0,255);
			m_label_pkt.shadow_offset = new Vector2(0.0f,0.0f);
			m_label_pkt.show_text_outline = false;
			
			m_label_pkt.addDisplayElement(new UGUI_DisplayElementBitmap{
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/quest_number_bg"),
				m_rectangle = new Rect(0.0f,0.0f,41.0f,35.0f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eCenter}
			, false);
			
			// Weights in this box are assigned in this order: tag 2, points number 1, then the
			// four record badges 3, 4, 5 and 6.
			m_hbox_points.addWeight(m_label_pkt, 2);
			
			// The 5 right padding puts space between the points number and the record badges added
			// after it in the same box.
			m_label_received_points = new UGUI.UGUI_Label();
			m_hbox_points.addChild(m_label_received_points);
			m_label_received_points.m_name = "m_label_received_points";
			m_label_received_points.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_received_points.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_received_points.padding_left = 0.0f;
			m_label_received_points.padding_right = 5.0f;
			m_label_received_points.padding_top = 2.0f;
			m_label_received_points.padding_bottom = 0.0f;
			m_label_received_points.text = "80";
			m_label_received_points.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_received_points.rich_text = false;
			m_label_received_points.clip_text = false;
			m_label_received_points.max_lines = 0;
			m_label_received_points.font_name = "bebasneue";
			m_label_received_points.font_size = 36;
			m_label_received_points.font_style = FontStyle.Normal;
			m_label_received_points.content_color = new Color32(255,255,255,255);
			m_label_received_points.show_text_shadow = false;
			m_label_received_points.shadow_color = new Color32(0,0,0,255);
			m_label_received_points.shadow_offset = new Vector2(0.0f,0.0f);
			m_label_received_points.show_text_outline = false;
			
			m_hbox_points.addWeight(m_label_received_points, 1);
			
			// Same arrangement as the coin and experience explosions: it is parented to the points
			// number and centred on it.
			m_points_explosion = new UGUI_ViewExplosion();
			m_label_received_points.addChild(m_points_explosion);
			m_points_explosion.m_name = "m_points_explosion";
			
			m_label_received_points.addRule(m_points_explosion, new RuleDescription
			                                {
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 0.0f,
				v_param = 0.0f
			});
			
			// Each of the four record badges has a fixed size of 238 by 29. Its background bitmap
			// is the same 238 by 29, placed at absolute 0,0, so the image covers exactly the
			// label's box. Dark text (26,26,26) is drawn on top, and the badges are told apart by
			// their orange, purple, blue and green backgrounds.
			m_label_record_alltime = new UGUI.UGUI_Label();
			m_hbox_points.addChild(m_label_record_alltime);
			m_label_record_alltime.m_name = "m_label_record_alltime";
			m_label_record_alltime.width = 238.0f;
			m_label_record_alltime.height = 29.0f;
			m_label_record_alltime.text = Common.GetText("window.unified.fh.summary.record.alltime");
			m_label_record_alltime.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_record_alltime.rich_text = false;
			m_label_record_alltime.font_name = "bebasneue";
			m_label_record_alltime.font_size = 18;
			m_label_record_alltime.font_style = FontStyle.Normal;
			m_label_record_alltime.content_color = new Color32(26,26,26,255);
			m_label_record_alltime.show_text_shadow = false;
			m_label_record_alltime.shadow_color = new Color32(0,0,0,255);
			m_label_record_alltime.shadow_offset = new Vector2(0.0f,0.0f);
			m_label_record_alltime.show_text_outline = false;
			
			m_label_record_alltime.addDisplayElement(new UGUI_DisplayElementBitmap{
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/summary/summary_location_record_orange"),
				m_rectangle = new Rect(0.0f,0.0f,238.0f,29.0f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute}
			, false);
			
			m_hbox_points.addWeight(m_label_record_alltime, 3);
			
			// The monthly record badge uses the purple background and weight 4.
			m_label_record_monthly = new UGUI.UGUI_Label();
			m_hbox_points.addChild(m_label_record_monthly);
			m_label_record_monthly.m_name = "m_label_record_monthly";
			m_label_record_monthly.width = 238.0f;
			m_label_record_monthly.height = 29.0f;
			m_label_record_monthly.text = Common.GetText("window.unified.fh.summary.record.monthly");
			m_label_record_monthly.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_record_monthly.rich_text = false;
			m_label_record_monthly.font_name = "bebasneue";
			m_label_record_monthly.font_size = 18;
			m_label_record_monthly.font_style = FontStyle.Normal;
			m_label_record_monthly.content_color = new Color32(26,26,26,255);
			m_label_record_monthly.show_text_shadow = false;
			m_label_record_monthly.shadow_color = new Color32(0,0,0,255);
			m_label_record_monthly.shadow_offset = new Vector2(0.0f,0.0f);
			m_label_record_monthly.show_text_outline = false;
			
			m_label_record_monthly.addDisplayElement(new UGUI_DisplayElementBitmap{
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/summary/summary_location_record_purple"),
				m_rectangle = new Rect(0.0f,0.0f,238.0f,29.0f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute}
			, false);
			
			m_hbox_points.addWeight(m_label_record_monthly, 4);
			
			// The personal all-time badge uses the blue background and weight 5.
			m_label_personal_alltime = new UGUI.UGUI_Label();
			m_hbox_points.addChild(m_label_personal_alltime);
			m_label_personal_alltime.m_name = "m_label_personal_alltime";
			m_label_personal_alltime.width = 238.0f;
			m_label_personal_alltime.height = 29.0f;
			m_label_personal_alltime.text = Common.GetText("window.unified.fh.summary.personal.alltime");
			m_label_personal_alltime.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_personal_alltime.rich_text = false;
			m_label_personal_alltime.font_name = "bebasneue";
			m_label_personal_alltime.font_size = 18;
			m_label_personal_alltime.font_style = FontStyle.Normal;
			m_label_personal_alltime.content_color = new Color32(26,26,26,255);
			m_label_personal_alltime.show_text_shadow = false;
			m_label_personal_alltime.shadow_color = new Color32(0,0,0,255);
			m_label_personal_alltime.shadow_offset = new Vector2(0.0f,0.0f);
			m_label_personal_alltime.show_text_outline = false;
			
			m_label_personal_alltime.addDisplayElement(new UGUI_DisplayElementBitmap{
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/summary/summary_location_record_blue"),
				m_rectangle = new Rect(0.0f,0.0f,238.0f,29.0f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute}
			, false);
			
			m_hbox_points.addWeight(m_label_personal_alltime, 5);
			
			// The personal monthly badge uses the green background and weight 6, the last child of
			// the points box.
			m_label_personal_monthly = new UGUI.UGUI_Label();
			m_hbox_points.addChild(m_label_personal_monthly);
			m_label_personal_monthly.m_name = "m_label_personal_monthly";
			m_label_personal_monthly.width = 238.0f;
			m_label_personal_monthly.height = 29.0f;
			m_label_personal_monthly.text = Common.GetText("window.unified.fh.summary.personal.monthly");
			m_label_personal_monthly.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_personal_monthly.rich_text = false;
			m_label_personal_monthly.font_name = "bebasneue";
			m_label_personal_monthly.font_size = 18;
			m_label_personal_monthly.font_style = FontStyle.Normal;
			m_label_personal_monthly.content_color = new Color32(26,26,26,255);
			m_label_personal_monthly.show_text_shadow = false;
			m_label_personal_monthly.shadow_color = new Color32(0,0,0,255);
			m_label_personal_monthly.shadow_offset = new Vector2(0.0f,0.0f);
			m_label_personal_monthly.show_text_outline = false;
			
			m_label_personal_monthly.addDisplayElement(new UGUI_DisplayElementBitmap{
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/summary/summary_location_record_green"),
				m_rectangle = new Rect(0.0f,0.0f,238.0f,29.0f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute}
			, false);
			
			m_hbox_points.addWeight(m_label_personal_monthly, 6);
			
			// The rewards summary is anchored to the strip's right edge and vertically centred, to
			// the right of the coin and experience pairs.
			m_rewards_summary = new UGUI_FHRewardsSummary();
			m_layout_received.addChild(m_rewards_summary);
			m_rewards_summary.m_name = "m_rewards_summary";
			
			m_layout_received.addRule(m_rewards_summary, new RuleDescription
			                          {
				h_rule = UGUI_Component.EPositioning.eRight,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 0.0f,
				v_param = 0.0f
			});
			
			// The event rows get no rule and are placed only by x and y. The first is 42 below the
			// events heading at 180. With a 70 step, the third row starts at 362, which is 73
			// above the two headings at 435.
			m_layout_event_1 = new UGUI_UnifiedFHEvent();
			addChild(m_layout_event_1);
			m_layout_event_1.m_name = "m_layout_event_1";
			m_layout_event_1.x = 0.0f;
			m_layout_event_1.y = 222.0f;
			
			m_layout_event_2 = new UGUI_UnifiedFHEvent();
			addChild(m_layout_event_2);
			m_layout_event_2.m_name = "m_layout_event_2";
			m_layout_event_2.x = 0.0f;
			m_layout_event_2.y = 292.0f;
			
			m_layout_event_3 = new UGUI_UnifiedFHEvent();
			addChild(m_layout_event_3);
			m_layout_event_3.m_name = "m_layout_event_3";
			m_layout_event_3.x = 0.0f;
			m_layout_event_3.y = 362.0f;
			
			// The block is 520 by 120 and placed 55 from the top, so its bottom edge is at 175.
			// That is just above the events heading at 180.
			m_layout_animals = new UGUI_UnifiedFHAnimalsLayout();
			addChild(m_layout_animals);
			m_layout_animals.m_name = "m_layout_animals";
			m_layout_animals.width = 520.0f;
			m_layout_animals.height = 120.0f;
			
			addRule(m_layout_animals, new RuleDescription
			        {
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0.0f,
				v_param = 55.0f
			});
			
			// Mirror of the received heading: the same 456 separator and centre decoration, but
			// offset by -228. Centred at 456 - 228 = 228, its line runs from 0 to 456 and covers
			// the left half of the content.
			m_label_points = new UGUI.UGUI_Label();
			addChild(m_label_points);
			m_label_points.m_name = "m_label_points";
			m_label_points.text = Common.GetText("window.unified.fh.summary.points");
			m_label_points.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_points.rich_text = false;
			m_label_points.font_name = "bebasneue";
			m_label_points.font_size = 26;
			m_label_points.font_style = FontStyle.Normal;
			m_label_points.content_color = new Color32(255,255,255,255);
			m_label_points.show_text_shadow = false;
			m_label_points.shadow_color = new Color32(0,0,0,255);
			m_label_points.shadow_offset = new Vector2(0.0f,0.0f);
			m_label_points.show_text_outline = false;
			
			m_label_points.addDisplayElement(
				new UGUI_DisplayElementResizableBitmap{
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),
					m_rectangle = new Rect(0.0f,0.0f,456.0f,2.0f),
					m_rule_h = UGUI_Component.EPositioning.eCenter,
					m_rule_v = UGUI_Component.EPositioning.eBottom,
					m_width_mode = UGUI_Component.ESizeMode.eWrap,
					m_height_mode = UGUI_Component.ESizeMode.eWrap,
					horizontal_tiling = false,
					vertical_tiling = false}
				, false);
			
			m_label_points.addDisplayElement(new UGUI_DisplayElementBitmap{
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration"),
				m_rectangle = new Rect(0.0f,9.0f,17.0f,9.0f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eBottom}
			, false);
			
			addRule(m_label_points, new RuleDescription
			        {
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = -228.0f,
				v_param = 435.0f
			});
			
		}
		
		/// <summary>
		/// Adds two display elements to the window itself: a background sized by percentage, then a
		/// tiled pattern band across the top.
		/// </summary>
		private void decorateMe(){
			// Uses a 256 by 256 source image with the four const_ values each set to 10, and is
			// sized in percentage mode for both width and height.
			addDisplayElement(
				new UGUI_DisplayElement3x3Bitmap {
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg"),
					m_rectangle = new Rect(0.0f,0.0f,256.0f,256.0f),
					m_rule_h = UGUI_Component.EPositioning.eCenter,
					m_rule_v = UGUI_Component.EPositioning.eCenter,
					const_left = 10.0f,
					const_right = 10.0f,
					const_top = 10.0f,
					const_bottom = 10.0f,
					m_width_mode = UGUI_Component.ESizeMode.ePercentage,
					m_height_mode = UGUI_Component.ESizeMode.ePercentage,
					horizontal_tiling = false,
					vertical_tiling = false}
				, false);
			
			// The pattern is a tiled band 610 wide and 180 tall, placed 10 down from the top
			// centre. It uses explicit sizing and tiles in both directions. Its 180 height matches
			// the landscape icons on either side of it.
			addDisplayElement(
				new UGUI_DisplayElementResizableBitmap{
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
					m_rectangle = new Rect(0.0f,10.0f,610.0f,180.0f),
					m_rule_h = UGUI_Component.EPositioning.eCenter,
					m_rule_v = UGUI_Component.EPositioning.eTop,
					m_width_mode = UGUI_Component.ESizeMode.eExplicit,
					m_height_mode = UGUI_Component.ESizeMode.eExplicit,
					horizontal_tiling = true,
					vertical_tiling = true}
				, false);
		}
		
		
	}
}
