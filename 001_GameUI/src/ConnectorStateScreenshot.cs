/*
 * Holds scene references for a screenshot state: the raw image and a preloader object.
 */
using Gui;
using UnityEngine;
using UnityEngine.UI;

public class ConnectorStateScreenshot : ViewConnectorBase {
	public RawImage image;
	public GameObject preloader;
}
