/*
 * Inspector references for a log viewer: content and scroll view objects, plus buttons for bundle,
 * socket, HTTP and all traffic, begin, end and clear.
 */
using UnityEngine;
using UnityEngine.UI;

using Gui;

#pragma warning disable 1591

public class ViewConnectorLogger : ViewConnectorBase
{
    public GameObject   content;
    public GameObject   scrollView;
    public Button       bundlesTrafficButton;
    public Button       socketTrafficButton;
    public Button       httpTrafficButton;
    public Button       allTrafficButton;
    public Button       beginButton;
    public Button       endButton;
    public Button       clearButton;
}
