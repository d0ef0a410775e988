/*
 * Builds a pair of mirrored arrow buttons from one set of textures. The factory loads the up,
 * down, hover and disabled images from a path prefix plus fixed suffixes, and gives each button
 * one bitmap element per state. The next button reuses the same four images with a horizontal UV
 * flip, so only one direction of art is needed. Both buttons take their size from the up image.
 */
using SimpleGraphics;
using UGUI;
using UnityEngine;

public class ArrowGUI : UGUI_SoundButton
{
	private int m_constantWidth;

	/// <summary>
	/// Private, so instances only come from CreateArrowsButtons, which fills in the size, name and
	/// state bitmaps.
	/// </summary>
	private ArrowGUI()
	{
	}

	/// <summary>
	/// Set once in the factory to the up texture width, the same value given to width there;
	/// nothing in this class changes it afterwards.
	/// </summary>
	public int ConstantWidth 
	{ 
		get
		{
			return m_constantWidth;
		}
	}

	public static void CreateArrowsButtons(string pathPrefix, out ArrowGUI previous, out ArrowGUI next)
	{
		IconData upIcon = UGUI_Manager.layout_manager.m_textures_manager.get(pathPrefix);
		IconData downIcon = UGUI_Manager.layout_manager.m_textures_manager.get(pathPrefix + "_down");
		IconData overIcon = UGUI_Manager.layout_manager.m_textures_manager.get(pathPrefix + "_hover");
		IconData disabledIcon = UGUI_Manager.layout_manager.m_textures_manager.get(pathPrefix + "_disabled");

		// Previous
		previous = new ArrowGUI();
		previous.m_name = "ArrowGUI.CreateArrowsButtons.previous";
		previous.width = upIcon.m_texture.width;
		previous.height = upIcon.m_texture.height;
        previous.m_constantWidth = upIcon.m_texture.width;
		previous.addDisplayElement(new DisplayElementResizableBitmapGUI(upIcon) { m_state = UGUI_Component.state_up }, false);
		previous.addDisplayElement(new DisplayElementResizableBitmapGUI(downIcon) { m_state = UGUI_Component.state_down }, false);
		previous.addDisplayElement(new DisplayElementResizableBitmapGUI(overIcon) { m_state = UGUI_Component.state_over }, false);
		previous.addDisplayElement(new DisplayElementResizableBitmapGUI(disabledIcon) { m_state = UGUI_Component.state_disabled }, false);

		// Next
		next = new ArrowGUI();
		next.m_name = "ArrowGUI.CreateArrowsButtons.next";
		next.width = upIcon.m_texture.width;
		next.height = upIcon.m_texture.height;
        next.m_constantWidth = upIcon.m_texture.width;
		// The same four textures as the previous button, mirrored through the UV rectangle instead
		// of separate art.
		next.addDisplayElement(new DisplayElementResizableBitmapGUI(upIcon) { m_state = UGUI_Component.state_up, m_texture_uv = IconData.RECT_FLIP_HORIZONTAL }, false);
		next.addDisplayElement(new DisplayElementResizableBitmapGUI(downIcon) { m_state = UGUI_Component.state_down, m_texture_uv = IconData.RECT_FLIP_HORIZONTAL }, false);
		next.addDisplayElement(new DisplayElementResizableBitmapGUI(overIcon) { m_state = UGUI_Component.state_over, m_texture_uv = IconData.RECT_FLIP_HORIZONTAL }, false);
		next.addDisplayElement(new DisplayElementResizableBitmapGUI(disabledIcon) { m_state = UGUI_Component.state_disabled, m_texture_uv = IconData.RECT_FLIP_HORIZONTAL }, false);
	}
}
