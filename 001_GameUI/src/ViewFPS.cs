/*
 * Thin view over a text connector; setText and setColor write directly to the text component's
 * content and color.
 */
using Gui;

using UnityEngine;

public class ViewFPS : ViewBase<ViewConnectorFPS>
{
	public ViewFPS(string prefabPath, GuiUtils.SortLayer sortLayer = GuiUtils.SortLayer.MAIN, Transform parentTransform = null) : base(prefabPath, sortLayer, parentTransform)
	{
	}

	public void setText(string text)
	{
		connector.text.text = text;
	}

	public void setColor(Color color)
	{
		connector.text.color = color;
	}
}
