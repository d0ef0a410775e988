/*
 * Shows a cups album view with these parts: an optional side list of gold, silver and bronze
 * counts for four cup categories plus a player panel, a cup selection panel with left and right
 * buttons, and a hidden wait animation. Public properties store a value, raise a dirty flag and
 * call invalidateProperties. commitProperties then pushes only the flagged parts into the child
 * widgets and clears their flags. Clicks and drags are not acted on here; they become UserAction
 * objects passed to m_listenerOnUserAction when it is set. List visibility is fixed by the
 * constructor argument, which createChildren reads once.
 */
using UGUI;
using UnityEngine;

namespace GameUI {
	public class UGUI_ViewCupsAlbum : UGUI_RelativeLayout {

		/// <summary>
		/// Tallies cups by finishing place for one category. Because this is a struct, the counter
		/// properties return copies. Calling addPosition on a property result changes only that
		/// copy. To change a count, modify a local copy and assign it back; the assignment is also
		/// what sets the dirty flag.
		/// </summary>
		public struct CupsCounters {
			public int golden;
			public int silver;
			public int bronze;

			/// <summary>
			/// Positions 1, 2 and 3 add to golden, silver and bronze. Any other value, such as 0 or
			/// 4, is ignored without error.
			/// </summary>
			public void addPosition(int position) {
				if (position == 1) {
					golden++;
				} else if (position == 2) {
					silver++;
				} else if (position == 3) {
					bronze++;
				}
			}
		}
		/// <summary>
		/// Set only by the constructor. createChildren reads it to decide list visibility and the
		/// horizontal offsets of the selection panel and wait icon.
		/// </summary>
		protected bool m_showCupsList = false;
		public UGUI_CupsListLayout m_layoutCupsList = null;
		protected UGUI_CupSelection m_layoutSelection = null;

		public UGUI.UGUI_IconSheetAnimation m_iconWait = null;


		protected UGUI_ViewCupsAlbum.CupsCounters m_countersRankingSpecies = new UGUI_ViewCupsAlbum.CupsCounters();
		protected UGUI_ViewCupsAlbum.CupsCounters m_countersRankingLocation = new UGUI_ViewCupsAlbum.CupsCounters();
		protected UGUI_ViewCupsAlbum.CupsCounters m_countersChampionshipSpecies = new UGUI_ViewCupsAlbum.CupsCounters();
		protected UGUI_ViewCupsAlbum.CupsCounters m_countersChampionshipLocation = new UGUI_ViewCupsAlbum.CupsCounters();

		/// <summary>
		/// There is one flag per counter set, so refreshCounters rewrites only the labels of
		/// categories assigned since the last commit.
		/// </summary>
		protected bool m_dirtyCountersRankingSpecies = false;
		protected bool m_dirtyCountersRankingLocation = false;
		protected bool m_dirtyCountersChampionshipSpecies = false;
		protected bool m_dirtyCountersChampionshipLocation = false;

		/// <summary>
		/// Assigning even an unchanged value marks the set dirty and requests a commit.
		/// </summary>
		public UGUI_ViewCupsAlbum.CupsCounters countersRankingSpecies {
			get {
				return this.m_countersRankingSpecies;
			}
			set {
				this.m_countersRankingSpecies = value;
				this.m_dirtyCountersRankingSpecies = true;
				this.invalidateProperties();
			}
		}

		public UGUI_ViewCupsAlbum.CupsCounters countersRankingLocation {
			get {
				return this.m_countersRankingLocation;
			}
			set {
				this.m_countersRankingLocation = value;
				this.m_dirtyCountersRankingLocation = true;
				this.invalidateProperties();
			}
		}

		public UGUI_ViewCupsAlbum.CupsCounters countersChampionshipSpecies {
			get {
				return this.m_countersChampionshipSpecies;
			}
			set {
				this.m_countersChampionshipSpecies = value;
				this.m_dirtyCountersChampionshipSpecies = true;
				this.invalidateProperties();
			}
		}

		public UGUI_ViewCupsAlbum.CupsCounters countersChampionshipLocation {
			get {
				return this.m_countersChampionshipLocation;
			}
			set {
				this.m_countersChampionshipLocation = value;
				this.m_dirtyCountersChampionshipLocation = true;
				this.invalidateProperties();
			}
		}

		protected Model.Profile m_player = null;
		/// <summary>
		/// Shared by player, playerLevel, levelMaxExp and playerExp, so changing any one of them
		/// redraws the whole player panel.
		/// </summary>
		protected bool m_dirty_player = false;



		public Model.Profile player {
			get {
				return this.m_player;
			}
			set {
				this.m_player = value;
				this.m_dirty_player = true;
				this.invalidateProperties();
			}
		}

