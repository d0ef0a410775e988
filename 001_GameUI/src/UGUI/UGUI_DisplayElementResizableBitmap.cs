/*
 * Draws one textured rectangle inside a window rectangle. Its size is either taken from the
 * element's own m_rectangle or stretched to the full window extent, it is aligned per axis to the
 * left, center or right/bottom, and then it is shrunk by padding. paint gets that rectangle from
 * calculatePaintRectangle and shifts it while pressed. When tiling, paint rewrites the UV
 * rectangle so the texture is sampled per pixel of painted size. cloneMe copies the layout,
 * texture and tiling settings into a new element.
 */
using SimpleGraphics;
using UnityEngine;

namespace UGUI
{
  public class UGUI_DisplayElementResizableBitmap : UGUI_DisplayElement
  {
    public UGUI_Component.ESizeMode m_width_mode = UGUI_Component.ESizeMode.eExplicit;
    public UGUI_Component.ESizeMode m_height_mode = UGUI_Component.ESizeMode.eExplicit;
    public UGUI_Component.EPositioning m_rule_h = UGUI_Component.EPositioning.eAbsolute;
    public UGUI_Component.EPositioning m_rule_v = UGUI_Component.EPositioning.eAbsolute;
    public Texture m_texture = null;
    public Rect m_texture_uv;
    public bool horizontal_tiling = false;
    public bool vertical_tiling = false;
    public float padding_left = 0.0f;
    public float padding_right = 0.0f;
    public float padding_top = 0.0f;
    public float padding_bottom = 0.0f;
    public bool m_debug = false;

    public SimpleGraphics.IconData icon_data
    {
      // The `as Texture2D` cast yields a null texture in the returned icon data when m_texture is
      // some other kind of Texture.
      get { return new SimpleGraphics.IconData() { m_texture = m_texture as Texture2D, m_uv = m_texture_uv }; }
      set { m_texture = value.m_texture; m_texture_uv = value.m_uv; }
    }

    /// <summary>
    /// ePercentage takes the whole window extent, not a fraction of it. Any other mode uses the
    /// m_rectangle size. Example: window (10,20,200,100), m_rectangle (5,0,50,30), explicit width,
    /// eCenter horizontally gives x = 10 + 5 + (200-50)*0.5 = 90 and width 50.
    /// </summary>
    protected Rect calculatePaintRectangle(Rect window_rectangle)
    {
      Rect rect = new Rect(window_rectangle.x, window_rectangle.y, 0.0f, 0.0f);
      if (m_width_mode == UGUI_Component.ESizeMode.ePercentage)
      {
      	rect.width = window_rectangle.width;
      }
      else
      {
        rect.width = m_rectangle.width;
      }
      if (m_height_mode == UGUI_Component.ESizeMode.ePercentage)
      {
        rect.height = window_rectangle.height;
      }
      else
      {
        rect.height = m_rectangle.height;
      }
      // eRight and eBottom are treated alike, and any value not listed falls through default to
      // plain left alignment plus the m_rectangle.x offset.
      switch (m_rule_h)
      {
        default:
        case UGUI_Component.EPositioning.eAbsolute:
        case UGUI_Component.EPositioning.eLeft:
          rect.x += m_rectangle.x;
          break;
        case UGUI_Component.EPositioning.eCenter:
          rect.x += m_rectangle.x + (window_rectangle.width - rect.width) * 0.5f;
          break;
        case UGUI_Component.EPositioning.eRight:
        case UGUI_Component.EPositioning.eBottom:
          rect.x += m_rectangle.x + window_rectangle.width - rect.width;
          break;
      }
      // The vertical axis reuses the same enum, so eLeft behaves as top and eRight as bottom here.
      switch (m_rule_v)
      {
        default:
        case UGUI_Component.EPositioning.eAbsolute:
        case UGUI_Component.EPositioning.eLeft:
          rect.y += m_rectangle.y;
          break;
        case UGUI_Component.EPositioning.eCenter:
          rect.y += m_rectangle.y + (window_rectangle.height - rect.height) * 0.5f;
          break;
        case UGUI_Component.EPositioning.eRight:
        case UGUI_Component.EPositioning.eBottom:
          rect.y += m_rectangle.y + window_rectangle.height - rect.height;
          break;
      }

      // Apply padding
      rect.x += padding_left;
      rect.y += padding_top;
      // Padding is applied after alignment, so it insets the already placed box. Nothing clamps
      // the result, and padding larger than the box leaves a negative width or height.
      rect.width -= padding_left + padding_right;
      rect.height -= padding_bottom + padding_top;

      return rect;
    }

    public override void paint(Rect window_rectangle, bool down = false)
    {
      // A missing texture only logs and draws nothing.
      if (null == m_texture)
      {
        Log.Info("painting null bitmap: " + m_rectangle, Log.ECategory.DEFAULT);
        return;
      }

      Rect paint_rect = calculatePaintRectangle(window_rectangle);
      // While pressed, the box is nudged by the base class shift offsets after layout and padding.
      if (down)
      {
        paint_rect.x += m_shift_down_h;
        paint_rect.y += m_shift_down_v;
      }
      Rect final_uv = m_texture_uv;
      // Tiling discards the m_texture_uv sub-rectangle on that axis. Example: a 300-pixel-wide
      // paint rect on a 100-pixel texture gives UV x 0 and width 3.
      if (horizontal_tiling)
      {
        final_uv.x = 0;
        final_uv.width = paint_rect.width / m_texture.width;
      }
      if (vertical_tiling)
      {
        final_uv.y = 0;
        final_uv.height = paint_rect.height / m_texture.height;
      }
      // The final argument enables alpha blending.
      GUI.DrawTextureWithTexCoords(paint_rect, m_texture, final_uv, true);
      if (m_debug)
      {
        Log.Info("DERB: " + m_texture.name + ", paint_rect: " + paint_rect + ", window_rectangle: " + window_rectangle, Log.ECategory.DEFAULT);
      }
    }

    /// <summary>
    /// Padding and m_debug are not copied, so the clone keeps their field defaults. The texture
    /// also passes through icon_data, so a texture that is not a Texture2D arrives as null.
    /// </summary>
    public override UGUI_DisplayElement cloneMe()
    {
      UGUI_DisplayElement ret =
        new UGUI_DisplayElementResizableBitmap()
        {
          m_width_mode = m_width_mode,
          m_height_mode = m_height_mode,
          m_rule_h = m_rule_h,
          m_rule_v = m_rule_v,
          m_rectangle = m_rectangle,
          icon_data = icon_data,
          horizontal_tiling = horizontal_tiling,
          vertical_tiling = vertical_tiling
        };
      return ret;
    }
  }
}
