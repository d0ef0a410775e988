/*
 * Injected prefab slots for one region's album page.
 */
using Gui;
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorPlayerRegionAlbum : ViewConnectorBase
    {
        public InjectPrefab[] animalSlots;
    }
}
