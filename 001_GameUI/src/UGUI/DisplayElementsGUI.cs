using UnityEngine;
using SimpleGraphics;


namespace UGUI
{
/// <summary>
/// A bitmap drawn at m_rectangle, built straight from its icon.
/// </summary>
public class DisplayElementBitmapGUI : UGUI_DisplayElementBitmap
{
	public DisplayElementBitmapGUI(IconData icon)
	{
		icon_data = icon;
	}
}

/// <summary>
/// A bitmap stretched over the whole component, built straight from its icon.
/// </summary>
public class DisplayElementResizableBitmapGUI : UGUI_DisplayElementResizableBitmap
{
	public DisplayElementResizableBitmapGUI(IconData icon)
	{
		icon_data = icon;
		m_width_mode = UGUI_Component.ESizeMode.ePercentage;
		m_height_mode = UGUI_Component.ESizeMode.ePercentage;
	}
}

/// <summary>
/// A 3x3-sliced bitmap over the whole component: corners of the given size keep their pixels,
/// the rest stretches.
/// </summary>
public class DisplayElement3x3BitmapGUI : UGUI_DisplayElement3x3Bitmap
{
	public DisplayElement3x3BitmapGUI(string texture_path, float corners)
		: this(UGUI_Manager.layout_manager.m_textures_manager.get(texture_path), corners)
	{
	}

	public DisplayElement3x3BitmapGUI(IconData icon, float corners)
	{
		icon_data = icon;
		m_width_mode = UGUI_Component.ESizeMode.ePercentage;
		m_height_mode = UGUI_Component.ESizeMode.ePercentage;
		const_left = corners;
		const_right = corners;
		const_top = corners;
		const_bottom = corners;
	}
}
}
