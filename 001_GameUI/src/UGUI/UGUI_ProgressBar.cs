/*
 * Draws a horizontal fill bar over a relative layout, sized by progress as a share of
 * progress_max. The two setters store raw values, set a shared dirty flag and invalidate.
 * commitProperties then clamps them. onPaint draws the bar in one of two ways. In cut-off mode it
 * draws a cropped slice of the texture. In resizable mode it draws a 3x3-sliced bitmap whose width
 * grows with progress. Either way it tints with the combined colours and then restores the global
 * GUI.color.
 */
using UnityEngine;

namespace UGUI
{
    public class UGUI_ProgressBar : UGUI_RelativeLayout
    {
        public enum EBarDisplay { eCutOff, eResizable }
        public EBarDisplay bar_display_mode = EBarDisplay.eCutOff;

        public Texture2D m_progress_texture = null;
        public Rect m_progress_coords = new Rect(0, 0, 1, 1);
        /// <summary>
        /// Left (x) and right (y) cap widths for resizable mode. A component of zero or less falls
        /// back to half the texture height.
        /// </summary>
        public Vector2 m_progress_const_left_right = new Vector2(0, 0);

        /// <summary>
        /// Set by either setter and consumed once by commitProperties.
        /// </summary>
        private bool m_dirty_progress = false;
        private float m_progress = 0;

        /// <summary>
        /// Created on the first resizable paint and reused after that.
        /// </summary>
        private UGUI_DisplayElement3x3Bitmap m_resizable_bar = null;

        private float m_progress_max = 100f;

        /// <summary>
        /// Write-only, and it copies only the icon's texture and UV rectangle.
        /// </summary>
        public SimpleGraphics.IconData icon_progress
        {
            set
            {
                m_progress_texture = value.m_texture;
                m_progress_coords = value.m_uv;
            }
        }

        public float progress
        {
            get
            {
                return m_progress;
            }
            set
            {
                // An unchanged value causes no invalidation.
                if (m_progress != value)
                {
                    m_progress = value;
                    m_dirty_progress = true;
                    invalidateProperties();
                }
            }
        }

        public float progress_max
        {
            get
            {
                return m_progress_max;
            }
            set
            {
                if (m_progress_max != value)
                {
                    m_progress_max = value;
                    m_dirty_progress = true;
                    invalidateProperties();
                }
            }
        }

        public override void commitProperties()
        {
            base.commitProperties();
            if (m_dirty_progress)
            {
                m_dirty_progress = false;
                // A max of zero or less is replaced by 100, so the later divisions by
                // m_progress_max get a positive divisor.
                if (m_progress_max <= 0)
                {
                    m_progress_max = 100f;
                }
                // Clamps progress into [0, max]: 150 with max 100 becomes 100, and -5 becomes 0.
                // Until this commit runs, the getter can return the raw, out-of-range value.
                m_progress = Mathf.Max(Mathf.Min(m_progress, m_progress_max), 0);
            }
        }

        public override void onPaint(Vector2 offset)
        {

            base.onPaint(offset);
            Rect paint_rect = new Rect(offset.x, offset.y, width, height);

            // Nothing is drawn when there is no texture or progress is zero.
            if (null != m_progress_texture && m_progress > 0)
            {
                // backup defaluts
                Color background_backup = GUI.color;

                // apply my local
                GUI.color = (background_color * inherited_color) *  content_color;


                if (bar_display_mode == EBarDisplay.eCutOff)
                {
                    // The pixel width is truncated. For example, an active width of 200 with
                    // progress 30 of 100 gives 60.
                    int progress_width = (int)(m_active_rectangle.width * m_progress / m_progress_max);

                    Rect progress_paint_rect = new Rect(
                        paint_rect.x + padding_left,
                        paint_rect.y + padding_top,
                        progress_width,
                        m_active_rectangle.height);

                    // Shrinks the UV width by the same fraction, so the texture is cropped rather
                    // than squashed. A UV width of 1 with 60 of 200 pixels gives 0.3.
                    float tex_progress_width = (m_progress_coords.width * progress_width) / m_active_rectangle.width;

                    Rect tex_rect = new Rect(
                        m_progress_coords.x,
                        m_progress_coords.y,
                        tex_progress_width,
                        m_progress_coords.height);


                    GUI.DrawTextureWithTexCoords(progress_paint_rect, m_progress_texture, tex_rect);
                }
                else if (bar_display_mode == EBarDisplay.eResizable)
                {
                    if (m_resizable_bar == null)
                    {
                        m_resizable_bar = new UGUI_DisplayElement3x3Bitmap();
                    }
                    m_resizable_bar.m_texture = m_progress_texture;
                    m_resizable_bar.m_texture_uv = m_progress_coords;
                    
                    m_resizable_bar.m_rule_h = EPositioning.eAbsolute;
                    m_resizable_bar.m_rule_v = EPositioning.eAbsolute;
                    m_resizable_bar.m_width_mode = ESizeMode.eExplicit;
                    m_resizable_bar.m_height_mode = ESizeMode.eExplicit;

                    m_resizable_bar.const_top = 0;
                    m_resizable_bar.const_bottom = 0;

                    // With no configured caps, each cap defaults to half the texture height; a
                    // 20-pixel-tall texture gives 10 and 10.
                    float const_left = (m_progress_const_left_right.x > 0) ? m_progress_const_left_right.x : m_progress_texture.height * 0.5f;
                    float const_right = (m_progress_const_left_right.y > 0) ? m_progress_const_left_right.y : m_progress_texture.height * 0.5f;

                    m_resizable_bar.const_left = const_left;
                    m_resizable_bar.const_right = const_right;

                    // The divisor is floored at 1.
                    float max = Mathf.Max(m_progress_max, 1f);
                    // Width is both caps plus the progress share of the remaining stretch. For
                    // example, caps 10+10, active width 200, and progress 50 of 100 give 20 + (180
                    // * 0.5) = 110. Each part is truncated to int separately.
                    int width = (int)(m_resizable_bar.const_left + m_resizable_bar.const_right) + (int)((m_active_rectangle.width - (m_resizable_bar.const_left + m_resizable_bar.const_right)) * m_progress / max);
                    // Placed at the padding offsets inside paint_rect. Its height is the component
                    // height minus the top and bottom padding.
                    m_resizable_bar.m_rectangle = new Rect(padding_left, padding_top, width, rectangle.height - (padding_bottom + padding_top));


                    m_resizable_bar.paint(paint_rect, false);
                }

                // restore defaluts
                GUI.color = background_backup;
            }         
        }

    }                
}
