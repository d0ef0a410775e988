/*
 * Holds the region label, player name label and flag image for a view connector.
 */
using UnityEngine;
using UnityEngine.UI;
using Model;
namespace Gui
{
    public class ConnectorBuyLicense : ViewConnectorBase
    {
        public Text textRegion;
        public Text playerName;
        public Image flag;

    }
}
