/*
 * Builds a fixed 210 by 100 album card as a relative layout. It draws a stretched frame, puts an
 * animal icon at the left, and places a name label and a points row in one column to the right of
 * the icon. A medal container sits in the top-right corner. All child fields are public and are
 * only assigned in createChildren, so they stay null until it runs. The four medal icons go into
 * one container with no placement rules, and nothing in this class chooses which of them is shown.
 */
using UnityEngine;

namespace GameUI
{
	public class UGUI_AlbumAnimal : UGUI.UGUI_RelativeLayout
	{

		/// <summary>
		/// Public so code outside the card can fill the children in; each is null until
		/// createChildren runs.
		/// </summary>
		public UGUI_IconLocationAnimal m_icon;
		public UGUI.UGUI_Label m_labelName;
		public UGUI.UGUI_HBox m_ptsHBox;
		public UGUI.UGUI_RelativeLayout m_medal;
		public UGUI.UGUI_Label m_labelPts;
		public UGUI.UGUI_Label m_labelPtsCount;
		public UGUI.UGUI_Icon m_medalEmpty;
		public UGUI.UGUI_Icon m_medalBronze;
		public UGUI.UGUI_Icon m_medalSilver;
		public UGUI.UGUI_Icon m_medalGold;

		public UGUI_AlbumAnimal()
		{
			// Fixed card bounds; every rule below anchors children against this 210 by 100 box.
			this.width = 210f;
			this.height = 100f;
		}
		
