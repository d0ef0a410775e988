/*
 * Builds an error popup with a fixed 550 by 220 frame and 9-unit padding. createChildren first
 * paints the popup's own background decorations. It then adds a message label in the middle, a
 * title row at the top and a button at the bottom, each placed by a relative-layout rule. The
 * three children are public fields, so callers can change the texts or hook the button, but only
 * after createChildren has run; until then the fields are null.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	public class UGUI_SimplePopupNew : UGUI_RelativeLayout
	{
		public UGUI_Label m_label;
		public UGUI_HBox m_hbox_title;
		public UGUI_ButtonGreenNew m_buttonNext;
		public UGUI_Label m_label_title;
		
		

		/// <summary>
		/// Sets the starting position, the fixed outer size and a 9-unit padding on every side,
		/// which matches the 9-unit borders of the background drawn in decorateMe.
		/// </summary>
		public UGUI_SimplePopupNew ()
		{
			this.x                 = 100;
			this.y                 = 100;
			this.width             = 550f;
			this.height            = 220f;

			padding_left           = 9f;
			padding_right          = 9f;
			padding_top            = 9f;
			padding_bottom         = 9f;
		}
		
		public override void createChildren ()
		{
			base.createChildren ();
			
			// Runs before any child is added, so the background, separator and ornament are
			// display elements of the popup itself rather than of a child component.
			decorateMe();
			// m_label
			{
				// Each child block creates the component, adds it and then configures it; the
				// layout rule is registered last, on a component that is already a child.
				this.m_label = new UGUI_Label ();
				this.addChild(this.m_label);

				this.m_label.m_name = "m_label";
				this.m_label.x = 100.000f;
				this.m_label.y = 100.000f;
				// Width 470 leaves 40 units spare inside the 550-wide popup, so the centered label
				// keeps 20 units of margin on each side.
				this.m_label.width = 470.000f;
				this.m_label.height = 90.000f;
				{
					// The default message text; callers show another message by assigning
					// m_label.text.
					this.m_label.text = "Przepraszamy, ale wystąpił niezapowiedziany błąd.";
					this.m_label.text_horizontal_alignment = EPositioning.eCenter;
					this.m_label.rich_text = false;
					this.m_label.clip_text = false;
					this.m_label.max_lines = 0;
					this.m_label.font_name = "arial";
					this.m_label.font_size = 14;
					this.m_label.font_style = FontStyle.Normal;
					this.m_label.content_color = new Color32 (255, 255, 255, 255);
					this.m_label.show_text_shadow = false;
					this.m_label.shadow_color = new Color32 (0, 0, 0, 255);
					this.m_label.shadow_offset = new Vector2 (0.000f, 0.000f);
					this.m_label.show_text_outline = false;
				}
				// Centers the label on both axes, offset by 15 units on the vertical axis. This
				// rule, not the x and y set above, decides where the label sits.
				this.addRule( this.m_label, new RuleDescription(){ h_rule =  EPositioning.eCenter, v_rule =  EPositioning.eCenter, h_param = 0.000f, v_param = 15.000f});
			}
			// m_hbox_title
			{
				this.m_hbox_title = new UGUI_HBox ();
				this.addChild(this.m_hbox_title);

				this.m_hbox_title.m_name = "m_hbox_title";
				// Wrap mode on both axes makes the box take the size of its single title label, so
				// the top-centre rule below centres the text itself.
				this.m_hbox_title.width_mode = ESizeMode.eWrap;
				this.m_hbox_title.height_mode = ESizeMode.eWrap;
				this.m_hbox_title.gaps = 25.000f;
				this.m_hbox_title.auto_layout = EPositioning.eCenter;
				{
					// m_label_title
					{
						this.m_label_title = new UGUI_Label ();
						this.m_hbox_title.addChild(this.m_label_title);

						this.m_label_title.m_name = "m_label_title";
						this.m_label_title.width_mode = ESizeMode.eWrap;
						this.m_label_title.height_mode = ESizeMode.eWrap;
						this.m_label_title.padding_left = 0.000f;
						this.m_label_title.padding_right = 0.000f;
						this.m_label_title.padding_top = 6.000f;
						this.m_label_title.padding_bottom = 0.000f;
						{
							this.m_label_title.text = "WYSTĄPIŁ BŁĄD!";
							this.m_label_title.text_horizontal_alignment = EPositioning.eCenter;
							this.m_label_title.rich_text = false;
							this.m_label_title.clip_text = false;
							this.m_label_title.max_lines = 0;
							this.m_label_title.font_name = "BEBASNEUE";
							this.m_label_title.font_size = 32;
							this.m_label_title.font_style = FontStyle.Normal;
							// Red title colour, as opposed to the white message text.
							this.m_label_title.content_color = new Color32 (187, 37, 30, 255);
							this.m_label_title.show_text_shadow = false;
							this.m_label_title.shadow_color = new Color32 (0, 0, 0, 255);
							this.m_label_title.shadow_offset = new Vector2 (0.000f, 0.000f);
							this.m_label_title.show_text_outline = false;
						}
					}
					// Weight 2 is given to the only child in the box.
					this.m_hbox_title.addWeight(m_label_title, 2);
				}
				// Anchors the title row to the top, centred horizontally, with a 5-unit vertical
				// offset; it sits above the separator drawn at y 70.
				this.addRule( this.m_hbox_title, new RuleDescription(){ h_rule =  EPositioning.eCenter, v_rule =  EPositioning.eTop, h_param = 0.000f, v_param = 5.000f});
			}
			// m_buttonNext
			{
				this.m_buttonNext = new UGUI_ButtonGreenNew ();
				this.addChild(this.m_buttonNext);

				this.m_buttonNext.m_name = "m_buttonNext";
				// Only a rule is set for the button, so its size comes from UGUI_ButtonGreenNew
				// itself; -10 shifts it relative to the bottom edge.
				this.addRule( this.m_buttonNext, new RuleDescription(){ h_rule =  EPositioning.eCenter, v_rule =  EPositioning.eBottom, h_param = 0.000f, v_param = -10.000f});
			}
		}
		
		/// <summary>
		/// Adds three display elements in drawing order: the stretched window background, a thin
		/// separator line and a small ornament just under it. The textures come from the shared
		/// textures manager, so UGUI_Manager.layout_manager must already exist.
		/// </summary>
		private void decorateMe()
		{
			UGUI_DisplayElement3x3Bitmap disp_elem_bg = new UGUI_DisplayElement3x3Bitmap();
			disp_elem_bg.m_state = string.Empty;
			disp_elem_bg.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg");
			disp_elem_bg.m_rectangle = new Rect(0,0,256,256);
			disp_elem_bg.m_rule_h = EPositioning.eAbsolute;
			 disp_elem_bg.m_rule_v = EPositioning.eAbsolute;
			disp_elem_bg.const_left = 9;
			disp_elem_bg.const_right = 9;
			disp_elem_bg.const_top = 9;
			disp_elem_bg.const_bottom = 9;
			// Percentage sizing lets the background follow the popup size, while the 9-unit
			// borders stay unscaled.
			disp_elem_bg.m_width_mode = ESizeMode.ePercentage;
			disp_elem_bg.m_height_mode = ESizeMode.ePercentage;
			disp_elem_bg.horizontal_tiling = false;
			disp_elem_bg.vertical_tiling = false;
			addDisplayElement(disp_elem_bg);
			
			UGUI_DisplayElementResizableBitmap separatorBeforeGoodies = new UGUI_DisplayElementResizableBitmap();
			separatorBeforeGoodies.m_state = string.Empty;
			separatorBeforeGoodies.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator");
			// The line starts at x 8 and is 534 wide, so it ends at 542, leaving 8 units on each
			// side of the 550-wide popup. It is 2 high at y 70.
			separatorBeforeGoodies.m_rectangle = new Rect(8,70,534,2);
			separatorBeforeGoodies.m_rule_h = EPositioning.eAbsolute;
            separatorBeforeGoodies.m_rule_v = EPositioning.eAbsolute;
			separatorBeforeGoodies.m_width_mode = ESizeMode.eExplicit;
			separatorBeforeGoodies.m_height_mode = ESizeMode.eExplicit;
			separatorBeforeGoodies.horizontal_tiling = false;
			separatorBeforeGoodies.vertical_tiling = false;
			addDisplayElement(separatorBeforeGoodies);
			
			UGUI_DisplayElementBitmap figureBeforeGoodies = new UGUI_DisplayElementBitmap();
			figureBeforeGoodies.m_state = string.Empty;
			figureBeforeGoodies.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration");
			// y 72 is the separator's bottom edge (70 + 2), so the 17 by 9 ornament hangs directly
			// under the line, centred horizontally.
			figureBeforeGoodies.m_rectangle = new Rect(0,72,17,9);
			figureBeforeGoodies.m_rule_h = EPositioning.eCenter;
			figureBeforeGoodies.m_rule_v = EPositioning.eAbsolute;
			addDisplayElement(figureBeforeGoodies);
			
		}
	}
}
