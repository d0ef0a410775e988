/*
 * Shows a stay-or-leave confirmation over a blurred, greyed snapshot of the game from
 * PauseTexture, and passes each button click straight to the caller's action.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace Gui
{
	public class ViewConnectorLeaveConfirmPopup:ViewConnectorBase
	{
		public Button stayButton;
		public Button leaveButton;
		public RawImage background;
	}

	/**
	 * popup_widget_2
	 * Are you shure you want to leave location?
	 */
	public class ViewLeaveConfirmPopup : ViewBase<ViewConnectorLeaveConfirmPopup>
	{
		private PauseTexture bgTexture;

		public ViewLeaveConfirmPopup(UnityAction onLeave, UnityAction onStay):
			base("GUI/LeaveConfirmPopup/LeaveConfirmPopup", 
			GuiUtils.SortLayer.MAIN,
			null		
		)
		{
			connector.leaveButton.onClick.AddListener(onLeave);
			connector.stayButton.onClick.AddListener(onStay);

			// The snapshot is only filled if an active location is awake; creating this while
			// another PauseTexture is alive logs a warning.
			bgTexture = new PauseTexture();
			bgTexture.refresh();
			connector.background.texture = bgTexture.texture;
		}
			
		public override void dispose()
		{
			// The snapshot texture is released before the view itself.
			bgTexture.dispose();
			base.dispose();
		}
	}
}
