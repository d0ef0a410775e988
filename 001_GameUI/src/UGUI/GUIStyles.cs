/*
 * Holds a shared catalogue of text presets and builds styled UGUI widgets from it. Font shape
 * presets (name, size, style) and colour presets (text colour, shadow, outline) are static
 * instances. FontAttribs pairs them by reference, so one preset object can be reached from several
 * text styles at once. The factory and decorate methods look up textures by path through
 * UGUI_Manager.layout_manager.m_textures_manager. They attach display elements, each tagged with a
 * state string such as "up", "over" or "disabled", to labels, buttons, scroll views and tooltips.
 * Text styling reaches components either through the generic apply methods or through the
 * applyTextStyle helpers, which copy values field by field.
 */
using System;
using UnityEngine;
using SimpleGraphics;

namespace UGUI
{
	/// <summary>
	/// Every preset here is a public static field that is not readonly, and its members are
	/// mutable. Assigning a field, or changing a member of a preset object, affects every caller
	/// that reads it afterwards.
	/// </summary>
	public static class GUIStyles
	{


		/// <summary>
		/// Georgia presets come in bold and bold-italic at sizes 10, 12, 14, 17, 20 and 24. Each
		/// field is its own instance, so two fields with equal values are still separate objects.
		/// </summary>
		static public FontShapeAttribs georgia_10_b  = new FontShapeAttribs("georgia", 10, FontStyle.Bold);
		static public FontShapeAttribs georgia_10_bi = new FontShapeAttribs("georgia", 10, FontStyle.BoldAndItalic);
		static public FontShapeAttribs georgia_12_b  = new FontShapeAttribs("georgia", 12, FontStyle.Bold);
		static public FontShapeAttribs georgia_12_bi = new FontShapeAttribs("georgia", 12, FontStyle.BoldAndItalic);
		static public FontShapeAttribs georgia_14_bi = new FontShapeAttribs("georgia", 14, FontStyle.BoldAndItalic);
		static public FontShapeAttribs georgia_14_b  = new FontShapeAttribs("georgia", 14, FontStyle.Bold);
		static public FontShapeAttribs georgia_17_bi = new FontShapeAttribs("georgia", 17, FontStyle.BoldAndItalic);
		static public FontShapeAttribs georgia_17_b  = new FontShapeAttribs("georgia", 17, FontStyle.Bold);
		static public FontShapeAttribs georgia_20_b  = new FontShapeAttribs("georgia", 20, FontStyle.Bold);
		static public FontShapeAttribs georgia_20_bi = new FontShapeAttribs("georgia", 20, FontStyle.BoldAndItalic);
		static public FontShapeAttribs georgia_24_b  = new FontShapeAttribs("georgia", 24, FontStyle.Bold);
		static public FontShapeAttribs georgia_24_bi = new FontShapeAttribs("georgia", 24, FontStyle.BoldAndItalic);


		static public FontShapeAttribs lobster_12    = new FontShapeAttribs("lobster", 12, FontStyle.Normal); // lobster font needs default font style
		static public FontShapeAttribs lobster_17    = new FontShapeAttribs("lobster", 17, FontStyle.Normal); // lobster font needs default font style
		static public FontShapeAttribs lobster_24    = new FontShapeAttribs("lobster", 24, FontStyle.Normal); // lobster font needs default font style
		static public FontShapeAttribs lobster_32    = new FontShapeAttribs("lobster", 32, FontStyle.Normal); // lobster font needs default font style
		static public FontShapeAttribs lobster_50    = new FontShapeAttribs("lobster", 50, FontStyle.Normal); // lobster font needs default font style

		static public FontShapeAttribs verdana_12    = new FontShapeAttribs("verdana", 12, FontStyle.Normal);
		static public FontShapeAttribs verdana_14    = new FontShapeAttribs("verdana", 14, FontStyle.Normal);
		static public FontShapeAttribs verdana_16_b  = new FontShapeAttribs("verdana", 16, FontStyle.Bold);

		/// <summary>
		/// This font name is written with capitals and an underscore, unlike the lower-case names
		/// elsewhere. apply and the copy helpers pass the string on to components exactly as
		/// written.
		/// </summary>
		static public FontShapeAttribs arialblack_12 = new FontShapeAttribs("Arial_Black", 12, FontStyle.Normal);
		static public FontShapeAttribs arialblack_16 = new FontShapeAttribs("Arial_Black", 16, FontStyle.Normal);
		static public FontShapeAttribs arialblack_18 = new FontShapeAttribs("Arial_Black", 18, FontStyle.Normal);
		static public FontShapeAttribs arialblack_24 = new FontShapeAttribs("Arial_Black", 24, FontStyle.Normal);

