/*
 * Poster that draws a background plus any number of icons on one Billboard, each icon static or
 * animated. setIcons replaces the icon list only when it differs field by field from the current
 * one. The background and position setters raise dirty flags as in the other posters. update()
 * rebuilds everything on any icon or background change. It draws either a single background quad
 * or, with resizable_background set, a background built from four texture pieces whose width
 * follows content_width, and it always draws icons above at depth 0.01.
 */
using UnityEngine;
using System.Collections.Generic;

namespace SimpleGraphics
{
	public class BillboardPosterWithManyIcons
	{
		public Billboard m_billboard = null;
		public Vector3 m_position = Vector3.zero;
		private bool m_dirty_position = false;
		/// <summary>
		/// Picks the four-piece background in update(); content_width is read only on that path.
		/// </summary>
		public bool resizable_background = false;
        public float content_width = 75.0f;

		private enum EVerticalPositioning
		{
			eTop,
			eCenter,
			eBottom
		}
		
		private EVerticalPositioning m_vertical_center_position = EVerticalPositioning.eBottom;
		
		public BillboardPosterWithManyIcons( Billboard billboard )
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

        /// <summary>
        /// Plain data for one icon: num_frames 1 draws it static, any other value animated using
        /// frame_width and frames_speed.
        /// </summary>
        public class OneIconDefinition
        {
            public IconData icon = new IconData();
            public int num_frames = 1;
            public float frame_width;
            public float frames_speed;
            public Rect rect = new Rect(0.0f, 0.0f, 0.0f, 0.0f);
        }

        private List<OneIconDefinition> m_icons = new List< OneIconDefinition >();
        private bool m_dirty_icons = false;

        /// <summary>
        /// The stored list holds the caller's OneIconDefinition objects, not copies. Changing one
        /// after passing it in changes m_icons too, so a later setIcons with the same objects
        /// compares equal and triggers no rebuild.
        /// </summary>
        public void setIcons( List< OneIconDefinition > icons )
        {
            if (!areIconsEqual(m_icons, icons))
            {
                m_icons.Clear();
                foreach (OneIconDefinition icon_def in icons)
                {
                    m_icons.Add(icon_def);
                }
                m_dirty_icons = true;
            }
        }

        /// <summary>
        /// Equal means the same count and, index by index, the same icon, frame settings and rect;
        /// two empty lists are equal.
        /// </summary>
        private bool areIconsEqual( List< OneIconDefinition > a, List< OneIconDefinition > b )
        {
            if (a.Count != b.Count)
                return false;

            for (int i = 0; i < a.Count; ++i)
            {
                if (a[i].icon != b[i].icon)
                    return false;
                if (a[i].num_frames != b[i].num_frames)
                    return false;
                if (a[i].frame_width != b[i].frame_width)
                    return false;
                if (a[i].frames_speed != b[i].frames_speed)
                    return false;
                if (a[i].rect != b[i].rect)
                    return false;
            }

            return true;
        }
        
        private IconData m_icon_background = new IconData();
		private bool m_dirty_icon_background = false;
		private Rect m_rect_background = new Rect (0.0f, 0.0f, 0.0f, 0.0f);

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

		public void update()
		{
			MemoryProfiler.CpuProfiler.BeginSample( "BillboardPosterWithIcon.update" );
			
			if (m_dirty_position)
			{
				m_dirty_position = false;
				m_billboard.setPosition( m_position );
			}

			if (m_dirty_icons || m_dirty_icon_background)
			{
				m_dirty_icons = false;
				m_dirty_icon_background = false;
				m_billboard.clearRectangles();
				
				float scale = 0.005f;
				
				if (null != icon_background.m_texture)
				{
                    // Fixed background: one mask and one background quad, offset and scaled like
                    // the icons.
                    if (!resizable_background)
                    {
                        m_billboard.addRectangleMask(icon_background, scaleRect(offsetRect(rect_background), scale), -0.01f);
                        m_billboard.addRectangleBackground(icon_background, scaleRect(offsetRect(rect_background), scale), 0.0f);
                    }
                    else
                    {
                        // Trace for rect_background at x 0, y 0, height 80 and content_width 75:
                        // excedent_width is 8, top is -40 and left is -4.
                        List<Rect> pos_rects = new List<Rect>();
                        List<Rect> uv_rects = new List<Rect>();

                        float texture_execedent = 8.0f;
                        // Zero while content_width is at or below 75 - 8 = 67, then grows one for
                        // one, e.g. content_width 100 gives 33.
                        float excedent_width = Mathf.Max(0.0f, content_width - (75.0f - texture_execedent));

                        float background_top = rect_background.y - rect_background.height * 0.5f;
                        // The widening is split half to each side of rect_background.x. These
                        // rects skip offsetRect; buildMeshFromRectangles negates their y instead.
                        float background_left = rect_background.x - excedent_width * 0.5f;

                        // left pixels
                        pos_rects.Add( scaleRect( new Rect(background_left, background_top, 36.0f, 73.0f), scale) ); 
                        uv_rects.Add( new Rect(26.0f, 13.0f, 35.5f, 73.0f) );
                        // In the trace, left becomes 32 after the 36-pixel left piece.
                        background_left += 36.0f;
                        // center pixels
                        float executed_width = texture_execedent + excedent_width;
                        pos_rects.Add(scaleRect(new Rect(background_left + executed_width - 25.0f, background_top, 75.0f, 82.0f), scale));
                        uv_rects.Add(new Rect(40.0f, 102.0f, 75.0f, 82.0f));
                        // right pixels
                        pos_rects.Add(scaleRect(new Rect(background_left, background_top, executed_width + 0.5f, 73.0f), scale));
                        // The right piece samples a texel column 1 wide and spreads it over
                        // executed_width + 0.5 pixels, 16.5 in the trace, starting at 32.
                        uv_rects.Add(new Rect(64.0f, 13.0f, 1.0f, 73.0f));
                        // Set to -16 outright, not relative to rect_background.x, so in the trace
                        // the protrusion sits at x -16 and y -40 + 69 = 29.
                        background_left = -16.0f;
                        // protrusions
                        pos_rects.Add(scaleRect(new Rect(background_left, background_top + 69.0f, 16.0f, 26.0f), scale));
                        uv_rects.Add(new Rect(55.0f, 207.5f, 16.0f, 26.0f));

					    // pos_rects and uv_rects must stay paired by index and have the same
					    // length.
					    m_billboard.addManyRectangleMasks( icon_background, pos_rects, uv_rects, -0.01f);
					    m_billboard.addManyRectangleBackground( icon_background, pos_rects, uv_rects, 0.0f );
                    }
				}

                // Icons are added in list order, each as its own rectangle, and are offset by the
                // background height like the fixed background.
                if (0 < m_icons.Count)
                {
                    foreach (OneIconDefinition icon_def in m_icons)
                    {
                        if (icon_def.num_frames == 1)
                            m_billboard.addRectangleTransparent(icon_def.icon, scaleRect(offsetRect(icon_def.rect), scale), 0.01f);
                        else
                        {
                            m_billboard.addRectangleAnimatedTransparent(icon_def.icon, scaleRect(offsetRect(icon_def.rect), scale), 0.01f, icon_def.num_frames, icon_def.frame_width, icon_def.frames_speed);
                        }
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
		/// With eBottom, the only value assigned, y grows by half the background height, e.g. 40
		/// for a background 80 high.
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
