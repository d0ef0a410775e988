/*
 * A ranking window that keeps filter settings and a list of score records, and redraws itself in a
 * deferred way. Each property setter stores its value, raises a dirty flag and calls
 * invalidateProperties. commitProperties later pushes the filter state into the dropdowns and
 * column headers, and rebuilds one row per record inside a vertical box. The kind of row depends
 * on the current animal filter. Clicks on tabs, dropdowns, rows and weapon icons become UserAction
 * objects sent to the registered listeners. createChildren builds the box that the rebuild fills,
 * so it has to run before the first commit.
 */
using UGUI;
using System.Collections.Generic;
using Locations;
using Model;

namespace GameUI {
public class UGUI_ViewWindowMainRanking : UGUI_WindowMainRanking 
{
	/// <summary>
	/// Cleared at the start of the filter branch of commitProperties, before refreshFilters and
	/// refreshSubjectColumnLabel run.
	/// </summary>
	private bool m_dirtyFilter = false; // Usado para marcar que ha propriedades de filtro alteradas e precisam ser atualizadas
	private Region m_regionToShow = null;
	private bool m_filterShowFriends = false;
	/// <summary>
	/// Starts on COMMON, the filter reported by the first tab.
	/// </summary>
	private EAnimalsFilter m_animalFilter = EAnimalsFilter.COMMON;
	private string m_filterRank = string.Empty;
	/// <summary>
	/// Starts on the same all-time value that the album filter forces onto the time dropdown.
	/// </summary>
	private int m_filterTime = RankingUtils.ALL_TIME_RANKING;
	/// <summary>
	/// A multicast delegate that stays null until a listener is added, so every dispatch below
	/// checks it for null first.
	/// </summary>
	private OnUserAction m_actionListener;
	
	/// <summary>
	/// Set by the records setter and cleared by commitProperties just before the rows are rebuilt.
	/// </summary>
	private bool m_dirtyRecords = false;
	/// <summary>
	/// This list instance is never replaced. The setter copies into it, so the getter hands out the
	/// live list, and editing that list directly raises no dirty flag.
	/// </summary>
	private List<Record> m_records = new List<Record>();
	/// <summary>
	/// Stays null until createChildren runs.
	/// </summary>
	private UGUI_VBox m_vboxRecords;
				
	/// <summary>
	/// One payload type for every outgoing event. Only the fields that belong to the action are
	/// filled. For example, a CLICK_WEAPON action leaves playerId null and animalFilter at its
	/// default first member, BOSS.
	/// </summary>
	public class UserAction
	{
		// actions usadas por mais de uma tela
		public enum EAction
		{
			CHANGE_FILTER,
			CLICK_MORE,
			CLICK_WEAPON,
			CLICK_PLAYER
		}
		
		public UserAction(EAction action)
		{
			this.action = action;
		}
		
		public EAction action;
		
		/// <summary>
		/// Holds a species id or a location id, depending on which kind of row sent CLICK_MORE.
		/// </summary>
		public int clickedSubjectID;
		public int clickedWeaponID;
		
		/// <summary>
		/// sendChangeFilter always sets this to null.
		/// </summary>
		public Region regionToShow;
		public EAnimalsFilter animalFilter;
		public bool filterShowFriends;
		public string filterRank;
		public int filterTime;
		
		public string playerId;
		/// <summary>
		/// Set only when an album row's points are clicked. Every other CLICK_PLAYER keeps the enum
		/// default.
		/// </summary>
		public UGUI_ViewPlayerProfile.EActiveTab activeTab;
	}
	
	/// <summary>
	/// The data for one ranking row. Its score.profile is read for every row type, so score and its
	/// profile must not be null.
	/// </summary>
	public class Record
	{
		public Rankings.PositionScore score;

		// info para preencher a linha:
		public int subjectId; // animal, location ou album
		
		public bool showAnimalCrown;

		public string name;
		public PathInAssetBundle pathToIcon; 
	}
	

	/// <summary>
	/// No tab reports BOSS. If it is set, it takes the default branch for column headers and the
	/// animal row type.
	/// </summary>
	public enum EAnimalsFilter
	{
		BOSS,
		COMMON,
		LOCATION,
		ALBUM
	}
	
