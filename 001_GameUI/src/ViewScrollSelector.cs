/*
 * Keeps the entry buttons of a scroll selector and lets at most one be highlighted at a time.
 * Added buttons are ordered by insertion through their sibling index and wired so a click
 * highlights them and then calls the constructor's callback; clear disposes every button and
 * forgets the active one.
 */
using System.Collections.Generic;
using Gui;

public class ViewScrollSelector : ViewBase<ViewConnectorScrollSelector>
{
	private List<ViewEntryButton>        m_buttonsList = new List<ViewEntryButton>();

	private OnActiveButtonChangeCallback m_onActiveButtonChangeCallback;
	private ViewEntryButton              m_activeButton;

	public delegate void OnActiveButtonChangeCallback(ViewEntryButton active);

	public ViewScrollSelector(ViewConnectorScrollSelector vct, OnActiveButtonChangeCallback callback) : base(vct)
	{
		m_onActiveButtonChangeCallback = callback;
	}

	/// <summary>
	/// Activating a button while adding it does not call the callback; only clicks do.
	/// </summary>
	public void addButton(ViewEntryButton button, bool shouldBeActive = false)
	{
		button.addListener(onActiveButtonChange);
		button.setSiblingIndex(m_buttonsList.Count);
		m_buttonsList.Add(button);
		if (shouldBeActive)
		{
			setButtonActive(button);
		}
	}
	
	public void clear()
	{
		foreach (ViewEntryButton button  in m_buttonsList)
		{
			button.dispose();
		}
		m_buttonsList.Clear();
		m_activeButton = null;
	}

	private void onActiveButtonChange(ViewEntryButton clicked)
	{
		setButtonActive(clicked);
		m_onActiveButtonChangeCallback.Invoke(clicked);
	}

	/// <summary>
	/// The previous active button returns to its base color before the new one is highlighted;
	/// clicking the active button again leaves it active and still calls back.
	/// </summary>
	private void setButtonActive(ViewEntryButton button)
	{
		if (m_activeButton != null)
		{
			m_activeButton.setInactive();
		}
		m_activeButton = button;
		m_activeButton.setActive();
	}

	public UnityEngine.Transform getContentTransform()
	{
		return connector.content.transform;
	}
	
	public void setText(string text)
	{
		connector.label.text = text;
	}
}
