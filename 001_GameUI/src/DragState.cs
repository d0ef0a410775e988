/*
 * Tracks whether a left-button drag is in progress on a ScrollRect object and keeps the latest
 * pointer event; events from other buttons are ignored and change nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(ScrollRect))]
public class DragState : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
	public bool isDragging;
	public PointerEventData pointerData;
	public virtual void OnBeginDrag(PointerEventData eventData)
	{
		if(eventData.button != PointerEventData.InputButton.Left)
			return;

		pointerData = eventData;
		isDragging = true;
	}

	public virtual void OnEndDrag(PointerEventData eventData)
	{
		if(eventData.button != PointerEventData.InputButton.Left)
			return;

		// The end event is kept too, so pointerData describes where the last drag stopped.
		pointerData = eventData;
		isDragging = false;
	}

	public virtual void OnDrag(PointerEventData eventData)
	{
		if(eventData.button != PointerEventData.InputButton.Left)
			return;

		pointerData = eventData;
	}
}
