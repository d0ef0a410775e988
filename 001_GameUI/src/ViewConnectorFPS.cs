using Gui;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This is simple ViewFPS ViewConnector for Debug purposes,
/// which is not a part of full game - it is used only for our debugging
/// </summary>
public class ViewConnectorFPS : ViewConnectorBase
{
    public Text          text;
}
