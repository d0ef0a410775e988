/*
 * Draws a vertical bar as a column of slices cut from one texture region: fixed-height top, middle
 * and bottom pieces, with two stretchable pieces between them. The height left after the three
 * fixed pieces is split evenly between the two stretch pieces. The stretch pieces are skipped when
 * no height is left. Each slice rectangle is in pixels within a space the size of m_rectangle,
 * measured from the top. It is mapped into m_texture_uv with y flipped, because texture
 * coordinates run upward.
 */
using UnityEngine;

namespace UGUI
{
  public class UGUI_DisplayElementVBar : UGUI_DisplayElement
  {
    public float m_explicit_width = 0.0f;
    public Rect m_top_const_rect;
    public Rect m_middle_const_rect;
    public Rect m_bottom_const_rect;
    public Rect m_top_resizable_rect;
    public Rect m_bottom_resizable_rect;
    public Rect m_texture_uv;
    public Texture m_texture = null;

    public override void paint(Rect window_rectangle, bool down = false)
    {
      // Unlike the resizable bitmap, a null texture is only logged and drawing still proceeds.
      if (null == m_texture)
      {
        Log.Info("painting null bitmap at vbar", Log.ECategory.DEFAULT);
      }

      // Every slice is drawn at m_explicit_width and centered horizontally in the window, whatever
      // the slice widths are.
      float x = window_rectangle.x + (window_rectangle.width - m_explicit_width) * 0.5f;
      float y = window_rectangle.y;
      // Example: window height 100 with fixed heights 10, 20 and 10 leaves 60, so each stretch
      // piece is drawn 30 high.
      float middle_resizable_height = window_rectangle.height - ( m_top_const_rect.height + m_middle_const_rect.height + m_bottom_const_rect.height );
      Rect uv;

      // Example: m_rectangle 16x64, m_texture_uv (0,0,1,1) and top rect (0,0,16,8) give u 0, v = 1
      // - 8/64 = 0.875, UV height 0.125, which is the top eighth of the texture.
      uv = new Rect(m_texture_uv.x + m_texture_uv.width * (m_top_const_rect.x / m_rectangle.width),
                    m_texture_uv.y + m_texture_uv.height * (1.0f - (m_top_const_rect.y + m_top_const_rect.height) / m_rectangle.height),
                    m_texture_uv.width * (m_top_const_rect.width / m_rectangle.width),
                    m_texture_uv.height * (m_top_const_rect.height / m_rectangle.height));
      GUI.DrawTextureWithTexCoords(new Rect(x, y, m_explicit_width, m_top_const_rect.height), m_texture, uv, true);
      y += m_top_const_rect.height;

      // When the fixed pieces already fill or exceed the window, the stretch pieces are skipped
      // but the fixed ones still draw at full height and extend below the window rectangle.
      if (0.0f < middle_resizable_height)
      {
        uv = new Rect(m_texture_uv.x + m_texture_uv.width * (m_top_resizable_rect.x / m_rectangle.width),
                      m_texture_uv.y + m_texture_uv.height * (1.0f - (m_top_resizable_rect.height + m_top_resizable_rect.y) / m_rectangle.height),
                      m_texture_uv.width * (m_top_resizable_rect.width / m_rectangle.width),
                      m_texture_uv.height * (m_top_resizable_rect.height / m_rectangle.height));
        GUI.DrawTextureWithTexCoords(new Rect(x, y, m_explicit_width, middle_resizable_height * 0.5f), m_texture, uv, true);
        y += middle_resizable_height * 0.5f;
      }

      uv = new Rect(m_texture_uv.x + m_texture_uv.width * (m_middle_const_rect.x / m_rectangle.width),
                    m_texture_uv.y + m_texture_uv.height * (1.0f - (m_middle_const_rect.height + m_middle_const_rect.y) / m_rectangle.height),
                    m_texture_uv.width * (m_middle_const_rect.width / m_rectangle.width),
                    m_texture_uv.height * (m_middle_const_rect.height / m_rectangle.height));
      GUI.DrawTextureWithTexCoords(new Rect(x, y, m_explicit_width, m_middle_const_rect.height), m_texture, uv, true);
      y += m_middle_const_rect.height;

      if (0.0f < middle_resizable_height)
      {
        uv = new Rect(m_texture_uv.x + m_texture_uv.width * (m_bottom_resizable_rect.x / m_rectangle.width),
                      m_texture_uv.y + m_texture_uv.height * (1.0f - (m_bottom_resizable_rect.height + m_bottom_resizable_rect.y) / m_rectangle.height),
                      m_texture_uv.width * (m_bottom_resizable_rect.width / m_rectangle.width),
                      m_texture_uv.height * (m_bottom_resizable_rect.height / m_rectangle.height));
        GUI.DrawTextureWithTexCoords(new Rect(x, y, m_explicit_width, middle_resizable_height * 0.5f), m_texture, uv, true);
        y += middle_resizable_height * 0.5f;
      }

      uv = new Rect(m_texture_uv.x + m_texture_uv.width * (m_bottom_const_rect.x / m_rectangle.width),
                    m_texture_uv.y + m_texture_uv.height * (1.0f - (m_bottom_const_rect.height + m_bottom_const_rect.y) / m_rectangle.height),
                    m_texture_uv.width * (m_bottom_const_rect.width / m_rectangle.width),
                    m_texture_uv.height * (m_bottom_const_rect.height / m_rectangle.height));
      GUI.DrawTextureWithTexCoords(new Rect(x, y, m_explicit_width, m_bottom_const_rect.height), m_texture, uv, true);
      y += m_bottom_const_rect.height;
    }
  }
}
