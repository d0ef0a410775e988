/*
 * Fills one row of the main ranking. The shared fill sets the points text and profile first.
 * Scored rows then get the place number, the current-player highlight, a favourite-weapon icon and
 * tooltip, and a "more" action bound to both the points tooltip and the next button.
 */
using UnityEngine;

namespace Gui
{

	public class MainRankingTab : RankingTab
	{
		protected override RankingSlot fillSlot( RankingSlot rankingSlot, ViewRanking.Record record, int place, ViewRanking.OnUserAction onUserAction )
		{
			MainRankingSlot slot = (MainRankingSlot)rankingSlot;

			fillSlotShared<MainRankingSlot>( slot, record, onUserAction );

			Rankings.PositionScore score = record.score;
			if( score == null )
			{
				return slot;
			}
			setPlaceText( slot.place, score.position );

			if( record.isCurrentPlayer )
			{
				setSelected( slot, true );
			}
			else
			{
				setSelected( slot, false );
			}
			
			if( score.favoriteWeapon != null )
			{
				slot.setupWeaponTooltip( score.favoriteWeapon );
				slot.weapon.path = score.favoriteWeapon.getPathToIconSlot();
				addWeaponListener( slot, score.favoriteWeapon.Id, onUserAction );
			}
				
			UnityEngine.Events.UnityAction action = () =>
			{
				onUserAction.Invoke( new ViewRanking.UserAction( ViewRanking.UserAction.EAction.CLICK_MORE ) { playerId = score.profile.PortalId } );
			};
			
			// Old listeners are cleared first so that a reused row does not keep firing actions
			// for an earlier record.
			slot.animalPointsTooltip.onClick.RemoveAllListeners();
			slot.nextButton.onClick.RemoveAllListeners();
			
			slot.animalPointsTooltip.onClick.AddListener( action );
			slot.nextButton.onClick.AddListener( action );
			
			return slot;
		}
	}
}
