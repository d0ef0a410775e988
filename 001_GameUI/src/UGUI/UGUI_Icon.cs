/*
 * Draws a region of a texture inside a padded component, optionally rotated and drawn through a
 * custom material. Setters for the texture, its uv rectangle and the fit mode store the value,
 * raise a dirty flag and request size or display-list passes. measure sizes wrap-mode axes from
 * the texture's pixel size, and updateDisplayList fills the drawing rectangle and uv rectangle
 * through calculateIconRect, using the space left inside the padding. onPaint only reads those two
 * cached rectangles, so a new texture appears only after a layout pass has run.
 */
using UnityEngine;

namespace UGUI
{
	public partial class UGUI_Icon : UGUI_Component
	{
		public enum EMode
		{
			eStretch,
			eZoom,
			eExpand,
			eOriginal,
		}
		private Texture m_texture;
		/// <summary>
		/// Fraction of the texture to show. measure scales the texture's pixel size by it, so a
		/// 256-pixel-wide texture with a uv width of 0.5 wraps to 128.
		/// </summary>
		private Rect m_texture_uv;
		private bool m_dirty_texture;
		public bool m_alpha_blend;
		private EMode m_mode;
		private bool m_dirty_mode;
		/// <summary>
		/// Angle in degrees around the center of the drawn rectangle. The setter requests no pass
		/// because onPaint reads the value directly.
		/// </summary>
		private float m_rotation;
		/// <summary>
		/// When set, painting goes through Graphics.DrawTexture with this material, and
		/// m_alpha_blend is not used.
		/// </summary>
		private Material m_material;

		public UGUI_Icon()
		{
			m_alpha_blend = true;
		}

		// ----------------------------------------------
		public Texture texture
		{
			get { return m_texture; }
			set {
				if(m_texture != value) {
					m_dirty_texture = true;
					m_texture = value;
					invalidateSize();
					invalidateDisplayList();
				}
			}
		}
		// ----------------------------------------------
		public Rect texture_uv
		{
			get { return m_texture_uv; }
			set {
				if(m_texture_uv != value) {
					m_dirty_texture = true;
					m_texture_uv = value;
					invalidateSize();
					invalidateDisplayList();
				}
			}
		}
		// ----------------------------------------------
		public SimpleGraphics.IconData icon_data
		{
			set {
				texture = value.m_texture;
				texture_uv = value.m_uv;
			}
		}
		// ----------------------------------------------
		public EMode mode
		{
			get { return m_mode; }
			set { 
				if(m_mode != value) {
					m_mode = value;
					m_dirty_mode = true;
					invalidateDisplayList();
				}
			}
		}
		// ----------------------------------------------
		public float rotation
		{
			get { return m_rotation; }
			set { m_rotation = value; }
		}
		// ----------------------------------------------
		public Material material
		{
			get { return m_material; }
			set { m_material = value; }
		}
		
		// ----------------------------------------------
		public override void measure()
		{
			base.measure();
			if(width_mode == ESizeMode.eWrap && texture != null) { 
				m_measured_width = texture.width * m_texture_uv.width;
			} 
			if(height_mode == ESizeMode.eWrap && texture != null) {
				m_measured_height = texture.height * m_texture_uv.height;
			}
		}
		// ----------------------------------------------
		private Rect m_in_window_rect;
		private Rect m_uv_rect;
		public override void updateDisplayList(float unscaled_width, float unscaled_height)
		{
			base.updateDisplayList(unscaled_width, unscaled_height);
			if(texture != null) {
				m_dirty_mode = false;
				m_dirty_texture = false;

				float free_width = unscaled_width - (padding_left + padding_right);
				float free_height = unscaled_height - (padding_top + padding_bottom);

				calculateIconRect(free_width, free_height, out m_in_window_rect, out m_uv_rect);
			}
		}
		// ----------------------------------------------
		public override void onPaint(Vector2 offset)
		{
			base.onPaint(offset);

			// This is the frame fulfilled
			Rect global_area = new Rect(offset.x, offset.y, rectangle.width, rectangle.height);
			
			if(texture != null) {
				Rect final_screen_rect = new Rect(global_area.x + padding_left + m_in_window_rect.x, global_area.y + padding_top + m_in_window_rect.y, 
				                                  m_in_window_rect.width, m_in_window_rect.height);
				// RotateAroundPivot changes GUI.matrix for everything drawn afterwards, so the
				// previous matrix is saved here and restored after drawing.
				Matrix4x4 trans_backup = GUI.matrix;

				if(rotation != 0.0f) {
					GUIUtility.RotateAroundPivot(rotation, final_screen_rect.center);
				}

				if(material != null) {
		        	Graphics.DrawTexture(final_screen_rect, m_texture, m_uv_rect, 0, 0, 0, 0, material);
				} else {
					UnityEngine.GUI.DrawTextureWithTexCoords(final_screen_rect, texture, m_uv_rect, m_alpha_blend);
				}

				if(rotation != 0.0f) {
					GUI.matrix = trans_backup;
				}
			}
		}
	};
};
