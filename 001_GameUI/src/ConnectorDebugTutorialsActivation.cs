/*
 * Holds the debug tutorial activation window's references: an injected selector prefab, an
 * activate button and a close button.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Connector for ViewDebugTutorialsActivation
/// </summary>
public class ConnectorDebugTutorialsActivation : Gui.ViewConnectorBase
{
    public InjectPrefab tutorialsParent;
    
    public Button activateButton;
    public Button closeButton;
}