		protected int m_playerLevel = 0;
		public int playerLevel {
			get {
				return this.m_playerLevel;
			}
			set {
				this.m_playerLevel = value;
				this.m_dirty_player = true;
				this.invalidateProperties();
			}
		}
		protected int m_levelMaxExp = 0;
		public int levelMaxExp {
			get {
				return this.m_levelMaxExp;
			}
			set {
				this.m_levelMaxExp = value;
				this.m_dirty_player = true;
				this.invalidateProperties();
			}
		}
		protected int m_playerExp = 0;
		public int playerExp {
			get {
				return this.m_playerExp;
			}
			set {
				this.m_playerExp = value;
				this.m_dirty_player = true;
				this.invalidateProperties();
			}
		}

		/// <summary>
		/// Supplies the name, description and active period shown in the selection panel's three
		/// labels.
		/// </summary>
		protected PlayerProfile.ClientSideOwnedCup m_cupToShow = null;

		protected bool m_dirtyCupToShow = false;
		public PlayerProfile.ClientSideOwnedCup cupToShow {
			get {
				return m_cupToShow;
			}

			set {
				m_cupToShow = value;
				m_dirtyCupToShow = true;
				invalidateProperties();
			}
		}

		/// <summary>
		/// Only stores the flag. Children are built later in createChildren, so the flag has to be
		/// chosen at construction.
		/// </summary>
		public UGUI_ViewCupsAlbum(bool showCupsList) {
			m_showCupsList = showCupsList;
		}

