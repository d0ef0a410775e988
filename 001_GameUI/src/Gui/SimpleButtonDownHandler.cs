using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Hands a pointer press on its object to m_downActionListener with the pointer's screen position.
/// </summary>
public class SimpleButtonDownHandler : MonoBehaviour, IPointerDownHandler
{
	public delegate void OnDownAction(Vector2 position);

	public OnDownAction m_downActionListener;

	public void OnPointerDown(PointerEventData eventData)
	{
		if (m_downActionListener != null)
		{
			m_downActionListener.Invoke(eventData.position);
		}
	}
}
