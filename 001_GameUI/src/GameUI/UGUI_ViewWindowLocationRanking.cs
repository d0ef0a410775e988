/*
 * A window listing location ranking records, with friend, rank and time filters. The filter and
 * record setters store values, raise a dirty flag and invalidate. commitProperties refreshes the
 * dropdowns and then rebuilds the record rows. Each row is a UGUI_ViewLocationRankingRecord whose
 * player, points and weapon clicks are passed on as this window's UserAction. Dropdown changes
 * become a CHANGE_FILTER action sent to the listeners registered through addActionListener.
 */
using System.Collections.Generic;

using UnityEngine;

using UGUI;

namespace GameUI
{
	public class UGUI_ViewWindowLocationRanking : UGUI_WindowLocationRanking
	{
		public delegate void OnUserAction ( UserAction action );
		/// <summary>
		/// CLICK_PLAYER and CLICK_POINTS fill playerId, CLICK_WEAPON fills clickedWeaponID and
		/// CHANGE_FILTER fills the filter fields; this window never fills the score fields.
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
			,	CLICK_POINTS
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
			
			public string						playerId;
		}
		
		/// <summary>
		/// Input for one row; both fields are copied onto the row widget.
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
		private int									m_filterTime				= RankingUtils.ALL_TIME_RANKING;
		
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
				// There is no equality check here, so re-assigning the same value still schedules
				// a filter refresh.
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
				// Copies into the owned list. Passing the getter's own list back empties it
				// because Clear runs first, and in-place edits to the returned list are not
				// redrawn until a new assignment.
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
			
			// Filters are refreshed before records, and each flag is cleared before its refresh.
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
		}
		
		private void refreshFilters ()
		{
			// Friends only maps to 1 and everyone to 0; the rank goes through RankingUtils, and
			// filterTime is used directly as the dropdown value.
			m_dropdown_friend.enum_value	= filterShowFriends ? 1 : 0;
			m_dropdown_rank.enum_value		= RankingUtils.convertRankToEnum	( filterRank );
			m_dropdown_time.enum_value		= filterTime;
		}
		
		private void refreshRecords ()
		{
			// All rows are recreated from the current records on each refresh.
			m_vboxRecords.clearChildren();
			
			foreach( Record record in records )
			{
				UGUI_ViewLocationRankingRecord		element		= new UGUI_ViewLocationRankingRecord()
				{
					score				= record.score
				,	isCurrentPlayer		= record.isCurrentPlayer
				};
				
				element.listenerOnUserAction	= onRecordUserAction;
				
				m_vboxRecords.addChild( element );
			}
		}
		
		private void onRecordUserAction ( UGUI_ViewLocationRankingRecord.UserAction action )
		{
			if (m_actionListener != null)
			{
				// Unlike in the animal window, points clicks keep their own CLICK_POINTS kind; any
				// other row action is not forwarded.
				switch (action.action)
				{
				case UGUI_ViewLocationRankingRecord.UserAction.EAction.CLICK_PLAYER:
					m_actionListener( new UserAction(UserAction.EAction.CLICK_PLAYER) { playerId = action.playerId } );
					break;
					
				case UGUI_ViewLocationRankingRecord.UserAction.EAction.CLICK_POINTS:
					m_actionListener( new UserAction(UserAction.EAction.CLICK_POINTS) { playerId = action.playerId } );
					break;
					
				case UGUI_ViewLocationRankingRecord.UserAction.EAction.CLICK_WEAPON:
					m_actionListener( new UserAction(UserAction.EAction.CLICK_WEAPON) { clickedWeaponID = action.weaponId } );
					break;
				}
			}
		}
		
		private void onChangeFilter ( UGUI_Event ev )
		{
			if (m_actionListener != null)
			{
				// The chained assignment also stores the converted rank in this window's
				// filterRank, marking the filters dirty when it changes, while friends and time
				// are only reported. The animal filter is fixed at COMMON and the region at null.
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
