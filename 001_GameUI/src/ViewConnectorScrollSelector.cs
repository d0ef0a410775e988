/*
 * Inspector references for a scroll selector: the entries' content object and a label.
 */
using Gui;
using UnityEngine;
using UnityEngine.UI;

public class ViewConnectorScrollSelector : ViewConnectorBase
{
    public GameObject    content;
    public Text          label;
}
