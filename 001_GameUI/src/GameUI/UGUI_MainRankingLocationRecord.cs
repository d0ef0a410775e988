/*
 * Builds one fixed-size ranking row, 880 by 59, and lays out its parts left to right: a location
 * icon with its name overlaid, a player icon and name, a weapon icon, a centred points group, a
 * button and a click-points label, plus a full-width bottom line. The constructor only sets the
 * row's own position and size. createChildren first runs the base setup, then decorateMe draws
 * vertical separators at fixed x offsets, then each child is created, named, styled and placed by
 * an addRule relative rule. The child fields stay null until createChildren has run, and after
 * that other code can reach them because they are public.
 */
namespace GameUI
{

	
	/// <summary>
	/// Row layout built on a relative layout, so most children are placed by anchor rules rather
	/// than by absolute x and y.
	/// </summary>
	public class UGUI_MainRankingLocationRecord : UGUI.UGUI_RelativeLayout
	{
		public UGUI_DelayedIcon m_icon_location;
		public UGUI.UGUI_Icon   m_icon_player;
		public UGUI.UGUI_Label  m_label_player_name;
		public UGUI_DelayedWeaponIcon m_icon_weapon;
		public UGUI.UGUI_HBox   m_hbox_points;
		public UGUI_ButtonSmallGreenRanking   m_button_more;
		public UGUI.UGUI_Icon   m_icon_bottom_line;
		public UGUI.UGUI_Label m_label_to_click_points;
		public UGUI.UGUI_Label m_label_location_name;
		public UGUI.UGUI_Label m_label_points;
		public UGUI.UGUI_Label m_label_points_name;
		/// <summary>
		/// Starts the row at (10, 10) with a 59 height that several children match, such as the
		/// player name label and the separator bitmaps centred inside it.
		/// </summary>
		public UGUI_MainRankingLocationRecord() : base()
		{
				x=10f;
				y=10f;
				width=880f;
				height=59f;
		}
		/// <summary>
		/// Children are created in a fixed order, and the horizontal offsets are chosen to sit
		/// between the separator x positions drawn by decorateMe.
		/// </summary>
		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
				m_icon_location = new UGUI_DelayedIcon();
				addChild(m_icon_location);
				m_icon_location.m_name="m_icon_location";
			// With a left rule at offset 0 and a width of 210, the icon spans x 0 to 210, ending
			// exactly at the first separator drawn by decorateMe.
			m_icon_location.width=210f;
			m_icon_location.height=55f;
			addRule(m_icon_location, new RuleDescription{h_rule=EPositioning.eLeft,v_rule=EPositioning.eCenter,h_param=0f,v_param=0f});
					m_label_location_name = new UGUI.UGUI_Label();
					// The name label is added to the location icon, not to the row, so its x and y
					// are relative to that icon.
					m_icon_location.addChild(m_label_location_name);
					m_label_location_name.m_name="m_label_location_name";
				// x 25 plus width 160 leaves 25 pixels on each side of the 210-wide icon, which
				// centres the label horizontally.
				m_label_location_name.x=25f;
				m_label_location_name.y=0f;
				m_label_location_name.width=160f;
				m_label_location_name.height=26f;
				m_label_location_name.text="POLSKIE TATRY TATRY TATRY TATRY";
				m_label_location_name.text_horizontal_alignment=EPositioning.eCenter;
				m_label_location_name.rich_text=false;
				// Clipping keeps a long location name inside the 160-pixel width instead of
				// letting it spill over the icon.
				m_label_location_name.clip_text=true;
				m_label_location_name.max_lines=0;
				m_label_location_name.font_name="BEBASNEUE";
				m_label_location_name.font_size=18;
				m_label_location_name.font_style=UnityEngine.FontStyle.Normal;
				m_label_location_name.content_color=new UnityEngine.Color(1f, 1f, 1f, 1f);
				m_label_location_name.show_text_shadow=false;
				m_label_location_name.shadow_color=new UnityEngine.Color(0f, 0f, 0f, 1f);
				m_label_location_name.shadow_offset=new UnityEngine.Vector2(0f, 0f);
				m_label_location_name.show_text_outline=false;
					// The 3x3 background keeps 5-pixel borders unstretched on all sides, follows
					// the label's width by percentage, and wraps its height.
					m_label_location_name.addDisplayElement(new UGUI.UGUI_DisplayElement3x3Bitmap{m_state=string.Empty,icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/championship/championship_locaton_name_bg"),m_rectangle=new UnityEngine.Rect(0f,0f,16f,26f),m_rule_h=EPositioning.eAbsolute,m_rule_v=EPositioning.eAbsolute,const_left=5f,const_right=5f,const_top=5f,const_bottom=5f,m_width_mode=ESizeMode.ePercentage,m_height_mode=ESizeMode.eWrap,horizontal_tiling=false,vertical_tiling=false});
				m_icon_player = new UGUI.UGUI_Icon();
				addChild(m_icon_player);
				m_icon_player.m_name="m_icon_player";
			m_icon_player.width=48f;
			m_icon_player.height=48f;
			// Offset 222 with width 48 places the icon at x 222 to 270, just right of the 210
			// separator.
			addRule(m_icon_player, new RuleDescription{h_rule=EPositioning.eLeft,v_rule=EPositioning.eCenter,h_param=222f,v_param=0f});
				m_label_player_name = new UGUI.UGUI_Label();
				addChild(m_label_player_name);
				m_label_player_name.m_name="m_label_player_name";
			m_label_player_name.width=110f;
			m_label_player_name.height=59f;
			m_label_player_name.text="ADAM NOWAK";
			m_label_player_name.text_horizontal_alignment=EPositioning.eLeft;
			m_label_player_name.rich_text=false;
			m_label_player_name.clip_text=true;
			// Up to two lines of text fit in the 59-pixel height, and clipping cuts off anything
			// longer.
			m_label_player_name.max_lines=2;
			m_label_player_name.font_name="BEBASNEUE";
			m_label_player_name.font_size=18;
			m_label_player_name.font_style=UnityEngine.FontStyle.Normal;
			m_label_player_name.content_color=new UnityEngine.Color(1f, 1f, 1f, 1f);
			m_label_player_name.show_text_shadow=false;
			m_label_player_name.shadow_color=new UnityEngine.Color(0f, 0f, 0f, 1f);
			m_label_player_name.shadow_offset=new UnityEngine.Vector2(0f, 0f);
			m_label_player_name.show_text_outline=false;
			// Offset 275 with width 110 spans x 275 to 385, ending before the separator at 388.
			addRule(m_label_player_name, new RuleDescription{h_rule=EPositioning.eLeft,v_rule=EPositioning.eCenter,h_param=275f,v_param=0f});
				m_icon_weapon = new UGUI_DelayedWeaponIcon();
				addChild(m_icon_weapon);
				m_icon_weapon.m_name="m_icon_weapon";
			m_icon_weapon.width=182f;
			m_icon_weapon.height=56f;
			// Offset 394 with width 182 spans x 394 to 576, between the separators at 388 and 580.
			addRule(m_icon_weapon, new RuleDescription{h_rule=EPositioning.eLeft,v_rule=EPositioning.eCenter,h_param=394f,v_param=0f});
				m_hbox_points = new UGUI.UGUI_HBox();
				addChild(m_hbox_points);
				m_hbox_points.m_name="m_hbox_points";
					// Both sizes wrap, so the box grows to fit the two labels plus the 10-pixel
					// gap between them.
					m_hbox_points.width_mode=ESizeMode.eWrap;
						m_hbox_points.height_mode=ESizeMode.eWrap;
						m_hbox_points.gaps=10f;
							m_hbox_points.auto_layout=EPositioning.eCenter;
							// The rule centres the box and then shifts it: half of 880 is 440, and
							// adding 230 gives 670, which lies between the separators at 580 and
							// 750.
							addRule(m_hbox_points, new RuleDescription{h_rule=EPositioning.eCenter,v_rule=EPositioning.eCenter,h_param=230f,v_param=0f});
					m_label_points = new UGUI.UGUI_Label();
					m_hbox_points.addChild(m_label_points);
					m_label_points.m_name="m_label_points";
				m_label_points.x=100f;
				m_label_points.y=100f;
					// Wrapped sizing lets the points label grow with the digit count, so clip_text
					// is off for it.
					m_label_points.width_mode=ESizeMode.eWrap;
						m_label_points.height_mode=ESizeMode.eWrap;
				m_label_points.text="1000090";
				m_label_points.text_horizontal_alignment=EPositioning.eCenter;
				m_label_points.rich_text=false;
				m_label_points.clip_text=false;
				m_label_points.max_lines=0;
				m_label_points.font_name="bebasneue";
				m_label_points.font_size=36;
				m_label_points.font_style=UnityEngine.FontStyle.Normal;
				m_label_points.content_color=new UnityEngine.Color(1f, 1f, 1f, 1f);
				m_label_points.show_text_shadow=false;
				m_label_points.shadow_color=new UnityEngine.Color(0f, 0f, 0f, 1f);
				m_label_points.shadow_offset=new UnityEngine.Vector2(0f, 0f);
				m_label_points.show_text_outline=false;
				
					m_label_points_name = new UGUI.UGUI_Label();
					m_hbox_points.addChild(m_label_points_name);
					m_label_points_name.m_name="m_label_points_name";
				m_label_points_name.x=100f;
				m_label_points_name.y=100f;
					m_label_points_name.width_mode=ESizeMode.eWrap;
						m_label_points_name.height_mode=ESizeMode.eWrap;
				m_label_points_name.text="pkt";
				m_label_points_name.text_horizontal_alignment=EPositioning.eCenter;
				m_label_points_name.rich_text=false;
				m_label_points_name.clip_text=false;
				m_label_points_name.max_lines=0;
				m_label_points_name.font_name="bebasneue";
				m_label_points_name.font_size=18;
				m_label_points_name.font_style=UnityEngine.FontStyle.Normal;
				// Each channel at 0.5411765 is 138 out of 255, a grey that sets the suffix apart
				// from the white points value.
				m_label_points_name.content_color=new UnityEngine.Color(0.5411765f, 0.5411765f, 0.5411765f, 1f);
				m_label_points_name.show_text_shadow=false;
				m_label_points_name.shadow_color=new UnityEngine.Color(0f, 0f, 0f, 1f);
				m_label_points_name.shadow_offset=new UnityEngine.Vector2(0f, 0f);
				m_label_points_name.show_text_outline=false;
						// Gives the suffix label a weight inside the box, which the box uses when
						// it divides space between its children.
						m_hbox_points.addWeight(this.m_label_points_name, 10);
				m_button_more = new UGUI_ButtonSmallGreenRanking();
				addChild(m_button_more);
				m_button_more.m_name="m_button_more";
			// The button text is looked up by key at creation time rather than written into the
			// layout.
			m_button_more.text=Model.Common.GetText("main.ranking.button.more", null);
			m_button_more.text_horizontal_alignment=EPositioning.eCenter;
			m_button_more.rich_text=false;
			// Anchored to the right edge and pulled 16 pixels inward.
			addRule(m_button_more, new RuleDescription{h_rule=EPositioning.eRight,v_rule=EPositioning.eCenter,h_param=-16f,v_param=0f});
				m_icon_bottom_line = new UGUI.UGUI_Icon();
				addChild(m_icon_bottom_line);
				m_icon_bottom_line.m_name="m_icon_bottom_line";
					// The full width, 2-pixel height and stretch mode draw the separator texture
					// as one line across the bottom of the row.
					m_icon_bottom_line.percent_width=100f;
						m_icon_bottom_line.height=2f;
							m_icon_bottom_line.icon_data=new SimpleGraphics.IconData{m_texture=UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/separator_header"),m_uv=SimpleGraphics.IconData.RECT_STANDARD,m_name="GUI_Elements/common_new/separator_header"};
								m_icon_bottom_line.mode=UGUI.UGUI_Icon.EMode.eStretch;
							addRule(m_icon_bottom_line, new RuleDescription{h_rule=EPositioning.eCenter,v_rule=EPositioning.eBottom,h_param=0f,v_param=0f});
				m_label_to_click_points = new UGUI.UGUI_Label();
				addChild(m_label_to_click_points);
				m_label_to_click_points.m_name="m_label_to_click_points";
			// At 170 wide, anchored 130 pixels in from the right edge, this label overlaps the
			// area around the button.
			m_label_to_click_points.width=170f;
			m_label_to_click_points.height=56f;
			// The raised z order and empty starting text mean nothing shows here until text is
			// assigned later.
			m_label_to_click_points.zet_order=100;
			m_label_to_click_points.text=string.Empty;
			m_label_to_click_points.text_horizontal_alignment=EPositioning.eCenter;
			m_label_to_click_points.rich_text=false;
			m_label_to_click_points.clip_text=false;
			m_label_to_click_points.max_lines=0;
			m_label_to_click_points.font_name="bebasneue";
			m_label_to_click_points.font_size=14;
			m_label_to_click_points.font_style=UnityEngine.FontStyle.Normal;
			m_label_to_click_points.content_color=new UnityEngine.Color(1f, 1f, 1f, 1f);
			m_label_to_click_points.show_text_shadow=false;
			m_label_to_click_points.shadow_color=new UnityEngine.Color(0f, 0f, 0f, 1f);
			m_label_to_click_points.shadow_offset=new UnityEngine.Vector2(0f, 0f);
			m_label_to_click_points.show_text_outline=false;
			addRule(m_label_to_click_points, new RuleDescription{h_rule=EPositioning.eRight,v_rule=EPositioning.eCenter,h_param=-130f,v_param=0f});
		}
		/// <summary>
		/// Adds four 2-by-49 separator bitmaps at fixed x positions 210, 388, 580 and 750, centred
		/// vertically so that 5 pixels are left above and below in the 59-pixel row.
		/// </summary>
		private void decorateMe()
		{
			// The absolute horizontal rule keeps each separator at its stated x, no matter how the
			// children are positioned.
			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap{m_state=string.Empty,icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"),m_rectangle=new UnityEngine.Rect(210f,0f,2f,49f),m_rule_h=EPositioning.eAbsolute,m_rule_v=EPositioning.eCenter});
			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap{m_state=string.Empty,icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"),m_rectangle=new UnityEngine.Rect(388f,0f,2f,49f),m_rule_h=EPositioning.eAbsolute,m_rule_v=EPositioning.eCenter});
			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap{m_state=string.Empty,icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"),m_rectangle=new UnityEngine.Rect(580f,0f,2f,49f),m_rule_h=EPositioning.eAbsolute,m_rule_v=EPositioning.eCenter});
			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap{m_state=string.Empty,icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"),m_rectangle=new UnityEngine.Rect(750f,0f,2f,49f),m_rule_h=EPositioning.eAbsolute,m_rule_v=EPositioning.eCenter});
		}
	}
}
