/*
 * Builds a fixed-size free-hunt start window on a relative layout. createChildren first runs the
 * base setup, then decorateMe adds the window background, and then it creates each child, attaches
 * it to this window or a nested box, styles it and gives it a placement rule. The top band holds
 * two 208x180 landscape icons in opposite corners, a centered row with the mode title, location
 * name and event icon, and a description label 50 below the top. Below the landscape icons, a
 * full-width row carries two equal panels side by side: weapon display and free-hunt buffs. Every
 * public field is assigned only in createChildren, so each one stays null until that method has
 * run.
 */
using UnityEngine;
using GameUI;
using UGUI;
using Model;

namespace GameUI
{
	public class UGUI_NewFHStartWindow : UGUI_RelativeLayout
	{
		public UGUI_DelayedIcon m_icon_landscape_left;
		public UGUI_DelayedIcon m_icon_landscape_right;
		public UGUI_HBox m_hbox_location;
		public UGUI_HBox m_row_upper;
		public UGUI_Label m_mode_desc_label;
		public UGUI_Label m_label_title;
		public UGUI_Label m_label_location_name;
		public UGUI_Icon m_icon_free_hunt;
		public UGUI_ViewWeaponDisplayWithArrows m_layout_weapon;
		public UGUI_Label m_weapon_label;
		public UGUI_Label m_free_hunt_buffs_label;
		public UGUI_RelativeLayout m_free_hunt_buff_wrapper;
		public UGUI_VBox m_weapon_panel;
		public UGUI_VBox m_free_hunt_buffs_panel;

		/// <summary>
		/// Places the window at 10,8 with a 930 by 370 size and 9 of padding on each side. The two
		/// 456-wide panels in the upper row add up to 912, which is 930 less the 9 left and 9 right
		/// padding.
		/// </summary>
		public UGUI_NewFHStartWindow()
		{
			this.x = 10.0f;
			this.y = 8.0f;
			this.width = 930.0f;
			this.height = 370.0f;

			this.padding_left = 9.0f;
			this.padding_right = 9.0f;
			this.padding_top = 9.0f;
			this.padding_bottom = 9.0f;
		}

		public override void createChildren ()
		{
			// The base setup runs before this window's own decoration and children are added.
			base.createChildren();

			// Decoration is added before any child of this window is created, so the background
			// and pattern elements are in place first.
			decorateMe();

			// Both landscape icons are 208 by 180 and use original mode. The left one is ruled to
			// the left edge and the right one to the right edge, both at the top with zero
			// offsets, so they sit on either side of the centered title row.
			this.m_icon_landscape_left = new UGUI_DelayedIcon();
			this.addChild(this.m_icon_landscape_left);
			this.m_icon_landscape_left.m_name = "m_icon_landscape_left";
			this.m_icon_landscape_left.width = 208.0f;
			this.m_icon_landscape_left.height = 180.0f;
			this.m_icon_landscape_left.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(""),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = string.Empty
			};
			this.m_icon_landscape_left.mode = UGUI_Icon.EMode.eOriginal;
			this.addRule(this.m_icon_landscape_left, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 0.0f,
                v_param = 0.0f
            });

