/*
 * Forwards Unity pointer-down events on this object to the handler assigned to onPointerDownEvent,
 * and ignores them when none is assigned.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CapturePointerDown : MonoBehaviour, IPointerDownHandler {

	public OnPointerDownEvent onPointerDownEvent;

	#region IPointerDownHandler implementation
	public void OnPointerDown(PointerEventData eventData) {
		if (onPointerDownEvent != null) {
			onPointerDownEvent(eventData);
		}
	}
	#endregion

	public delegate void OnPointerDownEvent(PointerEventData eventData);
}