		public override void createChildren() {
			base.createChildren();

			this.percent_width = 100f;
			this.percent_height = 100f;

			this.m_layoutCupsList = new UGUI_CupsListLayout();
			this.m_layoutCupsList.zet_order = 10;
			this.m_layoutCupsList.visible = m_showCupsList;
			

			this.addChild(this.m_layoutCupsList);
			this.addRule(this.m_layoutCupsList, new UGUI_RelativeLayout.RuleDescription {
				h_rule = UGUI_Component.EPositioning.eLeft,
				h_param = 0f,
				v_rule = UGUI_Component.EPositioning.eTop,
				v_param = 0f
			});

			this.m_layoutSelection = new UGUI_CupSelection();
			this.m_layoutSelection.zet_order = 0;
			this.addChild(this.m_layoutSelection);
			// With the list shown, the selection panel is placed 157 off centre, leaving room for
			// the list; without the list its offset is 0.
			this.addRule(this.m_layoutSelection, new UGUI_RelativeLayout.RuleDescription {
				h_rule = UGUI_Component.EPositioning.eCenter,
				h_param = this.m_showCupsList ? 157f : 0f,
				v_rule = UGUI_Component.EPositioning.eTop,
				v_param = 80f
			});


			// Only the two ranking sections get a tooltip, positioned at the top, with text from
			// the cup.unsupported.yet.tooltip key. The championship sections only get their
			// titles.
			this.m_layoutCupsList.m_layout_championship_locations.m_label_title.text = Model.Common.GetText("window.cups.list.championship.location.title");
			this.m_layoutCupsList.m_layout_championship_species.m_label_title.text = Model.Common.GetText("window.cups.list.championship.species.title");
			this.m_layoutCupsList.m_layout_ranking_locations.m_label_title.text = Model.Common.GetText("window.cups.list.ranking.location.title");
			this.m_layoutCupsList.m_layout_ranking_locations.mouse_opaque = true;
			this.m_layoutCupsList.m_layout_ranking_locations.show_tooltip = true;
			this.m_layoutCupsList.m_layout_ranking_locations.tooltip_positioning = new UGUI_Component.TooltipPositioning {
				rule_v = UGUI_Component.EPositioning.eTop
			};
			this.m_layoutCupsList.m_layout_ranking_locations.tooltip_text = Model.Common.GetText("cup.unsupported.yet.tooltip", "soon");
			this.m_layoutCupsList.m_layout_ranking_species.m_label_title.text = Model.Common.GetText("window.cups.list.ranking.species.title");
			this.m_layoutCupsList.m_layout_ranking_species.mouse_opaque = true;
			this.m_layoutCupsList.m_layout_ranking_species.show_tooltip = true;
			this.m_layoutCupsList.m_layout_ranking_species.tooltip_positioning = new UGUI_Component.TooltipPositioning {
				rule_v = UGUI_Component.EPositioning.eTop
			};
			this.m_layoutCupsList.m_layout_ranking_species.tooltip_text = Model.Common.GetText("cup.unsupported.yet.tooltip", "soon");


			// The arrows do not change the cup themselves; they only report CLICK_PREVIOUS or
			// CLICK_NEXT to the listener.
			this.m_layoutSelection.m_button_left.addEventListener(UGUI_Event.EType.eClick, new UGUI_OnEvent(this.onClickLeft));
			this.m_layoutSelection.m_button_right.addEventListener(UGUI_Event.EType.eClick, new UGUI_OnEvent(this.onClickRight));

			this.m_layoutSelection.mouse_opaque = true;
			this.m_layoutSelection.m_button_left.mouse_opaque = true;
			this.m_layoutSelection.m_button_right.mouse_opaque = true;



			// These flags are set together with the three drag listeners below, which turn pointer
			// drags on the view into DRAG actions.
			this.mouse_opaque = true;
			this.generate_click = true;
			this.accept_drag = true;


			this.addEventListener(UGUI_Event.EType.eDragStart, new UGUI_OnEvent(this.onDragStart));
			this.addEventListener(UGUI_Event.EType.eDragEnd, new UGUI_OnEvent(this.onDragEnd));
			this.addEventListener(UGUI_Event.EType.eDragContinue, new UGUI_OnEvent(this.onDragContinue));

			// Starts hidden and loops. Nothing in this class makes it visible, so showing it is
			// left to code holding the public field.
			this.m_iconWait = new UGUI.UGUI_IconSheetAnimation {
				loop = UGUI.UGUI_IconSheetAnimation.ELoop.LOOP,
				width = 64f,
				height = 64f,
				mode = UGUI.UGUI_Icon.EMode.eExpand,
				visible = false,
				animationStart = Time.realtimeSinceStartup
			};
			this.m_iconWait.setFrames("GUI_Elements/common_new/throbber/throbber_", 1, 8, "00");
			this.addChild(this.m_iconWait);

			// Both branches give the wait icon a vertical offset of 50 from centre. They also add
			// the selection panel rule again with the same offsets used above: 157 with the list,
			// 0 without.
			if (m_showCupsList) {
				this.addRule(this.m_iconWait, new UGUI_RelativeLayout.RuleDescription {
					h_rule = UGUI_Component.EPositioning.eCenter,
					h_param = 157f,
					v_rule = UGUI_Component.EPositioning.eCenter,
					v_param = 50f
				});
				this.addRule(this.m_layoutSelection, new UGUI_RelativeLayout.RuleDescription {
					h_rule = UGUI_Component.EPositioning.eCenter,
					h_param = 157f,
					v_rule = UGUI_Component.EPositioning.eTop,
					v_param = 80f
				});
			}
			else {
				this.addRule(this.m_iconWait, new UGUI_RelativeLayout.RuleDescription {
					h_rule = UGUI_Component.EPositioning.eCenter,
					h_param = 0f,
					v_rule = UGUI_Component.EPositioning.eCenter,
					v_param = 50f
				});
				this.addRule(this.m_layoutSelection, new UGUI_RelativeLayout.RuleDescription {
					h_rule = UGUI_Component.EPositioning.eCenter,
					h_param = 0f,
					v_rule = UGUI_Component.EPositioning.eTop,
					v_param = 80f
				});
			}
		}

		/// <summary>
		/// Nothing in this class re-enables the arrows, so once this is called they stay disabled.
		/// </summary>
		public void disableLeftAndRightButtons() {
			m_layoutSelection.m_button_left.enabled = false;
			m_layoutSelection.m_button_right.enabled = false;
		}

		/// <summary>
		/// Describes one user gesture for the listener. dragDelta is meaningful only for DRAG and
		/// stays zero for clicks.
		/// </summary>
		public class UserAction {
			public enum EAction {
				CLICK_PREVIOUS,
				CLICK_NEXT,
				DRAG
			}
			public EAction action = EAction.CLICK_PREVIOUS;
			public Vector2 dragDelta = Vector2.zero;
		}

		public delegate void OnUserAction(UserAction action);
		public OnUserAction m_listenerOnUserAction = null;

		/// <summary>
		/// These hold the pointer position at the last drag event and the movement since the event
		/// before it. Both are reset at drag start, and the delta is zeroed at drag end.
		/// </summary>
		private Vector2 dragStart = new Vector2(0f, 0f);
		private Vector2 dragDelta = new Vector2(0f, 0f);
		/// <summary>
		/// True between drag start and drag end.
		/// </summary>
		public bool isBeingDragged = false;

