/*
 * Shared tooltip connector. It holds four edge pieces that the tooltip views switch on by
 * placement, the body they anchor, and a callback that is run on a pointer click when it is set.
 */
#region

using System;
using UnityEngine;
using UnityEngine.EventSystems;

#endregion

namespace Gui
{
    public class ViewConnectorTooltipBase : ViewConnectorBase, IPointerClickHandler
    {
        public GameObject top;
        public GameObject bottom;
        public GameObject left;
        public GameObject right;
        public GameObject body;

        public Action clickAction;

        public void OnPointerClick(PointerEventData eventData)
        {
            if (clickAction != null)
            {
                clickAction();
            }
        }
    }
}
