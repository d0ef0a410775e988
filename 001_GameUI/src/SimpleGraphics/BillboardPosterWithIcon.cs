/*
 * Holds the wanted state of one poster (position, a background image with its rectangle, and an
 * item icon with optional animation frames) and pushes it to a Billboard only when update() runs.
 * Each setter compares with the stored value and raises a dirty flag only on a real change.
 * update() moves the billboard after a position change. After any icon, rectangle or frame change
 * it clears all rectangles and re-adds background mask, background and item. Rectangles are given
 * in pixels and are shifted and scaled to world size on the way.
 */
using UnityEngine;

namespace SimpleGraphics
{
	public class BillboardPosterWithIcon
	{
		public Billboard m_billboard = null;
		public Vector3 m_position = Vector3.zero;
		/// <summary>
		/// Raised by the position setter and cleared by update() once setPosition has been called.
		/// </summary>
		private bool m_dirty_position = false;

		private enum EVerticalPositioning
		{
			eTop,
			eCenter,
			eBottom
		}

		/// <summary>
		/// Only eBottom is ever assigned in this class, so offsetRect always adds half the
		/// background height to y.
		/// </summary>
		private EVerticalPositioning m_vertical_center_position = EVerticalPositioning.eBottom;

		public BillboardPosterWithIcon( Billboard billboard )
		{
			m_billboard = billboard;
		}

		public Vector3 position
		{
			set
			{
				if (this.position != value)
				{
					m_position = value;
					m_dirty_position = true;
				}
			}
			get
			{
				return m_position;
			}
		}

		private IconData m_icon_item = new IconData();
		private bool m_dirty_icon_item = false;

		/// <summary>
		/// One frame by default, which picks the non-animated path in update().
		/// </summary>
		private int m_num_frames = 1;
		private float m_frame_width = 1.0f;
		private float m_frames_speed = 1.0f;
		private bool m_dirty_frames = false;
		
		public IconData icon_item
		{
			set
			{
				// Any different IconData is stored and marks the icon dirty; assigning the same
				// instance again costs nothing.
				if (m_icon_item != value)
				{
					m_icon_item = value;
					m_dirty_icon_item = true;
				}
			}
			get
			{
				return m_icon_item;
			}
		}

		public int num_frames
		{
			set
			{
				if (m_num_frames != value)
				{
					m_num_frames = value;
					m_dirty_frames = true;
				}
			}
			get
			{
				return m_num_frames;
			}
		}

		public float frame_width
		{
			set
			{
				if (m_frame_width != value)
				{
					m_frame_width = value;
					m_dirty_frames = true;
				}
			}
			get
			{
				return m_frame_width;
			}
		}

		public float frames_speed
		{
			set
			{
				if (m_frames_speed != value)
				{
					m_frames_speed = value;
					m_dirty_frames = true;
				}
			}
			get
			{
				return m_frames_speed;
			}
		}
		
		private IconData m_icon_background = new IconData();
		private bool m_dirty_icon_background = false;
		private Rect m_rect_background = new Rect (0.0f, 0.0f, 0.0f, 0.0f);
		private Rect m_rect_item = new Rect (0.0f, 0.0f, 0.0f, 0.0f);

		public IconData icon_background
		{
			set
			{
				if (m_icon_background != value)
				{
					m_icon_background = value;
					m_dirty_icon_background = true;
				}
			}
			get
			{
				return m_icon_background;
			}
		}

		public Rect rect_background
		{
			set
			{
				if (m_rect_background != value)
				{
					m_rect_background = value;
					m_dirty_icon_background = true;
				}
			}
			get
			{
				return m_rect_background;
			}
		}

		/// <summary>
		/// rect_item dirties the item, but update() rebuilds background and item together whichever
		/// flag is set.
		/// </summary>
		public Rect rect_item
		{
			set
			{
				if (m_rect_item != value)
				{
					m_rect_item = value;
					m_dirty_icon_item = true;
				}
			}
			get
			{
				return m_rect_item;
			}
		}
		
		public void update()
		{
			MemoryProfiler.CpuProfiler.BeginSample( "BillboardPosterWithIcon.update" );

			if (m_dirty_position)
			{
				m_dirty_position = false;
				m_billboard.setPosition( m_position );
			}

			// Old rectangles are cleared before new ones are added, so repeated rebuilds do not
			// stack quads.
			if (m_dirty_icon_item || m_dirty_icon_background || m_dirty_frames)
			{
				m_dirty_icon_item = false;
				m_dirty_icon_background = false;
				m_dirty_frames = false;
				m_billboard.clearRectangles();

				// Converts pixels to world units: a 100-pixel-wide rect becomes 0.5 wide.
				float scale = 0.005f;

				if (null != icon_background.m_texture)
				{
					// Depths -0.01, 0.0 and 0.01 stack mask, background and item; both background
					// quads use the same offset and scaled rectangle.
					m_billboard.addRectangleMask( icon_background, scaleRect(offsetRect(rect_background), scale), -0.01f);
					m_billboard.addRectangleBackground( icon_background, scaleRect(offsetRect(rect_background), scale), 0.0f );
				}

				// The background is skipped when its texture is null, but the item is still added;
				// the animated path is taken whenever num_frames is not 1.
				if (null != icon_item)
				{
					if (num_frames == 1)
						m_billboard.addRectangleTransparent( icon_item, scaleRect(offsetRect(rect_item), scale), 0.01f );
					else
					{
						m_billboard.addRectangleAnimatedTransparent( icon_item, scaleRect(offsetRect(rect_item), scale), 0.01f, num_frames, frame_width, frames_speed );
					}
				}
			}

			MemoryProfiler.CpuProfiler.EndSample();
		}

		private Rect scaleRect( Rect src, float scale )
		{
			Rect dst = new Rect( src.x * scale, src.y * scale, src.width * scale, src.height * scale);
			return dst;
		}

		/// <summary>
		/// For eBottom with a background 80 high, a rect at y -40 moves to y 0. The offset always
		/// uses the background height, also for the item rectangle.
		/// </summary>
		private Rect offsetRect( Rect src )
		{
			Rect dst = new Rect(src);
			switch( m_vertical_center_position )
			{
			case EVerticalPositioning.eBottom:
				dst.y = src.y + 0.5f * rect_background.height;
				break;
			case EVerticalPositioning.eTop:
				dst.y = src.y - 0.5f * rect_background.height;
				break;
			case EVerticalPositioning.eCenter:
				break;
			}
			return dst;
		}

	}
}
