/*
 * Builds the fixed layout of a championship ranking window. The window is a 930x566 panel with a
 * nine-slice background, and holds a title row, a clock, info and previous buttons, a prize image,
 * a description, a row of column headings and a scrolling ranking list. The constructor sets the
 * window's position, size and padding. createChildren lets the base run first, then paints the
 * backgrounds through decorateMe. After that it creates each child, adds it and gives it a
 * relative-layout rule. The location column is a nested relative layout that holds a name badge
 * over a delayed icon. Every child is a public field, so other code can reach it once
 * createChildren has run.
 */
using UnityEngine;

namespace GameUI
{
public class UGUI_LocationChampionshipWindow : UGUI.UGUI_RelativeLayout
{
	/// <summary>
	/// Each of these fields stays null until createChildren assigns it, so nothing may read them
	/// before the window's children are built.
	/// </summary>
	public UGUI_ScrollViewRankings 	    	m_scroller				    ;
	public UGUI.UGUI_Icon 			    	m_icon_prize				;
	public UGUI_ChampionshipClock			m_clock						;
	public UGUI_ButtonChampionshipInfo		m_button_info				;
	public UGUI.UGUI_Label 			    	m_label_title				;
	public UGUI_ButtonPreviousChampionship	m_button_previous			;
	public UGUI.UGUI_Label 			    	m_label_description			;
	public UGUI.UGUI_Label 			    	m_label_position			;
	public UGUI.UGUI_Label 			    	m_label_player				;
	public UGUI.UGUI_Label 			    	m_label_reward				;
	public UGUI.UGUI_RelativeLayout	    	m_layout_location			;
	public UGUI.UGUI_Label 			    	m_label_location_name		;
	public UGUI_DelayedIcon 				m_icon_location				;
	
	/// <summary>
	/// The 9-pixel padding on every side leaves 930 - 9 - 9 = 912 pixels of content width. That is
	/// the width given to the ranking scroller and to both pattern strips in decorateMe.
	/// </summary>
	public UGUI_LocationChampionshipWindow()
	{
		x							= 10	;
		y							= 10	;
		width						= 930	;
		height						= 566	;
		padding_left				= 9		;
		padding_right				= 9		;
		padding_top					= 9		;
		padding_bottom				= 9		;
	}
	
	public override void createChildren ()
	{
		base.createChildren();

		// The backgrounds are added before any child is created, so they belong to the window
		// itself rather than to a child view.
		decorateMe();

		m_scroller						= new UGUI_ScrollViewRankings()																					;
		addChild( m_scroller )																															;
		m_scroller.m_name				= "m_scroller"																									;
		// 912 fills the padded content width exactly.
		m_scroller.width				= 912																											;
		m_scroller.height				= 358																											;
		// Centred and pinned to the bottom. The padding leaves 566 - 18 = 548 pixels of height, so
		// a 358-pixel list starts 190 pixels down, just below the heading labels, which end at 124
		// + 64 = 188.
		addRule(m_scroller, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eCenter, v_rule=UGUI.UGUI_Component.EPositioning.eBottom, h_param=0, v_param=0});

		m_icon_prize					= new UGUI.UGUI_Icon()																							;
		addChild( m_icon_prize )																														;
		m_icon_prize.m_name				= "m_icon_prize"																								;
		// Wrap sizing on both axes, together with eOriginal mode, lets the prize image take its
		// size from the texture rather than from a set width and height.
		m_icon_prize.width_mode			= UGUI.UGUI_Component.ESizeMode.eWrap																			;
		m_icon_prize.height_mode		= UGUI.UGUI_Component.ESizeMode.eWrap																			;
		m_icon_prize.icon_data			= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/championship/championship_bg_image")			;
		m_icon_prize.mode				= UGUI.UGUI_Icon.EMode.eOriginal																				;
		// Right-aligned and pushed 32 pixels down from the top, below the title band.
		addRule(m_icon_prize, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eRight, v_rule=UGUI.UGUI_Component.EPositioning.eTop, h_param=0, v_param=32});
		