		static public FontShapeAttribs arial_11_b    = new FontShapeAttribs("arial", 11, FontStyle.Bold);
		static public FontShapeAttribs arial_12_b    = new FontShapeAttribs("arial", 12, FontStyle.Bold);
		static public FontShapeAttribs arial_16_b    = new FontShapeAttribs("arial", 16, FontStyle.Bold);

		/// <summary>
		/// In a colour preset, content_color is the text colour. shadow_color and shadow_offset go
		/// with the show_text_shadow flag, and show_outline stays false unless the initializer sets
		/// it.
		/// </summary>
		static public FontColorAttribs white_text_with_shadow   = new FontColorAttribs()
		{
			content_color = new Color32(255, 255, 255, 255),
			show_text_shadow = true,
			shadow_color = new Color32(0, 0, 0, 255),
			shadow_offset = new Vector2(0, -1),
		};

		static public FontColorAttribs dark_text_with_shadow   = new FontColorAttribs()
		{
			content_color = new Color32(75, 39, 3, 255),
			show_text_shadow = true,
			shadow_color = new Color32(238, 213, 121, 255),
			shadow_offset = new Vector2(0, -1),
		};

		/// <summary>
		/// Same colours as dark_text_with_shadow but with show_text_shadow false. The shadow colour
		/// and offset are still stored, and apply still copies them onto components.
		/// </summary>
		static public FontColorAttribs font_color_dark_no_shadow   = new FontColorAttribs()
		{
			content_color = new Color32(75, 39, 3, 255),
			show_text_shadow = false,
			shadow_color = new Color32(238, 213, 121, 255),
			shadow_offset = new Vector2(0, -1),
		};

		/// <summary>
		/// The shadow offset here is (0, 1), the opposite sign on y from the other shadowed
		/// presets.
		/// </summary>
		static public FontColorAttribs white_text_dark_shadow   = new FontColorAttribs()
		{
			content_color = new Color32(255, 255, 255, 255),
			show_text_shadow = true,
			shadow_color = new Color32(75, 39, 3, 255),
			shadow_offset = new Vector2(0, 1),
		};

		/// <summary>
		/// This preset and font_color_white_outline_dark are the only presets that set
		/// show_outline. Both use a diagonal (1, 1) shadow offset.
		/// </summary>
		static public FontColorAttribs font_color_white_outline_dark_red  = new FontColorAttribs()
		{
			content_color = new Color32(255, 255, 255, 255),
			show_text_shadow = true,
			shadow_color = new Color32(129, 47, 7, 255),
			shadow_offset = new Vector2(1, 1),
			show_outline = true
		};

		static public FontColorAttribs font_color_white_outline_dark  = new FontColorAttribs()
		{
			content_color = new Color32(255, 255, 255, 255),
			show_text_shadow = true,
			shadow_color = new Color32(75, 39, 3, 255),
			shadow_offset = new Vector2(1, 1),
			show_outline = true
		};

		static public FontColorAttribs light_sepia_text_with_shadow   = new FontColorAttribs()
		{
			content_color = new Color32(158, 105, 48, 255),
			show_text_shadow = true,
			shadow_color = new Color32(253, 248, 242, 255),
			shadow_offset = new Vector2(0, -1),
		};

		static public FontColorAttribs font_color_light_sepia   = new FontColorAttribs()
		{
			content_color = new Color32(158, 105, 48, 255),
			show_text_shadow = false,
			shadow_color = new Color32(253, 248, 242, 255),
			shadow_offset = new Vector2(0, -1),
		};

		static public FontColorAttribs light_text_with_shadow   = new FontColorAttribs()
		{
			content_color = new Color32(251, 215, 226, 255),
			show_text_shadow = true,
			shadow_color = new Color32(32, 32, 32, 255),
			shadow_offset = new Vector2(0, -1),
		};

		static public FontColorAttribs red_text_with_shadow   = new FontColorAttribs()
		{
			content_color = new Color32(161, 58, 15, 255),
			shadow_color = new Color32(238, 213, 121, 255),
			shadow_offset = new Vector2(0, -1),
			show_text_shadow = true,
		};

		static public FontColorAttribs dark_red_text_no_shadow = new FontColorAttribs()
		{
			content_color = new Color32(60, 12, 0, 255),
			shadow_color = new Color32(0, 0, 0, 255),
			shadow_offset = new Vector2(0, -1),
			show_text_shadow = false
		};

		static public FontColorAttribs sepia_text_with_shadow   = new FontColorAttribs()
		{
			content_color = new Color32(123, 69, 7, 255),
			show_text_shadow = true,
			shadow_color = new Color32(246, 220, 146, 255),
			shadow_offset = new Vector2(0, -1),
		};

		/// <summary>
		/// The offset (1, 0) moves the shadow along x only, unlike the other presets.
		/// </summary>
		static public FontColorAttribs gray_sepia_text_with_shadow   = new FontColorAttribs()
		{
			content_color = new Color32(162, 137, 101, 255),
			show_text_shadow = true,
			shadow_color = new Color32(248, 242, 232, 255),
			shadow_offset = new Vector2(1, 0),
		};

