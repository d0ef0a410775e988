/*
 * Builds the bottom bar shown before a duel starts. If the location requires a ticket item, it
 * creates a next button that costs that item; otherwise it creates a plain next button. The
 * button's click reaches the caller as a HUNT action. The bar also shows the countdown and the
 * opponent's loading, arming or ready state. The next button is a separate view whose visibility
 * and disposal follow the bar's own.
 */
using UnityEngine.UI;
using Locations;

namespace Gui
{
	public class ViewBottomBarStartDuel : ViewBase<ConnectorBottomBarStartDuel>
	{
		public enum EOpponentStatus
		{
			LOADING,
			ARMING,
			READY,
			UNKNOWN
		}
		
		private ViewStartCommon.OnUserAction onUserAction;
		public IViewNextButton nextBtn;

        public ViewBottomBarStartDuel(ViewStartCommon.OnUserAction userAction, Location location):
		base ("GUI/Duels/BottomBarStartDuel", (GuiUtils.SortLayer)41)
		{
            this.onUserAction = userAction;
            Items.Item requiredItem = location.requiredTickets;
            if (requiredItem != null)
            {
                var btn = new ViewNextWithItemButton(GuiUtils.SortLayer.OVER_MAIN);
                btn.item = requiredItem;
                // The ticket button asks for one unit of the required item.
                btn.amount = 1;
                this.nextBtn = btn;
            }
            else
            {
                this.nextBtn = new ViewNextButton(GuiUtils.SortLayer.OVER_MAIN);
            }
            // With a null callback the button gets no listener, and clicks do nothing.
            if (onUserAction != null)
	        {
                nextBtn.addListener(delegate {onUserAction(new ViewStartCommon.UserAction(ViewStartCommon.UserAction.EAction.HUNT));});
	        }
            
			// m_opponentStatus starts as UNKNOWN, so this first call always runs the LOADING
			// branch and hides the timer.
			this.setOpponentStatus(EOpponentStatus.LOADING);
        }
		
		public void setTimeToStart(float secondsToStart)
		{
			// The cast truncates toward zero: 4.9 seconds shows "4" and 0.5 shows "0".
			this.connector.timerText.text = ((int)secondsToStart).ToString();
        }

		/// <summary>
		/// UNKNOWN has no switch case, so passing it only records the value and changes nothing on
		/// screen.
		/// </summary>
		private EOpponentStatus m_opponentStatus = EOpponentStatus.UNKNOWN;

		public void setOpponentStatus(EOpponentStatus status, bool force = false)
		{
			// Repeated calls with the same status are skipped, so the animator trigger is not
			// fired again; force re-applies the current status.
			if (m_opponentStatus != status || force)
			{
				switch (status)
				{
					case EOpponentStatus.LOADING:
						this.connector.animatorOpponentStatus.SetTrigger("Loading");
						this.connector.opponentStatusText.text = Model.Common.GetText("duel.other.player.loading");
						// The timer container is shown only once the opponent is arming or ready.
						this.connector.containerTimer.gameObject.SetActive(false);
						break;
					case EOpponentStatus.ARMING:
						this.connector.animatorOpponentStatus.SetTrigger("Arming");
						this.connector.opponentStatusText.text = Model.Common.GetText("duel.other.player.arming");
						this.connector.containerTimer.gameObject.SetActive(true);
						break;
					case EOpponentStatus.READY:
						this.connector.animatorOpponentStatus.SetTrigger("Ready");
						this.connector.opponentStatusText.text = Model.Common.GetText("duel.other.player.ready");
						this.connector.containerTimer.gameObject.SetActive(true);
						break;
				}
				m_opponentStatus = status;
			}
		}
		
		public override bool visible
		{
			set
			{
				base.visible = value;
                // The next button lives in its own view, so its visibility is copied from the bar.
                if (this.nextBtn != null)
                    this.nextBtn.visible = value;
			}
			get { return base.visible; }
		}

        public override void dispose()
        {
            base.dispose();
            // The next button is disposed after the bar, because base.dispose does not own it.
            if (this.nextBtn != null)
            {
                this.nextBtn.dispose();
            }
        }
	}
}
