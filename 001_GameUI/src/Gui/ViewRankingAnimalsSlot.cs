/*
 * Row types and tabs for species rankings. AnimalRankingTab shows one species' ranking: a header
 * built from the species, and rows with place, weapon and a CLICK_MORE action carrying the clicked
 * score. MainAnimalRankingTab shows one row per species with its icon, a shortened name and a
 * CLICK_MORE action carrying the species id. Both call fillSlotShared first and stop there when a
 * record has no score.
 */
using Animals;
using Rankings;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
namespace Gui
{
	public class AnimalRankingSlot : RankingSlot
	{
		public Text animalName;
		public SpriteFromBundleLoader animal;
	}
	public class AnimalRankingTab : RankingTab
	{
		public SpriteFromBundleLoader animal;
		public Text descTitle;
		public Text descText;

		public void fillDescription(Species species)
		{
			descTitle.text = species.Name;
			descText.text = species.Description;
			animal.path = species.findRepresentative().getPathToIcon();
		}

		protected override RankingSlot fillSlot(RankingSlot rankingSlot, ViewRanking.Record record, int place, ViewRanking.OnUserAction onUserAction)
		{
			// The tab's slot template must be a MainRankingSlot, or the cast throws
			// InvalidCastException.
			MainRankingSlot slot = (MainRankingSlot) rankingSlot;
			fillSlotShared(slot, record, onUserAction);
			PositionScore score = record.score; 
			if (score == null)
			{
				return slot;
			}
			setPlaceText(slot.place, score.position);
			// Weapon icon, tooltip and listener are set only when the score has a hunted entry
			// with a weapon.
			if (score.hunted != null && score.hunted.weapon != null)
			{
				slot.setupWeaponTooltip(score.hunted.weapon);
				slot.weapon.path = score.hunted.weapon.getPathToIconSlot();
				addWeaponListener(slot, score.hunted.weapon.Id, onUserAction);
			}
			if (record.isCurrentPlayer)
			{
				setSelected(slot, true);
			} 
			else
			{
				setSelected(slot, false);
			}

			// One action object is built per fill and shared by both buttons.
			var showMoreParam = new ViewRanking.UserAction(ViewRanking.UserAction.EAction.CLICK_MORE)
			{
				clickedPositionScore = score,
				isCurrentPlayer = record.isCurrentPlayer
			};

			// Old listeners are removed first so filling the same slot again does not add a second
			// handler.
			slot.nextButton.onClick.RemoveAllListeners();
			slot.animalPointsTooltip.onClick.RemoveAllListeners();
			slot.nextButton.onClick.AddListener(() => { onUserAction(showMoreParam); });
			slot.animalPointsTooltip.onClick.AddListener(() => { onUserAction(showMoreParam); });
			if (score.hunted != null)
			{
				slot.setupAnimalPointsTooltip(score.hunted);
			}

			return slot;
		}
	}
	public class MainAnimalRankingSlot : RankingSlot
	{
		public Text animalName;
		public SpriteFromBundleLoader animal;
		public Button animalButton;
	}
	public class MainAnimalRankingTab : RankingTab
	{
		private const int MAX_NAME_LEN = 28;

		protected override RankingSlot fillSlot(RankingSlot rankingSlot, ViewRanking.Record record, int place, ViewRanking.OnUserAction onUserAction)
		{
			MainAnimalRankingSlot slot = (MainAnimalRankingSlot) rankingSlot;
			fillSlotShared(slot, record, onUserAction);
			PositionScore score = record.score; 
			if (score == null)
			{
				return slot;
			}

			slot.animal.path = record.pathToIcon;

			if (score.hunted != null && score.hunted.weapon != null)
			{
				slot.setupWeaponTooltip(score.hunted.weapon);
				slot.weapon.path = score.hunted.weapon.getPathToIconSlot();
				// The name is written only inside this branch, so a row without a weapon keeps its
				// previous name text.
				string animalName = score.hunted.animal.Species.Name;
				// A 30-character name keeps its first 28 characters plus "...", 31 in all; shorter
				// names pass unchanged.
				if (animalName.Length > MAX_NAME_LEN)
				{
					animalName = animalName.Substring(0, MAX_NAME_LEN);
					animalName += "...";
				}
				slot.animalName.text = animalName;
				addWeaponListener(slot, score.hunted.weapon.Id, onUserAction);
			}

			if (score.hunted == null)
			{
				// Without a hunted entry the error is logged and the three buttons keep their
				// earlier listeners.
				Log.Error("RankingScore.hunted is null?");
			}
			else
			{
				var goToAnimalParams = new ViewRanking.UserAction(ViewRanking.UserAction.EAction.CLICK_MORE)
				{
					clickedSubjectID = score.hunted.animal.Species.Id
				};
				slot.animalPointsTooltip.onClick.RemoveAllListeners();
				slot.nextButton.onClick.RemoveAllListeners();
				slot.animalButton.onClick.RemoveAllListeners();
				slot.animalPointsTooltip.onClick.AddListener(() => { onUserAction(goToAnimalParams); });
				slot.nextButton.onClick.AddListener(() => { onUserAction(goToAnimalParams); });
				slot.animalButton.onClick.AddListener(() => { onUserAction(goToAnimalParams); });
			}
			if (score.hunted != null)
			{
				slot.setupAnimalPointsTooltip(score.hunted);
			}

			return slot;
		}
	}
}
