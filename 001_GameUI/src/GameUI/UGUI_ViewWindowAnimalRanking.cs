/*
 * A window listing the ranking records for one animal, with friend, rank and time filters and a
 * row of locations. Setters for the filters, records and locations store the data, raise one of
 * three dirty flags and invalidate. commitProperties then refreshes filters, records and locations
 * in that order. Each record becomes a UGUI_ViewAnimalRankingRecord row whose clicks are
 * translated into this window's UserAction, and dropdown changes are reported as a CHANGE_FILTER
 * action. All actions go through the delegate built by addActionListener and removeActionListener.
 */
using System.Collections.Generic;

using UnityEngine;

using UGUI;

namespace GameUI
{
	public class UGUI_ViewWindowAnimalRanking : UGUI_WindowAnimalRanking
	{
		/// <summary>
		/// Listener signature; several listeners can be chained through addActionListener.
		/// </summary>
		public delegate void OnUserAction ( UserAction action );
		/// <summary>
		/// The fields filled depend on the action: CLICK_WEAPON carries clickedWeaponID, CLICK_MORE
		/// and CLICK_PLAYER carry the score and current-player flag, and CHANGE_FILTER carries the
		/// filter fields.
		/// </summary>
		public class UserAction
		{
			public enum EAction
			{
				CHANGE_FILTER
			,	CLICK_MORE
			,	CLICK_WEAPON
			,	CLICK_LOCATION
			,	CLICK_PLAYER
			}
			public UserAction ( EAction action ) { this.action = action; }
				
			public EAction						action;
			public Rankings.PositionScore		clickedPositionScore;
			public bool 						isCurrentPlayer;
			public int							clickedWeaponID;
			public int							clickedLocationID;
			
			public Locations.Region				regionToShow;
			public UGUI_ViewWindowMainRanking.EAnimalsFilter		animalFilter;
			public bool							filterShowFriends;
			public string						filterRank;
			public int							filterTime;
		}
		
		/// <summary>
		/// Input for one row: the score to show and whether it belongs to the current player, both
		/// handed to the row widget unchanged.
		/// </summary>
		public class Record
		{
			public Rankings.PositionScore	score;
			public bool						isCurrentPlayer;
		}
		
		//
		// members
		//
		private bool								m_dirtyFilter				= false;
		private Locations.Region					m_regionToShow				= null;
		private UGUI_ViewWindowMainRanking.EAnimalsFilter 	m_animalFilter				= UGUI_ViewWindowMainRanking.EAnimalsFilter.COMMON;
		private bool								m_filterShowFriends			= false;
		private string								m_filterRank				= string.Empty;
		/// <summary>
		/// Starts at the all-time ranking, so the time dropdown shows that value on the first
		/// filter refresh.
		/// </summary>
		private int									m_filterTime				= RankingUtils.ALL_TIME_RANKING;
		
		private	List<Locations.Location>			m_locations					= new List<Locations.Location>();
		private bool								m_dirtyLocations			= false;
		
		private OnUserAction						m_actionListener			= null;
		
		private bool								m_dirtyRecords				= false;
		private List<Record>						m_records					= new List<Record>();
		
		private UGUI_VBox							m_vboxRecords				= null;
		
		//
		// accessors
		//
		public Locations.Region regionToShow
		{
			get
			{
				return m_regionToShow;
			}
			set
			{
				if (m_regionToShow != value)
				{
					m_regionToShow		= value;
					m_dirtyFilter		= true;
					invalidateProperties();
				}
			}
		}
		
		public UGUI_ViewWindowMainRanking.EAnimalsFilter animalFilter
		{
			get
			{
				return m_animalFilter;
			}
			set
			{
				if (m_animalFilter != value)
				{
					m_animalFilter	= value;
					m_dirtyFilter	= true;
					invalidateProperties();
				}
			}
		}
		
		public bool filterShowFriends
		{
			get
			{
				return m_filterShowFriends;
			}
			set
			{
				// Unlike the other filter setters, this one has no equality check, so assigning
				// the same value still marks the filters dirty and schedules a refresh.
				m_filterShowFriends	= value;
				m_dirtyFilter		= true;
				invalidateProperties();
			}
		}
		
		public string filterRank
		{
			get
			{
				return m_filterRank;
			}
			set
			{
				if (m_filterRank != value)
				{
					m_filterRank	= value;
					m_dirtyFilter	= true;
					invalidateProperties();
				}
			}
		}
		
		public int filterTime
		{
			get
			{
				return m_filterTime;
			}
			set
			{
				if (m_filterTime != value)
				{
					m_filterTime	= value;
					m_dirtyFilter	= true;
					invalidateProperties();
				}
			}
		}
		
		public List<Locations.Location> locations
		{
			get
			{
				return m_locations;
			}
			set
			{
				// The list is copied into the window's own list, so later changes to the caller's
				// list are not seen. Assigning back the list returned by the getter empties it,
				// because Clear runs before AddRange reads it.
				m_locations.Clear();
				m_locations.AddRange( value );
				m_dirtyLocations	= true;
				invalidateProperties();
			}
		}
		
		/// <summary>
		/// Delegate combine: adding the same listener twice makes it run twice per action.
		/// </summary>
		public void addActionListener ( OnUserAction listener ) { m_actionListener += listener; }
		public void removeActionListener ( OnUserAction listener ) { m_actionListener -= listener; }
		
		public List<Record> records
		{
			get
			{
				return m_records;
			}
			set
			{
				// Same copy rule as locations: only a new assignment marks the records dirty,
				// while editing the list returned by the getter does not.
				m_records.Clear();
				m_records.AddRange(value);
				m_dirtyRecords = true;
				invalidateProperties();
			}
		}
		