		/// <summary>
		/// This style builds its own georgia 22 bold shape instead of reusing a preset, so changing
		/// its font through its setters touches no other field. Its colour part is the shared
		/// white_text_with_shadow object.
		/// </summary>
		static public FontAttribs text_style_big_button_white_text = new FontAttribs(
			new FontShapeAttribs("georgia", 22, FontStyle.Bold),
			white_text_with_shadow
		);

		/// <summary>
		/// These text styles hold the preset objects above by reference. For example,
		/// text_style_window_title and text_style_window_title_small both hold
		/// red_text_with_shadow. Setting content_color on either style therefore changes the other
		/// style and the preset as well.
		/// </summary>
		static public FontAttribs text_style_window_title = new FontAttribs(lobster_32, red_text_with_shadow);
		static public FontAttribs text_style_window_title_small = new FontAttribs(lobster_24, red_text_with_shadow);
		static public FontAttribs text_style_window_title_new = new FontAttribs(arialblack_24, dark_text_with_shadow);
		static public FontAttribs text_style_shop_item_button = new FontAttribs(georgia_12_bi, light_text_with_shadow);
		static public FontAttribs text_style_dark_info = new FontAttribs(georgia_17_b, dark_text_with_shadow);
		static public FontAttribs text_style_sepia_info_text = new FontAttribs(georgia_17_b, sepia_text_with_shadow);
		/// <summary>
		/// The tab on and off styles share the same arial_16_b shape and differ only in their
		/// colour preset.
		/// </summary>
		static public FontAttribs text_style_tab_name_on = new FontAttribs(arial_16_b, dark_text_with_shadow);
		static public FontAttribs text_style_tab_name_off = new FontAttribs(arial_16_b, light_sepia_text_with_shadow);
		/// <summary>
		/// This is a separate instance with the same values as georgia_12_bi. decorateTooltip reads
		/// only its name and size.
		/// </summary>
		static public FontShapeAttribs font_tooltips = new FontShapeAttribs("georgia", 12, FontStyle.BoldAndItalic);



		/// <summary>
		/// Font family, size and style, with no colour. The parameterless constructor leaves
		/// font_name null, font_size 0 and font_style at the enum's default value.
		/// </summary>
		public class FontShapeAttribs
		{
			public string		font_name;
			public int 			font_size;
			public FontStyle	font_style;

			public FontShapeAttribs()
			{
			}

			public FontShapeAttribs(string font_name, int font_size, FontStyle font_style)
			{
				this.font_name = font_name;
				this.font_size = font_size;
				this.font_style = font_style;
			}

			/// <summary>
			/// Copies the three shape fields onto any UGUI_Component and returns the same component
			/// typed as T, so the call can be chained or used inside an expression.
			/// </summary>
			public T apply<T>(T component) where T : UGUI_Component
			{
				component.font_name = this.font_name;
				component.font_size = this.font_size;
				component.font_style = this.font_style;

				return component;
			}
		}

		/// <summary>
		/// Text colour plus shadow and outline settings. Only labels and buttons can take the
		/// shadow and outline part.
		/// </summary>
		public class FontColorAttribs
		{
			public Color		content_color;
			public Color		shadow_color;
			public Vector2		shadow_offset;
			public bool			show_text_shadow;
			public bool 		show_outline;

			public FontColorAttribs()
			{
			}

			/// <summary>
			/// Sets content_color on every component, then copies the shadow and outline settings
			/// only for UGUI_Label or UGUI_Button. Any other component type throws, and by then
			/// content_color has already been written, so that component is left partly styled.
			/// </summary>
			public T apply<T>(T component) where T : UGUI_Component
			{
				component.content_color = this.content_color;

				if (component is UGUI_Label)
				{
					// The is-check just before makes this as-cast non-null.
					UGUI_Label label = component as UGUI_Label;

					label.shadow_color = this.shadow_color;
					label.shadow_offset = this.shadow_offset;
					label.show_text_shadow = this.show_text_shadow;
					// show_outline lands in show_text_outline here. This method's two branches are
					// the only places in this class that copy a preset's show_outline onto a
					// component.
					label.show_text_outline = this.show_outline;
				}
				else if (component is UGUI_Button)
				{
					UGUI_Button button = component as UGUI_Button;

					button.shadow_color = this.shadow_color;
					button.shadow_offset = this.shadow_offset;
					button.show_text_shadow = this.show_text_shadow;
					button.show_text_outline = this.show_outline;
				}
				else
				{
					throw new Exception("Unsupported UGUI_Component type " + component.GetType());
				}

				return component;
			}
		}