	public delegate void OnUserAction (UserAction action);

	/// <summary>
	/// The filter setters follow one pattern: compare, store, mark the filter dirty, then
	/// invalidate. Assigning an equal value does nothing.
	/// </summary>
	public Region regionToShow
	{
		get { 
			return m_regionToShow; 
		} 
		set { 
			if( m_regionToShow != value )
			{
				m_regionToShow = value; 
				m_dirtyFilter = true;
				invalidateProperties();
			}
		}
	}
	
	public EAnimalsFilter animalFilter
	{
		get { 
			return m_animalFilter; 
		} 
		set { 
			if( m_animalFilter != value )
			{
				m_animalFilter = value; 
				m_dirtyFilter = true;
				invalidateProperties();
			}
		}
	}
	
	/// <summary>
	/// Unlike the other setters, this one does not compare values, so assigning the same bool still
	/// schedules a filter refresh.
	/// </summary>
	public bool filterShowFriends
	{
		get { 
			return m_filterShowFriends; 
		} 
		set { 
			m_filterShowFriends = value; 
			m_dirtyFilter = true;
			invalidateProperties();
		}
	}
	
	/// <summary>
	/// The string comparison is by value, so an equal but distinct string causes no refresh.
	/// </summary>
	public string filterRank
	{
		get { 
			return m_filterRank; 
		} 
		set { 
			if( m_filterRank != value )
			{
				m_filterRank = value; 
				m_dirtyFilter = true;
				invalidateProperties();
			}
		}
	}
	
	public int filterTime
	{
		get { 
			return m_filterTime; 
		} 
		set { 
			if( m_filterTime != value )
			{
				m_filterTime = value; 
				m_dirtyFilter = true;
				invalidateProperties();
			}
		}
	}
	
	public void addActionListener(OnUserAction listener)
	{
		// Each call adds one more invocation. Adding the same method twice makes it run twice per
		// action, and every listener receives the same UserAction instance.
		m_actionListener += listener;
	}

	public void removeActionListener(OnUserAction listener)
	{
		m_actionListener -= listener;
	}

	
	/// <summary>
	/// Lista de records que irão preencher a tabela do ranking.
	/// </summary>
	public List<Record> records
	{
		get 
		{
			return m_records;
		} 
		
		// Copies the items out of value, so later changes to the caller's list are not seen. The
		// value must not be null, because AddRange rejects null.
		set 
		{ 
			m_records.Clear();
			m_records.AddRange(value);
			
			m_dirtyRecords = true;
			invalidateProperties();
		}
	}

	
	// CÓDIGO QUE CONSTROI O OBJETO //
    public override void createChildren ()
    {
    	// Deve estar presente em toda createChildren desta herança de janela
	    base.createChildren ();
		
		initializeUIFilters();
		
		// The tab captions come from localization keys through Common.GetText.
		m_tab_animal.m_label.text = Common.GetText("ranking.filter.species.common");
		m_tab_area.m_label.text = Common.GetText("ranking.filter.species.location");
		m_tab_album.m_label.text = Common.GetText("ranking.filter.species.album");
		
		// Each tab reports the dropdown state together with its own animal filter.
		m_tab_animal.addEventListener (UGUI_Event.EType.eClick, (ev) => onTabClick(ev, EAnimalsFilter.COMMON));
		m_tab_area.addEventListener (UGUI_Event.EType.eClick, (ev) => onTabClick(ev, EAnimalsFilter.LOCATION));
		m_tab_album.addEventListener (UGUI_Event.EType.eClick, (ev) => onTabClick(ev, EAnimalsFilter.ALBUM));
		
		// All three dropdowns share one handler, which reports their current values together with
		// the current m_animalFilter.
		m_dropdown_friend.addEventListener (UGUI_Event.EType.eValueInt, onChangeFilter);
		m_dropdown_rank.addEventListener (UGUI_Event.EType.eValueInt, onChangeFilter);
		m_dropdown_time.addEventListener (UGUI_Event.EType.eValueInt, onChangeFilter);
		
		
		// Prepara componente que conterá os records.
		m_vboxRecords = new UGUI_VBox() {
			width_mode = UGUI_Component.ESizeMode.eWrap,
			height_mode = UGUI_Component.ESizeMode.eWrap,
			auto_layout = UGUI_Component.EPositioning.eLeft
		};
		
		// The record box sizes itself to its content, and the scroll view's client area scrolls
		// it.
		m_scrollview_ranking.getClientArea().addChild(m_vboxRecords);
		
		// UTILIZA NO PADRÃO: Para cada scroll de 59f, teremos um record translúcido.
		m_scrollview_ranking.scroll_step = 59f;
					
	}
	