		//
		// UGUI_Component
		//
		public override void createChildren ()
		{
			base.createChildren();
			
			// disable useless tabs
			m_tab_animal.visible = false;
			m_tab_area.visible	= false;
			m_tab_album.visible	= false;
			
			initializeUIFilters();
			
			// callbacks
			m_dropdown_friend.addEventListener	( UGUI_Event.EType.eValueInt	, onChangeFilter );
			m_dropdown_rank.addEventListener	( UGUI_Event.EType.eValueInt	, onChangeFilter );
			m_dropdown_time.addEventListener	( UGUI_Event.EType.eValueInt	, onChangeFilter );
			
			m_vboxRecords		= new UGUI_VBox()
			{
				width_mode		= UGUI_Component.ESizeMode.eWrap
			,	height_mode		= UGUI_Component.ESizeMode.eWrap
			,	auto_layout		= UGUI_Component.EPositioning.eLeft
			};
			
			m_scrollview_ranking.getClientArea().addChild( m_vboxRecords );
			// The scroll step is 80 - 21 = 59 per step.
			m_scrollview_ranking.scroll_step = 80.0f-21.0f;
		}
		
		//
		// methods
		//
		private void initializeUIFilters ()
		{
		}
		
		//
		// UGUI_Component
		//
		public override void commitProperties ()
		{
			base.commitProperties();
			
			// Each block clears its flag before refreshing, so a flag raised again during its
			// refresh stays set.
			if (m_dirtyFilter == true)
			{
				m_dirtyFilter = false;
				refreshFilters();
			}
			
			if (m_dirtyRecords == true)
			{
				m_dirtyRecords = false;
				refreshRecords();
			}
			
			if (m_dirtyLocations == true)
			{
				m_dirtyLocations = false;
				refreshLocations();
			}
		}
		
		private void refreshFilters ()
		{
			// The friend dropdown uses 1 for friends only and 0 otherwise; filterTime is written
			// straight in as the dropdown's enum value.
			m_dropdown_friend.enum_value	= filterShowFriends ? 1 : 0;
			m_dropdown_rank.enum_value		= RankingUtils.convertRankToEnum	( filterRank );
			m_dropdown_time.enum_value		= filterTime;
		}
		
		private void refreshRecords ()
		{
			// Rows are rebuilt from scratch on every records change, with no reuse of existing
			// rows.
			m_vboxRecords.clearChildren();
			
			foreach( Record record in records )
			{
				UGUI_ViewAnimalRankingRecord		element		= new UGUI_ViewAnimalRankingRecord()
				{
					score				= record.score
				,	isCurrentPlayer		= record.isCurrentPlayer
				};
				
				element.listenerOnUserAction	= onAnimalRankingUserAction;
				
				m_vboxRecords.addChild( element );
			}
		}
		
		/// <summary>
		/// CLICK_POINTS is reported as CLICK_MORE. Row actions missing from the switch are dropped,
		/// as are all actions while no listener is attached.
		/// </summary>
		private void onAnimalRankingUserAction ( UGUI_ViewAnimalRankingRecord.UserAction action )
		{
			if (m_actionListener != null)
			{
				switch (action.action)
				{
				case UGUI_ViewAnimalRankingRecord.UserAction.EAction.CLICK_WEAPON:
					m_actionListener( new UserAction(UserAction.EAction.CLICK_WEAPON) { clickedWeaponID = action.clickedWeaponID } );
					break;
					
				case UGUI_ViewAnimalRankingRecord.UserAction.EAction.CLICK_MORE:
				case UGUI_ViewAnimalRankingRecord.UserAction.EAction.CLICK_POINTS:
					m_actionListener( new UserAction(UserAction.EAction.CLICK_MORE) { clickedPositionScore = action.score, isCurrentPlayer = action.isCurrentPlayer } );
					break;
					
				case UGUI_ViewAnimalRankingRecord.UserAction.EAction.CLICK_PLAYER:
					m_actionListener( new UserAction(UserAction.EAction.CLICK_PLAYER) { clickedPositionScore = action.score, isCurrentPlayer = action.isCurrentPlayer } );
					break;
				}
			}
		}
		
		private void refreshLocations ()
		{
			List<UGUI_ViewAnimalRankingLocation.LocationData>	locationsData	= new List<UGUI_ViewAnimalRankingLocation.LocationData>();
			// Each location becomes a LocationData with its id, name and big panorama icon path,
			// kept in list order.
			for (int i = 0; i < locations.Count; i++)
			{
				locationsData.Add( new UGUI_ViewAnimalRankingLocation.LocationData()
				{
					locationID			= locations[i].Id
					,	name			= locations[i].Name
					,	pathToLocationIcon	= locations[i].getPathToIconBigPanorama()
				});
			}
			
			m_layout_location.locations		= locationsData;
			// The selection goes back to the first button on every locations change, so with
			// locations [A, B] a previous selection of B returns to A.
			m_layout_location.selectedButton = 0;
		}
		
		private void onChangeFilter ( UGUI_Event ev )
		{
			if (m_actionListener != null)
			{
				// The chained assignment also writes the converted rank into this window's own
				// filterRank, which marks the filters dirty when the rank differs. Friends and
				// time are only reported, the animal filter is always COMMON and the region is
				// null.
				m_actionListener(new UserAction(UserAction.EAction.CHANGE_FILTER)
				{
					filterRank			= filterRank		= RankingUtils.convertEnumToRank( m_dropdown_rank.enum_value )
				,	filterShowFriends	= RankingUtils.convertEnumToFriend( m_dropdown_friend.enum_value )
				,	animalFilter		= UGUI_ViewWindowMainRanking.EAnimalsFilter.COMMON 
				,	filterTime			= m_dropdown_time.enum_value
				,	regionToShow		= null
				});
			}
		}
	}

}
