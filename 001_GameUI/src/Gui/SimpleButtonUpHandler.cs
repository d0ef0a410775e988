using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Hands a pointer release on its object to m_upActionListener with the pointer's screen position.
/// </summary>
public class SimpleButtonUpHandler : MonoBehaviour, IPointerUpHandler
{
	public delegate void OnUpAction(Vector2 position);

	public OnUpAction m_upActionListener;

	public void OnPointerUp(PointerEventData eventData)
	{
		if (m_upActionListener != null)
		{
			m_upActionListener.Invoke(eventData.position);
		}
	}
}
