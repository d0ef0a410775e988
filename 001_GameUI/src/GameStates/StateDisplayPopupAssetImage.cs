/*
 * Shows a one-button popup whose header, text, button look and location sprite come from a
 * StartParameterDisplayPopupImageFromAsset. start builds a ViewPopupImageFromAsset from the
 * parameter, hide and unhide switch its visibility, and finish disposes it. Both the button and
 * Return pop the state, but only the button then calls gotoNext.
 */
using UnityEngine;
using UnityEngine.UI;
using Gui;
using Inbox;
using ClientConnection;
using Missions;
using Locations;
using SimpleStateMachine;

namespace GameStates
{
	public class StartParameterDisplayPopupImageFromAsset : StartParameter
	{
		/// <summary>
		/// The delegate takes no arguments and is called only after the popup has been popped.
		/// </summary>
		public delegate void OnPopupNext();
		
		public OnPopupNext gotoNext;
		
		public string header;
		public string label;
		public string gotoButtonLabel;
		
		/// <summary>
		/// The location sprite is a path inside an asset bundle rather than a loaded Sprite, unlike
		/// imageOnButton, and it is handed to the view unchanged.
		/// </summary>
		public PathInAssetBundle locationSprite;
		public Sprite imageOnButton;
		public Color textColorOnButton;
		public Color textShadowColor;
	}

	public class StateDisplayPopupImageFromAsset : LetsHuntState
	{
		StartParameterDisplayPopupImageFromAsset m_startParameter = null;

		Gui.ViewPopupImageFromAsset m_view = null;

		public StateDisplayPopupImageFromAsset() : base()
		{
			background = EGuiBackground.FALLBACK;
		}

		public override void start(StartParameter parameter)
		{
			base.start(parameter);

			// A parameter of another type gives null here, and createUI would then fail on its
			// first read.
			m_startParameter = parameter as StartParameterDisplayPopupImageFromAsset;

			createUI();
		}

		public override void finish()
		{
			destroyUI();
			base.finish();
		}

		public override void hide()
		{
			if (m_view != null)
				m_view.visible = false;
			base.hide();
		}

		public override void unhide()
		{
			if (m_view != null)
				m_view.visible = true;
			base.unhide();
		}

		private void destroyUI()
		{
			if (m_view != null)
			{
				m_view.dispose();
				// Clearing the field lets the null checks in hide and unhide skip a disposed view.
				m_view = null;
			}
		}

		private void createUI()
		{
			m_view = new ViewPopupImageFromAsset();
			m_view.title = m_startParameter.header;
			m_view.description = m_startParameter.label;
			m_view.textOnButton = m_startParameter.gotoButtonLabel;
			m_view.imageOnButton = m_startParameter.imageOnButton;
			m_view.textColorOnButton = m_startParameter.textColorOnButton;
			m_view.textShadowColor = m_startParameter.textShadowColor;
			m_view.locationSprite = m_startParameter.locationSprite;
			
			// The button is wired to onClickNext, so it closes the popup and then invokes gotoNext.
			m_view.addButtonListener(onClickNext);
		}
		
		protected override void onClickReturn()
		{
			// Return closes the popup without calling gotoNext.
			popCurrentState(false);
		}

		private void onClickNext()
		{
			// Pop first, then gotoNext, so the callback runs after this popup has left the stack.
			popCurrentState(false);

			if(m_startParameter.gotoNext != null){
				m_startParameter.gotoNext();
			} else {
				// A missing delegate is only logged; the popup is closed either way.
				Log.Warning("somehow displayPopupGoto is missing delegate!?!");	
			}
		}
	}
}
