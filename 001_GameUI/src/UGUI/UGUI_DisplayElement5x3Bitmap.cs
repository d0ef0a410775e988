/*
 * Draws a bitmap cut into five columns and three rows, where a fixed-width middle column stays
 * centered between two stretchable halves. Rather than drawing directly, it keeps a list of
 * UGUI_DisplayElementAnchoredBitmap pieces. Each piece pairs a texel rectangle of the texture with
 * four edges anchored to the left, right, center, top or bottom of the rectangle passed to paint.
 * Setting the texture or a border size only raises m_dirty_size, and the next paint rebuilds the
 * list from the current values before painting every piece in order. Texel rectangles are in
 * pixels measured from the top of the texture, and the anchored pieces turn them into uv
 * coordinates.
 */
using System.Collections.Generic;
using UnityEngine;
using SimpleGraphics;


namespace UGUI
{
/// <summary>
/// Represents a graphic built by anchored bitmap elements, that support texture
/// 5x3 border cutting.
/// </summary>
public class UGUI_DisplayElement5x3Bitmap : UGUI_DisplayElement
{
	/// <summary>
	/// Only the texture travels through this property. The getter returns an empty uv Rect, and the
	/// setter ignores the incoming m_uv, since pieces take their texels from the border sizes.
	/// </summary>
	public SimpleGraphics.IconData icon_data
	{
		get { return new SimpleGraphics.IconData()
							{
								m_texture = this.texture,
								m_uv = new Rect(),
							}; 
				}
		set { this.texture = value.m_texture; } 
	}

	
	#region Border width
	private float m_const_left;
	/// <summary>
	/// Element pixel width, at left side , that will not be stretched.
	/// </summary>
	public float const_left
	{
		get { return m_const_left ; }
		set 
		{ 
			// Assigning the same value leaves the cached pieces alone, while any change marks them
			// for rebuild on the next paint.
			if (m_const_left != value) 
			{ 
				m_const_left = value; 
				m_dirty_size = true; 
			} 
		}
	}
	
	private float m_const_right;
	/// <summary>
	/// Element pixel width, at right side , that will not be stretched.
	/// </summary>
	public float const_right
	{
		get { return m_const_right ; }
		set 
		{ 
			if (m_const_right != value)
			{ 
				m_const_right = value; 
				m_dirty_size = true; 
			} 
		}
	}
	#endregion Border width
	
	#region Border height
	private float m_const_top;
	/// <summary>
	/// Element pixel height, at top side , that will not be stretched.
	/// </summary>
	public float const_top
	{
		get { return m_const_top ; }
		set 
		{ 
			if (m_const_top != value) 
			{ 
				m_const_top = value; 
				m_dirty_size = true; 
			} 
		}
	}
	
	private float m_const_bottom;
	/// <summary>
	/// Element pixel height, at top bottom , that will not be stretched.
	/// </summary>
	public float const_bottom
	{
		get { return m_const_bottom ; }
		set 
		{ 
			if (m_const_bottom != value) 
			{ 
				m_const_bottom = value; 
				m_dirty_size = true; 
			} 
		}
	}
	
	private float m_const_hmiddle;
	/// <summary>
	/// This is the width in texels of the middle column, which keeps its size and stays centered on
	/// the rectangle's horizontal center.
	/// </summary>
	public float const_hmiddle
	{
		get { return m_const_hmiddle ; }
		set 
		{ 
			if (m_const_hmiddle != value) 
			{ 
				m_const_hmiddle = value; 
				m_dirty_size = true; 
			} 
		}
	}


	#endregion Border height
	
	private Texture2D m_texture;
	public Texture2D texture
	{
		get { return m_texture; }
		// Unlike the border setters, this marks the pieces dirty even when the same texture is
		// assigned again.
		set { m_texture = value; m_dirty_size = true; }
	}
	
	/// <summary>
	/// This starts true so that the first paint with a texture builds the pieces.
	/// </summary>
	private bool m_dirty_size = true;
	
	/// <summary>
	/// The pieces are owned by this instance and rebuilt in place. Each holds the texture reference
	/// and edge offsets taken at build time.
	/// </summary>
	private List<UGUI_DisplayElementAnchoredBitmap> elements = new List<UGUI_DisplayElementAnchoredBitmap>();
	/// <summary>
	/// Paint element taking texture uv coordinates into account.
	/// </summary>	
public override 
void paint(Rect window_rectangle, bool down = false)
{
		// With no texture nothing is drawn and the dirty flag stays as it was, so the pieces are
		// built once a texture is painted.
		if (null != texture)
		{
			if (m_dirty_size)
			{
				// The flag is cleared here, since rebuildElements itself does not touch it.
				m_dirty_size = false;
				rebuildElements();
			}
			// Pieces paint in build order: top row, middle row, bottom row, each left to right.
			// All of them get the same window rectangle and resolve their own edges from it.
			for(int i =0;  i< elements.Count; ++i)
			{
				elements[i].paint(window_rectangle, down);
			}
		}
	}
	
