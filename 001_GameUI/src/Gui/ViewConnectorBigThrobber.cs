/*
 * Connector for the big throbber view; it adds no fields to ViewConnectorBase.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorBigThrobber : ViewConnectorBase
    {
    }


}
