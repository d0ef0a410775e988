/*
 * Inspector references for a debug quest selector: region, location and quest injection points,
 * plus activate and close buttons.
 */
using Gui;
using UnityEngine;
using UnityEngine.UI;

public class ViewConnectorDebugQuestSelector : ViewConnectorBase
{
	public InjectPrefab  regionsParent;
	public InjectPrefab  locationsParent;
	public InjectPrefab  questsParent;

	public Button        activateButton;
	public Button        closeButton;
}
