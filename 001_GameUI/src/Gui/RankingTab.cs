/*
 * Shows a scrollable list of ranking rows. updateSlots stores the records and the action callback,
 * then lets the SlotsWheel call back into fillRanking, which passes each row to the subclass's
 * fillSlot. Subclasses use fillSlotShared or createSlot for the common fill, then setPlaceText,
 * setSelected and addWeaponListener for the details. Deactivating the tab destroys the rows under
 * content.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class RankingTab : MonoBehaviour
	{
		bool _isActive;
		public RectTransform content;
		public Color firstPlaceColor;
		public RankingSlot slotPrefab;
		public SlotsWheel slotsWheel;

		List<ViewRanking.Record> m_records;
		ViewRanking.OnUserAction onUserAction;

		public bool isActive
		{
			get
			{
				return _isActive;
			}
			set
			{
				_isActive = value;

				// Rows are destroyed before the object is hidden, so a reactivated tab starts with
				// an empty content.
				if( value == false )
				{
					clearChildren();
				}

				gameObject.SetActive( value );
			}
		}

		/// <summary>
		/// The base version returns null; subclasses such as MainRankingTab cast the slot to their
		/// own type and fill it.
		/// </summary>
		protected virtual RankingSlot fillSlot( RankingSlot slot, ViewRanking.Record record, int place, ViewRanking.OnUserAction onUserAction )
		{
			return null;
		}

        /// <summary>
        /// A null score shows "---", with no player to click and no profile to load.
        /// </summary>
        protected virtual void fillSlotShared<T>( T slot, ViewRanking.Record record, ViewRanking.OnUserAction onUserAction ) where T : RankingSlot
		{
			Rankings.PositionScore score = record.score;
			if( score == null )
			{
				slot.points.text = "---";
			}
			else
			{
				slot.points.text = score.DisplayValue;
			}

			slot.playerButton.onClick.RemoveAllListeners();
			if( score != null )
			{
				slot.playerButton.onClick.AddListener( () =>
					{
						onUserAction.Invoke( new ViewRanking.UserAction( ViewRanking.UserAction.EAction.CLICK_PLAYER ) { playerId = score.profile.PortalId } );
					} );
			}

			// Passing worldPositionStays false keeps the row's local layout under content rather
			// than its world position.
			slot.transform.SetParent( content, false );
			if( score != null )
			{
				slot.profileComponent.load( score.profile );
			}
		}

		protected virtual T createSlot<T>( ViewRanking.Record record, ViewRanking.OnUserAction onUserAction ) where T : RankingSlot
		{
			// Does the same fill as fillSlotShared, but on a new copy of slotPrefab. The prefab
			// must really be a T, because otherwise the "as" cast gives null.
			T slot = Instantiate( slotPrefab as T );

			Rankings.PositionScore score = record.score;
			if( score == null )
			{
				slot.points.text = "---";
			}
			else
			{
				slot.points.text = score.DisplayValue;
			}
			
			slot.playerButton.onClick.RemoveAllListeners();
			if( score != null )
			{
				slot.playerButton.onClick.AddListener( () =>
					{
						onUserAction.Invoke( new ViewRanking.UserAction( ViewRanking.UserAction.EAction.CLICK_PLAYER ) { playerId = score.profile.PortalId } );
					} );
			}
			
			slot.transform.SetParent( content, false );
			if( score != null )
			{
				slot.profileComponent.load( score.profile );
			}
			
			return slot;
		}

		protected void setPlaceText( Text text, uint place )
		{
			// Place 0 shows the record count with a plus, so 50 records give "50+". Places 1 to 3,
			// and also 0, get font size 140 and all others get 106. Only place 1 takes
			// firstPlaceColor.
			text.text = ( place != 0 ) ? place.ToString() : m_records.Count + "+";
			text.fontSize = ( place <= 3 ) ? 140 : 106;
            text.color = ( place == 1 ) ? firstPlaceColor : Color.white;
		}

		protected void setSelected( RankingSlot slot, bool isSelected )
		{
			foreach( var bg in slot.bgSelected )
			{
				bg.SetActive( isSelected );
			}
		}
		
		void clearChildren()
		{
			GuiUtils.destroyChildren( content );
		}

		protected void addWeaponListener( RankingSlot slot, int weaponId, ViewRanking.OnUserAction onUserAction )
		{
			slot.weaponTooltip.onClick.AddListener( () =>
				{
					onUserAction.Invoke( new ViewRanking.UserAction( ViewRanking.UserAction.EAction.CLICK_WEAPON ) { clickedWeaponID = weaponId } );
				} );
		}

		void fillRanking( int index, RectTransform slot )
		{
			// The wheel's index is zero-based, so index 0 becomes place 1.
			fillSlot( slot.GetComponent<RankingSlot>(), m_records[ index ], index + 1, onUserAction );
		}

		public void updateSlots( List<ViewRanking.Record> records, ViewRanking.OnUserAction onUserAction )
		{
			m_records = records;
			this.onUserAction = onUserAction;

			slotsWheel.populateScroll( fillRanking, records.Count );
		}
	}
}