		private void onDragContinue(UGUI_Event ugui_event) {
			UGUI_EventMouse ugui_EventMouse = (ugui_event as UGUI_EventMouse);
			// The delta is measured from the previous drag event, not from where the drag began.
			// For example, a pointer at (100, 200) and then at (110, 195) gives a delta of (10,
			// -5). The next event is then measured from (110, 195).
			this.dragDelta = ugui_EventMouse.mouse_position - this.dragStart;
			this.dragStart = ugui_EventMouse.mouse_position;
			if (m_listenerOnUserAction != null) {
				this.m_listenerOnUserAction(new UserAction {
					action = UserAction.EAction.DRAG,
					dragDelta = this.dragDelta
				});
			}
		}
		/// <summary>
		/// Sends no action to the listener; the end of a drag is visible only through
		/// isBeingDragged.
		/// </summary>
		private void onDragEnd(UGUI_Event ugui_event) {
			this.isBeingDragged = false;
			this.dragDelta = new Vector2(0f, 0f);
		}
		private void onDragStart(UGUI_Event ugui_event) {
			UGUI_EventMouse ugui_EventMouse = (ugui_event as UGUI_EventMouse);
			this.isBeingDragged = true;
			this.dragStart = ugui_EventMouse.mouse_position;
			this.dragDelta = new Vector2(0f, 0f);
			// A DRAG with zero delta is sent at the start, so the listener learns a drag began
			// before any movement.
			if (m_listenerOnUserAction != null) {
				this.m_listenerOnUserAction(new UserAction {
					action = UserAction.EAction.DRAG,
					dragDelta = this.dragDelta
				});
			}
		}
		private void onClickRight(UGUI_Event ugui_event) {
			if (m_listenerOnUserAction != null) {
				this.m_listenerOnUserAction(new UserAction {
					action = UserAction.EAction.CLICK_NEXT
				});
			}
		}
		private void onClickLeft(UGUI_Event ugui_event) {
			if (m_listenerOnUserAction != null) {
				this.m_listenerOnUserAction(new UserAction {
					action = UserAction.EAction.CLICK_PREVIOUS
				});
			}
		}

		/// <summary>
		/// Applies pending changes in this order: counters, then cup description, then player
		/// panel. Each part's flags are cleared when it is refreshed, so unchanged parts are not
		/// rewritten on later commits.
		/// </summary>
		public override void commitProperties() {
			base.commitProperties();


			if (this.m_dirtyCountersChampionshipLocation || this.m_dirtyCountersChampionshipSpecies || this.m_dirtyCountersRankingLocation || this.m_dirtyCountersRankingSpecies) {
				this.refreshCounters();
			}


			if (this.m_dirtyCupToShow == true) {
				refreshCupDescription();
			}

			if (m_dirty_player == true) {
				m_dirty_player = false;
				refreshPlayer();
			}
		}
		/// <summary>
		/// Each category block clears its flag, then writes the bronze, silver and gold labels from
		/// the current property value.
		/// </summary>
		private void refreshCounters() {

			if (this.m_dirtyCountersChampionshipLocation == true) {
				this.m_dirtyCountersChampionshipLocation = false;
				this.m_layoutCupsList.m_layout_championship_locations.m_cup_bronze.m_label_counter.text = this.countersChampionshipLocation.bronze.ToString();
				this.m_layoutCupsList.m_layout_championship_locations.m_cup_silver.m_label_counter.text = this.countersChampionshipLocation.silver.ToString();
				this.m_layoutCupsList.m_layout_championship_locations.m_cup_gold.m_label_counter.text = this.countersChampionshipLocation.golden.ToString();
			}

			if (this.m_dirtyCountersChampionshipSpecies == true) {
				this.m_dirtyCountersChampionshipSpecies = false;
				this.m_layoutCupsList.m_layout_championship_species.m_cup_bronze.m_label_counter.text = this.countersChampionshipSpecies.bronze.ToString();
				this.m_layoutCupsList.m_layout_championship_species.m_cup_silver.m_label_counter.text = this.countersChampionshipSpecies.silver.ToString();
				this.m_layoutCupsList.m_layout_championship_species.m_cup_gold.m_label_counter.text = this.countersChampionshipSpecies.golden.ToString();
			}

			if (this.m_dirtyCountersRankingLocation == true) {
				this.m_dirtyCountersRankingLocation = false;
				this.m_layoutCupsList.m_layout_ranking_locations.m_cup_bronze.m_label_counter.text = this.countersRankingLocation.bronze.ToString();
				this.m_layoutCupsList.m_layout_ranking_locations.m_cup_silver.m_label_counter.text = this.countersRankingLocation.silver.ToString();
				this.m_layoutCupsList.m_layout_ranking_locations.m_cup_gold.m_label_counter.text = this.countersRankingLocation.golden.ToString();
			}

			if (this.m_dirtyCountersRankingSpecies == true) {
				this.m_dirtyCountersRankingSpecies = false;
				this.m_layoutCupsList.m_layout_ranking_species.m_cup_bronze.m_label_counter.text = this.countersRankingSpecies.bronze.ToString();
				this.m_layoutCupsList.m_layout_ranking_species.m_cup_silver.m_label_counter.text = this.countersRankingSpecies.silver.ToString();
				this.m_layoutCupsList.m_layout_ranking_species.m_cup_gold.m_label_counter.text = this.countersRankingSpecies.golden.ToString();
			}

		}