	/// <summary>
	/// Builds the element bitmaps at appropriate positions.
	/// </summary>
	private void rebuildElements()
	{
		// Texel rectangles below use pixel units of the whole texture, so the full texture is the
		// source, with no uv sub-rectangle as in the 3x3 element.
		float width = texture.width;
		float height = texture.height;
		
		// These are the texels left for the two stretchable halves, which split them evenly. For
		// example, a 100-wide texture with left 10, right 10 and hmiddle 20 leaves 60, so each
		// half takes 30 texels. That puts the left half at x 10, the middle column at 40, the
		// right half at 60 and the right border at 90.
		float m_center_width = width - (const_left + const_right +  const_hmiddle);
		
		// Clearing first keeps repeated rebuilds from stacking pieces.
		elements.Clear();
		#region Top Elements
		// The top row is built only when there is a top border, and it has three pieces, not five.
		// Its center covers every texel between the side borders, the hmiddle columns included,
		// and stretches from const_left to const_right inside the rectangle.
		if (const_top > 0f)
		{
			#region Paint rectangle in top left corner
			if (const_left > 0)
			{
				elements.Add(new UGUI_DisplayElementAnchoredBitmap()
				{
					texture = this.texture,
					texels = new Rect(0, 0, const_left, const_top),
					leftEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eLeft, 0f),
					rightEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eLeft, const_left),
					topEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eTop, 0f),
					bottomEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eTop, const_top),
				});
			}
			#endregion Paint rectangle in top left corner
				
			#region Paint rectangle in top center
			{
				// This piece is added whenever the top row exists, even if the side borders leave
				// it no texels.
				elements.Add(new UGUI_DisplayElementAnchoredBitmap()
				{
					texture = this.texture,
					texels = new Rect(const_left, 0, width - (const_left + const_right), const_top),
					leftEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eLeft, const_left),
					rightEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eRight, -const_right),
					topEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eTop, 0f),
					bottomEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eTop, const_top),
				});
			}
			#endregion Paint rectangle in top center
						
			#region Paint rectangle in top right corner
			// Negative offsets from eRight count inward from the rectangle's right edge, so this
			// piece occupies the last const_right pixels.
			if (const_right > 0)
			{
				elements.Add(new UGUI_DisplayElementAnchoredBitmap()
				{
					texture = this.texture,
					texels = new Rect(width-const_right, 0, const_right, const_top),
					leftEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eRight, -const_right),
					rightEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eRight, 0f),
					topEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eTop, 0f),
					bottomEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eTop, const_top),
				});
			}
			#endregion Paint rectangle in top right corner
		}
		#endregion Top Elements
		
		#region Middle Row
			#region Paint rectangle in left of middle line
			// The middle row has no height check. Its texels cover the height minus both borders,
			// stretched from const_top below the top to const_bottom above the bottom.
			if (const_left > 0)
			{
				elements.Add(new UGUI_DisplayElementAnchoredBitmap()
				{
					texture = this.texture,
					texels = new Rect(0, const_top, const_left, height - (const_top + const_bottom)),
					leftEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eLeft, 0f),
					rightEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eLeft, const_left),
					topEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eTop, const_top),
					bottomEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eBottom, -const_bottom),
				});
			}
			#endregion Paint rectangle in left of middle line

			#region Paint left half of center of middle line
			// The left half runs from const_left to half the middle column's width left of center.
			// For example, with a window 300 wide at x 0 and the sizes above, it runs from 10 to
			// 140, so 30 texels stretch over 130 pixels.
			if (m_center_width > 0)
			{
				elements.Add(new UGUI_DisplayElementAnchoredBitmap()
				{
					texture = this.texture,
					texels = new Rect(const_left, const_top, m_center_width * 0.5f, height - (const_top + const_bottom)),
					leftEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eLeft, const_left),
					rightEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eCenter, -const_hmiddle*0.5f),
					topEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eTop, const_top),
					bottomEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eBottom, -const_bottom),
				});
			}
			#endregion Paint rectangle in center of middle line

			#region Paint horizontal middle line
			{
				// The middle column is added unconditionally and is anchored to the center on both
				// sides. It stays const_hmiddle pixels wide, 140 to 160 in the example, and a
				// const_hmiddle of 0 gives a zero-width piece.
				elements.Add(new UGUI_DisplayElementAnchoredBitmap()
				{
					texture = this.texture,
					texels = new Rect(const_left + m_center_width*0.5f, const_top, const_hmiddle, height - (const_top + const_bottom)),
					leftEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eCenter, -const_hmiddle*0.5f),
					rightEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eCenter, const_hmiddle*0.5f),
					topEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eTop, const_top),
					bottomEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eBottom, -const_bottom),
				});
			}
			#endregion Paint horizontal middle line

			#region Paint Right half of center of middle line
			// The right half mirrors the left, running from half the middle width right of center
			// to const_right before the right edge, 160 to 290 in the example.
			if (m_center_width > 0)
			{
				elements.Add(new UGUI_DisplayElementAnchoredBitmap()
				{
					texture = this.texture,
					texels = new Rect(const_left + m_center_width*0.5f + const_hmiddle, const_top, m_center_width * 0.5f, height - (const_top + const_bottom)),
					leftEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eCenter, const_hmiddle*0.5f),
					rightEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eRight, -const_right),
					topEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eTop, const_top),
					bottomEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eBottom, -const_bottom),
				});
			}
			#endregion Paint rectangle in center of middle line

			#region Paint rectangle in right of middle line
			if (const_right > 0)
			{
				elements.Add(new UGUI_DisplayElementAnchoredBitmap()
				{
					texture = this.texture,
					texels = new Rect(width - const_right, const_top, const_right, height - (const_top + const_bottom)),
					leftEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eRight, -const_right),
					rightEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eRight, 0f),
					topEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eTop, const_top),
					bottomEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eBottom, -const_bottom),
				});
			}
			#endregion Paint rectangle in right of middle line
		#endregion Middle Row
		#region Bottom Element
		// The bottom row repeats the middle row's five columns. Its texels start at height -
		// const_bottom because texel y counts from the top, and its edges hang from the
		// rectangle's bottom.
		if (const_bottom > 0f)
		{
			#region Bottom row, left part
			#region Paint rectangle in bottom left corner
			if (const_left > 0)
			{
				elements.Add(new UGUI_DisplayElementAnchoredBitmap()
				{
					texture = this.texture,
					texels = new Rect(0, height - const_bottom, const_left, const_bottom),
					leftEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eLeft, 0f),
					rightEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eLeft, const_left),
					topEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eBottom, -const_bottom),
					bottomEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eBottom, 0f),
				});
			}
			#endregion Paint rectangle in bottom left corner

			#region Paint rectangle in bottom left center
			if (m_center_width > 0)
			{
				elements.Add(new UGUI_DisplayElementAnchoredBitmap()
				{
					texture = this.texture,
					texels = new Rect(const_left, height - const_bottom, m_center_width * 0.5f, const_bottom),
					leftEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eLeft, const_left),
					rightEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eCenter, -const_hmiddle*0.5f),
					topEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eBottom, -const_bottom),
					bottomEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eBottom, 0f),
				});
			}
			#endregion Paint rectangle in bottom left center
			#endregion Bottom row, left part
			
			#region Bottom row, middle part
			#region Paint rectangle in bottom horizontal middle
			{
				// Like the middle row's center column, this piece is added even when const_hmiddle
				// is 0.
				elements.Add(new UGUI_DisplayElementAnchoredBitmap()
				{
					texture = this.texture,
					texels = new Rect(const_left + m_center_width*0.5f, height - const_bottom, const_hmiddle, const_bottom),
					leftEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eCenter, -const_hmiddle*0.5f),
					rightEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eCenter, const_hmiddle*0.5f),
					topEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eBottom, -const_bottom),
					bottomEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eBottom, 0f),
				});
			}
			#endregion Paint rectangle in bottom horizontal middle
			#endregion Bottom row, middle part
			
			#region Bottom row, right part
			#region Paint rectangle in bottom right center
			if (m_center_width > 0)
			{
				elements.Add(new UGUI_DisplayElementAnchoredBitmap()
				{
					texture = this.texture,
					texels = new Rect(const_left + m_center_width*0.5f + const_hmiddle, height - const_bottom, m_center_width * 0.5f, const_bottom),
					leftEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eCenter, const_hmiddle*0.5f),
					rightEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eRight, -const_right),
					topEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eBottom, -const_bottom),
					bottomEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eBottom, 0f),
				});
			}
			#endregion Paint rectangle in bottom right center
			#region Paint rectangle in bottom right corner
			if (const_right > 0)
			{
				elements.Add(new UGUI_DisplayElementAnchoredBitmap()
				{
					texture = this.texture,
					texels = new Rect(width - const_right, height - const_bottom, const_right, const_bottom),
					leftEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eRight, -const_right),
					rightEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eRight, 0f),
					topEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eBottom, -const_bottom),
					bottomEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eBottom, 0f),
				});
			}
			#endregion Paint rectangle in bottom right corner
			#endregion Bottom row, right part
			
		}
		#endregion Bottom Element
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
	// The sizes and texture go through the property setters, and the new instance has its own
	// empty list with m_dirty_size set. So the copy builds its own pieces on its first paint
	// rather than sharing this one's.
	UGUI_DisplayElement5x3Bitmap instance = new UGUI_DisplayElement5x3Bitmap()
	{
		m_state = this.m_state,
		texture = this.texture,
		const_left = this.const_left,
		const_right = this.const_right,
		const_top = this.const_top,
		const_bottom = this.const_bottom,
		const_hmiddle = this.const_hmiddle,
	};
	return instance;
}
	
}

} // end of namespace UGUI
