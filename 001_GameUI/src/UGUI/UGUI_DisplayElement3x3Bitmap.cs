/*
 * Draws one stretchable bitmap as a nine-slice grid. Four pixel border widths cut the paint
 * rectangle into corners that keep their size, edge strips that stretch along one axis, and a
 * center that stretches along both. Each piece is its own GUI.DrawTextureWithTexCoords call. Its
 * uv sub-rectangle is carved out of m_texture_uv by dividing the border pixels by the full texture
 * size. Rows are drawn top, middle, bottom, and each row's center strip is tiled horizontally
 * instead of stretched when horizontal_tiling is set. cloneMe builds a new instance from the
 * layout and border fields.
 */
using UnityEngine;
using SimpleGraphics;


namespace UGUI
{
/// <summary>
/// Represents a graphic built by up to 9 executions of DrawTextureWithTexCoords, that support texture
/// 3x3 border cutting.
/// </summary>
public class UGUI_DisplayElement3x3Bitmap : UGUI_DisplayElementResizableBitmap
{
	
	public bool do_debug = false;
	
	#region Border width
	/// <summary>
	/// Element pixel width, at left side , that will not be stretched.
	/// </summary>
	public float const_left;
	
	/// <summary>
	/// Element pixel width, at right side , that will not be stretched.
	/// </summary>
	public float const_right;	
	#endregion Border width
	
	#region Border height
	/// <summary>
	/// Element pixel height, at top side , that will not be stretched.
	/// </summary>
	public float const_top;
	