		/// <summary>
		/// Clears the flag first, then fills the name, description and active period labels from
		/// cupToShow.
		/// </summary>
		private void refreshCupDescription() {
			m_dirtyCupToShow = false;
			m_layoutSelection.m_label_center_top.text = cupToShow.name;
			m_layoutSelection.m_label_center_bottom.text = cupToShow.description;
			m_layoutSelection.m_label_at_bottom.text = getCupDateText(cupToShow);
		}

		private string getCupDateText(PlayerProfile.ClientSideOwnedCup cup) {
			// activeSince and activeUntil are converted to DateTime through BasicTypes.TimeStamp
			// before formatting.
			System.DateTime dtSince = BasicTypes.TimeStamp.getDateTime(cup.activeSince);
			System.DateTime dtUntil = BasicTypes.TimeStamp.getDateTime(cup.activeUntil);

			return getNiceDurationString(dtSince, dtUntil);
		}

		/// <summary>
		/// Builds a day.month.year range and drops the parts both ends share, comparing year, then
		/// month, then day. Day 3 to day 7 of month 8 in year Y gives "3-7.8.Y". Day 1 of month 3
		/// to day 15 of month 4 in year Y gives "1.3-15.4.Y". Equal days give only the end date.
		/// Numbers are not zero padded, so day 3 prints as "3".
		/// </summary>
		public string getNiceDurationString(System.DateTime dtSince, System.DateTime dtUntil) {
			string sRes = string.Empty;

			if (dtSince.Year != dtUntil.Year) {	// From 01-01-2014 to 01-01-2015 or from 01-08-2016 to 01-01-2017
				sRes = dtSince.Day + "." + dtSince.Month + "." + dtSince.Year + "-" + dtUntil.Day + "." + dtUntil.Month + "." + dtUntil.Year;
			}
			else if (dtSince.Month != dtUntil.Month) {	// From 01-08-2014 to 01-01-2014
				sRes = dtSince.Day + "." + dtSince.Month + "-" + dtUntil.Day + "." + dtUntil.Month + "." + dtUntil.Year;
			}
			else if (dtSince.Day != dtUntil.Day) {	// From 01-08-2014 to 02-08-2014
				sRes = dtSince.Day + "-" + dtUntil.Day + "." + dtUntil.Month + "." + dtUntil.Year;
			}
			else {
				sRes = dtUntil.Day + "." + dtUntil.Month + "." + dtUntil.Year;
			}

			return sRes;
		}

		/// <summary>
		/// A null player shows the no-avatar icon, "--" for name and level, "--%" and an empty bar
		/// out of 100. Otherwise the percentage uses integer math and truncates: 355 exp of 1000
		/// gives 35500 / 1000 = 35, shown as "35%". The bar itself uses the raw exp and maximum.
		/// </summary>
		private void refreshPlayer() {
			if (player == null) {
				m_layoutCupsList.m_player_info.m_icon_player.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/player_noavatar");
				m_layoutCupsList.m_player_info.m_label_name.text = getEmptyText();
				m_layoutCupsList.m_player_info.m_label_level.text = getEmptyText();
				m_layoutCupsList.m_player_info.m_label_percent_exp.text = "--%";
				m_layoutCupsList.m_player_info.m_progress_exp.progress = 0f;
				m_layoutCupsList.m_player_info.m_progress_exp.progress_max = 100f;
			}
			else {
				m_layoutCupsList.m_player_info.m_label_name.text = player.Username;
				m_layoutCupsList.m_player_info.m_label_level.text = playerLevel.ToString();
				m_layoutCupsList.m_player_info.m_label_percent_exp.text = ((100 * playerExp) / levelMaxExp).ToString() + "%";
				m_layoutCupsList.m_player_info.m_progress_exp.progress = playerExp;
				m_layoutCupsList.m_player_info.m_progress_exp.progress_max = levelMaxExp;
			}
		}

		/// <summary>
		/// Text shown for name and level when no player is set.
		/// </summary>
		string getEmptyText() {
			return "--";
		}
	}
}
