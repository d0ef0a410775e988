/*
 * Holds the button and texts of one weapon-buy control.
 */
using UnityEngine;
using UnityEngine.UI;
using Gui;

public class ConnectorBuyWeapon : ViewConnectorBase
{
	public Button button;
	public Text text;
	public Text textAmountOld;
	public Text textAmountNew;
}
