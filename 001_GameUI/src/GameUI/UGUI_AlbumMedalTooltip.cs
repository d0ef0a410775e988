/*
 * Builds a medal tooltip as a vertical box of fixed height 110 whose width wraps its content. It
 * stacks three rows: a title label, a 345-wide description label with a thin separator bitmap
 * attached, and a row of three medal icons and three value labels. A negative gap pulls each row
 * up into the one above. Every row and its children are created in createChildren. Their order
 * inside each box carries a weight passed to addWeight.
 */
using UnityEngine;

namespace GameUI
{
	public class UGUI_AlbumMedalTooltip : UGUI.UGUI_VBox
	{

		public UGUI.UGUI_Label m_labelTop;
		public UGUI.UGUI_Label m_labelBottom;
		public UGUI.UGUI_HBox m_medalsRow;
		public UGUI.UGUI_Icon m_medalBronze;
		public UGUI.UGUI_Icon m_medalSilver;
		public UGUI.UGUI_Icon m_medalGold;
		public UGUI.UGUI_Label m_labelBronze;
		public UGUI.UGUI_Label m_labelSilver;
		public UGUI.UGUI_Label m_labelGold;

		public UGUI_AlbumMedalTooltip()
		{
			// Width wraps the contents while height stays fixed at 110. The -8 gap overlaps
			// neighbouring rows: with three rows there are two gaps, so 16 units of overlap in
			// total.
			this.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.height = 110f;
			this.padding_left = 5f;
			this.padding_right = 5f;
			this.padding_top = 2f;
			this.padding_bottom = 3f;
			this.gaps = -8f;
			this.auto_layout = UGUI.UGUI_Component.EPositioning.eCenter;
		}

		public override void createChildren()
		{
			// base.createChildren runs before decorateMe and before any row is added.
			base.createChildren();
			this.decorateMe();
			// static label
			this.m_labelTop = new UGUI.UGUI_Label();
			addChild(this.m_labelTop);
			this.m_labelTop.m_name = "m_labelTop";
			this.m_labelTop.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_labelTop.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_labelTop.text = "album.medal.tooltip.title";
			this.m_labelTop.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			this.m_labelTop.rich_text = false;
			this.m_labelTop.clip_text = false;
			this.m_labelTop.max_lines = 0;
			LHFonts.applyDefinition(this.m_labelTop, 3);
			this.m_labelTop.font_size = 20;
			// The three rows are weighted 1, 4 and 20 in the order they are added.
			this.addWeight(m_labelTop, 1);
			
			// static label
			this.m_labelBottom = new UGUI.UGUI_Label();
			addChild(this.m_labelBottom);
			this.m_labelBottom.m_name = "m_labelBottom";
			// Fixed width with wrapped height, so the description's height follows however many
			// lines its text needs at 345 units.
			this.m_labelBottom.width = 345f;
			this.m_labelBottom.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_labelBottom.padding_left = 0f;
			this.m_labelBottom.padding_right = 0f;
			this.m_labelBottom.padding_top = 7f;
			this.m_labelBottom.padding_bottom = 0f;
			this.m_labelBottom.text = "album.medal.tooltip.description asd asd das dasd asdasd asdas das dasd asd";
			this.m_labelBottom.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			this.m_labelBottom.rich_text = false;
			this.m_labelBottom.clip_text = false;
			this.m_labelBottom.max_lines = 0;
			LHFonts.applyDefinition(this.m_labelBottom, 13);
			this.m_labelBottom.font_size = 13;
			// This separator belongs to m_labelBottom rather than to the tooltip, so it is
			// positioned relative to that label. Its 2-unit band at y 3 ends at y 5, inside the 7
			// units of top padding set above.
			UGUI.UGUI_DisplayElementResizableBitmap dei_bg_label_bottom = new UGUI.UGUI_DisplayElementResizableBitmap();
			
			dei_bg_label_bottom.m_state = string.Empty;
			dei_bg_label_bottom.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator");
			dei_bg_label_bottom.m_rectangle = new Rect(0f, 3f, 120f, 2f);
			dei_bg_label_bottom.m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute;
			dei_bg_label_bottom.m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute;
			// Width is a percentage of the label and height is the explicit 2 from the rectangle.
			dei_bg_label_bottom.m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			dei_bg_label_bottom.m_height_mode = UGUI.UGUI_Component.ESizeMode.eExplicit;
			dei_bg_label_bottom.horizontal_tiling = false;
			dei_bg_label_bottom.vertical_tiling = false;
			m_labelBottom.addDisplayElement(dei_bg_label_bottom, false);
			
			this.addWeight(m_labelBottom, 4);
			
			// HBox
			this.m_medalsRow = new UGUI.UGUI_HBox();
			addChild(m_medalsRow);
			this.m_medalsRow.m_name = "m_medalsRow";
			this.m_medalsRow.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			// The row has an explicit height of 22, and its 34-unit top padding is set separately
			// from that height.
			this.m_medalsRow.height = 22f;
			this.m_medalsRow.padding_left = 0f;
			this.m_medalsRow.padding_right = 0f;
			this.m_medalsRow.padding_top = 34f;
			this.m_medalsRow.padding_bottom = 0f;
			this.m_medalsRow.gaps = 10f;
			this.m_medalsRow.auto_layout = UGUI.UGUI_Component.EPositioning.eCenter;
			
			// Weight 20 is the largest of the three rows.
			this.addWeight(m_medalsRow, 20);
			
			// m_medalBronze
			this.m_medalBronze = new UGUI.UGUI_Icon();
			this.m_medalsRow.addChild(m_medalBronze);
			this.m_medalBronze.m_name = "m_medalBronze";
			this.m_medalBronze.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_medalBronze.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_medalBronze.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/profil/profile_album_medal_bronze"), 
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = "GUI_Elements/profil/profile_album_medal_bronze"
			};
			this.m_medalBronze.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			
			// The icons are weighted 10, 20 and 30, and the labels below get 15, 25 and 35. Sorted
			// together, each label falls between its own medal and the next one: 10, 15, 20, 25,
			// 30, 35.
			this.m_medalsRow.addWeight(m_medalBronze, 10);
			