		/// <summary>
		/// Pairs one shape with one colour and exposes their values as flat properties, so the
		/// factory methods can read a single object.
		/// </summary>
		public class FontAttribs
		{
			/// <summary>
			/// Both parts start as fresh default objects, so a FontAttribs built with only a shape
			/// or only a colour still has a non-null other part. The default shape has font_name
			/// null and size 0. The default colour has every colour at zero and the shadow flags
			/// off.
			/// </summary>
			public FontShapeAttribs shape = new FontShapeAttribs();
			public FontColorAttribs color = new FontColorAttribs();

			/// <summary>
			/// Replaces only the shape; the colour part stays the default created by the field
			/// initializer.
			/// </summary>
			public FontAttribs(FontShapeAttribs shape)
			{
				this.shape = shape;
			}

			public FontAttribs(FontColorAttribs color)
			{
				this.color = color;
			}

			/// <summary>
			/// Stores both references as given, with no copy. A null argument makes the property
			/// getters and apply throw NullReferenceException.
			/// </summary>
			public FontAttribs(FontShapeAttribs shape, FontColorAttribs color)
			{
				this.shape = shape;
				this.color = color;
			}

			/// <summary>
			/// These properties forward to the held shape and colour objects, and the setters
			/// change those objects in place, which may be shared presets. There is no property for
			/// show_outline, so code that reads a style through these properties sees only the
			/// shadow flag.
			/// </summary>
			public string font_name
			{
				get { return shape.font_name; }
				set { this.shape.font_name = value; }
			}

			public int font_size
			{
				get { return shape.font_size; }
				set { this.shape.font_size = value; }
			}

			public FontStyle font_style
			{
				get { return shape.font_style; }
				set { this.shape.font_style = value; }
			}

			public Color content_color
			{
				get { return color.content_color; }
				set { this.color.content_color = value; }
			}

			public Color shadow_color
			{
				get { return color.shadow_color; }
				set { this.color.shadow_color = value; }
			}

			public Vector2 shadow_offset
			{
				get { return color.shadow_offset; }
				set { this.color.shadow_offset = value; }
			}

			public bool show_text_shadow
			{
				get { return color.show_text_shadow; }
				set { this.color.show_text_shadow = value; }
			}

			/// <summary>
			/// Applies the shape first, then the colour. For a component that is neither a label
			/// nor a button, the shape and content colour are set before the colour step throws.
			/// </summary>
			public T apply<T>(T component) where T : UGUI_Component
			{
				this.shape.apply<T>(component);
				this.color.apply<T>(component);

				return component;
			}
		}

		/// <summary>
		/// Restyles an existing scroll view's vertical scrollbar in place: it gets a bitmap
		/// background, and its draggable bar gets two images, one for the "up" state and one for
		/// "over". Unlike decorateButtonClose and decorateTooltip, it does not call
		/// clearDisplayElements first.
		/// </summary>
		public static void decorateBigScrollView(UGUI_ScrollView scroll_view)
		{
			// change vertical scrollbar width
			scroll_view.m_vscrollbar.width = 45.0f;

			// The scrollbar width of 45 matches the width of the background rectangle added below,
			// which uses percentage modes for width and height. show_box is switched off on both
			// the scrollbar and its bar before their bitmaps are added.
			scroll_view.m_vscrollbar.show_box = false;

			////	vertical scrollbar bg	////
			//	- a scrollers' background decoration

			SimpleGraphics.IconData image_vscrollbar_bg = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/shop_elements/scroller_bg");

			// show scrollers' background image
			scroll_view.m_vscrollbar.addDisplayElement(
				new UGUI_DisplayElementResizableBitmap()
				{
					m_texture = image_vscrollbar_bg.m_texture,
					m_texture_uv = image_vscrollbar_bg.m_uv,
					m_rectangle = new Rect(0, 0, 45, 128),
					m_width_mode = UGUI_Component.ESizeMode.ePercentage,
					m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				}, false);

			// min_height 41 equals the height of the bar images. Each VBar slices an 18x41 image
			// into a 6-pixel top cap, a 1-pixel row named resizable, a 28-pixel fixed middle,
			// another 1-pixel resizable row and a 5-pixel bottom cap (6+1+28+1+5 = 41). The second
			// image is registered under "over" even though its variable and path say down.
			scroll_view.m_vscrollbar.m_bar.show_box = false;

			// manipulate scrollers' scroller bar area
			scroll_view.m_vscrollbar.m_bar.min_height = 41.0f;

			////	up scroller's button	////

			SimpleGraphics.IconData image_vscrollbar_button_up = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/shop_elements/scroll_button");

			// show scrollers' button image
			scroll_view.m_vscrollbar.m_bar.addDisplayElement(
				new UGUI_DisplayElementVBar()
				{
					m_state = "up",
					m_texture = image_vscrollbar_button_up.m_texture,
					m_texture_uv = image_vscrollbar_button_up.m_uv,
					m_explicit_width = 18.0f,
					m_top_const_rect = new Rect(0, 0, 18, 6),
					m_top_resizable_rect = new Rect(0, 6, 18, 1),
					m_middle_const_rect = new Rect(0, 7, 18, 28),
					m_bottom_resizable_rect = new Rect(0, 35, 18, 1),
					m_bottom_const_rect = new Rect(0, 36, 18, 5),

					m_rectangle = new Rect(0, 0, 18, 41)
				}, false);


			////	down scroller's button	////

			SimpleGraphics.IconData image_vscrollbar_button_down = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/shop_elements/scroll_button_down");

			// show scrollers' button image
			scroll_view.m_vscrollbar.m_bar.addDisplayElement(
				new UGUI_DisplayElementVBar()
				{
					m_state = "over",
					m_texture = image_vscrollbar_button_down.m_texture,
					m_texture_uv = image_vscrollbar_button_down.m_uv,
					m_explicit_width = 18.0f,
					m_top_const_rect = new Rect(0, 0, 18, 6),
					m_top_resizable_rect = new Rect(0, 6, 18, 1),
					m_middle_const_rect = new Rect(0, 7, 18, 28),
					m_bottom_resizable_rect = new Rect(0, 35, 18, 1),
					m_bottom_const_rect = new Rect(0, 36, 18, 5),

					m_rectangle = new Rect(0, 0, 18, 41)
				}, false);
		}