	private void initializeUIFilters()
	{
	}

	/// <summary>
	/// Verifica se algum componente da UI está desatualizado e chama as funções específicas para cada mudança
	/// </summary>
	public override void commitProperties()
	{
		// The base commit runs first, then this class's own dirty groups.
		base.commitProperties();

		if( m_dirtyFilter )
		{
			m_dirtyFilter = false;
			refreshFilters();
			refreshSubjectColumnLabel();
		}
		
		if( m_dirtyRecords )
		{
			m_dirtyRecords = false;
			refreshRecords();
		}
	}
	
    private void refreshFilters()
    {
		// The stored rank string is converted into the dropdown's enum value.
		m_dropdown_rank.enum_value = RankingUtils.convertRankToEnum(filterRank);	
		
		// For ALBUM, the friend and time dropdowns are overwritten and locked, but
		// m_filterShowFriends and m_filterTime are left unchanged. Switching to another filter
		// therefore restores, for example, friends=true as enum 1 through the else branch.
		if (m_animalFilter == EAnimalsFilter.ALBUM)
		{
			// No Album, troca opção para Amigos para Todos, não envia esta info.
			m_dropdown_friend.enum_value = 0;		
			m_dropdown_friend.read_only = true;
			
			// No album, envia tempo para todo o periodo.
			m_dropdown_time.enum_value = RankingUtils.ALL_TIME_RANKING;

			// Ranking de album, no seletor de Periodo, usa apenas a opção fixa "Todos"
			m_dropdown_time.read_only = true;

		}
		else
		{
			// Libera o filtro de período
			m_dropdown_time.read_only = false;
			m_dropdown_time.enum_value = filterTime;
			
			// Libera o filtro de amigo
			m_dropdown_friend.read_only = false;
			m_dropdown_friend.enum_value = (filterShowFriends ? 1 : 0);		 			
		}
		
    }
    
	
	/// <summary>
	/// define as labels visiveis das colunas do subjectRow 
	/// </summary>
	private void refreshSubjectColumnLabel()
	{
		// Existing header rules are removed before new ones are added, so changing the filter
		// never stacks two rules on one label.
		removeRule(m_label_column_player);
		removeRule(m_label_column_weapon);
		removeRule(m_label_column_points);
		
		// Tem caso onde temos 4 colunas, com o pontox deslocado... isso acontece no posiciona de Albuns:
		switch(m_animalFilter)
		{
			// LOCATION uses the same header offsets as the default case (-147, 45, 219). It
			// differs only in the first column's caption.
			case EAnimalsFilter.LOCATION:
				
				addRule(m_label_column_player, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = -147f,
					v_param = 100f
				});
				
				addRule(m_label_column_weapon, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 45f,
					v_param = 100f
				});
				
				addRule(m_label_column_points, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 219f,
					v_param = 100f
				});

				// Info de Local
				m_label_column_animal.visible = true;
				m_label_column_animal.text = Common.GetText("ranking.col.location");

				// Info de Posição
				m_label_column_position.visible = false;

				// Info de Arma
				m_label_column_weapon.text = Common.GetText("ranking.col.weapon");
				
				break;

			// ALBUM moves player, weapon and points to -290, -20 and 234, hides the animal column,
			// shows the position column and renames the weapon header.
			case EAnimalsFilter.ALBUM:
				
