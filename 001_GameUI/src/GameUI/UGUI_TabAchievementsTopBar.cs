/*
 * Builds the header bar of the achievements tab as a 620 by 110 vertical box: a 55 px title label
 * above a 55 px container that holds a centred row with a progress bar and a count label.
 * createChildren runs the base first, then decorateMe to add a tiled background, then adds the two
 * rows. The header row and the progress bar have weight 0, while the count label has weight 1. All
 * parts are exposed as public fields.
 */
using UnityEngine;
using UGUI;
using GameUI;

namespace GameUI
{
	public class UGUI_TabAchievementsTopBar : UGUI_VBox
	{
		public UGUI_Label			m_label_header;
		public UGUI_RelativeLayout 	m_hbox_container;
		public UGUI_ProgressBar 	m_progress_bar;
		public UGUI_Label 			m_label_progress;
		public UGUI_HBox 			m_hbox;

		public UGUI_TabAchievementsTopBar() :base()
		{
			this.width = 620f;
			this.height = 110f;
		}
		
		public override void createChildren()
		{
			base.createChildren();
			
			decorateMe();
			
			// The header takes the full width and a fixed 55 px height with 10 px top padding.
			// rich_text is on, so markup in the text is interpreted rather than shown.
			this.m_label_header = new UGUI_Label();
			this.addChild( this.m_label_header );
			this.m_label_header.m_name = "m_label_header";
			this.m_label_header.percent_width = 100f;
			this.m_label_header.height = 55f;
			this.m_label_header.padding_left = 0f;
			this.m_label_header.padding_right = 0f;
			this.m_label_header.padding_top = 10f;
			this.m_label_header.padding_bottom = 0f;
			this.m_label_header.text = "OSIĄGNIĘCIA - JEZIORO BODEŃSKIE";
			this.m_label_header.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_header.rich_text = true;
			this.m_label_header.clip_text = false;
			this.m_label_header.max_lines = 0;
			// The font definition is applied first and font_size is set to 30 after it, so the
			// explicit size holds after both calls.
			LHFonts.applyDefinition(this.m_label_header, LHFonts.LHFont_Dimensions.FontSize_30 );
			this.m_label_header.font_size = 30;
			this.addWeight( this.m_label_header, 0 );
			
			// The second row is 55 px tall, so together with the header's 55 px it fills the bar's
			// 110 px height. Its 20 px bottom padding leaves space under the row.
			this.m_hbox_container = new UGUI_RelativeLayout();
			this.addChild( this.m_hbox_container );
			this.m_hbox_container.m_name = "m_hbox_container";
			this.m_hbox_container.percent_width = 100f;
			this.m_hbox_container.height = 55f;
			this.m_hbox_container.padding_left = 0f;
			this.m_hbox_container.padding_right = 0f;
			this.m_hbox_container.padding_top = 0f;
			this.m_hbox_container.padding_bottom = 20f;
			
			// The hbox wraps its children with no gaps between them and is anchored bottom-centre
			// in the container with a v_param of 5.
			this.m_hbox = new UGUI_HBox();
			this.m_hbox_container.addChild( this.m_hbox );
			this.m_hbox.m_name = "m_hbox";
			this.m_hbox.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_hbox.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_hbox.gaps = 0f;
			this.m_hbox.auto_layout = UGUI_Component.EPositioning.eCenter;
			this.m_hbox_container.addRule( this.m_hbox, new UGUI_RelativeLayout.RuleDescription{ 
				h_rule = UGUI_Component.EPositioning.eCenter, 
				v_rule = UGUI_Component.EPositioning.eBottom, 
				h_param = 0f, 
				v_param = 5f} );
			
			// The bar is fixed at 362 by 22 and starts at 55 of a maximum of 100. eCutOff is the
			// chosen display mode for the filled part, and the left and right progress constants
			// are both zero.
			this.m_progress_bar = new UGUI_ProgressBar();
			this.m_hbox.addChild( this.m_progress_bar );
			this.m_progress_bar.m_name = "m_progress_bar";
			this.m_progress_bar.width = 362f;
			this.m_progress_bar.height = 22f;
			this.m_progress_bar.padding_left = 0f;
			this.m_progress_bar.padding_right = 0f;
			this.m_progress_bar.padding_top = 0f;
			this.m_progress_bar.padding_bottom = 0f;
			this.m_progress_bar.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
			this.m_progress_bar.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/profil/profil_achievement_step_progressbar" );
			this.m_progress_bar.m_progress_const_left_right = new Vector2( 0f, 0f );
			this.m_progress_bar.progress = 55;
			this.m_progress_bar.progress_max = 100;
			// The bar's background is a centred 3x3 bitmap with zero constants, sized by
			// percentage on both axes.
			this.m_progress_bar.addDisplayElement( new UGUI_DisplayElement3x3Bitmap{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/profil/profil_achievement_step_progress_bg" ),
				m_rectangle = new Rect( 0f, 0f, 32f, 32f ),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eCenter,
				const_left = 0,
				const_right = 0,
				const_top = 0,
				const_bottom = 0,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false } );
			// The bar gets weight 0 here and the count label gets weight 1 below; these weights
			// set how the hbox divides space between them.
			this.m_hbox.addWeight( this.m_progress_bar, 0 );
			
			// No width or height is set on the count label, so its size comes from its defaults. A
			// 10 px left padding separates it from the bar.
			this.m_label_progress = new UGUI_Label();
			this.m_hbox.addChild( this.m_label_progress );
			this.m_label_progress.m_name = "m_label_progress";
			this.m_label_progress.padding_left = 10f;
			this.m_label_progress.padding_right = 0f;
			this.m_label_progress.padding_top = 3f;
			this.m_label_progress.padding_bottom = 0f;
			this.m_label_progress.text = "10/20";
			this.m_label_progress.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_progress.rich_text = true;
			this.m_label_progress.clip_text = false;
			this.m_label_progress.max_lines = 0;
			LHFonts.applyDefinition(this.m_label_progress, LHFonts.LHFont_Dimensions.FontSize_24 );
			this.m_label_progress.font_size = 24;
			this.m_hbox.addWeight( this.m_label_progress, 1 );
		}
		
		private void decorateMe()
		{
			// The background is a resizable bitmap that covers the whole bar by percentage and
			// tiles its 100 by 100 source in both directions.
			this.addDisplayElement( new UGUI_DisplayElementResizableBitmap{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/common_new/pattern" ),
				m_rectangle = new Rect( 0f, 0f, 100f, 100f ),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = true,
				vertical_tiling = true} );
		}            
	}
}