		/// <summary>
		/// eOld selects the 20x19 close images under common, and eNew the 17x18 images under
		/// common_buttons. decorateButtonClose sends any value other than eOld to the eNew branch.
		/// </summary>
		public enum ECloseButtonType
		{
			eOld,
			eNew
		}

		/// <summary>
		/// Creates a fixed 20x20 button with report_mouse_over on, as every button in this class
		/// that carries an "over" image has. With eNew, the images are 17x18 inside that 20x20
		/// area.
		/// </summary>
		public static UGUI_Button createButtonClose(ECloseButtonType type = ECloseButtonType.eOld)
		{
			UGUI_Button result = new UGUI_Button()
			{
				width = 20.0f,
				height = 20.0f,
				report_mouse_over = true,
			};

			decorateButtonClose(result, type);

			return result;
		}

		public static void decorateButtonClose(UGUI_Button button_close, ECloseButtonType type = ECloseButtonType.eOld)
		{
			// Clearing first lets an existing button be decorated again, for example switched from
			// eOld to eNew, without keeping the previous images.
			button_close.clearDisplayElements();

			if (type == ECloseButtonType.eOld)
			{
				SimpleGraphics.IconData image_close_up = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/widget_button_close_icon");
				button_close.addDisplayElement(
					new UGUI_DisplayElementBitmap()
					{
						m_state = "up",
						m_texture = image_close_up.m_texture,
						m_texture_uv = image_close_up.m_uv,
						m_rectangle = new Rect(0, 0, 20, 19)
					}, false);

				// The "over" rectangle starts at y = 1 instead of 0, so it sits one pixel away
				// from the "up" image.
				SimpleGraphics.IconData image_close_over = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/widget_button_close_down_icon");
				button_close.addDisplayElement(
					new UGUI_DisplayElementBitmap()
					{
						m_state = "over",
						m_texture = image_close_over.m_texture,
						m_texture_uv = image_close_over.m_uv,
						m_rectangle = new Rect(0, 1, 20, 19)
					}, false);
			}
			else
			{
				// In the eNew branch, both states use the same 17x18 rectangle at the origin, with
				// no offset between them.
				SimpleGraphics.IconData image_close_up = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_buttons/widget_button_close_off_new");
				button_close.addDisplayElement(
					new UGUI_DisplayElementBitmap()
					{
						m_state = "up",
						m_texture = image_close_up.m_texture,
						m_texture_uv = image_close_up.m_uv,
						m_rectangle = new Rect(0, 0, 17, 18)
					}, false);

				SimpleGraphics.IconData image_close_over = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_buttons/widget_button_close_on_new");
				button_close.addDisplayElement(
					new UGUI_DisplayElementBitmap()
					{
						m_state = "over",
						m_texture = image_close_over.m_texture,
						m_texture_uv = image_close_over.m_uv,
						m_rectangle = new Rect(0, 0, 17, 18)
					}, false);
			}
		}

		/// <summary>
		/// Looks up the texture by resource path and builds an icon with wrap mode on both axes.
		/// The texture and uv come from the same IconData lookup.
		/// </summary>
		public static UGUI_Icon createIcon(string resource)
		{
			SimpleGraphics.IconData icon_data = UGUI_Manager.layout_manager.m_textures_manager.get(resource);

			UGUI_Icon result = new UGUI_Icon()
			{
				texture = icon_data.m_texture,
				texture_uv = icon_data.m_uv,
				width_mode = UGUI_Component.ESizeMode.eWrap,
				height_mode = UGUI_Component.ESizeMode.eWrap,
			};

			return result;
		}