			this.m_icon_landscape_right = new UGUI_DelayedIcon();
			this.addChild(this.m_icon_landscape_right);
			this.m_icon_landscape_right.m_name = "m_icon_landscape_right";
			this.m_icon_landscape_right.width = 208.0f;
			this.m_icon_landscape_right.height = 180.0f;
			this.m_icon_landscape_right.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(""),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = string.Empty
			};
			this.m_icon_landscape_right.mode = UGUI_Icon.EMode.eOriginal;
			this.addRule(this.m_icon_landscape_right, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eRight,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 0.0f,
                v_param = 0.0f
            });

			// The location row wraps to its children in both directions and spaces them 5 apart.
			// Its rule centers it horizontally at the top edge, so it stays centered whatever
			// width the title and location texts take.
			this.m_hbox_location = new UGUI_HBox();
			this.addChild(this.m_hbox_location);
			this.m_hbox_location.m_name = "m_hbox_location";
			this.m_hbox_location.width_mode  = UGUI_Component.ESizeMode.eWrap;
			this.m_hbox_location.height_mode  = UGUI_Component.ESizeMode.eWrap;
			this.m_hbox_location.gaps = 5.0f;
			this.m_hbox_location.auto_layout  = UGUI_Component.EPositioning.eCenter;
			this.addRule(this.m_hbox_location, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0.0f,
				v_param = 0.0f
			});

            // The title and location labels wrap to their text, do not clip, and set max_lines to
            // 0. Both use the bebasneue font: the title at 36 in orange (255,167,0) and the
            // location name at 26 in white.
            this.m_label_title = new UGUI_Label();
            this.m_hbox_location.addChild(this.m_label_title);
            this.m_label_title.m_name = "m_label_title";
            this.m_label_title.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_title.height_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_title.text = "Nazwa trybu";
            this.m_label_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            this.m_label_title.rich_text = false;
			this.m_label_title.clip_text = false;
			this.m_label_title.max_lines = 0;
			this.m_label_title.font_name = "bebasneue";
			this.m_label_title.font_size = 36 ;
			this.m_label_title.font_style = FontStyle.Normal;
			this.m_label_title.content_color = new Color32(255, 167, 0, 255);
			this.m_label_title.show_text_shadow = false;
			this.m_label_title.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_title.shadow_offset = new Vector2(0.0f, 0.0f);
			this.m_label_title.show_text_outline = false;
            // Within the location row the title gets weight 2 and the location name weight 3; the
            // event icon added next gets no weight.
            this.m_hbox_location.addWeight(this.m_label_title, 2);
            

			this.m_label_location_name = new UGUI_Label();
            this.m_hbox_location.addChild(this.m_label_location_name);
			this.m_label_location_name.m_name = "m_label_location_name";
			this.m_label_location_name.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label_location_name.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label_location_name.text = "TRANSYLWANIA";
			this.m_label_location_name.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_location_name.rich_text = false;
			this.m_label_location_name.clip_text = false;
			this.m_label_location_name.max_lines = 0;
			this.m_label_location_name.font_name = "bebasneue";
			this.m_label_location_name.font_size = 26 ;
			this.m_label_location_name.font_style = FontStyle.Normal;
			this.m_label_location_name.content_color = new Color32(255, 255, 255, 255);
			this.m_label_location_name.show_text_shadow = false;
			this.m_label_location_name.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_location_name.shadow_offset = new Vector2(0.0f, 0.0f);
			this.m_label_location_name.show_text_outline = false;
            this.m_hbox_location.addWeight(this.m_label_location_name, 3);
            
			// The free-hunt icon starts with the bronze event texture and, in original mode, wraps
			// to that texture's size.
			this.m_icon_free_hunt = new UGUI_Icon();
            this.m_hbox_location.addChild(this.m_icon_free_hunt);
			this.m_icon_free_hunt.m_name = "m_icon_free_hunt";
			this.m_icon_free_hunt.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_icon_free_hunt.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_icon_free_hunt.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/freehunt/event_bronze"),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = "GUI_Elements/freehunt/event_bronze"
			};
			this.m_icon_free_hunt.mode = UGUI_Icon.EMode.eOriginal;
						
            // The upper row spans the full width and wraps its height. Its top offset of 182 is 2
            // past the 180 height of the landscape icons, so it starts just beneath them.
            this.m_row_upper = new UGUI_HBox();
            addChild(this.m_row_upper);
            this.m_row_upper.m_name = "m_row_upper";
            this.m_row_upper.percent_width = 100.0f;
			this.m_row_upper.height_mode = UGUI_Component.ESizeMode.eWrap;
            this.addRule(this.m_row_upper, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 0.0f,
                v_param = 182.0f
            });

            // The weapon panel is fixed at 456 by 172. It stacks the weapon display, weighted 20,
            // above its caption label, weighted 10.
            this.m_weapon_panel = new UGUI_VBox();
            this.m_row_upper.addChild(this.m_weapon_panel);
			this.m_weapon_panel.m_name = "m_weapon_panel";
			this.m_weapon_panel.width = 456.0f;
			this.m_weapon_panel.height = 172.0f;
            
            this.m_layout_weapon = new UGUI_ViewWeaponDisplayWithArrows();
            this.m_weapon_panel.addChild(this.m_layout_weapon);
			this.m_layout_weapon.m_name = "m_layout_weapon";
			this.m_layout_weapon.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_layout_weapon.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_weapon_panel.addWeight(this.m_layout_weapon, 20);

			// The caption spans the panel's width at a fixed 40 height and takes its text from the
			// hardware title localization key.
			this.m_weapon_label = new UGUI_Label();
            this.m_weapon_panel.addChild(this.m_weapon_label);
			this.m_weapon_label.m_name = "m_weapon_label";
			this.m_weapon_label.percent_width = 100.0f;
			this.m_weapon_label.height = 40.0f;
			this.m_weapon_label.text = Model.Common.GetText("free.hunt.start.hardware.title", null);
			this.m_weapon_label.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_weapon_label.rich_text = false;
			this.m_weapon_label.font_name = "bebasneue";
			this.m_weapon_label.font_size = 26 ;
			this.m_weapon_label.font_style = FontStyle.Normal;
			this.m_weapon_label.content_color = new Color32(255, 255, 255, 255);
			this.m_weapon_label.show_text_shadow = false;
			this.m_weapon_label.shadow_color = new Color32(0, 0, 0, 255);
			this.m_weapon_label.shadow_offset = new Vector2(0.0f, 0.0f);
			this.m_weapon_label.show_text_outline = false;
			// Two bottom-aligned elements underline the caption: a separator in percentage width
			// mode, and a small separator decoration centered on the same bottom edge. Both are
			// added with the same false flag.
			this.m_weapon_label.addDisplayElement(new UGUI_DisplayElementResizableBitmap()
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),
				m_rectangle = new Rect(0.0f, 0.0f, 2.0f, 2.0f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eBottom,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.eWrap,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);

			this.m_weapon_label.addDisplayElement(new UGUI_DisplayElementBitmap()
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration"),
				m_rectangle = new Rect(0.0f, 9.0f, 17.0f, 9.0f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eBottom
			}, false);
			this.m_weapon_panel.addWeight(this.m_weapon_label, 10);

            // The buffs panel matches the weapon panel's 456 by 172 size. Its caption repeats the
            // weapon caption's size, font, colors and separators, but uses the buffs title key and
            // has no weights.
            this.m_free_hunt_buffs_panel = new UGUI_VBox();
			this.m_row_upper.addChild(this.m_free_hunt_buffs_panel);
			this.m_free_hunt_buffs_panel.m_name = "m_free_hunt_buffs_panel";
			this.m_free_hunt_buffs_panel.width = 456.0f;
			this.m_free_hunt_buffs_panel.height = 172.0f;

			this.m_free_hunt_buffs_label = new UGUI_Label();
			this.m_free_hunt_buffs_panel.addChild(this.m_free_hunt_buffs_label);
			this.m_free_hunt_buffs_label.m_name = "m_free_hunt_buffs_label";
			this.m_free_hunt_buffs_label.percent_width = 100.0f;
			this.m_free_hunt_buffs_label.height = 40.0f;
			this.m_free_hunt_buffs_label.text = Model.Common.GetText("free.hunt.buffs.title", null);
			this.m_free_hunt_buffs_label.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_free_hunt_buffs_label.rich_text = false;
			this.m_free_hunt_buffs_label.font_name = "bebasneue";
			this.m_free_hunt_buffs_label.font_size = 26 ;
			this.m_free_hunt_buffs_label.font_style = FontStyle.Normal;
			this.m_free_hunt_buffs_label.content_color = new Color32(255, 255, 255, 255);
			this.m_free_hunt_buffs_label.show_text_shadow = false;
			this.m_free_hunt_buffs_label.shadow_color = new Color32(0, 0, 0, 255);
			this.m_free_hunt_buffs_label.shadow_offset = new Vector2(0.0f, 0.0f);
			this.m_free_hunt_buffs_label.show_text_outline = false;
			this.m_free_hunt_buffs_label.addDisplayElement(new UGUI_DisplayElementResizableBitmap()
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),
				m_rectangle = new Rect(0.0f, 0.0f, 2.0f, 2.0f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eBottom,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.eWrap,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);

			this.m_free_hunt_buffs_label.addDisplayElement(new UGUI_DisplayElementBitmap()
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration"),
				m_rectangle = new Rect(0.0f, 9.0f, 17.0f, 9.0f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eBottom
			}, false);
            
			// The wrapper takes the rest of the buffs panel: the 40-high caption plus this
			// 132-high wrapper make exactly the panel's 172. Nothing is added to the wrapper in
			// this class.
			this.m_free_hunt_buff_wrapper = new UGUI_RelativeLayout();
			this.m_free_hunt_buffs_panel.addChild(this.m_free_hunt_buff_wrapper);
			this.m_free_hunt_buff_wrapper.m_name = "m_free_hunt_buff_wrapper";
			this.m_free_hunt_buff_wrapper.percent_width = 100.0f;
			this.m_free_hunt_buff_wrapper.height = 132.0f;
						
			// The description label is a fixed 400 by 130 box with rich text and clipping on, in
			// Arial 14. Its rule centers it 50 below the top, so its bottom lands at 180, just
			// above the upper row at 182.
			this.m_mode_desc_label = new UGUI_Label();
            this.addChild(this.m_mode_desc_label);
			this.m_mode_desc_label.m_name = "m_mode_desc_label";
			this.m_mode_desc_label.x = 0.0f;
			this.m_mode_desc_label.y = 0.0f;
			this.m_mode_desc_label.width = 400.0f;
			this.m_mode_desc_label.height = 130.0f;
			this.m_mode_desc_label.text = "bardzo długi i ciekawy tekst opisujacyBtryb gry. Zawiera wiele informacji ktore bardzo duzo mowia, super ogolnie ze on tu jest";
			this.m_mode_desc_label.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_mode_desc_label.rich_text = true;
			this.m_mode_desc_label.clip_text = true;
			this.m_mode_desc_label.max_lines = 0;
			this.m_mode_desc_label.font_name = "Arial";
			this.m_mode_desc_label.font_size = 14 ;
			this.m_mode_desc_label.font_style = FontStyle.Normal;
			this.addRule(this.m_mode_desc_label, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 0.0f,
                v_param = 50.0f
            });
		}

		/// <summary>
		/// Called once from createChildren to add this window's own display elements. It adds the
		/// stretched background first and the tiled pattern second.
		/// </summary>
		private void decorateMe()
		{
			// A 3x3 bitmap keeps 10-unit fixed borders on every side of its 256 by 256 source and
			// stretches only the middle. Both dimensions use percentage mode, so it sizes with the
			// window rather than with that source rectangle.
			var background = new UGUI_DisplayElement3x3Bitmap()
            {
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg"),
				m_rectangle = new Rect(0.0f, 0.0f, 256.0f, 256.0f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eCenter,
				
				const_left = 10.0f,
				const_right = 10.0f,
				const_top = 10.0f,
				const_bottom = 10.0f,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false,
			};
			this.addDisplayElement(background, false);

			// The pattern has an explicit 610 by 180 size, is anchored top-center 10 down, and
			// tiles both horizontally and vertically inside that area.
			this.addDisplayElement(new UGUI_DisplayElementResizableBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
				m_rectangle = new Rect(0.0f, 10.0f, 610.0f, 180.0f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eTop,
				m_width_mode = UGUI_Component.ESizeMode.eExplicit,
				m_height_mode = UGUI_Component.ESizeMode.eExplicit,
				horizontal_tiling = true,
				vertical_tiling = true
			} , false);
		}
	}
}
