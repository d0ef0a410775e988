using UnityEngine;


namespace UGUI
{


/// <summary>
/// Represents a graphic built by a fixed rectangle in a bitmap, anchored to a rectangle given during painting.
/// Primarily designed to implement a non-stetchable rectangle visible portion of a bitmap
/// </summary>
public class UGUI_DisplayElementAnchoredBitmap 
: UGUI_DisplayElement
{
	/// <summary>
	/// An edge is an anchor on the target rectangle plus an offset. The offset is in pixels for the
	/// plain anchors and in percent of the window size for the Percent anchors.
	/// </summary>
	public struct Edge
	{
		public UGUI_Component.EPositioning positioning;
		public float offset;
		
		public Edge(UGUI_Component.EPositioning positioning, float offset)
		{
			this.positioning = positioning;
			this.offset = offset;
		}
	}
	
	public Texture texture;
	public Rect texels;
	/// <summary>
	/// The defaults map the texel rect onto the whole target rectangle.
	/// </summary>
	public Edge leftEdge = new Edge
								{
									positioning = UGUI_Component.EPositioning.eLeft,
									offset = 0f
								};
	public Edge rightEdge = new Edge
										{
											positioning = UGUI_Component.EPositioning.eRight,
											offset = 0f
										};
	public Edge topEdge = new Edge
										{
											positioning = UGUI_Component.EPositioning.eTop,
											offset = 0f
										};
	public Edge bottomEdge = new Edge
										{
											positioning = UGUI_Component.EPositioning.eBottom,
											offset = 0f
										};
	/// <summary>
	/// Paint element in visible portion of a bitmap, anchored to a rectangle given during painting.
	/// </summary>	
public override 
void paint(Rect window_rectangle, bool down = false)
	{
		float x0 = calculateHEdge(window_rectangle, leftEdge);
		float x1 = calculateHEdge(window_rectangle, rightEdge);
		float y0 = calculateVEdge(window_rectangle, topEdge);
		float y1 = calculateVEdge(window_rectangle, bottomEdge);
		
		// texels are measured from the top-left of the texture, while UV y runs from the bottom.
		// For example, texels y 0, height 16 on a 64 px texture gives uv.y 0.75 and uv.height
		// 0.25.
		Rect uv = new Rect(texels.x/texture.width,
			1f - texels.yMax/texture.height,
			texels.width/texture.width,
			texels.height/texture.height
			);
		// The width or height comes out negative when the edges cross, for example on a window
		// smaller than the borders.
		GUI.DrawTextureWithTexCoords(new Rect(x0, y0, x1 - x0, y1 - y0), texture, uv, true);
	}
	
	/// <summary>
	/// Calculates the horizontal edge.
	/// </summary>
	/// <returns>The h edge.</returns>
	/// <param name="window">Window.</param>
	/// <param name="edge">Edge.</param>
	private float calculateHEdge(Rect window, Edge edge)
	{
		switch (edge.positioning)
		{
			case UGUI_Component.EPositioning.eAbsolute:
			case UGUI_Component.EPositioning.eLeft:
				return window.x + edge.offset;
			case UGUI_Component.EPositioning.eRight:
				return window.xMax + edge.offset;
			case UGUI_Component.EPositioning.eCenter:
				return window.center.x + edge.offset;
			case UGUI_Component.EPositioning.ePercentLeft:
				// The offset is a percentage: 25 on a 200 px wide window moves the edge 50 px
				// right.
				return window.x + edge.offset*window.width*0.01f;
			case UGUI_Component.EPositioning.ePercentRight:
				return window.xMax + edge.offset*window.width*0.01f;
			case UGUI_Component.EPositioning.ePercentCenter:
				return window.center.x + edge.offset*window.width*0.01f;
			default:
				// Vertical-only anchors such as eTop fall back to the window's left edge, and the
				// offset is ignored.
				return window.x;
		}
	}

	/// <summary>
	/// Calculates the vertical edge.
	/// </summary>
	/// <returns>The v edge.</returns>
	/// <param name="window">Window.</param>
	/// <param name="edge">Edge.</param>
	private float calculateVEdge(Rect window, Edge edge)
	{
		switch (edge.positioning)
		{
			case UGUI_Component.EPositioning.eAbsolute:
			case UGUI_Component.EPositioning.eTop:
				return window.y + edge.offset;
			case UGUI_Component.EPositioning.eBottom:
				return window.yMax + edge.offset;
			case UGUI_Component.EPositioning.eCenter:
				return window.center.y + edge.offset;
			case UGUI_Component.EPositioning.ePercentTop:
				return window.y + edge.offset*window.height*0.01f;
			case UGUI_Component.EPositioning.ePercentBottom:
				return window.yMax + edge.offset*window.height*0.01f;
			case UGUI_Component.EPositioning.ePercentCenter:
				return window.center.y + edge.offset*window.height*0.01f;
			default:
				// Horizontal-only anchors such as eLeft fall back to the window's top edge, and
				// the offset is ignored.
				return window.y;
		}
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
		return new UGUI_DisplayElementAnchoredBitmap() 
		{ 
			m_rectangle = this.m_rectangle, 
			leftEdge = this.leftEdge,
			rightEdge = this.rightEdge,
			topEdge = this.topEdge,
			bottomEdge = this.bottomEdge,
			texels = this.texels,
			texture = this.texture
		};
	}
	
}

} // end of namespace UGUI