		/// <summary>
		/// Copies seven values from att into the new label, with wrap sizing on both axes. att must
		/// have non-null shape and colour parts, or the property reads throw.
		/// </summary>
		public static UGUI_Label createLabel(string text, FontAttribs att)
		{
			UGUI_Label result = new UGUI_Label()
			{
				text = text,
				width_mode = UGUI_Component.ESizeMode.eWrap,
				height_mode = UGUI_Component.ESizeMode.eWrap,
				font_name = att.font_name,
				font_size = att.font_size,
				font_style = att.font_style,
				content_color = att.content_color,
				shadow_color = att.shadow_color,
				shadow_offset = att.shadow_offset,
				show_text_shadow = att.show_text_shadow
			};

			return result;
		}

		/// <summary>
		/// Same copy as createLabel, but the button gets a fixed width and height, and no display
		/// elements or mouse-over reporting.
		/// </summary>
		public static UGUI_Button createButton(float width, float height, string text, FontAttribs att)
		{
			UGUI_Button result = new UGUI_Button()
			{
				text = text,
				width = width,
				height = height,
				font_name = att.font_name,
				font_size = att.font_size,
				font_style = att.font_style,
				content_color = att.content_color,
				shadow_color = att.shadow_color,
				shadow_offset = att.shadow_offset,
				show_text_shadow = att.show_text_shadow
			};

			return result;
		}

		/// <summary>
		/// Copies a text style field by field onto a label that already exists, so a label can be
		/// restyled after construction.
		/// </summary>
		public static void applyTextStyleToLabel(UGUI_Label label, FontAttribs text_style)
		{
			label.font_name = text_style.font_name;
			label.font_size = text_style.font_size;
			label.font_style = text_style.font_style;
			label.content_color = text_style.content_color;
			label.show_text_shadow = text_style.show_text_shadow;
			label.shadow_color = text_style.shadow_color;
			label.shadow_offset = text_style.shadow_offset;
			label.show_text_outline = text_style.show_text_shadow;
		}

		/// <summary>
		/// Button counterpart of applyTextStyleToLabel; createDecoratedButton uses it for all three
		/// of its styles.
		/// </summary>
		public static void applyTextStyleToButton(UGUI_Button button, FontAttribs text_style)
		{
			button.font_name = text_style.font_name;
			button.font_size = text_style.font_size;
			button.font_style = text_style.font_style;
			button.content_color = text_style.content_color;
			button.show_text_shadow = text_style.show_text_shadow;
			button.shadow_color = text_style.shadow_color;
			button.shadow_offset = text_style.shadow_offset;
			button.show_text_outline = text_style.show_text_shadow;
		}

		/// <summary>
		/// Chooses the background images in createDecoratedButton. eButtonCustom takes its image
		/// paths from the caller instead of fixed paths.
		/// </summary>
		public enum EButtonStyle
		{
			eButtonOK,
			eButtonAction,
			eButtonCustom
		}

