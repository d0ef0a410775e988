/*
 * Renders a text label with optional word wrapping, per-line clipping with a replacement suffix, a
 * shadow or four-way outline, rotation and Unity rich-text color tags. Every setter that affects
 * layout goes through makeTextDirty, which requests properties, size and display-list passes once.
 * measure and updateDisplayList both call calculateTextSize, which also chooses m_text_to_paint;
 * only updateDisplayList clears the flag and derives the tag-free and recolored strings that
 * onPaint uses. Shadow settings are read only while painting, so changing them requests no pass.
 */
using UnityEngine;
using System.Collections.Generic;

namespace UGUI
{
	public class UGUI_Label : UGUI_RelativeLayout
	{
		private bool 						m_dirty_text;
		private string 						m_text;
		/// <summary>
		/// m_text_to_paint with every tag stripped. The shadow copies use it so that color tags
		/// cannot override the shadow color.
		/// </summary>
		private string 						m_unriched_text;
		/// <summary>
		/// The full text, with each part outside an existing color tag wrapped in a tag of
		/// content_color.
		/// </summary>
		private string 						m_rich_text_with_coloring;
		/// <summary>
		/// Pixel shift applied to the text while window_state is "down".
		/// </summary>
		public int							text_shift_down_h;
		public int							text_shift_down_v;
		private bool						m_clip_text;
		/// <summary>
		/// Appended to each clipped line. It is also returned on its own when not even one
		/// character fits.
		/// </summary>
		public string						clip_text_replacement = "...";
		private bool						m_show_text_shadow;
		/// <summary>
		/// Read only when show_text_shadow is on. It draws four diagonal copies instead of one
		/// offset copy.
		/// </summary>
		public bool							show_text_outline;
		private Color						m_shadow_color = new Color(0.0f, 0.0f, 0.0f, 1.0f);
		private Vector2						m_shadow_offset = new Vector2(0.0f, 0.0f);
		private bool						m_rich_text;
		/// <summary>
		/// Zero or less means no limit. The value only applies when lines are clipped.
		/// </summary>
		private int							m_max_lines;
		private EPositioning				m_text_horizontal_alignment = EPositioning.eCenter;

		private float						m_calculated_text_width;
		private float						m_calculated_text_height;
		/// <summary>
		/// Output of calculateTextSize: either text unchanged or its clipped form.
		/// </summary>
		private string						m_text_to_paint = string.Empty;
		
		protected 	GUIStyle 				m_label_gui_style;
		public float						rotation_angle = 0.0f;
		
		public UGUI_Label()
		{
			padding_bottom = 1.0f;
			padding_top = 1.0f;
			padding_right = 1.0f;
			padding_left = 1.0f;
			
			width_mode = ESizeMode.eWrap;
			height_mode = ESizeMode.eWrap;
		}
		// ----------------------------------------------
		private void makeTextDirty()
		{
			// The guard stops repeated setter calls from queuing the passes again. The flag is
			// cleared only in updateDisplayList.
			if(!m_dirty_text)
			{
				m_dirty_text = true;
				
				invalidateProperties();
				invalidateSize();
				invalidateDisplayList();
			}
		}
		// ----------------------------------------------
		public string text
		{
			get { return m_text; }
			set {
				if(m_text != value) {
					m_text = value;
					makeTextDirty();
				}
			}
		}
		// ----------------------------------------------
		public bool clip_text
		{
			get { return m_clip_text; }
			set {
				if(m_clip_text != value) {
					m_clip_text = value;
					makeTextDirty();
				}
			}
		}
		// ----------------------------------------------
		public bool show_text_shadow
		{
			get { return m_show_text_shadow; }
			set 
			{
				if (m_show_text_shadow != value)
				{
					m_show_text_shadow = value;
				}
			}
		}
		// ----------------------------------------------
		public Color shadow_color
		{
			get { return m_shadow_color; }
			set 
			{
				m_shadow_color = value;
			}
		}
		// ----------------------------------------------
		public Vector2 shadow_offset
		{
			get { return m_shadow_offset; }
			set {
				if(m_shadow_offset != value) {
					m_shadow_offset = value;
				}
			}
		}
		// ----------------------------------------------
		public bool rich_text
		{
			get { return m_rich_text; }
			set {
				if(m_rich_text != value) {
					m_rich_text = value;
					makeTextDirty();
				}
			}
		}
		// ----------------------------------------------
		public int max_lines
		{
			get { return m_max_lines; }
			set {
				if(m_max_lines != value) {
					m_max_lines = value;
					makeTextDirty();
				}
			}
		}
		// ----------------------------------------------
		public EPositioning text_horizontal_alignment
		{
			get { return m_text_horizontal_alignment; }
			set {
				if(m_text_horizontal_alignment != value) {
					m_text_horizontal_alignment = value;
					makeTextDirty();
				}
			}
		}

