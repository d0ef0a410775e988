/*
 * Builds and drives the ranking screen. The constructor hooks the connector's tab changes, hides
 * the tab header when asked, and creates the tabs; each tab is an instance of a connector template
 * placed under the content area and registered with a RankingTabs collection that tracks the
 * active one. Every tab click or combo selection ends in a CHANGE_FILTER action carrying the
 * current rank, country, time and tab to the onUserAction callback. That callback's owner answers
 * by assigning records, which refills the active tab's slots.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

namespace Gui
{
	public class ViewRanking : ViewBase<ConnectorRanking>
	{
		public enum ETab
		{
			BOSS,
			MAIN_ANIMALS,
			MAIN_LOCATION,
			BEST_HUNTER,
			ANIMALS,
			LOCATIONS,
			ELO
		}
		
		/// <summary>
		/// One row of ranking data handed to the active tab's slots.
		/// </summary>
		public class Record
		{
			public Rankings.PositionScore score;
			public int subjectId;
			public bool showAnimalCrown;
			public string name;
			public PathInAssetBundle pathToIcon;
			public bool isCurrentPlayer;
		}

		/// <summary>
		/// Request sent to the callback; which fields are filled depends on action, for example
		/// CHANGE_FILTER fills the filter fields while a main location row's CLICK_MORE fills
		/// clickedSubjectID.
		/// </summary>
		public class UserAction
		{
			public enum EAction
			{
				CHANGE_FILTER,
				CLICK_POINTS,
				CLICK_ANIMAL,
				CLICK_MORE,
				CLICK_WEAPON,
				CLICK_PLAYER
			};
			
			public EAction action;
			public int speciesId;
			public int clickedSubjectID;
			public int clickedWeaponID;
			public Locations.Region regionToShow;
			public ETab eTab;
			public bool filterCountry;
			public string filterRank;
			public int filterTime;
			public string playerId;
			public bool isCurrentPlayer;
			public Rankings.PositionScore clickedPositionScore;


			public UserAction( EAction action )
			{
				this.action = action;
			}
		}
		
		public delegate void OnUserAction( UserAction action );

		List<Record> m_records = new List<Record>();
		OnUserAction onUserAction;
		Rankings.RankingTabs tabs;
		bool tabButtonsVisible;
		GameStates.StartParameterRanking startParameters;
		Locations.Region m_regionToShow;

		public ViewRanking( OnUserAction onUserAction, GameStates.StartParameterRanking startParameters, bool tabButtonsVisible = true )
			: base( "GUI/Rankings/ranking", GuiUtils.SortLayer.MAIN )
		{
			this.startParameters = startParameters;
			this.onUserAction = onUserAction;
			this.tabButtonsVisible = tabButtonsVisible;

			// Routes tab toggles through onTabClick, so each tab switch also reissues the filter
			// request.
			connector.onTabChange = onTabClick;
            if(!tabButtonsVisible)
            {
                hideHeader();
            }

			// Without start parameters the screen opens on MAIN_ANIMALS, the tab whose toggle the
			// connector selects at start.
			ETab initialTab;
			if( startParameters != null )
			{
				initialTab = startParameters.eTab;
			}
			else
			{
				initialTab = ETab.MAIN_ANIMALS;
			}

			createChildren( initialTab );
		}

		void hideHeader()
		{
			// Stretches the body up to the header's top anchor and clears its top offset so it
			// takes the space the header leaves.
			connector.body.anchorMax = new Vector2( connector.body.anchorMax.x, connector.header.anchorMax.y );
			connector.body.offsetMax = Vector2.zero;
			connector.header.gameObject.SetActive( false );
		}

		void setTabToggleInteractable( Toggle toggle, bool isInteractable )
		{
			toggle.interactable = isInteractable;
			// Wait is set exactly when the toggle cannot be clicked.
			toggle.animator.SetBool( "Wait", !isInteractable );
		}

		public void setTabToggleInteractable( bool isInteractable )
		{
			setTabToggleInteractable( connector.animalsToggle, isInteractable );
			setTabToggleInteractable( connector.duelsToggle, isInteractable );
			setTabToggleInteractable( connector.locationToggle, isInteractable );
			setTabToggleInteractable( connector.mainToggle, isInteractable );
		}

		public Locations.Region regionToShow
		{
			get
			{
				return m_regionToShow;
			}
			set
			{
				if( m_regionToShow != value )
				{
					m_regionToShow = value;
				}
			}
		}

		public bool filterCountry
		{
			set
			{
				// Stores the country filter in the combo box as an enum value with a display
				// string, both derived from the bool.
				connector.countryComboBox.selectedItem = new ComboBox.Item( Rankings.RankingUtils.convertCountryToEnum( value ), Rankings.RankingUtils.getCountryValueToString( value ) );
			}
		}

		public string filterRank
		{
			set
			{
				connector.rankComboBox.selectedItem = new ComboBox.Item( Rankings.RankingUtils.convertRankToEnum( value ), value );
			}
		}

		public int filterTime
		{
			set
			{
				connector.timeComboBox.selectedItem = new ComboBox.Item( value, Rankings.RankingUtils.getNameForMonth( value ) );
			}
		}

		public List<Record> records
		{
			get
			{
				return m_records;
			}
			set
			{
				// Copies the given list into the view's own list, which the getter returns; only
				// the active tab is refreshed.
				m_records.Clear();
				m_records.AddRange( value );

				tabs.getActiveTab().updateSlots( m_records, onUserAction );
			}
		}

		T addTab<T>( ETab tab, T prefab ) where T : RankingTab
		{
			// SetParent with false keeps the template's local layout rather than its world
			// position.
			T newTab = UnityEngine.Object.Instantiate( prefab );
			RectTransform tabUI = newTab.transform as RectTransform;
			tabUI.SetParent( connector.content, false );

			tabs.addTab( tab, newTab );

			return newTab;
		}

		public void createChildren( ETab tab )
		{
			// Filters are set up before any tab is added or activated.
			initializeUIFilters();

			tabs = new Rankings.RankingTabs();
			// With the header hidden only the tab for the requested page is created.
			if( tabButtonsVisible )
			{
				addTab<MainRankingTab>( ETab.BEST_HUNTER, connector.mainTab );
				addTab<MainAnimalRankingTab>( ETab.MAIN_ANIMALS, connector.mainAnimalTab );
				addTab<MainLocationRankingTab>( ETab.MAIN_LOCATION, connector.mainLocationTab );
				addTab<MainRankingTab>( ETab.ELO, connector.eloTab );
			}
			
			// ANIMALS and BOSS share the animal tab and read startParameters.species, LOCATIONS
			// reads startParameters.location, so startParameters must be non-null for these three.
			if( tab == ETab.ANIMALS || tab == ETab.BOSS )
			{
				var animalTab = addTab<AnimalRankingTab>( tab, connector.animalsTab );
				animalTab.fillDescription( startParameters.species );
			}
			else if( tab == ETab.LOCATIONS )
			{
				var locationTab = addTab<LocationRankingTab>( ETab.LOCATIONS, connector.locationsTab );
				locationTab.fillDescription( startParameters.location );
			}

			tabs.activate( tab );
		}
		
		void initializeUIFilters()
		{
			Rankings.RankingUtils.initializeDropListRank( connector.rankComboBox, Model.PlayerInfo.Get.rank );
			connector.rankComboBox.onSelectionChange = onComboClick;
			
			Rankings.RankingUtils.initializeDropListCountry( connector.countryComboBox );
			connector.countryComboBox.onSelectionChange = onComboClick;
			
			Rankings.RankingUtils.initializeDropListTime( connector.timeComboBox, 12 );
			connector.timeComboBox.onSelectionChange = onComboClick;

			// Forces layout so the combo box heights read by instantToggle are current; this is
			// skipped while a layout rebuild is already running.
			if( UnityEngine.UI.CanvasUpdateRegistry.IsRebuildingLayout() == false )
			{
				Canvas.ForceUpdateCanvases();
			}
			
			connector.instantToggle( false );
		}
		
		void onAnimalRecordUserAction( UserAction action )
		{
			if( onUserAction == null )
				return;

			onUserAction( action );
		}
		
		void onLocationRecordUserAction( UserAction action )
		{
			if( onUserAction == null )
				return;

			onUserAction( action );
		}

		void onAlbumRecordUserAction( UserAction action )
		{
			if( onUserAction == null )
				return;

			onUserAction( action );
		}

		void onComboClick( ComboBox.Item item, bool selected )
		{
			// Only a newly selected item sends a request.
			if( selected )
				onChangeFilter();
		}

		void onChangeFilter()
		{
			if( onUserAction != null )
			{
				// Collapses the combo panel before notifying; with no callback nothing happens and
				// the panel stays as it is.
				connector.toggle( false );
				// eTab falls back to MAIN_ANIMALS when RankingTabs has no active filter, and
				// regionToShow is always sent as null.
				onUserAction( new UserAction( UserAction.EAction.CHANGE_FILTER )
				              {
					filterRank = Rankings.RankingUtils.convertEnumToRank( connector.rankComboBox.selectedItem.value ),
					filterCountry = Rankings.RankingUtils.convertEnumToCountry( connector.countryComboBox.selectedItem.value ),
					eTab = tabs.activeFilter == null ? ETab.MAIN_ANIMALS : tabs.activeFilter.Value,
					filterTime = connector.timeComboBox.selectedItem.value,
					regionToShow = null
				} );
			}
		}

		void onTabClick( ETab filter )
		{
			// The panel collapses only when switching to another tab; reselecting the active tab
			// keeps it open.
			if( tabs.getActiveETab() != filter )
				connector.toggle( false );
			
			tabs.activate( filter );

			// Time and country are made non-interactive on BEST_HUNTER, though their current
			// values still go into the request.
			bool isEnabled = tabs.getActiveETab() != ETab.BEST_HUNTER;
			connector.timeComboBox.interactable = isEnabled;
			connector.countryComboBox.interactable = isEnabled;
			
			// Every tab click reissues the request, even when no filter value changed.
			onChangeFilter();
		}
	}
}
