/*
 * Builds one 590 by 88 achievement row. An icon sits on the left, a middle column holds
 * description text and a small progress bar, tier decorations are centered at the top and progress
 * counters sit at the right. createChildren runs the base setup and draws the right-hand
 * decoration and a vertical separator through decorateMe. It then builds the horizontal box and
 * its column, and finally adds the overlay icons and labels directly to the row with
 * relative-layout rules. Locked and unlocked variants of the description, decoration and counter
 * are all created, and nothing here hides either set.
 */
using SimpleGraphics;
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_TabAchievementsAchievementEntry : UGUI_RelativeLayout
	{
		/// <summary>
		/// Each field is assigned only in createChildren, so all of them stay null until that
		/// method runs.
		/// </summary>
		public UGUI_HBox m_hbox;
		public UGUI_Icon m_decoration_gold;
		public UGUI_Icon m_decoration_silver;
		public UGUI_Icon m_decoration_bronze;
		public UGUI_Icon m_decoration_locked;
		public UGUI_Label m_label_progress_unlocked;
		public UGUI_Label m_label_progress_locked;
		public UGUI_Label m_label_description_unlocked;
		public UGUI_ProgressBar m_progress_bar;
		public UGUI_Label m_label_description_locked;
		public UGUI_DelayedIcon m_icon;
		public UGUI_VBox m_middle_layout;

		public UGUI_TabAchievementsAchievementEntry():base()
		{
			// Width 590 and height 88 fix the row size, and the horizontal box below fills 100
			// percent of it.
			width = 590f;
			height = 88f;
			padding_left = 0f;
			padding_right = -3f;
			padding_top = 0f;
			padding_bottom = 3f;
		}

		public override void createChildren()
		{
			base.createChildren();

			decorateMe();

			m_hbox = new UGUI_HBox();
			addChild(m_hbox);
			m_hbox.m_name = "m_hbox";
			// Filling the whole row, the box places the icon and the middle column side by side,
			// starting 5 units in from the left through padding_left.
			m_hbox.percent_width = 100f;
			m_hbox.percent_height = 100f;
			m_hbox.padding_left = 5f;
			m_hbox.padding_right = 0f;
			m_hbox.padding_top = 0f;
			m_hbox.padding_bottom = 0f;

			m_icon = new UGUI_DelayedIcon();
			m_hbox.addChild(m_icon);
			m_icon.m_name = "m_icon";
			m_icon.width = 75f;
			m_icon.height = 75f;
			// The delayed icon starts with a preview texture, and the IconData name repeats the
			// same texture path string.
			m_icon.icon_data = new IconData(){m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/profil/profil_achievement_prev_icon"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/profil/profil_achievement_prev_icon"};
			m_icon.mode = UGUI_Icon.EMode.eOriginal;
			// Only the middle column gets a nonzero weight (1) in this box; the icon's weight is 0
			// and its size is set explicitly to 75 by 75.
			m_hbox.addWeight(m_icon, 0);

			m_middle_layout = new UGUI_VBox();
			m_hbox.addChild(m_middle_layout);
			m_middle_layout.m_name = "m_middle_layout";
			m_middle_layout.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_middle_layout.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_middle_layout.gaps = 0f;
			// The column wraps its content, stacks its children with no gaps and aligns them left.
			// The children go in the order they are added: unlocked description, progress bar,
			// locked description.
			m_middle_layout.auto_layout = UGUI_Component.EPositioning.eLeft;
			m_hbox.addWeight(m_middle_layout, 1);

			m_label_description_unlocked = new UGUI_Label();
			m_middle_layout.addChild(m_label_description_unlocked);
			m_label_description_unlocked.m_name = "m_label_description_unlocked";
			// Both description labels share width 330, wrapping height, left padding 15 and bottom
			// padding 3, so their text lines up in the column. Only the unlocked one sets color,
			// shadow and outline properties.
			m_label_description_unlocked.width = 330f;
			m_label_description_unlocked.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_description_unlocked.padding_left = 15f;
			m_label_description_unlocked.padding_right = 0f;
			m_label_description_unlocked.padding_top = 0f;
			m_label_description_unlocked.padding_bottom = 3f;
			m_label_description_unlocked.text = "Upoluj 500 trzygwiazdkowych (***) czarnych niedźwiedzi grizzly w ciągu jednego polowania";
			m_label_description_unlocked.text_horizontal_alignment = UGUI_Component.EPositioning.eLeft;
			m_label_description_unlocked.rich_text = true;
			m_label_description_unlocked.clip_text = false;
			m_label_description_unlocked.max_lines = 0;
			m_label_description_unlocked.font_name = "ArialCustom";
			m_label_description_unlocked.font_size = 14;
			m_label_description_unlocked.font_style = FontStyle.Normal;
			// The unlocked description gets an opaque green content color (121, 176, 20, 255).
			// Shadow color and offset are set even though shadow and outline display are switched
			// off.
			m_label_description_unlocked.content_color = new Color32(121, 176, 20, 255);
			m_label_description_unlocked.show_text_shadow = false;
			m_label_description_unlocked.shadow_color = new Color32(0, 0, 0, 255);
			m_label_description_unlocked.shadow_offset = new Vector2(0f, 0f);
			m_label_description_unlocked.show_text_outline = false;
			m_middle_layout.addWeight(m_label_description_unlocked, 0);

			m_progress_bar = new UGUI_ProgressBar();
			m_middle_layout.addChild(m_progress_bar);
			m_progress_bar.m_name = "m_progress_bar";
			// The bar is 191 by 11 with left padding 14, and its background rectangle below also
			// starts at x 14, which keeps the background aligned with the padded bar.
			m_progress_bar.width = 191f;
			m_progress_bar.height = 11f;
			m_progress_bar.padding_left = 14f;
			m_progress_bar.padding_right = 0f;
			m_progress_bar.padding_top = 0f;
			m_progress_bar.padding_bottom = 0f;
			m_progress_bar.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
			m_progress_bar.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/profil/profil_achievement_progressbar");
			m_progress_bar.m_progress_const_left_right = new Vector2(0f, 0f);
			// Progress 55 against progress_max 100 in eCutOff mode gives an initial fill value of
			// 55 out of 100.
			m_progress_bar.progress = 55f;
			m_progress_bar.progress_max = 100f;
			m_progress_bar.addDisplayElement(new UGUI_DisplayElement3x3Bitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/profil/profil_achievement_progress_bg"), m_rectangle = new Rect(14, 0, 32, 32), m_rule_h = UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI_Component.EPositioning.eCenter, const_left = 0, const_right = 0, const_top = 0, const_bottom = 0, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false}, false);
			// Among the column's children only the progress bar has weight 1; both descriptions
			// have weight 0.
			m_middle_layout.addWeight(m_progress_bar, 1);

			m_label_description_locked = new UGUI_Label();
			m_middle_layout.addChild(m_label_description_locked);
			m_label_description_locked.m_name = "m_label_description_locked";
			m_label_description_locked.width = 330f;
			m_label_description_locked.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_description_locked.padding_left = 15f;
			m_label_description_locked.padding_right = 0f;
			m_label_description_locked.padding_top = 0f;
			m_label_description_locked.padding_bottom = 3f;
			m_label_description_locked.text = "Upoluj 500 lisów na obszarze Góry Harzua";
			m_label_description_locked.text_horizontal_alignment = UGUI_Component.EPositioning.eLeft;
			m_label_description_locked.rich_text = true;
			m_label_description_locked.clip_text = false;
			m_label_description_locked.max_lines = 0;
			m_label_description_locked.font_name = "ArialCustom";
			m_label_description_locked.font_size = 14;
			m_label_description_locked.font_style = FontStyle.Normal;
			m_middle_layout.addWeight(m_label_description_locked, 0);

			m_decoration_gold = new UGUI_Icon();
			addChild(m_decoration_gold);
			m_decoration_gold.m_name = "m_decoration_gold";
			m_decoration_gold.icon_data = new IconData(){m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/profil/profil_achievement_decoration_top_gold"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/profil/profil_achievement_decoration_top_gold"};
			m_decoration_gold.mode = UGUI_Icon.EMode.eOriginal;
			// Gold, silver and bronze share one rule, centered horizontally at top offset 22. All
			// three therefore occupy the same spot and overlap when more than one is visible.
			addRule(m_decoration_gold, new UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 22f});

			m_decoration_silver = new UGUI_Icon();
			addChild(m_decoration_silver);
			m_decoration_silver.m_name = "m_decoration_silver";
			m_decoration_silver.icon_data = new IconData(){m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/profil/profil_achievement_decoration_top_silver"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/profil/profil_achievement_decoration_top_silver"};
			m_decoration_silver.mode = UGUI_Icon.EMode.eOriginal;
			addRule(m_decoration_silver, new UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 22f});

			m_decoration_bronze = new UGUI_Icon();
			addChild(m_decoration_bronze);
			m_decoration_bronze.m_name = "m_decoration_bronze";
			m_decoration_bronze.icon_data = new IconData(){m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/profil/profil_achievement_decoration_top_bronze"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/profil/profil_achievement_decoration_top_bronze"};
			m_decoration_bronze.mode = UGUI_Icon.EMode.eOriginal;
			addRule(m_decoration_bronze, new UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 22f});

			m_decoration_locked = new UGUI_Icon();
			addChild(m_decoration_locked);
			m_decoration_locked.m_name = "m_decoration_locked";
			m_decoration_locked.icon_data = new IconData(){m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/profil/profil_achievement_decoration_top_gray"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/profil/profil_achievement_decoration_top_gray"};
			m_decoration_locked.mode = UGUI_Icon.EMode.eOriginal;
			// The locked decoration uses top offset 4 instead of 22, so it sits higher than the
			// tier decorations.
			addRule(m_decoration_locked, new UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 4f});

			m_label_progress_unlocked = new UGUI_Label();
			addChild(m_label_progress_unlocked);
			m_label_progress_unlocked.m_name = "m_label_progress_unlocked";
			m_label_progress_unlocked.text = "5/5";
			m_label_progress_unlocked.text_horizontal_alignment = UGUI_Component.EPositioning.eRight;
			m_label_progress_unlocked.rich_text = false;
			m_label_progress_unlocked.clip_text = false;
			m_label_progress_unlocked.max_lines = 0;
			// The unlocked counter uses font definition 2 and the locked one uses definition 4.
			// Both are then given size 24 as the last size written.
			LHFonts.applyDefinition(m_label_progress_unlocked, 2);
			m_label_progress_unlocked.font_size = 24;
			// Both counters sit 19 in from the right edge. The unlocked one is anchored to the
			// bottom, while the locked one is anchored to the vertical center and shifted by 7.
			addRule(m_label_progress_unlocked, new UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI_Component.EPositioning.eRight, v_rule = UGUI_Component.EPositioning.eBottom, h_param = -19f, v_param = 0f});

			m_label_progress_locked = new UGUI_Label();
			addChild(m_label_progress_locked);
			m_label_progress_locked.m_name = "m_label_progress_locked";
			m_label_progress_locked.text = "50/5000";
			m_label_progress_locked.text_horizontal_alignment = UGUI_Component.EPositioning.eRight;
			m_label_progress_locked.rich_text = false;
			m_label_progress_locked.clip_text = false;
			m_label_progress_locked.max_lines = 0;
			LHFonts.applyDefinition(m_label_progress_locked, 4);
			m_label_progress_locked.font_size = 24;
			addRule(m_label_progress_locked, new UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI_Component.EPositioning.eRight, v_rule = UGUI_Component.EPositioning.eCenter, h_param = -19f, v_param = 7f});
		}

		/// <summary>
		/// Adds the row's background pieces: a 173 by 87 decoration bitmap anchored to the right
		/// edge, and a vertical separator at x 3 whose height stretches by percentage over the row.
		/// </summary>
		private void decorateMe()
		{
			addDisplayElement(new UGUI_DisplayElementBitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/profil/profil_achievement_decoration_right"), m_rectangle = new Rect(2, 0, 173, 87), m_rule_h = UGUI_Component.EPositioning.eRight, m_rule_v = UGUI_Component.EPositioning.eAbsolute}, false);
			addDisplayElement(new UGUI_DisplayElementResizableBitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_vertical"), m_rectangle = new Rect(3, 0, 2, 2), m_rule_h = UGUI_Component.EPositioning.eRight, m_rule_v = UGUI_Component.EPositioning.eAbsolute, m_width_mode = UGUI_Component.ESizeMode.eWrap, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false}, false);
		}

	}
}