		// ----------------------------------------------
		public override void commitProperties()
		{
			if(m_dirty_font) {	// This makes the component re-calculate its metrics (etc) when the global font changes
				makeTextDirty();
			}
			base.commitProperties();
		}
		
		// ----------------------------------------------
		public override void measure()
		{
			base.measure();
			
			// Text is measured against the current size here, but the flag stays set, so
			// updateDisplayList measures again with the final size.
			if(m_dirty_text) {
				Vector2 calculated = calculateTextSize(width-(padding_left+padding_right), height-(padding_top+padding_bottom));
				m_calculated_text_width = calculated.x;
				m_calculated_text_height = calculated.y;
			}			
			if(width_mode == ESizeMode.eWrap) {
				m_measured_width = constraintWidth(m_calculated_text_width + padding_left + padding_right);
			}
			if(height_mode == ESizeMode.eWrap) {
				m_measured_height = constraintHeight(m_calculated_text_height + padding_top + padding_bottom);
			}
		}
		// ----------------------------------------------
		public override void updateDisplayList(float unscaled_width, float unscaled_height)
		{
			base.updateDisplayList(unscaled_width, unscaled_height);
			if (m_dirty_text) {
				m_dirty_text = false;
				Vector2 calculated = calculateTextSize(unscaled_width-(padding_left+padding_right), unscaled_height-(padding_top+padding_bottom));
				m_calculated_text_width = calculated.x;
				m_calculated_text_height = calculated.y;
				// Tags are stripped from the text that will be painted, while the recoloring
				// starts from the raw text.
				if(rich_text && text != null) {
					m_unriched_text = unRichText(m_text_to_paint);
					m_rich_text_with_coloring = buildRichTextWithCurrentColor(text, content_color);
				} else {
					m_unriched_text = m_text_to_paint;
				}
			}
		}
		// ----------------------------------------------
		private string unRichText(string text)
		{
			// Removes each <...> span in turn. A < or > directly followed by U+2063 is skipped as
			// a literal character, and "a<b>c" becomes "ac". An unmatched < is logged, and the
			// partly stripped text is returned.
			string out_text = text;
			if(m_rich_text) {
				while(true) {
					int start = out_text.IndexOf("<");
					if(start == -1) {
						break;
					}
					while(start != -1 && ((start+1 < out_text.Length) && out_text[start+1] == '\u2063')) {
						start = out_text.IndexOf("<", start+1);	
					}

					if(start == -1) {
						break;
					}

					int end = out_text.IndexOf(">", start);
						
					if (end == -1) {
						Log.Info("unmatched start tag in UGUI_Label!", Log.ECategory.DEFAULT);
						break;
					}

					while (end != -1 && (end + 1 < out_text.Length && out_text[end + 1] == '\u2063'))
					{
						end = out_text.IndexOf(">", end + 1);
					}

					if (end == -1)
					{
						Log.Info("unmatched start tag in UGUI_Label!", Log.ECategory.DEFAULT);
						break;
					}

					out_text = out_text.Remove(start, 1 + (end - start));
					}
				}
			
			return out_text;
		}
		// ----------------------------------------------
		private void buildGUIStyleForLabel()
		{
			// The style is rebuilt only when the font, size, font style or rich-text setting no
			// longer matches the cached style.
			if(m_label_gui_style == null || m_label_gui_style.font != m_font || m_label_gui_style.fontSize != font_size || m_label_gui_style.fontStyle != font_style || m_label_gui_style.richText != rich_text) {
				m_label_gui_style = new GUIStyle(GUI.skin.label);
				if(m_font != null) {
					m_label_gui_style.font = m_font;	
					m_label_gui_style.fontSize = font_size;
				}

				m_label_gui_style.fontStyle = font_style;
				m_label_gui_style.richText = rich_text;
				// Text is drawn white so that its final color comes from GUI.contentColor or from
				// color tags at paint time.
				m_label_gui_style.normal.textColor = UnityEngine.Color.white;
				m_label_gui_style.active.textColor = UnityEngine.Color.white;
				m_label_gui_style.focused.textColor = UnityEngine.Color.white;
			}
		}
		// ----------------------------------------------
		private TextAnchor horizPositioningToTextAnchor(EPositioning positioning)
		{
			switch (positioning) {
			case EPositioning.eLeft:
			case EPositioning.eTop:
				return TextAnchor.MiddleLeft;
			case EPositioning.eRight:
			case EPositioning.eBottom:
				return TextAnchor.MiddleRight;
			default:
				return TextAnchor.MiddleCenter;
			}
		}
		// ----------------------------------------------
		public Vector2 calculateTextSize(float available_width, float available_height)
		{
			// Null or empty text measures as zero and leaves m_text_to_paint unchanged.
			if(string.IsNullOrEmpty(m_text)) {
				return new Vector2(0.0f, 0.0f);
			}
			
			// First guess is our current measured size:
			Vector2 out_size = new Vector2(m_calculated_text_width, m_calculated_text_height);

			// First, we generate a guiStyle for the font to measure:
			buildGUIStyleForLabel();
			
			// Then, we calculate the size the text would take if width_wrap is activated (e.g.: the text is simply displayed in one line
			m_label_gui_style.alignment = horizPositioningToTextAnchor(text_horizontal_alignment);
			// A width that wraps to its content means one line, so wordWrap is off. Every other
			// width mode wraps words.
			if(width_mode == ESizeMode.eWrap) {
				m_label_gui_style.wordWrap = false;
			} else {
				m_label_gui_style.wordWrap = true;
			}
			if(height_mode == ESizeMode.eWrap) {
				// One line is measured first. If it is wider than constraintWidth allows, the text
				// is wrapped at that limit minus padding; a 300-pixel line with a 200 limit and
				// 1+1 padding wraps at 198.
				if(width_mode != ESizeMode.eExplicit) {
					out_size = m_label_gui_style.CalcSize(new GUIContent(text));
					if(out_size.x > constraintWidth(out_size.x)) {
						m_label_gui_style.wordWrap = true;
						float final_width = constraintWidth(out_size.x) - (padding_left+padding_right);
						out_size.y = m_label_gui_style.CalcHeight(new GUIContent(text), final_width);				
						out_size.x = final_width;										
					}
				} else {
					// We need to calculate the height of the label by wrapping it using the width the label has:
					float final_width = width - (padding_left+padding_right);
					out_size.y =  m_label_gui_style.CalcHeight(new GUIContent(text), final_width);				
				}
				m_text_to_paint = text;
			} else {
				// Clipping only happens with a fixed height, plain text and a width that does not
				// wrap to its content. Each newline-separated line is clipped on its own, and
				// lines beyond max_lines are dropped.
				if(clip_text && !rich_text) {
					if(width_mode != ESizeMode.eWrap) {
						string[] toClip = text.Split(new string[] { "\n" }, System.StringSplitOptions.None);
						
						string[] clipped = new string[(max_lines > 0) ? Mathf.Min(max_lines, toClip.Length) : toClip.Length];
						
						for(int i=0; i<clipped.Length; i++) {
							clipped[i] = calculateClippedText(toClip[i], clip_text_replacement, available_width);
						}
						m_text_to_paint = string.Join("\n", clipped);
						out_size = m_label_gui_style.CalcSize(new GUIContent(m_text_to_paint));
					} else {
						out_size = m_label_gui_style.CalcSize(new GUIContent(text));
						m_text_to_paint = text;
					}
				} else {
					out_size = m_label_gui_style.CalcSize(new GUIContent(text));
					m_text_to_paint = text;
				}
			}

			return out_size;
		}
		// ----------------------------------------------
		private string calculateClippedText(string original, string replacement, float available_width)
		{ 
			// Shortens the text one character at a time from the end, adding the replacement,
			// until it fits. If nothing fits, only the replacement is returned. "Hello" in a width
			// that fits "Hel..." but not "Hell..." gives "Hel...".
			Vector2 size = m_label_gui_style.CalcSize(new GUIContent(original));
			if(size.x <= available_width) {
				return original;
			}
			for(int i=original.Length-1; i>0; i--) {
				string final_text = original.Substring(0, i) + replacement;
				size = m_label_gui_style.CalcSize(new GUIContent(final_text));
				if(size.x <= available_width) {
					return final_text;
				}
			}
			return replacement;
		}
		// ----------------------------------------------
		public override void onPaint(Vector2 offset)
		{
			base.onPaint(offset);
			
			// This is the frame fulfilled
			Rect in_window_area = new Rect(offset.x + padding_left, offset.y + padding_top, 
			                               m_active_rectangle.width, m_active_rectangle.height);
									
			// This is the text rect on the frame
			bool btn_down = window_state == "down";
			if(btn_down) {
				in_window_area.x += text_shift_down_h;
				in_window_area.y += text_shift_down_v;
			}
									
			if(!string.IsNullOrEmpty(m_text_to_paint)) {
				// Rotation changes GUI.matrix for all later drawing, so the matrix is saved here
				// and restored after painting.
				Matrix4x4 trans_backup = GUI.matrix;
					
				if(rotation_angle != 0.0f)
				{
					GUIUtility.RotateAroundPivot(rotation_angle, in_window_area.center);
				}	
				
				if(m_label_gui_style != null) {
					// Shadow
					if(show_text_shadow) {
						UnityEngine.Color backup = GUI.contentColor;

						// The shadow tint is the shadow color multiplied by the inherited color.
						// The previous content color is restored afterwards.
						GUI.contentColor = inherited_color * shadow_color;
		
						// Sign pairs for the four diagonal outline copies: (+,+), (-,+), (+,-) and
						// (-,-).
						int[] coords = new int[] {1,1, -1,1, 1,-1, -1,-1};
						if(show_text_outline) {
							for(int sh=0; sh<4; sh++) {
								Rect out_r = in_window_area;
								out_r.x += shadow_offset.x * coords[(sh*2)];
								out_r.y += shadow_offset.y * coords[(sh*2)+1];
								if(rich_text && !string.IsNullOrEmpty(m_unriched_text)) {
									GUI.Label(out_r, m_unriched_text, m_label_gui_style);
								} else {
									GUI.Label(out_r, m_text_to_paint, m_label_gui_style);
								}
							}
						} else {
							Rect out_r = in_window_area;
							out_r.x += shadow_offset.x;
							out_r.y += shadow_offset.y;
							if(rich_text && !string.IsNullOrEmpty(m_unriched_text)) {
								GUI.Label(out_r, m_unriched_text, m_label_gui_style);
							} else {
								GUI.Label(out_r, m_text_to_paint, m_label_gui_style);
							}
						}
						GUI.contentColor = backup;
					}
					if(rich_text) {
						UnityEngine.Color backup = GUI.contentColor;
						// Color comes from the tags in m_rich_text_with_coloring, so contentColor
						// contributes only alpha.
						GUI.contentColor = new UnityEngine.Color(1,1,1,content_color.a * inherited_color.a);
						GUI.Label(in_window_area, m_rich_text_with_coloring, m_label_gui_style);
						GUI.contentColor = backup;
					} else {
						GUI.Label(in_window_area, m_text_to_paint, m_label_gui_style);
					}
				} else {
					GUI.Label(in_window_area, m_text_to_paint);
				}
				if(rotation_angle != 0.0f)
				{
					GUI.matrix = trans_backup;
				}
			}
		}
		/// <summary>
		/// Lower-case hex of red, green and blue, with alpha forced to opaque; (255, 128, 0) gives
		/// ff8000ff.
		/// </summary>
		private string buildColorText(Color32 c)
		{
			string txt = c.r.ToString("x2") + c.g.ToString("x2") + c.b.ToString("x2") + "ff";
			return txt;
		}

