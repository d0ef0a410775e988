using UnityEngine;
using SimpleGraphics;


namespace UGUI
{
/// <summary>
/// Represents a graphic built by  simple rectangle box.
/// </summary>
public class UGUI_DisplayElementRectangle : UGUI_DisplayElement
{
	/// <summary>
	/// Paint element.
	/// </summary>	
public override 
void paint(Rect window_rectangle, bool down = false)
	{
		// The box always fills the whole given rectangle. down and m_rectangle are not used.
		GUI.Box (window_rectangle, string.Empty);
	}
	
}

} // end of namespace UGUI
