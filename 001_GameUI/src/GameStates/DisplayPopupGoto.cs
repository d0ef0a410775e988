/*
 * A popup state configured entirely by StartParameterDisplayPopupGoto. start picks a complex or
 * simple view from popupType, fills in its title, description and button text, and hides the
 * fallback background. Pressing the button pops this state and then calls the supplied gotoNext
 * delegate, so the caller decides where to go next. The return action only pops.
 */
using GameStates;
using GameInput;
using UnityEngine;

namespace GameStates
{	
	public class StartParameterDisplayPopupGoto : SimpleStateMachine.StartParameter
	{
		public delegate void OnPopupGotoNext();
		public OnPopupGotoNext gotoNext;
		public string header;
		public string label;
		public string gotoButtonLabel;
		/// <summary>
		/// Selects the view class; createUI handles only COMPLEX and SIMPLE.
		/// </summary>
		public PopupType popupType;
		
		public StartParameterDisplayPopupGoto() { }
	}

	public class StateDisplayPopupGoto : LetsHuntState
	{
		private StartParameterDisplayPopupGoto m_startParameter;
		private Gui.IViewPopupGoTo m_view;

		public StateDisplayPopupGoto() { }

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);

			// Kept for the whole lifetime of the state because onClickNext reads gotoNext from it
			// after the pop.
			m_startParameter = (parameter as StartParameterDisplayPopupGoto);

			createUI();
			ViewFallbackBackground.get.showBackground(false);
		}

		public override void update()
		{
			base.update();
		}

		public override void finish()
		{
			destroyUI();
			base.finish();
		}

		public override void hide()
		{
			if (m_view != null) { m_view.visible = false; }
			base.hide();
		}

		public override void unhide()
		{
			if (m_view != null) { m_view.visible = true; }
			// The fallback background is hidden again on unhide, as it is in start.
			ViewFallbackBackground.get.showBackground(false);
			base.unhide();
		}

		private void destroyUI()
		{
			// The button listener is removed before the view is disposed.
			if (m_view != null) { m_view.removeButtonListener(onClickNext); m_view.dispose(); m_view = null; }
		}

		//
		// PRIVATE
		//
		private void createUI()
		{
			switch (m_startParameter.popupType)
			{
				case PopupType.COMPLEX:
				{
					m_view = new Gui.ViewPopupGoTo();
					break;
				}
				case PopupType.SIMPLE:
				{
					m_view = new Gui.ViewPopupGoToSimple();
					break;
				}
				default:
				{
					Log.Error("Unsupportded popup type!");
					break;
				}
			}

			m_view.title  = m_startParameter.header;
			m_view.description = m_startParameter.label;
			m_view.textOnButton = m_startParameter.gotoButtonLabel;
			m_view.addButtonListener(onClickNext);
		}

		private void onClickClose(UGUI.UGUI_Event ev)
		{
			ev.stop_propagation = true;
			onClickReturn();
		}

		//
		// Callbacks
		//
		protected override void onClickReturn()
		{
			popCurrentState();
		}

		private void onClickNext()
		{
			// The pop is requested before the delegate runs, so whatever gotoNext does happens
			// after this popup has asked to leave.
			popCurrentState();

			if (m_startParameter.gotoNext != null)
			{
				m_startParameter.gotoNext();
			}
			else
			{
				Log.Warning("somehow displayPopupGoto is missing delegate!?!");
			}
		}
	}
}
