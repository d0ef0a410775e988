/*
 * Base for one row in a scroll selector: it builds its view from a prefab path, and the owning
 * list can set the row's sibling index and read its connector.
 */
using UnityEngine;

namespace Gui
{
    public class BaseViewScrollSelectorEntry <T> : ViewBase<T> where T : ViewConnectorBase
    {
        public BaseViewScrollSelectorEntry(string prefabPath, GuiUtils.SortLayer sortLayer = GuiUtils.SortLayer.MAIN, Transform parentTransform = null) : base(prefabPath, sortLayer, parentTransform)
        {
        }

        public void setSiblingIndex(int index)
        {
            connector.transform.SetSiblingIndex(index);
        }

        public T getConnector() { return connector; }
    }
}
