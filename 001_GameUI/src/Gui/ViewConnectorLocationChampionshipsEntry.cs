/*
 * Row component for the location ranking, filled by ViewLocationChampionships for each slot index.
 * fill stores the record and callback, paints the row and rebinds its three buttons. The click
 * handlers turn presses into UserAction values and send them back through the stored callback.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorLocationChampionshipsEntry : ViewConnectorBase
	{
		public Text position;

		public Text score;

		public Text scoreLab;

		public Button prizesBtn;

		public Button playerBtn;

		public Button locationBtn;

		public Image background;

		public ProfileComponent profileComponent;

		private ViewLocationChampionships.OnUserAction m_callback;

		private ViewLocationChampionships.PlayerRecord m_playerRecord;

		public void fill(ViewLocationChampionships.PlayerRecord playerRecord, ViewLocationChampionships.OnUserAction callback)
		{
			this.m_callback = callback;
			this.m_playerRecord = playerRecord;
			// A record without a profile is reported as setHasPlayerProfile(false) and load is
			// skipped.
			bool hasProfile = playerRecord.playerProfile != null;
			this.profileComponent.setHasPlayerProfile(hasProfile);
			if (hasProfile)
			{
				this.profileComponent.load(playerRecord.playerProfile);
			}
			// The local player's row is tinted orange (1, 0.658, 0) in both the position text and
			// the background; other rows get white text on half-transparent black.
			if (playerRecord.isPlayer)
			{
				this.position.color = new Color(1f, 0.658f, 0f);
				this.background.color = new Color(1f, 0.658f, 0f);
			}
			else
			{
				this.position.color = new Color(1f, 1f, 1f);
				this.background.color = new Color(0f, 0f, 0f, 0.5f);
			}
			this.position.text = playerRecord.position;
			this.score.text = playerRecord.points;
			this.scoreLab.text = Model.Common.GetText("score.pts.name", null);
			// If fill runs again on the same row, clearing first keeps exactly one handler per
			// button.
			this.playerBtn.onClick.RemoveAllListeners();
			this.locationBtn.onClick.RemoveAllListeners();
			this.prizesBtn.onClick.RemoveAllListeners();
			this.playerBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(this.playerClick));
			this.locationBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(this.locationClick));
			this.prizesBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(this.prizesClick));
		}

		private void playerClick()
		{
			// Ignored for records without a profile, because the action carries the profile's
			// PortalId.
			if (this.m_callback != null && this.m_playerRecord.playerProfile != null)
			{
				this.m_callback(new ViewLocationChampionships.UserAction
				{
					action = ViewLocationChampionships.UserAction.EAction.CLICK_PLAYER,
					playerId = this.m_playerRecord.playerProfile.PortalId
				});
			}
		}

		private void locationClick()
		{
			// Same profile requirement as the player click, but reported as CLICK_PLAYER_POINTS.
			if (this.m_callback != null && this.m_playerRecord.playerProfile != null)
			{
				this.m_callback(new ViewLocationChampionships.UserAction
				{
					action = ViewLocationChampionships.UserAction.EAction.CLICK_PLAYER_POINTS,
					playerId = this.m_playerRecord.playerProfile.PortalId
				});
			}
		}

		private void prizesClick()
		{
			// Needs no profile; the action carries only CLICK_MORE.
			if (this.m_callback != null)
			{
				this.m_callback(new ViewLocationChampionships.UserAction
				{
					action = ViewLocationChampionships.UserAction.EAction.CLICK_MORE
				});
			}
		}
	}
}
