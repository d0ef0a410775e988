/*
 * Screen for one running tournament: a leaderboard built from TournamentRecord rows, a countdown,
 * the hunted animal's name and icon, and a hunt button. The owner supplies data through
 * setRecords, setDescription, setMainIcon and setSecondsToFinish, and calls update so the
 * countdown is recomputed from when the seconds were given. Clicks on the hunt button, a row, a
 * player or a points tooltip become UserActions sent to the single listener passed to the
 * constructor.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Model;
using BasicTypes;

namespace Gui
{
	public class ViewTournament : ViewBase<ConnectorTournament>
	{
		public UnityEngine.UI.Button infoButton
		{
			get { return connector.buttonInfo; }
		}

		public class TournamentRecord
		{
			public int index;
			public Profile playerProfile;
			public string points;
			public string position;
            public Championships.ModelChampionshipReward rewards; 
			public bool isPlayer;
            public Championships.ModelChampionshipRecord modelRecord;
		}

		private ViewTournament.OnUserAction userActionListener;

		/// <summary>
		/// Seconds left at the moment stored in secondsTimeStamp; update subtracts the time elapsed
		/// since then.
		/// </summary>
		private int secondsTillEnd;
		private int secondsTimeStamp;
		private ViewTimer timer;

		private List<TournamentRecord> records = new List<TournamentRecord>();

		public ViewTournament(ViewTournament.OnUserAction onUserAction) : base("GUI/Tournaments/tournament", GuiUtils.SortLayer.MAIN)
		{
			timer = new ViewTimer(connector.timer);
			userActionListener = onUserAction;
			connector.buttonHunt.onClick.AddListener(onClickHunt);
		}

		public void setRecords(List<TournamentRecord> records)
		{
			this.records = records;
			refreshRecords();
		}

		public void setDescription(string description)
		{
			connector.animalName.text = description;
		}

		public void setSecondsToFinish(int seconds)
		{
			this.secondsTillEnd = seconds;
			this.secondsTimeStamp = TimeStamp.getNowUTS();
		}

		public void setMainIcon(PathInAssetBundle iconPath)
		{
			connector.icon.path = iconPath;
		}

		private void refreshRecords()
		{
			// Every call destroys all rows and builds them again from the list.
			GuiUtils.destroyChildren(connector.scroll.content.transform);
			for (int i = 0; i < records.Count; i++)
			{
				var slotObj = GuiUtils.instantiateGui(connector.slotPrefab, connector.scroll.content);
				var slot = slotObj.GetComponent<ConnectorTournamentSlot>();
				var record = records[i];
				slot.place.text = record.position;
				
				slot.points.text = record.points;

                // Reset first so rows without a profile show the empty profile state.
                slot.profileComponent.setHasPlayerProfile(false);
                if (record.playerProfile != null)
                {
                	slot.profileComponent.setHasPlayerProfile(true);
                	slot.profileComponent.load(record.playerProfile);
                    // record is declared inside the loop body, so each lambda keeps its own row's
                    // record.
                    slot.playerButton.onClick.AddListener(()=>onPlayerClick(record.playerProfile.PortalId));
                    slot.animalPointsToolTip.onClick.AddListener(() => onPointsClick(record.modelRecord));

                    if (record.isPlayer)
                    {
                        // The player's own row gets a distinct place colour and all its highlight
                        // backgrounds switched on.
                        slot.place.color = new Color(0.95686275f, 0.627451f, 0f, 1);
                        foreach (GameObject bgselected in slot.bgSelected)
                        {
                            bgselected.SetActive(true);
                        }
                    }
                    setupAnimalRecordTooltips(record, slot);
                }

		        // Every row's main button, with or without a profile, sends CLICK_MORE.
		        slot.button.onClick.AddListener(onRewardsClick);
			}
		}

        private void setupAnimalRecordTooltips(TournamentRecord record, ConnectorTournamentSlot slot)
        {
            // Only the first species record feeds the tooltip; rows without model data or species
            // entries get no tooltip factory here.
            if (record.modelRecord != null && record.modelRecord.speciesRecord.Count > 0)
            {
                slot.setupAnimalPointsTooltip(record.modelRecord.speciesRecord[0].description);
            }
        }
        
        private void onClickHunt() {
			userActionListener(new UserAction() { action = UserAction.EAction.CLICK_HUNT });
		}

		private void onRewardsClick()
		{
			userActionListener(new UserAction() { action = UserAction.EAction.CLICK_MORE });
		}

		private void onPlayerClick(string id)
		{
			userActionListener(new UserAction() {
				action = UserAction.EAction.CLICK_PLAYER,
				playerId = id
			});
		}

        private void onPointsClick(Championships.ModelChampionshipRecord record)
        {
            userActionListener(new UserAction()
            {
                action = UserAction.EAction.CLICK_RECORD,
                modelRecord = record
            });
        }

        public void update() {
			int now = TimeStamp.getNowUTS();
			// Elapsed whole seconds since the value was set: 120 seconds set at time T shows 90 at
			// T+30, and from T+120 on the finished text shows and the timer hides.
			int dt = now - secondsTimeStamp;
			var secondsToGo = secondsTillEnd - dt;
			if (secondsToGo > 0)
			{
				connector.timerText.text = Common.GetText("tournament.clock.to.finish");
				timer.visible = true;
				timer.seconds = secondsToGo;
			}
			else
			{
				connector.timerText.text = Common.GetText("tournament.clock.finished");
				timer.visible = false;
			}
		}

		public class UserAction
		{
			public enum EAction
			{
				CLICK_PLAYER, CLICK_RECORD, CLICK_MORE, CLICK_HUNT
			}

			public EAction action;
			public int index;
			public string playerId;
            public Championships.ModelChampionshipRecord modelRecord;
        }

		public delegate void OnUserAction(UserAction action);
	}
}
