using UnityEngine;
using SimpleGraphics;


namespace UGUI
{
/// <summary>
/// Represents a graphic built by UnityEngine.Graphics.DrawTexture, textured fragment of a bitmap,
/// with a calculated size and position according to alignment flags during instanciation.
/// </summary>
public class UGUI_DisplayElementBitmap : UGUI_DisplayElement
{
	public UnityEngine.Texture m_texture;
	public Rect m_texture_uv;
	public UGUI_Component.EPositioning m_rule_h = UGUI_Component.EPositioning.eAbsolute;
	public UGUI_Component.EPositioning m_rule_v = UGUI_Component.EPositioning.eAbsolute;
	
	public SimpleGraphics.IconData icon_data
	{
		get { return new SimpleGraphics.IconData()
							{
								m_texture = this.m_texture as Texture2D,
								m_uv = this.m_texture_uv
							}; 
				}
		set { this.m_texture = value.m_texture; this.m_texture_uv = value.m_uv; } 
	}
	
	/// <summary>
	/// Paint element taking texture uv coordinates into account.
	/// </summary>	
public override 
void paint(Rect window_rectangle, bool down = false)
	{
		if (null == m_texture)
		{
			Log.Info("painting null bitmap: " + m_rectangle);
		}
		// Only the element's own size is used. The window supplies the origin, and m_rectangle.x
		// and y act as offsets added by the alignment rules below.
		Rect paint_rect = new Rect(window_rectangle.x, window_rectangle.y, m_rectangle.width, m_rectangle.height);
	
		if (down)
		{
			paint_rect.x += m_shift_down_h;
			paint_rect.y += m_shift_down_v;
		}
		
	    switch(m_rule_h)
		{
			case UGUI_Component.EPositioning.eCenter:
				// Centres the element in the window and then applies its own offset. For example,
				// a 200 px window with a 50 px element puts it 75 px in.
				paint_rect.x += m_rectangle.x + (window_rectangle.width - m_rectangle.width)*0.5f;
				break;
			case UGUI_Component.EPositioning.eRight:
			// eBottom is accepted as a synonym for right alignment, so a single value works on
			// either axis.
			case UGUI_Component.EPositioning.eBottom:
				paint_rect.x += m_rectangle.x + window_rectangle.width - m_rectangle.width;
				break;
			case UGUI_Component.EPositioning.eLeft:
			default:
				paint_rect.x += m_rectangle.x;
				break;
		}
		
	    switch(m_rule_v)
		{
			case UGUI_Component.EPositioning.eCenter:
				paint_rect.y += m_rectangle.y + (window_rectangle.height - m_rectangle.height)*0.5f;
				break;
			case UGUI_Component.EPositioning.eRight:
			// eRight is likewise accepted as bottom alignment on this axis.
			case UGUI_Component.EPositioning.eBottom:
				paint_rect.y += m_rectangle.y + window_rectangle.height - m_rectangle.height;
				break;
			case UGUI_Component.EPositioning.eLeft:
			default:
				paint_rect.y += m_rectangle.y;
				break;
		}
		GUI.DrawTextureWithTexCoords(paint_rect, m_texture, m_texture_uv, true);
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
		return new UGUI_DisplayElementBitmap() 
		{ 
			m_rule_h = this.m_rule_h,
			m_rule_v = this.m_rule_v,
			m_rectangle = this.m_rectangle,
			icon_data = this.icon_data
		};
	}
	
}
	
}
