using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Hands a click on its object to m_clickActionListener with the pointer's screen position.
/// </summary>
public class SimpleClickHandler : MonoBehaviour, IPointerClickHandler
{
	public delegate void OnClickAction(Vector2 position);

	public OnClickAction m_clickActionListener;

	public void OnPointerClick(PointerEventData eventData)
	{
		if (m_clickActionListener != null)
		{
			m_clickActionListener.Invoke(eventData.position);
		}
	}
}
