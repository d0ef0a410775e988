using UnityEngine;

namespace UGUI
{
	public partial class UGUI_Icon
	{
		/// <summary>
		/// Where the icon's texture is drawn inside a free area of the given size, and which part
		/// of the texture is drawn there, by the icon's mode:
		/// eStretch fills the area with the whole texture rectangle (texture_uv);
		/// eZoom fills the area keeping the texture's proportions, cutting off what sticks out on
		/// one axis (centred);
		/// eExpand shows the whole texture rectangle as large as it fits keeping its proportions,
		/// centred in the area;
		/// eOriginal shows it at its own pixel size, centred in the area.
		/// </summary>
		public void calculateIconRect(float free_width, float free_height, out Rect in_window_rect, out Rect uv_rect)
		{
			in_window_rect = new Rect(0.0f, 0.0f, free_width, free_height);
			uv_rect = m_texture_uv;
			if (m_texture == null)
			{
				return;
			}

			float tex_width = m_texture.width * m_texture_uv.width;
			float tex_height = m_texture.height * m_texture_uv.height;
			if (tex_width <= 0.0f || tex_height <= 0.0f || free_width <= 0.0f || free_height <= 0.0f)
			{
				return;
			}

			switch (m_mode)
			{
				case EMode.eZoom:
				{
					float scale = Mathf.Max(free_width / tex_width, free_height / tex_height);
					// The part of the texture rectangle that fits, as a fraction of it.
					float visible_u = (free_width / scale) / tex_width;
					float visible_v = (free_height / scale) / tex_height;
					uv_rect = new Rect(
						m_texture_uv.x + m_texture_uv.width * (1.0f - visible_u) * 0.5f,
						m_texture_uv.y + m_texture_uv.height * (1.0f - visible_v) * 0.5f,
						m_texture_uv.width * visible_u,
						m_texture_uv.height * visible_v);
					break;
				}
				case EMode.eExpand:
				{
					float scale = Mathf.Min(free_width / tex_width, free_height / tex_height);
					float w = tex_width * scale;
					float h = tex_height * scale;
					in_window_rect = new Rect((free_width - w) * 0.5f, (free_height - h) * 0.5f, w, h);
					break;
				}
				case EMode.eOriginal:
					in_window_rect = new Rect((free_width - tex_width) * 0.5f, (free_height - tex_height) * 0.5f, tex_width, tex_height);
					break;
				case EMode.eStretch:
				default:
					break;
			}
		}
	}
}
