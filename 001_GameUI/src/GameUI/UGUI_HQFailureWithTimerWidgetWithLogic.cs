/*
 * Adds captions and click forwarding to the failure panel. Once the base class has built the
 * buttons, each click is passed to a public callback the owner may assign. While that callback is
 * null, the click is ignored.
 */
namespace GameUI
{
	using UGUI;
	using Model;
	using UnityEngine;
	
	// HQ Failed
	public class UGUI_HQFailureWithTimerWidgetWithLogic : UGUI_HQFailureWithTimerWidget
	{
		public UGUI_OnEvent onClickCancelCallback;
		public UGUI_OnEvent onClickHelperCallback;
		
		public UGUI_HQFailureWithTimerWidgetWithLogic()
		{
		}

		public override void createChildren()
		{
			// This call must come first, because m_skip_button and m_use_timer_button are created
			// there and are null before it.
			base.createChildren();
			
			this.m_skip_button.text = Model.Common.GetText("invasive.quest.failed.button.cancel", null);
			this.m_skip_button.addEventListener(UGUI.UGUI_Event.EType.eClick, new UGUI_OnEvent(onClickCancel));
			
			this.m_use_timer_button.text = Model.Common.GetText("quest.hunt.finished.use.timer.button", null);
			this.m_use_timer_button.addEventListener(UGUI.UGUI_Event.EType.eClick, new UGUI_OnEvent(onClickHelper));
		}
		
		private void onClickCancel(UGUI_Event ev)
		{
			if (this.onClickCancelCallback != null)
			{
				this.onClickCancelCallback(ev);
			}
		}
		
		private void onClickHelper(UGUI_Event ev)
		{
			if (this.onClickHelperCallback != null)
			{
				this.onClickHelperCallback(ev);
			}
		}
	}
}
