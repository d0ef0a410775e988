/*
 * Poster variant that shows only a background and makes it bob up and down. Setters store
 * position, background and jump settings and raise dirty flags, and update() applies them. A
 * background change clears the billboard, re-adds mask and background, and gives each of the two
 * new children a GameObjectJump with the current settings. A change to the jump settings alone
 * updates those existing components in place.
 */
using UnityEngine;

namespace SimpleGraphics
{
    public class BillboardPosterWithJumpingIcon
	{
		public Billboard m_billboard = null;
		public Vector3 m_position = Vector3.zero;
		private bool m_dirty_position = false;
		
		private enum EVerticalPositioning
		{
			eTop,
			eCenter,
			eBottom
		}
		
		private EVerticalPositioning m_vertical_center_position = EVerticalPositioning.eBottom;
		
		public BillboardPosterWithJumpingIcon( Billboard billboard )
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
        /// Defaults are no height at one jump per second; the values reach the GameObjectJump
        /// components only through update().
        /// </summary>
        private float m_jump_height = 0.0f;
        private float m_jumps_per_second = 1.0f;
        private bool m_dirty_jumping = false;
		
        public float jump_height
		{
			set
			{
                if (m_jump_height != value)
				{
                    m_jump_height = value;
                    m_dirty_jumping = true;
				}
			}
			get
			{
                return m_jump_height;
			}
		}

		public float jumps_per_second
		{
			set
			{
				if (m_jumps_per_second != value)
				{
					m_jumps_per_second = value;
                    m_dirty_jumping = true;
				}
			}
			get
			{
				return m_jumps_per_second;
			}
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
			// Samples are recorded under the same name as BillboardPosterWithIcon.update.
			MemoryProfiler.CpuProfiler.BeginSample( "BillboardPosterWithIcon.update" );
			
			if (m_dirty_position)
			{
				m_dirty_position = false;
				m_billboard.setPosition( m_position );
			}

			// Rebuild path: after clearing, new GameObjectJump components are added to the freshly
			// created children below.
			if (m_dirty_icon_background)
			{
				m_dirty_icon_background = false;
				m_billboard.clearRectangles();
				
				float scale = 0.005f;

				if (null != icon_background.m_texture)
                {
					m_billboard.addRectangleMask( icon_background, scaleRect(offsetRect(rect_background), scale), -0.01f);
					m_billboard.addRectangleBackground( icon_background, scaleRect(offsetRect(rect_background), scale), 0.0f );

                    GameObjectJump gojump;

                    // Children 0 and 1 of the billboard component's object are taken to be the
                    // mask and background just added, in that order, and each gets its own
                    // GameObjectJump.
                    gojump = m_billboard.m_billboard_component.gameObject.transform.GetChild(0).gameObject.AddComponent<GameObjectJump>();
                    gojump.jump_height = jump_height;
                    gojump.jumps_per_second = jumps_per_second;

                    gojump = m_billboard.m_billboard_component.gameObject.transform.GetChild(1).gameObject.AddComponent<GameObjectJump>();
                    gojump.jump_height = jump_height;
                    gojump.jumps_per_second = jumps_per_second;

                    // The new components already carry the current settings, so the in-place
                    // update below is skipped this frame.
                    m_dirty_jumping = false;
                }
			}

            // Reached with the flag still set only when the jump settings changed without a
            // background rebuild, or when the background had no texture.
            if (m_dirty_jumping)
            {
                m_dirty_jumping = false;

                // Updates only when exactly two children exist, the layout the rebuild path
                // creates; with any other count the change is dropped and m_dirty_jumping stays
                // cleared.
                if (2 == m_billboard.m_billboard_component.gameObject.transform.childCount)
                {
                    GameObjectJump gojump;

                    gojump = m_billboard.m_billboard_component.gameObject.transform.GetChild(0).gameObject.GetComponent<GameObjectJump>();
                    gojump.jump_height = jump_height;
                    gojump.jumps_per_second = jumps_per_second;

                    gojump = m_billboard.m_billboard_component.gameObject.transform.GetChild(1).gameObject.GetComponent<GameObjectJump>();
                    gojump.jump_height = jump_height;
                    gojump.jumps_per_second = jumps_per_second;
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
		/// eBottom, the only value assigned here, adds half the background height to y before
		/// scaling, e.g. 40 for a background 80 high.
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