	/// <summary>
	/// Element pixel height, at top bottom , that will not be stretched.
	/// </summary>
	public float const_bottom;
	#endregion Border height
	
	
	/// <summary>
	/// Paint element taking texture uv coordinates into account.
	/// </summary>	
public override 
void paint(Rect window_rectangle, bool down = false)
{
			// Without a texture there is nothing to cut, so the call logs the element rectangle
			// and draws nothing.
			if (null == m_texture)
			{
				Log.Info("painting null bitmap: " + m_rectangle);
				return;
			}
	
			// Placement and size come from the base class, and every piece below is measured from
			// this rectangle.
			Rect paint_rect = calculatePaintRectangle(window_rectangle);
	
			// A pressed element is offset by the base class shift amounts, so all nine pieces move
			// together.
			if (down)
			{
				paint_rect.x += m_shift_down_h;
				paint_rect.y += m_shift_down_v;
			}
	
			// These give the screen space left for the stretchable column and row. For example, a
			// 120x40 rectangle with 16-pixel borders on every side gives middleH 88 and middleV 8.
			// When the borders add up to more than the rectangle, these values go to zero or below
			// and the center pieces are skipped. The corners are still drawn at full border size
			// and can overlap.
			float middleH = paint_rect.width-(const_left+const_right);
			float middleV = paint_rect.height-(const_top+const_bottom);
	
	
			// Border sizes are pixels of the whole texture, so they become uv fractions by
			// dividing by these sizes, even when m_texture_uv covers only part of the texture.
			float texture_width = m_texture.width;
			float texture_height = m_texture.height;
	
			Rect uv;
	
			#region Paint rectangles from top to bottom
			// Unity uv space grows upward while GUI rectangles grow downward. So the top row on
			// screen samples the top of the uv rectangle, with v starting at uv.y + uv.height
			// minus the border fraction.
			if (const_top>0)
			{
				#region Paint rectangle in top left corner
				if (const_left>0)
				{
					Rect element_rect = new Rect(paint_rect.x,
					                             paint_rect.y,
					                             const_left,
					                             const_top);
					// For example, a 64x64 texture with a full uv rectangle and const_top 16 gives
					// v from 0.75 with height 0.25, the top quarter of the image.
					uv = new Rect(m_texture_uv.x,
					              m_texture_uv.y + m_texture_uv.height - const_top/texture_height,
					              const_left/texture_width,
					              const_top/texture_height);
					GUI.DrawTextureWithTexCoords (element_rect, m_texture, uv,true);
				}
				#endregion Paint rectangle in top left corner
				
				#region Paint rectangle in top to right corner
				// The top-right corner is anchored to the rectangle's right edge, so it keeps its
				// place as the width changes.
				if (const_right>0)
				{
					Rect element_rect = new Rect(paint_rect.x + paint_rect.width - const_right,
					                             paint_rect.y,
					                             const_right,
					                             const_top);
					// The right column starts one border fraction left of the uv rectangle's right
					// edge, mirroring the left corner.
					uv = new Rect(m_texture_uv.x + m_texture_uv.width - const_right / texture_width,
					              m_texture_uv.y + m_texture_uv.height - const_top/texture_height,
					              const_right/texture_width,
					              const_top/texture_height);
					GUI.DrawTextureWithTexCoords (element_rect, m_texture, uv,true);
				}
				#endregion Paint rectangle in top to right corner
			
				#region Paint rectangle in top center
				// The top strip spans the width between the two corners and keeps const_top as its
				// height. It is drawn only when that width is positive.
				if (middleH>0)
				{
					Rect element_rect = new Rect(paint_rect.x + const_left,
					                             paint_rect.y,
					                             paint_rect.width - (const_left+const_right),
					                             const_top);
					// The strip's uv width is what remains after removing both border fractions.
					// With a 64-wide texture, a full uv rectangle and 16-pixel sides, it is 0.5.
					uv = new Rect(m_texture_uv.x + const_left/texture_width,
					              m_texture_uv.y + m_texture_uv.height - const_top/texture_height,
					              m_texture_uv.width - (const_left+const_right)/texture_width,
					              const_top/texture_height);
					// Tiling repeats the source strip at its native pixel width instead of
					// stretching it. The uv.width > 0 test keeps the loop below from stepping by
					// zero.
					if (horizontal_tiling && uv.width > 0)
					{
						// This is the on-screen width of one unscaled tile, in pixels: 64 * 0.5 =
						// 32 in the running example.
						float middleHTileWidth = m_texture.width * uv.width;
	
						float horizontalPos = element_rect.x;
						float horizontalLen = element_rect.xMax - element_rect.x;
						// Whole tiles are laid left to right until less than one tile remains.
						// With middleH 88 and 32-pixel tiles, this draws two full tiles at offsets
						// 0 and 32, then a 24-pixel remainder.
						while(horizontalLen>0)
						{
							if (horizontalLen>=middleHTileWidth)
							{
								Rect element_rect_local = new Rect(horizontalPos,
									element_rect.y,
									middleHTileWidth,
									element_rect.height);
								GUI.DrawTextureWithTexCoords (
									element_rect_local, 
									m_texture, 
									uv,
									true);
								horizontalPos += middleHTileWidth;
								horizontalLen -= middleHTileWidth;
							}
							else
							{
								Rect element_rect_local = new Rect(horizontalPos,
									element_rect.y,
									horizontalLen,
									element_rect.height);
								
								// The last tile is cropped, not squeezed. Its uv keeps the left
								// edge and shrinks the width to the remaining pixels over the
								// texture width, 24/64 = 0.375.
								Rect uv_local = new Rect(
									uv.x,
									uv.y,
									horizontalLen/m_texture.width,
									uv.height);
								
								
								GUI.DrawTextureWithTexCoords (
									element_rect_local, 
									m_texture, 
									uv_local,
									true);
								horizontalPos += horizontalLen;
								horizontalLen = 0;
							}
						}
						
					}
					else
					{
						// Without tiling, one draw stretches the strip across the whole middle
						// width.
						GUI.DrawTextureWithTexCoords (element_rect, m_texture, uv, true);
					}
				}
				#endregion Paint rectangle in top center
				
				
				
			}
			#endregion Paint rectangles from top to bottom
	
			#region Paint rectangles from middle to bottom
	
			#region Paint rectangles from left to right
			// The middle row exists only when the top and bottom borders leave vertical room. All
			// of its pieces stretch vertically to middleV.
			if (middleV>0)
			{
				#region Paint rectangle in left of middle line
				if (const_left > 0)
				{
					Rect element_rect = new Rect(paint_rect.x,
					                             paint_rect.y + const_top,
					                             const_left,
					                             middleV);
					// Middle-row v starts just above the bottom border's fraction and spans the uv
					// height minus both border fractions.
					uv = new Rect(m_texture_uv.x,
					                   m_texture_uv.y + const_bottom/texture_height,
					                   const_left/texture_width,
					                   m_texture_uv.height - (const_bottom+const_top)/texture_height);
					GUI.DrawTextureWithTexCoords (element_rect, m_texture, uv,true);
				}
				#endregion Paint rectangle in left of middle line

				#region Paint rectangle in center of middle line
				// The center cell is the only piece stretched both ways, to middleH by middleV.
				if (middleH>0)
				{
					Rect element_rect = new Rect(paint_rect.x + const_left,
						paint_rect.y + const_top,
						middleH,
						middleV);
					uv = new Rect(m_texture_uv.x + const_left/texture_width,
						m_texture_uv.y + const_bottom/texture_height,
						m_texture_uv.width - (const_left+const_right)/texture_width,
						m_texture_uv.height - (const_bottom+const_top)/texture_height);
					// This uses the same horizontal tiling as the top strip, and each tile still
					// stretches vertically to middleV.
					if (horizontal_tiling && uv.width > 0)
					{
						float middleHTileWidth = m_texture.width*uv.width;
						
						float horizontalPos = element_rect.x;
						float horizontalLen = element_rect.xMax - element_rect.x;
						while(horizontalLen>0)
						{
							if (horizontalLen>=middleHTileWidth)
							{
								Rect element_rect_local = new Rect(horizontalPos,
									element_rect.y,
									middleHTileWidth,
									element_rect.height);
								GUI.DrawTextureWithTexCoords (
									element_rect_local, 
									m_texture, 
									uv,
									true);
								horizontalPos += middleHTileWidth;
								horizontalLen -= middleHTileWidth;
							}
							else
							{
								Rect element_rect_local = new Rect(horizontalPos,
									element_rect.y,
									horizontalLen,
									element_rect.height);
								
								Rect uv_local = new Rect(
									uv.x,
									uv.y,
									horizontalLen/m_texture.width,
									uv.height);
								
								GUI.DrawTextureWithTexCoords (
									element_rect_local, 
									m_texture, 
									uv_local,
									true);
								horizontalPos += horizontalLen;
								horizontalLen = 0;
							}
						}
						
					}
					else
					{
						GUI.DrawTextureWithTexCoords (element_rect, m_texture, uv, true);
					}
				}
				#endregion Paint rectangle in center of middle line

				#region Paint rectangle in right of middle line
				if (const_right > 0)
				{
					// const_left + middleH equals the rectangle width minus const_right, the same
					// x that the right corners use.
					Rect element_rect = new Rect(paint_rect.x + const_left + middleH,
					                             paint_rect.y + const_top,
					                             const_right,
					                             middleV);
					
					uv = new Rect(m_texture_uv.x + m_texture_uv.width - const_right / texture_width,
					                   m_texture_uv.y + const_bottom/texture_height,
					                   const_right/texture_width,
					                   m_texture_uv.height - (const_bottom+const_top)/texture_height);
					GUI.DrawTextureWithTexCoords (element_rect, m_texture, uv,true);
				}
				#endregion Paint rectangle in right of middle line

			}
	
			#endregion Paint rectangles from left to right
	
			#endregion Paint rectangles from middle to bottom
	
			#region Paint rectangles from bottom to top
			// The bottom row sits const_bottom pixels above the rectangle's bottom. It samples
			// from uv.y upward, the low end of Unity's uv space.
			if (const_bottom>0)
			{
				#region Paint rectangle in bottom left corner
				if (const_left>0)
				{
					Rect element_rect = new Rect(paint_rect.x,
					                             paint_rect.y + paint_rect.height - const_bottom,
					                             const_left,
					                             const_bottom);
					uv = new Rect(m_texture_uv.x,
					                   m_texture_uv.y,
					                   const_left/texture_width,
					                   const_bottom/texture_height);
					GUI.DrawTextureWithTexCoords (element_rect, m_texture, uv,true);
				}
				#endregion Paint rectangle in bottom left corner

				#region Paint rectangle in bottom center
				if (middleH>0)
				{
					Rect element_rect = new Rect(paint_rect.x + const_left,
					                             paint_rect.y + paint_rect.height - const_bottom,
					                             paint_rect.width - (const_left+const_right),
					                             const_bottom);
					
					uv = new Rect(m_texture_uv.x + const_left/texture_width,
					                   m_texture_uv.y,
					                   m_texture_uv.width - (const_left+const_right)/texture_width,
					                   const_bottom/texture_height);
					
					// The bottom strip is tiled exactly like the top and middle center strips.
					if (horizontal_tiling && uv.width > 0)
					{
						float middleHTileWidth = m_texture.width * uv.width;
						
						float horizontalPos = element_rect.x;
						float horizontalLen = element_rect.xMax - element_rect.x;
						while(horizontalLen>0)
						{
							if (horizontalLen>=middleHTileWidth)
							{
								Rect element_rect_local = new Rect(horizontalPos,
									element_rect.y,
									middleHTileWidth,
									element_rect.height);
								GUI.DrawTextureWithTexCoords (
									element_rect_local, 
									m_texture, 
									uv,
									true);
								horizontalPos += middleHTileWidth;
								horizontalLen -= middleHTileWidth;
							}
							else
							{
								Rect element_rect_local = new Rect(horizontalPos,
									element_rect.y,
									horizontalLen,
									element_rect.height);
								
								Rect uv_local = new Rect(
									uv.x,
									uv.y,
									horizontalLen/m_texture.width,
									uv.height);
								
								
								GUI.DrawTextureWithTexCoords (
									element_rect_local, 
									m_texture, 
									uv_local,
									true);
								horizontalPos += horizontalLen;
								horizontalLen = 0;
							}
						}
						
					}
					else
					{
						GUI.DrawTextureWithTexCoords (element_rect, m_texture, uv, true);
					}
				}
				#endregion Paint rectangle in bottom center

				#region Paint rectangle in bottom right corner
				if (const_right>0)
				{
					Rect element_rect = new Rect(paint_rect.x + paint_rect.width - const_right,
					                             paint_rect.y + paint_rect.height - const_bottom,
					                             const_right,
					                             const_bottom); 
					
					// The bottom-right corner combines the right column's u start with the bottom
					// row's v start.
					uv = new Rect(m_texture_uv.x + m_texture_uv.width - const_right / texture_width,
					                   m_texture_uv.y,
					                   const_right/texture_width,
					                   const_bottom/texture_height);
					GUI.DrawTextureWithTexCoords (element_rect, m_texture, uv,true);
				}
				#endregion Paint rectangle in bottom right corner
				
			}
			#endregion Paint rectangles from bottom to top
		}


		
	
	/// <summary>
	/// Clones this instance.
	/// Indispensable for non-monobehaviours so smart pointer could avoid duplications.
	/// By default, a shallow copy is made.
	/// </summary>
	/// <returns>The me.</returns>
public override 
UGUI_DisplayElement cloneMe()
{
	// The new instance carries the positioning rules, rectangle, icon_data and the four borders.
	// Fields not listed here start at their defaults in the copy.
	return new UGUI_DisplayElement3x3Bitmap()
	{
		m_width_mode = this.m_width_mode,
		m_height_mode = this.m_height_mode,
		m_rule_h = this.m_rule_h,
		m_rule_v = this.m_rule_v,
		m_rectangle = this.m_rectangle,
		icon_data = this.icon_data,
		do_debug = this.do_debug,
		const_left = this.const_left,
		const_right = this.const_right,
		const_top = this.const_top,
		const_bottom = this.const_bottom,
	};
}
	
}

} // end of namespace UGUI