		/// <summary>
		/// Builds a wrap-sized button whose background comes from the chosen style. Text styling is
		/// applied first, then the state images are added. The built-in styles look up fixed
		/// texture paths, and the custom style uses the caller's paths.
		/// </summary>
		public static UGUI_Button createDecoratedButton(EButtonStyle style, string text, FontShapeAttribs font_shape = null, FontColorAttribs font_colors = null, string custom_bitmap_up = null, string custom_bitmap_over = null, string custom_bitmap_disabled = null)
		{
			// A null argument falls back to georgia_17_bi and white_text_with_shadow. The presets
			// are only read from here on, so these defaults are not changed.
			if (font_shape == null) font_shape = GUIStyles.georgia_17_bi;
			if (font_colors == null) font_colors = GUIStyles.white_text_with_shadow;

			switch (style)
			{
				// Action style: the padding of 8 on each side equals the 8-pixel fixed borders of
				// each 3x3 image, with a 74x25 base rectangle and images for "up", "over" and
				// "disabled".
				case EButtonStyle.eButtonAction:
					UGUI_Button button_action = new UGUI_Button()
					{
						text = text,
						width_mode = UGUI_Component.ESizeMode.eWrap,
						height_mode = UGUI_Component.ESizeMode.eWrap,
						report_mouse_over = true,
						padding_bottom = 8.0f,
						padding_left = 8.0f,
						padding_right = 8.0f,
						padding_top = 8.0f,
					};

					// The temporary FontAttribs only wraps the two arguments for reading, and
					// nothing is written back into them.
					applyTextStyleToButton(button_action, new FontAttribs(font_shape, font_colors));

					SimpleGraphics.IconData image_up = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_buttons/action_button");
					button_action.addDisplayElement(
						new UGUI_DisplayElement3x3Bitmap()
						{
							m_state = "up",
							m_texture = image_up.m_texture,
							m_texture_uv = image_up.m_uv,
							m_rule_h = UGUI_Component.EPositioning.eCenter,
							m_rule_v = UGUI_Component.EPositioning.eCenter,
							m_width_mode = UGUI_Component.ESizeMode.ePercentage,
							m_height_mode = UGUI_Component.ESizeMode.ePercentage,
							const_left = 8.0f,
							const_right = 8.0f,
							const_top = 8.0f,
							const_bottom = 8.0f,
							m_rectangle = new Rect(0, 0, 74, 25)
						}, false);

					SimpleGraphics.IconData image_over = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_buttons/action_button_down");
					button_action.addDisplayElement(
						new UGUI_DisplayElement3x3Bitmap()
						{
							m_state = "over",
							m_texture = image_over.m_texture,
							m_texture_uv = image_over.m_uv,
							m_rule_h = UGUI_Component.EPositioning.eCenter,
							m_rule_v = UGUI_Component.EPositioning.eCenter,
							m_width_mode = UGUI_Component.ESizeMode.ePercentage,
							m_height_mode = UGUI_Component.ESizeMode.ePercentage,
							const_left = 8.0f,
							const_right = 8.0f,
							const_top = 8.0f,
							const_bottom = 8.0f,
							m_rectangle = new Rect(0, 0, 74, 25)
						}, false);

					SimpleGraphics.IconData image_disabled = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_buttons/action_button_off");
					button_action.addDisplayElement(
						new UGUI_DisplayElement3x3Bitmap()
						{
							m_state = "disabled",
							m_texture = image_disabled.m_texture,
							m_texture_uv = image_disabled.m_uv,
							m_rule_h = UGUI_Component.EPositioning.eCenter,
							m_rule_v = UGUI_Component.EPositioning.eCenter,
							m_width_mode = UGUI_Component.ESizeMode.ePercentage,
							m_height_mode = UGUI_Component.ESizeMode.ePercentage,
							const_left = 8.0f,
							const_right = 8.0f,
							const_top = 8.0f,
							const_bottom = 8.0f,
							m_rectangle = new Rect(0, 0, 74, 25)
						}, false);

					return button_action;

				// Custom style: custom_bitmap_up and custom_bitmap_over go straight to the texture
				// lookup, so callers must supply them. Only the disabled path is checked for null
				// and may be left out.
				case EButtonStyle.eButtonCustom:
					UGUI_Button button_custom = new UGUI_Button()
					{
						text = text,
						width_mode = UGUI_Component.ESizeMode.eWrap,
						height_mode = UGUI_Component.ESizeMode.eWrap,
						report_mouse_over = true,
						padding_bottom = 8.0f,
						padding_left = 8.0f,
						padding_right = 8.0f,
						padding_top = 8.0f,
					};

					applyTextStyleToButton(button_custom, new FontAttribs(font_shape, font_colors));

					// Each custom element is sized to its whole texture by
					// createDisplayElementBitmap and tagged with its state string.
					UGUI_DisplayElementBitmap image_custom_up = createDisplayElementBitmap(custom_bitmap_up, "up");
					image_custom_up.m_rule_h = UGUI_Component.EPositioning.eCenter;
					image_custom_up.m_rule_v = UGUI_Component.EPositioning.eCenter;

					button_custom.addDisplayElement(image_custom_up, false);

					UGUI_DisplayElementBitmap image_custom_over = createDisplayElementBitmap(custom_bitmap_over, "over");
					image_custom_over.m_rule_h = UGUI_Component.EPositioning.eCenter;
					image_custom_over.m_rule_v = UGUI_Component.EPositioning.eCenter;

					button_custom.addDisplayElement(image_custom_over, false);

					if (custom_bitmap_disabled != null)
					{
						UGUI_DisplayElementBitmap image_custom_disabled = createDisplayElementBitmap(custom_bitmap_disabled, "disabled");
						image_custom_disabled.m_rule_h = UGUI_Component.EPositioning.eCenter;
						image_custom_disabled.m_rule_v = UGUI_Component.EPositioning.eCenter;

						button_custom.addDisplayElement(image_custom_disabled, false);
					}

					return button_custom;

				// eButtonOK, and any value outside the enum, reach this branch. It uses 12-pixel
				// padding against 14-pixel fixed borders on a 200x52 base image, and unlike the
				// action style it adds no "disabled" element.
				case EButtonStyle.eButtonOK:
				default:
					UGUI_Button button_OK = new UGUI_Button()
					{
						text = text,
						width_mode = UGUI_Component.ESizeMode.eWrap,
						height_mode = UGUI_Component.ESizeMode.eWrap,
						report_mouse_over = true,
						padding_bottom = 12.0f,
						padding_left = 12.0f,
						padding_right = 12.0f,
						padding_top = 12.0f,
					};

					applyTextStyleToButton(button_OK, new FontAttribs(font_shape, font_colors));

					SimpleGraphics.IconData image_up_OK = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_buttons/OK_button_up");
					button_OK.addDisplayElement(
						new UGUI_DisplayElement3x3Bitmap()
						{
							m_state = "up",
							m_texture = image_up_OK.m_texture,
							m_texture_uv = image_up_OK.m_uv,
							m_rule_h = UGUI_Component.EPositioning.eCenter,
							m_rule_v = UGUI_Component.EPositioning.eCenter,
							m_width_mode = UGUI_Component.ESizeMode.ePercentage,
							m_height_mode = UGUI_Component.ESizeMode.ePercentage,
							const_left = 14.0f,
							const_right = 14.0f,
							const_top = 14.0f,
							const_bottom = 14.0f,
							m_rectangle = new Rect(0, 0, 200, 52)
						}, false);

					SimpleGraphics.IconData image_over_OK = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_buttons/OK_button_down");
					button_OK.addDisplayElement(
						new UGUI_DisplayElement3x3Bitmap()
						{
							m_state = "over",
							m_texture = image_over_OK.m_texture,
							m_texture_uv = image_over_OK.m_uv,
							m_rule_h = UGUI_Component.EPositioning.eCenter,
							m_rule_v = UGUI_Component.EPositioning.eCenter,
							m_width_mode = UGUI_Component.ESizeMode.ePercentage,
							m_height_mode = UGUI_Component.ESizeMode.ePercentage,
							const_left = 14.0f,
							const_right = 14.0f,
							const_top = 14.0f,
							const_bottom = 14.0f,
							m_rectangle = new Rect(0, 0, 200, 52)
						}, false);

					return button_OK;
			}
		}

