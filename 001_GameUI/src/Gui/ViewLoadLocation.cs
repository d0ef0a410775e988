/*
 * Drives the location loading screen: a random hint (image, header and text chosen by one shared
 * index), a progress bar and a tap-to-continue state. As loading advances, callers set progress
 * and tapToContinue, choose the splash text, and add or remove listeners on the tap button. While
 * tapToContinue is true, the tap prompt is shown and every loading animator is frozen.
 */
using UnityEngine;
using Gui;
using UnityEngine.Events;
using UnityEngine.UI;
using ClientConnection.EnumTypes;

namespace Gui
{
	public class ViewConnectorLoadLocation : ViewConnectorBase
	{
		public GameObject hintTextWrapper;
		public GameObject tapToContinueWrapper;
		public Text hintHeader;
		public Text hintText;
		public Image hintImage;
		public ImageProgress progress;
		public Button tapToContinueButton;
		public Sprite[] possibleHintImages;
		public Animator[] loadingAnimators;
		public AnimationEventCallback animationCallback321;
		public Text textSplashText;
	}
}

public class ViewLoadLocation : ViewBase<ViewConnectorLoadLocation>
{
	public enum ESplashText
	{
		TAP_TO_CONTINUE,
		WAIT_FOR_OTHER_PLAYER
	}

	private bool m_tapToContinue;
	private float m_progress;

	public ViewLoadLocation() : base("GUI/LoadLocation/LoadLocation", GuiUtils.SortLayer.MAIN, null)
	{
		updateTapToContinue();
		// One index picks both the sprite and the text keys, so there must be at least one sprite,
		// with a matching pair of texts for each index; index 2 uses the keys "splash.screen.2"
		// and "splash.screen.2.title".
		int index = UnityEngine.Random.Range(0, connector.possibleHintImages.Length);
		connector.hintText.text = Model.Common.GetText("splash.screen." + index);
		connector.hintHeader.text = " <color=#d85704>" + Model.Common.GetText("load.location.tip") + "</color> " + Model.Common.GetText("splash.screen." + index + ".title");
		connector.hintImage.sprite = connector.possibleHintImages[index];
		// m_progress is still 0 here, so the bar starts empty.
		connector.progress.progress = m_progress;
	}

	public bool tapToContinue
	{
		get
		{
			return m_tapToContinue;
		}
		set
		{
			// Setting the same value again does no work.
			if(m_tapToContinue != value)
			{
				m_tapToContinue = value;
				updateTapToContinue();
			}
		}
	}

	/// <summary>
	/// Any value other than TAP_TO_CONTINUE shows the wait-for-other-player text.
	/// </summary>
	public void setSplashText(ESplashText text)
	{
		if(text == ESplashText.TAP_TO_CONTINUE)
		{
			connector.textSplashText.text = Model.Common.GetText("splash.screen.tap.to.continue");//tap to continue
		}
		else
		{
			connector.textSplashText.text = Model.Common.GetText("splash.screen.wait.for.other.player");
		}
	}

	public float progress
	{
		get
		{
			return m_progress;
		}

		set
		{
			// Equal values are skipped, so the bar component is only touched on a change.
			if (m_progress != value)
			{
				m_progress = value;
				connector.progress.progress = value;
			}
		}
	}

	private void updateTapToContinue()
	{
		connector.tapToContinueWrapper.SetActive(m_tapToContinue);
		foreach(var anim in connector.loadingAnimators)
		{
			// Speed 0 pauses the animations while waiting for a tap; 1 plays them normally.
			anim.speed = m_tapToContinue ? 0 : 1;
		}
	}
	public void addTapToContinueListener(UnityAction listener)
	{
		connector.tapToContinueButton.onClick.AddListener(listener);
	}
	public void removeTapToContinueListener(UnityAction listener)
	{
		connector.tapToContinueButton.onClick.RemoveListener(listener);
	}
}
