/*
 * Injected prefab slots for the profile's licence cards.
 */
using UnityEngine;

namespace Gui
{
    public class ViewConnectorProfileLicense : ViewConnectorBase
    {
        public InjectPrefab[] licenses;
    }
}
