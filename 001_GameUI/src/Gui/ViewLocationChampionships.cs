/*
 * Location ranking screen. The caller sets the location, the records and m_onUserAction, and the
 * slots wheel asks fillSlot to paint the row component at each index from the stored records. Row
 * clicks and the screen's own location buttons all report through m_onUserAction as UserAction
 * values, so the caller decides what each click does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Gui
{
	public class ViewLocationChampionships : ViewBase<ViewConnectorLocationChampionships>
	{
		public class PlayerRecord
		{
			/// <summary>
			/// animals and rewards start as empty lists rather than null.
			/// </summary>
			public List<HuntingInfo.HuntedAnimalForSummary> animals = new List<HuntingInfo.HuntedAnimalForSummary>();

			public bool isPlayer;

			public Model.Profile playerProfile;

			public string position;

			public string points;

			public List<Items.ItemRef> rewards = new List<Items.ItemRef>();
		}

		public class UserAction
		{
			public enum EAction
			{
				CLICK_PLAYER,
				CLICK_PLAYER_POINTS,
				CLICK_LOCATION_ICON,
				CLICK_MORE,
				CLICK_LOCATION_HUNT
			}

			public ViewLocationChampionships.UserAction.EAction action;

			/// <summary>
			/// Set from the profile's PortalId for player and points clicks; clickedLocation is set
			/// only for the location icon click.
			/// </summary>
			public string playerId;

			public Locations.Location clickedLocation;
		}

		public delegate void OnUserAction(ViewLocationChampionships.UserAction action);

		/// <summary>
		/// Public callback; when it is null every click is dropped. Each row keeps the value
		/// current when it was filled, so it should be set before records are assigned.
		/// </summary>
		public ViewLocationChampionships.OnUserAction m_onUserAction;

		private ViewChampionships m_commonView;

		private List<ViewLocationChampionships.PlayerRecord> m_records;

		private Locations.Location m_location;

		public List<ViewLocationChampionships.PlayerRecord> records
		{
			set
			{
				// The wheel receives the count and calls fillSlot per index; the list is kept by
				// reference, and a null list throws on Count.
				this.m_records = value;
				this.connector.slotsWheel.populateScroll(new SlotsWheel.SlotFiller(this.fillSlot), this.m_records.Count, null);
			}
		}

		private void fillSlot(int index, RectTransform slot)
		{
			// The slot prefab must carry a ViewConnectorLocationChampionshipsEntry.
			ViewConnectorLocationChampionshipsEntry component = slot.GetComponent<ViewConnectorLocationChampionshipsEntry>();
			component.fill(this.m_records[index], this.m_onUserAction);
		}

		public Locations.Location location
		{
			get
			{
				return this.m_location;
			}
			set
			{
				// The icon path and caption are rewritten only when a different location is
				// assigned.
				if (this.m_location != value)
				{
					this.m_location = value;
					this.connector.locationIcon.path = this.m_location.getPathToMainIcon();
					this.connector.locationCaption.text = this.m_location.Name;
				}
			}
		}

		public ViewLocationChampionships(ViewChampionships commonView) : base("GUI/Championships/LocationChampionships", GuiUtils.SortLayer.MAIN, null)
		{
			this.m_commonView = commonView;
			this.connector.positionCaption.text = Model.Common.GetText("championship.ranking.header.position", null);
			this.connector.nameCaption.text = Model.Common.GetText("championship.ranking.header.player", null);
			this.connector.prizesCaption.text = Model.Common.GetText("championship.ranking.header.reward", null);
			// The location button reports CLICK_LOCATION_ICON, while both the hunt button and the
			// icon button report CLICK_LOCATION_HUNT.
			this.connector.locationButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.onClickLocationIcon));
			this.connector.locationHuntButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.onClickLocationHunt));
			this.connector.locationIconButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.onClickLocationHunt));
		}

		/// <summary>
		/// Disposing this view also disposes the frame passed to the constructor.
		/// </summary>
		public override void dispose()
		{
			base.dispose();
			this.m_commonView.dispose();
		}

		private void onClickLocationIcon()
		{
			if (this.m_onUserAction != null)
			{
				// Sends the location currently set, which is null if none was assigned.
				this.m_onUserAction(new ViewLocationChampionships.UserAction
				{
					action = ViewLocationChampionships.UserAction.EAction.CLICK_LOCATION_ICON,
					clickedLocation = this.location
				});
			}
		}

		private void onClickLocationHunt()
		{
			if (this.m_onUserAction != null)
			{
				this.m_onUserAction(new ViewLocationChampionships.UserAction
				{
					action = ViewLocationChampionships.UserAction.EAction.CLICK_LOCATION_HUNT
				});
			}
		}
	}
}
