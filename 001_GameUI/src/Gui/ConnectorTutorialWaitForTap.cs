/*
 * Catches a pointer click on its object and reports the click's screen position to an optional
 * listener. It can also pass the same click on to whatever lies above it in the hierarchy.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Gui
{
    /// <summary>
    /// Connector for ViewTutorialWaitForTap
    /// </summary>
	public class ConnectorTutorialWaitForTap : ViewConnectorBase, IPointerClickHandler
    {
		public delegate void OnClickAction(Vector2 position);

		public OnClickAction clickActionListener;
        
		public bool m_clickThrough;
	
		public void OnPointerClick(PointerEventData eventData)
		{
			if (clickActionListener != null)
            {
				clickActionListener.Invoke(eventData.position);
			}

            if (m_clickThrough)
            {
                // ExecuteHierarchy starts at the parent and walks upward to the first
                // IPointerClickHandler, so the click also reaches a handler above this catcher.
                // Click-through therefore needs this object to have a parent.
                ExecuteEvents.ExecuteHierarchy<IPointerClickHandler>(transform.parent.gameObject, eventData, ExecuteEvents.pointerClickHandler);
			}
		}
        
	}
}
