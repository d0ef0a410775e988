/*
 * Extension helpers for UGUI widgets: a fixed header style for labels, time-driven fade-outs for
 * components and labels, and a close button pinned to a window's top-right corner. Each fade
 * helper recomputes visibility and alpha from the times passed in, so it has to be called every
 * frame while the fade runs.
 */
using UnityEngine;
using Model;
using UGUI;
using SimpleGraphics;
	
public static class GUIExtensions
{
    /// <summary>
    /// Sets a 16 pt font, text and shadow colours from hex strings, and a shadow one pixel below
    /// the text.
    /// </summary>
    public static void SetHeaderStyle(this UGUI_Label label)
    {
        label.font_size = 16;
        label.font_name = "Arial_Black";
        label.content_color = "2f1e15".HexToColor();
        label.shadow_color = "e3d563".HexToColor();
        label.shadow_offset = new Vector2(0, -1);
        label.show_text_shadow = true;
    }

	public static void FadeOutAlpha(this UGUI_Component component, double lifeTime, double? fadeStartTime, float fadeLength)
	{
		// The component stays visible only while a fade has started and has not yet ended; when
		// fadeStartTime is null it is hidden.
		component.visible = fadeStartTime != null && fadeStartTime + fadeLength >= lifeTime;
		if (component.visible)
		{
			// Linear fade: with start 10, length 2 and lifeTime 11 the alpha is 1 - 1/2 = 0.5.
			float alpha = 1.0f - (float)(lifeTime - fadeStartTime.Value) / fadeLength;
			component.color = new Color(component.color.r, component.color.g, component.color.b, alpha);
		}
	}

	/// <summary>
	/// Like FadeOutAlpha, but the label's text shadow fades too.
	/// </summary>
	public static void FadeOutTextAlpha(this UGUI_Label label, double lifeTime, double? fadeStartTime, float fadeLength)
	{
		label.visible = fadeStartTime != null && fadeStartTime + fadeLength >= lifeTime;
		if (label.visible)
		{
			float alpha = (float)(lifeTime - fadeStartTime.Value) / fadeLength;
			// Quadratic ease: at half the fade the fraction 0.5 squares to 0.25, giving alpha
			// 0.75, so the label stays brighter early on and drops faster near the end.
			alpha = 1.0f - alpha * alpha;
			label.color = new Color(label.color.r, label.color.g, label.color.b, alpha);
			label.shadow_color = new Color(label.shadow_color.r, label.shadow_color.g, label.shadow_color.b, alpha);
		}
	}

	/// <summary>
	/// Creates a button the size of the close icon and anchors it to the window's top-right corner.
	/// </summary>
	public static UGUI_Button addLightCloseButton(this UGUI_RelativeLayout window, int titleHeight)
	{

		var closeIcon = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/tooltip_close");
		// Centres the icon vertically in the title bar, plus one pixel; with titleHeight 30 and a
		// 16 px icon, padding is 7 + 1 = 8.
		var padding = (titleHeight - closeIcon.m_texture.height) / 2.0f + 1;
		
		UGUI_Button closeButton = new UGUI_Button();
		closeButton.width = closeIcon.m_texture.width;
		closeButton.height = closeIcon.m_texture.height;
		closeButton.m_name = "m_closeButton";
		// The button is added as a child before its layout rule is registered; the negative
		// h_param moves it in from the right edge.
		window.addChild(closeButton);
		window.addRule(closeButton, new UGUI_RelativeLayout.RuleDescription()
		{
			h_rule = UGUI_Component.EPositioning.eRight,
			v_rule = UGUI_Component.EPositioning.eTop,
			h_param = -padding,
			v_param = padding
		});

		var closeDisplayElement = new UGUI_DisplayElementResizableBitmap();
		closeDisplayElement.m_texture = closeIcon.m_texture;
		closeDisplayElement.m_texture_uv = closeIcon.m_uv;
		// Percentage size mode lets the bitmap follow the button's size.
		closeDisplayElement.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
		closeDisplayElement.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
		closeDisplayElement.m_rule_h = UGUI_Component.EPositioning.eRight;
		closeDisplayElement.m_rule_v = UGUI_Component.EPositioning.eTop;
		closeButton.addDisplayElement(closeDisplayElement, false);

		return closeButton;
	}
}
