/*
 * Row component for the species ranking, filled by ViewSpeciesChampionships with the shared
 * species list. fill paints the totals and resets every per-species column to zero. It then writes
 * each animal's points into the column where its species sits in that list and binds a tooltip and
 * click to that column. Clicks become UserAction values sent back through the stored callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorSpeciesChampionshipsEntry : ViewConnectorBase
	{
		public Text position;

		public Text score;

		public Text scoreLab;

		public Text[] speciesScore;

		public Text[] speciesScoreLab;

		public Button[] speciesButtons;

		public Button prizesBtn;

		public Button playerBtn;

		public Image background;

		public ProfileComponent profileComponent;

		public TooltipOwner[] animalPointsToolTip;

		private ViewSpeciesChampionships.OnUserAction m_callback;

		private ViewSpeciesChampionships.PlayerRecord m_playerRecord;

		public void fill(System.Collections.Generic.List<Animals.Species> species, ViewSpeciesChampionships.PlayerRecord playerRecord, ViewSpeciesChampionships.OnUserAction callback)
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
			// The local player's row is tinted orange (1, 0.658, 0); other rows get white text on
			// half-transparent black.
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
			// Every column starts at "0", so species with no animal in this record still show a
			// value and figures from an earlier fill are replaced.
			Text[] texts = this.speciesScore;
			for (int i = 0; i < texts.Length; i++)
			{
				Text text = texts[i];
				text.text = "0";
			}
			using (System.Collections.Generic.List<ViewSpeciesChampionships.PlayerRecord.Animal>.Enumerator enumerator = playerRecord.animals.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ViewSpeciesChampionships.PlayerRecord.Animal animal = enumerator.Current;
					// The column is the species' index in the shared list, e.g. the third species
					// writes column 2; a species missing from the list gives -1, and the array
					// access then throws. Points print with two decimals, e.g. 12.5 as 12.50.
					int column = species.IndexOf(animal.species);
					this.speciesScore[column].text = animal.points.ToString("0.00");
					// Only clears this button; clicks for the column are wired on the tooltip
					// owner below.
					this.speciesButtons[column].onClick.RemoveAllListeners();
					// Declared inside the loop, so each tooltip delegate keeps its own animal's
					// details; a null description makes the tooltip factory return null.
					HuntingInfo.HuntedAnimalInfo animalHuntingPointsSlot = animal.huntedAnimalForSummary.description;
					this.animalPointsToolTip[column].createTooltip = delegate
					{
						if (animalHuntingPointsSlot != null)
						{
							return new ViewTooltipHuntedPoints(animalHuntingPointsSlot, GuiUtils.SortLayer.TOOLTIP, true);
						}
						return null;
					};
					// Captured per iteration in the same way, so each column's click reports its
					// own hunted-animal summary.
					HuntingInfo.HuntedAnimalForSummary hafs = animal.huntedAnimalForSummary;
					this.animalPointsToolTip[column].onClick.RemoveAllListeners();
					this.animalPointsToolTip[column].onClick.AddListener(delegate
					{
						this.speciesClick(hafs);
					});
				}
			}
			// Every per-species label gets the points suffix, whether or not that column received
			// an animal.
			texts = this.speciesScoreLab;
			for (int i = 0; i < texts.Length; i++)
			{
				Text scoreLabel = texts[i];
				scoreLabel.text = Model.Common.GetText("score.pts.name", null);
			}
			// Cleared before adding so a refilled row keeps one handler per button.
			this.playerBtn.onClick.RemoveAllListeners();
			this.prizesBtn.onClick.RemoveAllListeners();
			this.playerBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(this.playerClick));
			this.prizesBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(this.prizesClick));
		}

		private void playerClick()
		{
			// Ignored without a profile, because the action carries the profile's PortalId.
			if (this.m_callback != null && this.m_playerRecord.playerProfile != null)
			{
				this.m_callback(new ViewSpeciesChampionships.UserAction
				{
					action = ViewSpeciesChampionships.UserAction.EAction.CLICK_PLAYER,
					portalId = this.m_playerRecord.playerProfile.PortalId
				});
			}
		}

		private void speciesClick(HuntingInfo.HuntedAnimalForSummary huntedAnimalForSummary)
		{
			// Sends the summary captured for the clicked column as CLICK_HUNTED_ANIMAL.
			if (this.m_callback != null)
			{
				this.m_callback(new ViewSpeciesChampionships.UserAction
				{
					action = ViewSpeciesChampionships.UserAction.EAction.CLICK_HUNTED_ANIMAL,
					hunted = huntedAnimalForSummary
				});
			}
		}

		private void prizesClick()
		{
			// Needs no profile; the action carries only CLICK_MORE.
			if (this.m_callback != null)
			{
				this.m_callback(new ViewSpeciesChampionships.UserAction
				{
					action = ViewSpeciesChampionships.UserAction.EAction.CLICK_MORE
				});
			}
		}
	}
}