				addRule(m_label_column_player, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = -290f,
					v_param = 100f
				});
				
				addRule(m_label_column_weapon, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = -20f,
					v_param = 100f
				});
				
				addRule(m_label_column_points, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 234f,
					v_param = 100f
				});

				// Info de Local
				m_label_column_animal.visible = false;
				
				// Info de Posição
				m_label_column_position.visible = true;

				// Info de Arma
				m_label_column_weapon.text = Common.GetText("ranking.col.favorite.weapon");
				break;
				
			default:
				// nesses outros casos, temos colunas: animal, player, weapon e points
				addRule(m_label_column_player, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = -147f,
					v_param = 100f
				});
				
				addRule(m_label_column_weapon, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 45f,
					v_param = 100f
				});
				
				addRule(m_label_column_points, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 219f,
					v_param = 100f
				});

				// Info de Animal
				m_label_column_animal.visible = true;
				m_label_column_animal.text = Common.GetText("ranking.col.animal");
				
				// Info de Posição
				m_label_column_position.visible = false;
				
				// Info de Arma
				m_label_column_weapon.text = Common.GetText("ranking.col.weapon");
				break;
		}

		// Runs after the switch and sets the first header again: the location caption for
		// LOCATION, the animal caption for every other filter. For ALBUM the label is hidden
		// anyway.
		m_label_column_animal.text = m_animalFilter == EAnimalsFilter.LOCATION ? Common.GetText("ranking.col.location") : Common.GetText("ranking.col.animal");
		
	}
	
	
	/// <summary>
	/// Atualiza o vbox interno (m_vboxRecord) com o conteudo da lista de records
	/// </summary>
    private void refreshRecords()
    {
		// All old rows are removed, then one row is added per record in list order.
		m_vboxRecords.clearChildren();
		
        foreach (Record rec in records)
		{

			// The row type is chosen from m_animalFilter at commit time. When both the filter and
			// the records change, both dirty groups are handled in the same commit, filters first.
			if (m_animalFilter == EAnimalsFilter.LOCATION)
			{
				addLocationRecord(rec);
			}
			else if (m_animalFilter == EAnimalsFilter.ALBUM)
			{
				addAlbumRecord(rec);
			}
			else
			{
				// Senão, segue o código padrão
				addAnimalRecord(rec);
			}
		}
    }

	private void addAnimalRecord(Record record)
	{
		UGUI_ViewMainRankingRecord recordRow = new UGUI_ViewMainRankingRecord();		
		
		recordRow.score = record.score;
		recordRow.showAnimalCrown = record.showAnimalCrown;
		recordRow.animalName = record.name;
		recordRow.pathToAnimalIcon = record.pathToIcon;
		// The player id comes from the score's profile, which row clicks later report back.
		recordRow.playerId = record.score.profile.PortalId;
		recordRow.speciesId = record.subjectId;

		m_vboxRecords.addChild(recordRow);
		// Row-level clicks (animal, points, more, player) go through this handler, while the
		// weapon icon gets its own listener below.
		recordRow.listenerOnUserAction = onAnimalRecordUserAction;
		
		// The lambda captures this local, so each row's weapon click reads its own score rather
		// than a later row's.
		Rankings.PositionScore copyOfPositionScore = record.score;
		
		// Both flags are set so that the icon accepts the mouse and raises the eClick event the
		// listener waits for.
		recordRow.m_icon_weapon.mouse_opaque = true;
		recordRow.m_icon_weapon.generate_click = true;
        // The weapon id is taken from hunted if present, otherwise from locationScore. If both are
        // null, nothing is sent.
        recordRow.m_icon_weapon.addEventListener(UGUI_Event.EType.eClick, (ev) => 
		{
			if (m_actionListener != null)
			{
				if (copyOfPositionScore.hunted != null)
					m_actionListener(new UserAction(UserAction.EAction.CLICK_WEAPON) { clickedWeaponID = copyOfPositionScore.hunted.weapon.Id });
				else if (copyOfPositionScore.locationScore != null)
					m_actionListener(new UserAction(UserAction.EAction.CLICK_WEAPON) { clickedWeaponID = copyOfPositionScore.locationScore.weapon.Id });
			}
		});
	}
	
	/// <summary>
	/// Clicks on the animal, points and more all become CLICK_MORE carrying the species id. A
	/// player click becomes CLICK_PLAYER. Any other row action is dropped.
	/// </summary>
	private void onAnimalRecordUserAction(UGUI_ViewMainRankingRecord.UserAction action)
	{
		if (m_actionListener == null)
			return;
		
		switch(action.action)
		{
			case UGUI_ViewMainRankingRecord.UserAction.EAction.CLICK_ANIMAL:
			case UGUI_ViewMainRankingRecord.UserAction.EAction.CLICK_POINTS:
			case UGUI_ViewMainRankingRecord.UserAction.EAction.CLICK_MORE:
				m_actionListener(new UserAction(UserAction.EAction.CLICK_MORE) 
				{ 
					clickedSubjectID = action.speciesId
				});
				break;
				
			case UGUI_ViewMainRankingRecord.UserAction.EAction.CLICK_PLAYER:
				m_actionListener(new UserAction(UserAction.EAction.CLICK_PLAYER) 
				{ 
					playerId = action.playerId
				});
				break;
		}
	}
	
	private void addLocationRecord(Record record)
	{
		// Location rows carry the location's name, icon and id in place of the species data and
		// have no crown flag.
		UGUI_ViewMainRankingLocationRecord recordRow = new UGUI_ViewMainRankingLocationRecord();		
		
		recordRow.score = record.score;
		recordRow.locationName = record.name;
		recordRow.pathToLocationIcon = record.pathToIcon;
		recordRow.locationId = record.subjectId;
		
		recordRow.playerId = record.score.profile.PortalId;

		m_vboxRecords.addChild(recordRow);
		recordRow.listenerOnUserAction = onLocationRecordUserAction;
		
		Rankings.PositionScore copyOfPositionScore = record.score;
		
		recordRow.m_icon_weapon.mouse_opaque = true;
		recordRow.m_icon_weapon.generate_click = true;
        recordRow.m_icon_weapon.addEventListener(UGUI_Event.EType.eClick, (ev) => 
		{
			if (m_actionListener != null)
			{
				if (copyOfPositionScore.hunted != null)
					m_actionListener(new UserAction(UserAction.EAction.CLICK_WEAPON) { clickedWeaponID = copyOfPositionScore.hunted.weapon.Id });
				else if (copyOfPositionScore.locationScore != null)
					m_actionListener(new UserAction(UserAction.EAction.CLICK_WEAPON) { clickedWeaponID = copyOfPositionScore.locationScore.weapon.Id });
			}
		});
	}

	/// <summary>
	/// More and points both become CLICK_MORE carrying the location id.
	/// </summary>
	private void onLocationRecordUserAction(UGUI_ViewMainRankingLocationRecord.UserAction action)
	{
		if (m_actionListener == null)
			return;
		
		switch(action.action)
		{
			case UGUI_ViewMainRankingLocationRecord.UserAction.EAction.CLICK_MORE:
			case UGUI_ViewMainRankingLocationRecord.UserAction.EAction.CLICK_POINTS:
				m_actionListener(new UserAction(UserAction.EAction.CLICK_MORE) 
				{ 
					clickedSubjectID = action.locationId
				});
				break;
				
			case UGUI_ViewMainRankingLocationRecord.UserAction.EAction.CLICK_PLAYER:
				m_actionListener(new UserAction(UserAction.EAction.CLICK_PLAYER) 
				{ 
					playerId = action.playerId
				});
				break;
		}
	}
	
	private void addAlbumRecord(Record record)
	{
		// Compares the row's PortalId with the logged-in player's profile to flag the player's own
		// line.
		bool isCurrentPlayer = record.score.profile.PortalId == PlayerInfo.Get.profile.PortalId;
		
		UGUI_ViewMainRankingAlbumRecord recordRow = new UGUI_ViewMainRankingAlbumRecord()
		{
			score = record.score,
			playerId = record.score.profile.PortalId,
			isCurrentPlayer = isCurrentPlayer
		};
		
		m_vboxRecords.addChild(recordRow);
		recordRow.listenerOnUserAction = onAlbumRecordUserAction;
						
		// Captured for the weapon-icon click, as in the other row builders.
		Rankings.PositionScore copyOfPositionScore = record.score;
		
		recordRow.m_icon_weapon.mouse_opaque = true;
		recordRow.m_icon_weapon.generate_click = true;
        recordRow.m_icon_weapon.addEventListener(UGUI_Event.EType.eClick, (ev) => 
		{
			if (m_actionListener != null)
			{
				if (copyOfPositionScore.hunted != null)
					m_actionListener(new UserAction(UserAction.EAction.CLICK_WEAPON) { clickedWeaponID = copyOfPositionScore.hunted.weapon.Id });
				else if (copyOfPositionScore.locationScore != null)
					m_actionListener(new UserAction(UserAction.EAction.CLICK_WEAPON) { clickedWeaponID = copyOfPositionScore.locationScore.weapon.Id });
			}
		});
	}
	/// <summary>
	/// Album rows send their own weapon id in CLICK_WEAPON, in addition to the icon listener
	/// attached in addAlbumRecord.
	/// </summary>
	private void onAlbumRecordUserAction(UGUI_ViewMainRankingAlbumRecord.UserAction action)
	{
		if (m_actionListener == null)
			return;
		
		switch(action.action)
		{
				
			// Opens the player's profile on the album tab, while a player click opens it on the
			// default tab.
			case UGUI_ViewMainRankingAlbumRecord.UserAction.EAction.CLICK_POINTS:
				// envia este eAction para navegar direto pra Aba Album, usando ação de click em player
				m_actionListener(new UserAction(UserAction.EAction.CLICK_PLAYER) 
				{ 
					playerId = action.playerId,
					activeTab = UGUI_ViewPlayerProfile.EActiveTab.ALBUM
				});
				break;
				
			case UGUI_ViewMainRankingAlbumRecord.UserAction.EAction.CLICK_PLAYER:
				m_actionListener(new UserAction(UserAction.EAction.CLICK_PLAYER) 
				{ 
					playerId = action.playerId
				});
				break;

			case UGUI_ViewMainRankingAlbumRecord.UserAction.EAction.CLICK_WEAPON:
				m_actionListener(new UserAction(UserAction.EAction.CLICK_WEAPON) 
				{ 
					clickedWeaponID = action.weaponId
				});
				break;
				
		}
	}
	
	/// <summary>
	/// Chamado quando algum componente do filtro mudou de valor
	/// </summary>
	/// <param name="ev">Ev.</param>
	private void onChangeFilter(UGUI_Event ev)
	{				
		// Reports the dropdown state with the filter currently stored, not with a tab's filter.
		sendChangeFilter(m_animalFilter);
	}

	/// <summary>
	/// Builds the action from the dropdowns' current values rather than from the stored properties.
	/// While ALBUM is active, that means time is all-time and friends comes from enum 0.
	/// </summary>
	private void sendChangeFilter(EAnimalsFilter filter)
	{
		if (m_actionListener != null)
			m_actionListener(new UserAction(UserAction.EAction.CHANGE_FILTER)
			{
				animalFilter = filter,
				filterRank = RankingUtils.convertEnumToRank(m_dropdown_rank.enum_value),
				filterShowFriends = RankingUtils.convertEnumToFriend(m_dropdown_friend.enum_value),
				filterTime = m_dropdown_time.enum_value,
				regionToShow = null
			});
	}
	
	/// <summary>
	/// Chamado quando algum tab foi clicado
	/// </summary>
	private void onTabClick(UGUI_Event ev)
	{
		// Reports the dropdown values with the current animalFilter.
		onChangeFilter(ev);
	}

	/// <summary>
	/// Used by the tab lambdas. It reports the clicked tab's filter but does not change
	/// m_animalFilter, which only moves when the animalFilter property is set.
	/// </summary>
	private void onTabClick(UGUI_Event ev, EAnimalsFilter filter)
	{
		sendChangeFilter(filter);
	}
		
}

}