		m_clock							= new UGUI_ChampionshipClock()																					;
		addChild( m_clock )																																;
		m_clock.m_name					= "m_clock"																										;
		// Sits at left 6, top 57, on the same band as the description, which starts at top 58.
		addRule(m_clock, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eLeft, v_rule=UGUI.UGUI_Component.EPositioning.eTop, h_param=6, v_param=57});
			
		m_button_info					= new UGUI_ButtonChampionshipInfo()																				;
		addChild( m_button_info )																														;
		m_button_info.m_name			= "m_button_info"																								;
		// The info button and the previous button further down share the title band at lefts 10
		// and 60, with tops 8 and 11.
		addRule(m_button_info, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eLeft, v_rule=UGUI.UGUI_Component.EPositioning.eTop, h_param=10, v_param=8});
		
		m_label_title					= new UGUI.UGUI_Label()																							;
		addChild( m_label_title )																														;
		m_label_title.m_name			= "m_label_title"																								;
		m_label_title.width_mode		= UGUI.UGUI_Component.ESizeMode.eWrap																			;
		m_label_title.height_mode		= UGUI.UGUI_Component.ESizeMode.eWrap																			;
		// The title comes from a localisation key, as the three column headings do, while the
		// description and the location name below are literal strings.
		m_label_title.text				= Model.Common.GetText("championship.location.title")															;
		m_label_title.text_horizontal_alignment	= UGUI.UGUI_Component.EPositioning.eCenter																;
		m_label_title.rich_text			= false																											;
		m_label_title.font_name			= "bebasneue"																									;
		m_label_title.font_size			= 36																											;
		m_label_title.font_style		= UnityEngine.FontStyle.Normal																					;
		m_label_title.content_color		= new UnityEngine.Color32(255, 255, 255, 255)											;
		m_label_title.show_text_shadow	= true																											;
		m_label_title.shadow_color		= new UnityEngine.Color32(0, 0, 0, 255)													;
		m_label_title.shadow_offset		= new Vector2( 0 , -2)																							;
		m_label_title.show_text_outline	= false																											;
		// No offsets, so the title is centred across the full content width at the very top.
		addRule(m_label_title, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eCenter, v_rule=UGUI.UGUI_Component.EPositioning.eTop, h_param=0, v_param=0});
		
		m_button_previous				= new UGUI_ButtonPreviousChampionship()																			;
		addChild( m_button_previous )																													;
		m_button_previous.m_name		= "m_button_previous"																							;
		addRule(m_button_previous, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eLeft, v_rule=UGUI.UGUI_Component.EPositioning.eTop, h_param=60, v_param=11});
		
		m_label_description				= new UGUI.UGUI_Label()																							;
		addChild( m_label_description )																													;
		m_label_description.m_name		= "m_label_description"																							;
		m_label_description.width		= 460																											;
		m_label_description.height		= 60																											;
		// A literal string set here. Because rich_text is on for this label, any markup in the
		// text is interpreted rather than shown.
		m_label_description.text		= "Hej ludziska, zapraszowujemy wszystkich na odprawiające się mistrzostwa w strzelaniu z fuzyj do leśnej zwierzyny. Kupa śmiechu, huku i wesołego współzawodnictwa. Darz bor!";

		m_label_description.text_horizontal_alignment	= UGUI.UGUI_Component.EPositioning.eCenter							    ;
		m_label_description.rich_text	= true																											;
		m_label_description.clip_text	= false																											;
		m_label_description.max_lines	= 0																												;
		m_label_description.font_name	= "arial"																										;
		m_label_description.font_size	= 14																											;
		m_label_description.font_style	= UnityEngine.FontStyle.Normal																					;
		m_label_description.content_color	= new UnityEngine.Color32(255, 255, 255, 255)										;
		m_label_description.show_text_shadow	= false																										;
		m_label_description.shadow_color	= new UnityEngine.Color32(0, 0, 0, 255)												;
		m_label_description.shadow_offset	= new Vector2( 0 , 0)																						;
		m_label_description.show_text_outline	= false																									;
		// The 460-pixel box placed at left 266 spans 266 to 726 of the 912-pixel content width, to
		// the right of the clock.
		addRule(m_label_description, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eLeft, v_rule=UGUI.UGUI_Component.EPositioning.eTop, h_param=266, v_param=58});
		
		// The column headings form one row at top 124, each 64 tall: position 0–80, player 82–270,
		// location 273–763 and reward 766–884, with 2–3 pixel gaps between them.
		m_label_position				= new UGUI.UGUI_Label()																							;
		addChild( m_label_position )																													;
		m_label_position.m_name			= "m_label_position"																							;
		m_label_position.width			= 80																											;
		m_label_position.height			= 64																											;
		m_label_position.text			= Model.Common.GetText("championship.ranking.header.position")													;
		m_label_position.text_horizontal_alignment	= UGUI.UGUI_Component.EPositioning.eCenter												     	    ;
		m_label_position.rich_text		= false																											;
		m_label_position.font_name		= "bebasneue"																									;
		m_label_position.font_size		= 22																											;
		m_label_position.font_style		= UnityEngine.FontStyle.Normal																					;
		m_label_position.content_color	= new UnityEngine.Color32(255, 255, 255, 255)											;
		m_label_position.show_text_shadow	= true																										;
		m_label_position.shadow_color	= new UnityEngine.Color32(0, 0, 0, 255)													;
		m_label_position.shadow_offset	= new Vector2( 0 , -2)																							;
		m_label_position.show_text_outline	= false																									    ;
		// Position column, 0 to 80.
		addRule(m_label_position, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eLeft, v_rule=UGUI.UGUI_Component.EPositioning.eTop, h_param=0, v_param=124});
		
		m_label_player					= new UGUI.UGUI_Label()																							;
		addChild( m_label_player )																														;
		m_label_player.m_name			= "m_label_player"																								;
		m_label_player.width			= 188																											;
		m_label_player.height			= 64																											;
		m_label_player.text				= Model.Common.GetText("championship.ranking.header.player")													;
		m_label_player.text_horizontal_alignment	= UGUI.UGUI_Component.EPositioning.eCenter															;
		m_label_player.rich_text		= false																											;
		m_label_player.font_name		= "bebasneue"																									;
		m_label_player.font_size		= 22																											;
		m_label_player.font_style		= UnityEngine.FontStyle.Normal																					;
		m_label_player.content_color	= new UnityEngine.Color32(255, 255, 255, 255)											;
		m_label_player.show_text_shadow	= true																											;
		m_label_player.shadow_color	= new UnityEngine.Color32(0, 0, 0, 255)														;
		m_label_player.shadow_offset	= new Vector2( 0 , -2)																							;
		m_label_player.show_text_outline	= false																										;
		// Player column, 82 to 270.
		addRule(m_label_player, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eLeft, v_rule=UGUI.UGUI_Component.EPositioning.eTop, h_param=82, v_param=124});
		
		m_label_reward					= new UGUI.UGUI_Label()																							;
		addChild( m_label_reward )																														;
		m_label_reward.m_name			= "m_label_reward"																								;
		m_label_reward.width			= 118																											;
		m_label_reward.height			= 64																											;
		m_label_reward.text				= Model.Common.GetText("championship.ranking.header.reward")													;
		m_label_reward.text_horizontal_alignment	= UGUI.UGUI_Component.EPositioning.eCenter															;
		m_label_reward.rich_text		= false																											;
		m_label_reward.font_name		= "bebasneue"																									;
		m_label_reward.font_size		= 22																											;
		m_label_reward.font_style		= UnityEngine.FontStyle.Normal																					;
		m_label_reward.content_color	= new UnityEngine.Color32(255, 255, 255, 255)											;
		m_label_reward.show_text_shadow	= true																											;
		m_label_reward.shadow_color	= new UnityEngine.Color32(0, 0, 0, 255)														;
		m_label_reward.shadow_offset	= new Vector2( 0 , -2)																							;
		m_label_reward.show_text_outline	= false																										;
		// Reward column, 766 to 884. This is the last column and leaves 28 pixels of the 912
		// unused on the right.
		addRule(m_label_reward, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eLeft, v_rule=UGUI.UGUI_Component.EPositioning.eTop, h_param=766, v_param=124});

		//	Layout: Location
		m_layout_location				= new UGUI.UGUI_RelativeLayout()																				;
		addChild( m_layout_location )																													;
		m_layout_location.m_name		= "m_layout_location"																							;
		// The location column is a nested 490x64 layout, so its two children are placed relative
		// to this box, not to the window.
		m_layout_location.width			= 490																											;
		m_layout_location.height		= 64																											;
		// 273 + 490 = 763, which fills the gap between the player heading and the reward heading.
		addRule(m_layout_location, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eLeft, v_rule=UGUI.UGUI_Component.EPositioning.eTop, h_param=273, v_param=123});

		m_label_location_name					= new UGUI.UGUI_Label()																				;
		// The parent here is the nested layout, so the label's rule is registered through
		// m_layout_location.addRule further down rather than through the window.
		m_layout_location.addChild( m_label_location_name )																							;
		m_label_location_name.m_name			= "m_label_location_name"																			;
		// Wrap width with a 130-pixel minimum and 14 pixels of side padding. A short name still
		// gets a 130-pixel badge, and a longer one grows to its text width plus 28.
		m_label_location_name.width_mode		= UGUI.UGUI_Component.ESizeMode.eWrap																;
		m_label_location_name.height			= 26																								;
		m_label_location_name.min_width			= 130																								;
		// The label overlaps the full-size location icon added after it, and it is given an
		// explicit order value of 10.
		m_label_location_name.zet_order			= 10																								;
		m_label_location_name.padding_left		= 14																								;
		m_label_location_name.padding_right		= 14																								;
		m_label_location_name.padding_top		= 0																									;
		m_label_location_name.padding_bottom	= 0																									;
		m_label_location_name.text				= "Polskie Tatry"																					;
		m_label_location_name.text_horizontal_alignment	= UGUI.UGUI_Component.EPositioning.eCenter															;
		m_label_location_name.rich_text			= false																								;
		m_label_location_name.clip_text			= false																								;
		m_label_location_name.max_lines			= 0																									;
		m_label_location_name.font_name			= "bebasneue"																						;
		m_label_location_name.font_size			= 20																								;
		m_label_location_name.font_style		= UnityEngine.FontStyle.Normal																		;
		m_label_location_name.content_color		= new UnityEngine.Color32(255, 255, 255, 255)								;
		m_label_location_name.show_text_shadow	= true																								;
		m_label_location_name.shadow_color		= new UnityEngine.Color32(0, 0, 0, 255)										;
		m_label_location_name.shadow_offset		= new Vector2( 0 , -2)																				;
		m_label_location_name.show_text_outline	= false																								;
		// The badge is a nine-slice of a 16x26 source with 5-pixel borders. The borders keep their
		// size while the middle stretches to the label's size. Since the label is also 26 tall,
		// only the width actually stretches.
		m_label_location_name.addDisplayElement(new UGUI.UGUI_DisplayElement3x3Bitmap{	m_state="",
																						icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/championship/championship_locaton_name_bg"),
																						m_rectangle=new Rect(0, 0, 16, 26), 
																						m_rule_h=UGUI.UGUI_Component.EPositioning.eCenter, 
																						m_rule_v=UGUI.UGUI_Component.EPositioning.eCenter,
																						const_left=5.0f, 
																						const_right=5.0f, 
																						const_top=5.0f, 
																						const_bottom=5.0f,
																						m_width_mode=UGUI.UGUI_Component.ESizeMode.ePercentage, 
																						m_height_mode=UGUI.UGUI_Component.ESizeMode.ePercentage, 
																						horizontal_tiling=false, 
																						vertical_tiling=false}, false);
		// Centred horizontally at the top of the 64-pixel location box.
		m_layout_location.addRule(m_label_location_name, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eCenter, v_rule=UGUI.UGUI_Component.EPositioning.eTop, h_param=0, v_param=0});
		
		m_icon_location							= new UGUI_DelayedIcon()																				;
		m_layout_location.addChild( m_icon_location )																									;
		m_icon_location.m_name					= "m_icon_location"																					;
		// The icon is the same 490x64 as its parent layout and is centred in it, so it covers the
		// whole box behind the name badge.
		m_icon_location.width					= 490																								;
		m_icon_location.height					= 64																								;
		m_layout_location.addRule(m_icon_location, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eCenter, v_rule=UGUI.UGUI_Component.EPositioning.eCenter, h_param=0, v_param=0});
	}

	/// <summary>
	/// Adds three display elements to the window itself: the stretched frame and two tiled strips
	/// behind the title band and the heading row.
	/// </summary>
	void decorateMe()
	{
		// A 256x256 nine-slice whose 9-pixel borders match the window's 9-pixel padding.
		// Percentage sizing stretches it over the whole window.
		addDisplayElement(new UGUI.UGUI_DisplayElement3x3Bitmap{	m_state="",
																	icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg"),
																	m_rectangle=new Rect(0, 0, 256, 256), 
																	m_rule_h=UGUI.UGUI_Component.EPositioning.eCenter, 
																	m_rule_v=UGUI.UGUI_Component.EPositioning.eCenter,
																	const_left=9.0f, 
																	const_right=9.0f, 
																	const_top=9.0f, 
																	const_bottom=9.0f,
																	m_width_mode=UGUI.UGUI_Component.ESizeMode.ePercentage, 
																	m_height_mode=UGUI.UGUI_Component.ESizeMode.ePercentage, 
																	horizontal_tiling=false, 
																	vertical_tiling=false}, false);

		// Tiling repeats the pattern instead of stretching it. The strip starts at 9,9, just
		// inside the 9-pixel frame, and is 912 wide to span the content area under the title.
		addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap{	m_state="",
		                                                                icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
		                                                                m_rectangle=new Rect(9, 9, 912, 51), 
		                                                                m_rule_h=UGUI.UGUI_Component.EPositioning.eAbsolute, 
		                                                                m_rule_v=UGUI.UGUI_Component.EPositioning.eAbsolute,
		                                                                m_width_mode=UGUI.UGUI_Component.ESizeMode.eExplicit, 
		                                                                m_height_mode=UGUI.UGUI_Component.ESizeMode.eExplicit, 
		                                                                horizontal_tiling=true,
		                                                                vertical_tiling=true}, false);

		// The second strip starts at 9,132 and is 64 tall, the same height as the heading labels,
		// so it lies behind the heading row.
		addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap{	m_state="",
		                                                                icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
		                                                                m_rectangle=new Rect(9, 132, 912, 64), 
		                                                                m_rule_h=UGUI.UGUI_Component.EPositioning.eAbsolute, 
		                                                                m_rule_v=UGUI.UGUI_Component.EPositioning.eAbsolute,
		                                                                m_width_mode=UGUI.UGUI_Component.ESizeMode.eWrap, 
		                                                                m_height_mode=UGUI.UGUI_Component.ESizeMode.eWrap, 
		                                                                horizontal_tiling=true,
		                                                                vertical_tiling=true}, false);
	}
}

}
