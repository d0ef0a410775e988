/*
 * Row types and tabs for location rankings, mirroring the animal ones. LocationRankingTab reuses
 * AnimalRankingTab's header fields for one location, and each row's next button asks to open a
 * player by the profile's PortalId. MainLocationRankingTab lists one row per location with its
 * name and icon, and its buttons send CLICK_MORE with the record's subjectId. Rows without a score
 * keep only what fillSlotShared sets.
 */
using System.Collections.Generic;
using Locations;
using Rankings;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
namespace Gui
{
	public class LocationRankingSlot : RankingSlot
	{
		public Text locationName;
		public SpriteFromBundleLoader location;
	}
	public class MainLocationRankingSlot : RankingSlot
	{
		public Text locationName;
		public SpriteFromBundleLoader location;
		public Button locationButton;
	}
	public class LocationRankingTab : AnimalRankingTab
	{
		/// <summary>
		/// The inherited animal image shows the location's main icon.
		/// </summary>
		public void fillDescription(Location location)
		{
			descTitle.text = location.Name;
			descText.text = location.Description;
			animal.path = location.getPathToMainIcon();
		}

		protected override RankingSlot fillSlot(RankingSlot rankingSlot, ViewRanking.Record record, int place, ViewRanking.OnUserAction onUserAction)
		{
			// Slots here must also be MainRankingSlot.
			var slot = (MainRankingSlot) rankingSlot;
			fillSlotShared(slot, record, onUserAction);
			var score = record.score; 
			if (score == null)
			{
				return slot;
			}
			
			setPlaceText(slot.place, score.position);
			
			if (score.locationScore != null && score.locationScore.weapon != null)
			{
				slot.setupWeaponTooltip(score.locationScore.weapon);
				slot.weapon.path = score.locationScore.weapon.getPathToIconSlot();
				addWeaponListener(slot, score.locationScore.weapon.Id, onUserAction);
			}
			if (record.isCurrentPlayer)
			{
				setSelected(slot, true);
			} 
			else
			{
				setSelected(slot, false);
			}
			
			slot.nextButton.onClick.RemoveAllListeners();
			// The action is created at click time and reads score.profile then, through the
			// captured score.
			slot.nextButton.onClick.AddListener(() => { onUserAction(new ViewRanking.UserAction(ViewRanking.UserAction.EAction.CLICK_PLAYER)
			{
				playerId = score.profile.PortalId
			}); });
			
			return slot;
		}
	}
	public class MainLocationRankingTab : RankingTab
	{
		protected override RankingSlot fillSlot(RankingSlot rankingSlot, ViewRanking.Record record, int place, ViewRanking.OnUserAction onUserAction)
		{
			MainLocationRankingSlot slot = (MainLocationRankingSlot) rankingSlot;
			fillSlotShared(slot, record, onUserAction);
			PositionScore score = record.score; 
			if (score == null)
			{
				return slot;
			}

			// The name comes from the record and is set whether or not locationScore exists.
			slot.locationName.text = record.name;

			// Icon, weapon and all three click handlers depend on locationScore; without it they
			// keep whatever the slot had before.
			if (score.locationScore != null)
			{
				Location location;
				// Looks up the icon by record.subjectId; the icon is only set when the lookup
				// succeeded.
				if (Location.Dictionary.TryGetValue(record.subjectId, out location) && location != null)
				{
					slot.location.path = location.getPathToMainIcon();
				}
				if (score.locationScore.weapon != null)
				{
					slot.setupWeaponTooltip(score.locationScore.weapon);
					slot.weapon.path = score.locationScore.weapon.getPathToIconSlot();
					addWeaponListener(slot, score.locationScore.weapon.Id, onUserAction);
				}
				var goToLocationRankParam = new ViewRanking.UserAction(ViewRanking.UserAction.EAction.CLICK_MORE)
				{
					clickedSubjectID = record.subjectId
				};
				slot.nextButton.onClick.RemoveAllListeners();
				slot.animalPointsTooltip.onClick.RemoveAllListeners();
				slot.locationButton.onClick.RemoveAllListeners();
				slot.nextButton.onClick.AddListener(() => { onUserAction(goToLocationRankParam); });
				slot.animalPointsTooltip.onClick.AddListener(() => { onUserAction(goToLocationRankParam); });
				slot.locationButton.onClick.AddListener(() => { onUserAction(goToLocationRankParam); });
			}

			return slot;
		}
	}
}