		/// <summary>
		/// Wraps each stretch outside an existing color tag in a tag of the given color, and copies
		/// existing color spans unchanged. The search for the closing tag starts 17 characters past
		/// j, the length of an opening tag with eight hex digits. With white,
		/// "a&lt;color=#ff0000ff&gt;b&lt;/color&gt;c" becomes
		/// "&lt;color=#ffffffff&gt;a&lt;/color&gt;&lt;color=#ff0000ff&gt;b&lt;/color&gt;&lt;color=#ffffffff&gt;c&lt;/color&gt;".
		/// An unclosed tag returns the text unchanged.
		/// </summary>
		string buildRichTextWithCurrentColor(string text, Color c)
		{
			string out_text = string.Empty;
			string fixed_color = "<color=#" + buildColorText(c) + ">";
				
			int i = 0;
			while(i<text.Length) {
				int j = text.IndexOf("<color=#", i);
				if(j > 0) {
					out_text = out_text + fixed_color + text.Substring(i,j-i) + "</color>";
					int end = text.IndexOf("</color>", j+(7+10));
					if(end == -1) {
						return text;
					}
					out_text = out_text + text.Substring(j, 8+(end-j));
					i = end + 8;
				} else {
					out_text = out_text + fixed_color + text.Substring(i) + "</color>";
					break;
				}
			}

			return out_text;
		}
	};
};