		public override void createChildren()
		{
			// The base children are created first, then the frame is added, and only then are the
			// card's own children added on top.
			base.createChildren();
			this.decorateMe();
			
			// m_icon
			this.m_icon = new UGUI_IconLocationAnimal();
			addChild(m_icon);
			this.m_icon.m_name = "m_icon";
			
			// Icon is 8 units in from the left edge and vertically centred, whatever the card
			// height is.
			this.addRule
			(
				this.m_icon, 
				new UGUI.UGUI_RelativeLayout.RuleDescription
				{
					h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
					v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
					h_param = 8f,
					v_param = 0f
				}
			);
			
			// m_labelName
			this.m_labelName = new UGUI.UGUI_Label();
			addChild(m_labelName);
			this.m_labelName.m_name = "m_labelName";
			this.m_labelName.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_labelName.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_labelName.text = "SPECIES NAME HERE";
			this.m_labelName.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eLeft;
			this.m_labelName.rich_text = false;
			this.m_labelName.clip_text = false;
			this.m_labelName.max_lines = 0;
			// font_size is assigned after the font definition is applied, so the 18 is what
			// remains even if the definition sets its own size.
			LHFonts.applyDefinition(this.m_labelName, 4);
			this.m_labelName.font_size = 18;
			
			// The name label and the points row share a left offset of 94, so they line up in one
			// column. Their bottom offsets of -46 and -10 keep them 36 units apart vertically.
			this.addRule
			(
				this.m_labelName, 
				new UGUI.UGUI_RelativeLayout.RuleDescription
				{
					h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
					v_rule = UGUI.UGUI_Component.EPositioning.eBottom,
					h_param = 94f,
					v_param = -46f
				}
			);
			
			// m_ptsHBox
			this.m_ptsHBox = new UGUI.UGUI_HBox();
			addChild(m_ptsHBox);
			this.m_ptsHBox.m_name = "m_ptsHBox";
			this.m_ptsHBox.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_ptsHBox.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_ptsHBox.gaps = 8f;
			// Centres the caption and the count against each other inside the wrapped row.
			this.m_ptsHBox.auto_layout = UGUI.UGUI_Component.EPositioning.eCenter;
			
			this.addRule
			(
				this.m_ptsHBox, 
				new UGUI.UGUI_RelativeLayout.RuleDescription
				{
					h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
					v_rule = UGUI.UGUI_Component.EPositioning.eBottom,
					h_param = 94f,
					v_param = -10f
				}
			);
			
			// m_labelPts
			this.m_labelPts = new UGUI.UGUI_Label();
			this.m_ptsHBox.addChild(m_labelPts);
			this.m_labelPts.m_name = "m_labelPts";
			this.m_labelPts.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_labelPts.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			// Caption text comes from the localisation lookup keyed score.pts.name.
			this.m_labelPts.text = Model.Common.GetText("score.pts.name", null);
			this.m_labelPts.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			this.m_labelPts.rich_text = false;
			LHFonts.applyDefinition(this.m_labelPts, 14);
			this.m_labelPts.font_size = 18;
			
			// The caption gets weight 20 and the count gets 10: the count, although added second,
			// has the lower weight.
			this.m_ptsHBox.addWeight(m_labelPts, 20);
			
			// m_labelPtsCount
			this.m_labelPtsCount = new UGUI.UGUI_Label();
			this.m_ptsHBox.addChild(m_labelPtsCount);
			this.m_labelPtsCount.m_name = "m_labelPtsCount";
			this.m_labelPtsCount.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_labelPtsCount.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_labelPtsCount.text = "2927,58";
			this.m_labelPtsCount.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			this.m_labelPtsCount.rich_text = false;
			this.m_labelPtsCount.clip_text = false;
			this.m_labelPtsCount.max_lines = 0;
			LHFonts.applyDefinition(this.m_labelPtsCount, 2);
			// The count uses size 30 against the caption's 18, after its own font definition has
			// been applied.
			this.m_labelPtsCount.font_size = 30;
			
			this.m_ptsHBox.addWeight(m_labelPtsCount, 10);
			
			// m_medal
			this.m_medal = new UGUI.UGUI_RelativeLayout();
			addChild(m_medal);
			this.m_medal.m_name = "m_medal";
			this.m_medal.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_medal.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			
			// Medal container wraps its content and is anchored to the top-right corner with
			// offsets of -6 horizontally and 6 vertically.
			this.addRule
			(
				this.m_medal, 
				new UGUI.UGUI_RelativeLayout.RuleDescription
				{
					h_rule = UGUI.UGUI_Component.EPositioning.eRight,
					v_rule = UGUI.UGUI_Component.EPositioning.eTop,
					h_param = -6f,
					v_param = 6f
				}
			);
			
			// m_medalEmpty
			this.m_medalEmpty = new UGUI.UGUI_Icon();
			// None of the four medal icons gets an addRule, so their positions inside m_medal are
			// left to the container's defaults.
			this.m_medal.addChild(m_medalEmpty);
			this.m_medalEmpty.m_name = "m_medalEmpty";
			this.m_medalEmpty.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_medalEmpty.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			// The texture is fetched by its path, and the same path is stored as the icon name.
			// Every medal icon in this class follows this pattern with the standard UV rectangle
			// and original-size mode.
			this.m_medalEmpty.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/profil/profile_album_medal_empty"), 
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = "GUI_Elements/profil/profile_album_medal_empty"
			};
			this.m_medalEmpty.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			
			// m_medalBronze
			this.m_medalBronze = new UGUI.UGUI_Icon();
			this.m_medal.addChild(m_medalBronze);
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

			// m_medalSilver
			this.m_medalSilver = new UGUI.UGUI_Icon();
			this.m_medal.addChild(m_medalSilver);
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
			
			// m_medalGold
			this.m_medalGold = new UGUI.UGUI_Icon();
			this.m_medal.addChild(m_medalGold);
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
		}

		/// <summary>
		/// Adds a 3x3 frame bitmap with fixed 4-unit borders on every side and percentage sizing,
		/// so it follows the card's size. With tiling off in both directions, the edges and centre
		/// stretch rather than repeat.
		/// </summary>
		private void decorateMe()
		{
			UGUI.UGUI_DisplayElement3x3Bitmap dei_bg = new UGUI.UGUI_DisplayElement3x3Bitmap();
			
			dei_bg.m_state = string.Empty;
			dei_bg.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_frame");
			dei_bg.m_rectangle = new Rect(0f, 0f, 16f, 16f);
			dei_bg.m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute;
			dei_bg.m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute;
			dei_bg.const_left = 4f;
			dei_bg.const_right = 4f;
			dei_bg.const_top = 4f;
			dei_bg.const_bottom = 4f;
			dei_bg.m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			dei_bg.m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			dei_bg.horizontal_tiling = false;
			dei_bg.vertical_tiling = false;
			
			this.addDisplayElement(dei_bg, false);
		}
	}
}
