/*
 * Failure screen of a quest hunt, built on ViewQHFinishedBase. It supplies the failed title and
 * the Lost animation trigger, and nests the failed-finish info panel inside the base connector's
 * info wrapper. Clicks on the cancel and stoper buttons become UserAction values passed to the
 * callback.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewQHFail : ViewQHFinishedBase
	{
		public ViewQHFail.OnUserAction m_callbackOnUserAction;

		private ViewFinishInfoFail m_finishInfoFail;

		public ViewQHFail(ViewQHFail.OnUserAction userAction)
		{
			this.m_callbackOnUserAction = userAction;
			// Uses this.connector, which the base constructor has already set up, because the
			// panel is parented under its finishInfoWrapper.
			this.m_finishInfoFail = new ViewFinishInfoFail("GUI/FinishQuest2/InfoFail", GuiUtils.SortLayer.MAIN, this.connector.finishInfoWrapper.gameObject.transform);
			this.m_finishInfoFail.getCancelButton().onClick.AddListener(new UnityEngine.Events.UnityAction(this.onClickCancel));
			this.m_finishInfoFail.getStoperButton().onClick.AddListener(new UnityEngine.Events.UnityAction(this.onClickHelper));
			this.m_finishInfoFail.visible = false;
		}

		protected override string getStatusText()
		{
			return Model.Common.GetText("quest.hunt.failed.top.title", null);
		}

		protected override string getAnimationTrigger()
		{
			return "Lost";
		}

		private void onClickCancel()
		{
			// With a null callback, clicks do nothing.
			if (this.m_callbackOnUserAction != null)
			{
				this.m_callbackOnUserAction(new ViewQHFail.UserAction(ViewQHFail.UserAction.EAction.CLICK_CANCEL));
			}
		}

		private void onClickHelper()
		{
			if (this.m_callbackOnUserAction != null)
			{
				this.m_callbackOnUserAction(new ViewQHFail.UserAction(ViewQHFail.UserAction.EAction.CLICK_HELPER));
			}
		}

		public class UserAction
		{
			public enum EAction
			{
				CLICK_HELPER,
				CLICK_CANCEL,
				CLICK_RESTART
			}

			public ViewQHFail.UserAction.EAction action;

			public UserAction(ViewQHFail.UserAction.EAction action)
			{
				this.action = action;
			}
		}

		public delegate void OnUserAction(ViewQHFail.UserAction action);
	}
}