			// m_medalSilver
			this.m_medalSilver = new UGUI.UGUI_Icon();
			this.m_medalsRow.addChild(m_medalSilver);
			this.m_medalSilver.m_name = "m_medalSilver";
			this.m_medalSilver.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_medalSilver.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_medalSilver.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/profil/profile_album_medal_silver"), 
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = "GUI_Elements/profil/profile_album_medal_silver"
			};
			this.m_medalSilver.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			
			this.m_medalsRow.addWeight(m_medalSilver, 20);
			
			// m_medalGold
			this.m_medalGold = new UGUI.UGUI_Icon();
			this.m_medalsRow.addChild(m_medalGold);
			this.m_medalGold.m_name = "m_medalGold";
			this.m_medalGold.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_medalGold.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_medalGold.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/profil/profile_album_medal_gold"), 
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = "GUI_Elements/profil/profile_album_medal_gold"
			};
			this.m_medalGold.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			
			this.m_medalsRow.addWeight(m_medalGold, 30);

			// m_labelBronze
			this.m_labelBronze = new UGUI.UGUI_Label();
			this.m_medalsRow.addChild(m_labelBronze);
			this.m_labelBronze.m_name = "m_labelBronze";
			this.m_labelBronze.padding_left = 0f;
			// All three value labels share this setup: 20 units of right padding, centred text,
			// font definition 2 and then size 22.
			this.m_labelBronze.padding_right = 20f;
			this.m_labelBronze.padding_top = 0f;
			this.m_labelBronze.padding_bottom = 0f;
			this.m_labelBronze.text = "1500";
			this.m_labelBronze.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			this.m_labelBronze.rich_text = false;
			this.m_labelBronze.clip_text = false;
			this.m_labelBronze.max_lines = 0;
			LHFonts.applyDefinition(this.m_labelBronze, 2);
			this.m_labelBronze.font_size = 22;
			// 15 lies between the bronze icon's 10 and the silver icon's 20.
			this.m_medalsRow.addWeight(m_labelBronze, 15);
			
			// m_labelSilver
			this.m_labelSilver = new UGUI.UGUI_Label();
			this.m_medalsRow.addChild(m_labelSilver);
			this.m_labelSilver.m_name = "m_labelSilver";
			this.m_labelSilver.padding_left = 0f;
			this.m_labelSilver.padding_right = 20f;
			this.m_labelSilver.padding_top = 0f;
			this.m_labelSilver.padding_bottom = 0f;
			this.m_labelSilver.text = "1500";
			this.m_labelSilver.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			this.m_labelSilver.rich_text = false;
			this.m_labelSilver.clip_text = false;
			this.m_labelSilver.max_lines = 0;
			LHFonts.applyDefinition(this.m_labelSilver, 2);
			this.m_labelSilver.font_size = 22;
			// 25 lies between silver's 20 and gold's 30.
			this.m_medalsRow.addWeight(m_labelSilver, 25);
			
			// m_labelGold
			this.m_labelGold = new UGUI.UGUI_Label();
			this.m_medalsRow.addChild(m_labelGold);
			this.m_labelGold.m_name = "m_labelGold";
			this.m_labelGold.padding_left = 0f;
			this.m_labelGold.padding_right = 20f;
			this.m_labelGold.padding_top = 0f;
			this.m_labelGold.padding_bottom = 0f;
			this.m_labelGold.text = "1500";
			this.m_labelGold.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			this.m_labelGold.rich_text = false;
			this.m_labelGold.clip_text = false;
			this.m_labelGold.max_lines = 0;
			LHFonts.applyDefinition(this.m_labelGold, 2);
			this.m_labelGold.font_size = 22;
			// 35 is above every icon weight.
			this.m_medalsRow.addWeight(m_labelGold, 35);
		}
		
		/// <summary>
		/// Adds no display elements; createChildren still calls it before any row is built.
		/// </summary>
		private void decorateMe()
		{
		}
	}
}
