/*
 * Builds a location icon: a background bitmap sized to its texture, with a centred clickable icon
 * loaded from an asset bundle path.
 */
using UnityEngine;
using UGUI;
using GameUI;

public class LocationIconGUI : UGUI_RelativeLayout
{
    /// <summary>
    /// This static initializer runs no later than the first use of the class, so
    /// UGUI_Manager.layout_manager must already be set up by then.
    /// </summary>
    private static SimpleGraphics.IconData locationBg = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/animal_info_window/animal_info_location_bg");

	private PathInAssetBundle m_iconPath;
	private UGUI.UGUI_OnEvent m_clickCallback;

	public LocationIconGUI (PathInAssetBundle iconPath)
	{
		m_iconPath = iconPath;
		m_name = "LocationIconGUI";
		// Taken from the background texture, so the widget and the bitmap added in createChildren
		// are the same size.
		height = locationBg.m_texture.height;
		width = locationBg.m_texture.width;
	}

	public override void createChildren ()
	{
		base.createChildren ();
        
        addDisplayElement(new DisplayElementBitmapGUI(locationBg) { m_rectangle = new Rect (0, 0, locationBg.m_texture.width, locationBg.m_texture.height) }, false);

		UGUI_DelayedIcon iconInfo = new UGUI_DelayedIcon ();
		iconInfo.m_name = "LocationIconGUI.Location.IconInfo";
		iconInfo.path = m_iconPath;
		iconInfo.width_mode = ESizeMode.eWrap;
		iconInfo.height_mode = ESizeMode.eWrap;
		// Click generation and mouse opacity are set on the inner icon, not on this layout.
		iconInfo.generate_click = true;
		iconInfo.mouse_opaque = true;
		addChild (iconInfo);
		addRule (iconInfo, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter, h_param = 0, v_param = 0 });
	}
}
