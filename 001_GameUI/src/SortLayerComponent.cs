using UnityEngine;

/// <summary>
/// The sort layer a GUI object was made with; GuiUtils orders the siblings under the canvas by it.
/// </summary>
public class SortLayerComponent : MonoBehaviour
{
	public GuiUtils.SortLayer sortLayer = GuiUtils.SortLayer.MAIN;
}