		/// <summary>
		/// m_rectangle covers the whole texture's pixel width and height, read from m_texture,
		/// while m_texture_uv holds the uv from the lookup. The element is centred on both axes,
		/// and no state is set.
		/// </summary>
		public static UGUI_DisplayElementBitmap createDisplayElementBitmap(string resource)
		{
			SimpleGraphics.IconData icon_data = UGUI_Manager.layout_manager.m_textures_manager.get(resource);

			UGUI_DisplayElementBitmap result = new UGUI_DisplayElementBitmap()
			{
				m_texture = icon_data.m_texture,
				m_texture_uv = icon_data.m_uv,
				m_rectangle = new Rect(0, 0, icon_data.m_texture.width, icon_data.m_texture.height),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eCenter,
			};

			return result;
		}

		/// <summary>
		/// Builds the element through the one-argument overload, then sets m_state to the given
		/// tag, such as "up" or "over".
		/// </summary>
		public static UGUI_DisplayElementBitmap createDisplayElementBitmap(string resource, string state)
		{
			UGUI_DisplayElementBitmap result = createDisplayElementBitmap(resource);
			result.m_state = state;

			return result;
		}


		/// <summary>
		/// Puts padding of 5 on every side, inside a background whose fixed borders are 9. It
		/// clears earlier elements first, so it can be called again on the same tooltip.
		/// </summary>
		public static void decorateTooltip(UGUI_ToolTip tooltip)
		{
			tooltip.padding_left = 5.0f;
			tooltip.padding_right = 5.0f;
			tooltip.padding_top = 5.0f;
			tooltip.padding_bottom = 5.0f;

			tooltip.clearDisplayElements();

			SimpleGraphics.IconData tooltip_bg_icon = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/popup_window/popup_bg");

			// m_rectangle is only 1x1, with width and height in percentage mode, as with the
			// scrollbar background.
			tooltip.addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
			{
				m_texture = tooltip_bg_icon.m_texture,
				m_texture_uv = tooltip_bg_icon.m_uv,
				const_left = 9.0f,
				const_top = 9.0f,
				const_right = 9.0f,
				const_bottom = 9.0f,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eCenter,
				m_rectangle = new Rect(0, 0, 1, 1),
			}, false);

			// Only the font name and size come from font_tooltips; the label's font_style is not
			// touched here.
			tooltip.m_label_tip.font_name = GUIStyles.font_tooltips.font_name;
			tooltip.m_label_tip.font_size = GUIStyles.font_tooltips.font_size;

			// The colours, flag and offset are copied as values from dark_text_with_shadow, so
			// later changes to that preset do not reach tooltips that were already decorated.
			tooltip.m_label_tip.content_color = GUIStyles.dark_text_with_shadow.content_color;
			tooltip.m_label_tip.show_text_shadow = GUIStyles.dark_text_with_shadow.show_text_shadow;
			tooltip.m_label_tip.shadow_color = GUIStyles.dark_text_with_shadow.shadow_color;
			tooltip.m_label_tip.shadow_offset = GUIStyles.dark_text_with_shadow.shadow_offset;
		}
	}
}
