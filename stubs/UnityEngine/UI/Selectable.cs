// The engine's stand-in: Selectable (interactable, colour tint states) and Button, whose onClick invokes its listeners.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[Serializable]
	public struct ColorBlock
	{
		public Color normalColor, highlightedColor, pressedColor, disabledColor;
		public float colorMultiplier, fadeDuration;
		public static ColorBlock defaultColorBlock { get { return new ColorBlock { normalColor = Color.white, highlightedColor = Color.white, pressedColor = Color.white, disabledColor = new Color(0.8f, 0.8f, 0.8f, 0.5f), colorMultiplier = 1f, fadeDuration = 0.1f }; } }
	}

	// It takes the press of a pointer, so that the click lands on it rather than on what holds it.
	public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler
	{
		public enum Transition { None, ColorTint, SpriteSwap, Animation }
		protected enum SelectionState { Normal, Highlighted, Pressed, Disabled }

		[SerializeField] bool m_Interactable = true;
		[SerializeField] Transition m_Transition = Transition.ColorTint;
		[SerializeField] ColorBlock m_Colors = ColorBlock.defaultColorBlock;
		[SerializeField] Graphic m_TargetGraphic;

		public bool interactable
		{
			get { return m_Interactable; }
			set { if (m_Interactable == value) return; m_Interactable = value; DoStateTransition(value ? SelectionState.Normal : SelectionState.Disabled, false); }
		}
		public Transition transition { get { return m_Transition; } set { m_Transition = value; } }
		public ColorBlock colors { get { return m_Colors; } set { m_Colors = value; } }
		// A placeholder prefab's selectable tints its own blank Image, as a prefab's button does.
		public Image image
		{
			get { if (m_TargetGraphic == null && gameObject.m_Placeholder) m_TargetGraphic = GetComponent<Image>(); return m_TargetGraphic as Image; }
			set { m_TargetGraphic = value; }
		}
		public Animator animator { get { return GetComponent<Animator>(); } }


		public virtual void OnPointerDown(PointerEventData eventData)
		{
			if (IsActive() && interactable) DoStateTransition(SelectionState.Pressed, false);
		}
		public virtual void OnPointerUp(PointerEventData eventData)
		{
			if (IsActive() && interactable) DoStateTransition(SelectionState.Normal, false);
		}

		// The colour tint of the target graphic for a state; nothing draws, so it is set at once.
		protected virtual void DoStateTransition(SelectionState state, bool instant)
		{
			if (m_Transition != Transition.ColorTint || m_TargetGraphic == null) return;
			Color c = state == SelectionState.Disabled ? m_Colors.disabledColor : state == SelectionState.Pressed ? m_Colors.pressedColor : state == SelectionState.Highlighted ? m_Colors.highlightedColor : m_Colors.normalColor;
			m_TargetGraphic.CrossFadeColor(c * m_Colors.colorMultiplier, instant ? 0f : m_Colors.fadeDuration, true, true);
		}
	}

	public class Button : Selectable, IPointerClickHandler
	{
		[Serializable] public class ButtonClickedEvent : UnityEvent { }
		ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
		public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left || !IsActive() || !interactable) return;
			m_OnClick.Invoke();
		}
	}
}
