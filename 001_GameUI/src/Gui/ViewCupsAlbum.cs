/*
 * Shows one cup of a cups album: its name, description and active dates, gold/silver/bronze totals
 * summed over four counter groups, a pager, and drag input. The connector turns Unity drag events
 * into begin, continue and end callbacks; the view turns these into per-event deltas and passes
 * them, with previous and next clicks, to m_listenerOnUserAction as UserAction objects. The view
 * does not change pages itself: the listener drives it back through cupToShow, setPager and the
 * counter properties.
 */
using UnityEngine;
using System;
using Gui;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static GuiUtils;

namespace Gui {

	public class ViewConnectorCupsAlbum : ViewConnectorBase, IBeginDragHandler, IEndDragHandler, IDragHandler {

		public delegate void OnDragAction(ViewCupsAlbum.UserAction.EDragAction action, Vector2 position);

		public Text header;
		public Text date;
		public Text desc;

		public Text goldTotal;
		public Text silverTotal;
		public Text bronzeTotal;
		public Text pager;

		public Button btnPrevious;
		public Button btnNext;

		public GameObject totals;
		public GameObject counter;
		public GameObject descWrapper;
		public GameObject dateWrapper;

		/// <summary>
		/// Set by the ViewCupsAlbum constructor; while it is null, drag events are ignored.
		/// </summary>
		public OnDragAction m_dragActionListener;

		public void OnBeginDrag(PointerEventData eventData) {
			if(m_dragActionListener != null) {
				m_dragActionListener(
					ViewCupsAlbum.UserAction.EDragAction.BEGIN, 
					eventData.position);
			}
		}

		public void OnDrag(PointerEventData eventData) {
			if(m_dragActionListener != null) {
				m_dragActionListener(
					ViewCupsAlbum.UserAction.EDragAction.CONTINUE, 
					eventData.position);
			}
		}

		public void OnEndDrag(PointerEventData eventData) {
			if(m_dragActionListener != null) {
				m_dragActionListener(
					ViewCupsAlbum.UserAction.EDragAction.END, 
					eventData.position);
			}
		}
	}
		
	public class ViewCupsAlbum : ViewBase<ViewConnectorCupsAlbum> {
		
		public struct CupsCounters {
			public int golden;
			public int silver;
			public int bronze;
			
			/// <summary>
			/// Only positions 1, 2 and 3 are counted; any other position is ignored.
			/// </summary>
			public void addPosition(int position) {
				if(position == 1) {
					golden++;
				}
				else if(position == 2) {
					silver++;
				}
				else if(position == 3) {
					bronze++;
				}
			}
		}

		public class UserAction {
			public enum EAction {
				CLICK_PREVIOUS,
				CLICK_NEXT,
				DRAG
			}

			public enum EDragAction {
				BEGIN,
				CONTINUE,
				END
			}

			public EAction action;
			public EDragAction dragAction;
			/// <summary>
			/// During CONTINUE this is the movement since the previous drag event, not since the
			/// drag began.
			/// </summary>
			public Vector2 dragDelta;
		}

		public delegate void OnUserAction(UserAction action);

		Model.Profile m_player;
		public OnUserAction m_listenerOnUserAction;

		PlayerProfile.ClientSideOwnedCup m_cupToShow;

		/// <summary>
		/// CupsCounters is a struct, so the property getters return copies; callers must assign a
		/// changed value back for refreshCounters to run.
		/// </summary>
		CupsCounters m_countersRankingSpecies = new CupsCounters();
		CupsCounters m_countersRankingLocation = new CupsCounters();
		CupsCounters m_countersChampionshipSpecies = new CupsCounters();
		CupsCounters m_countersChampionshipLocation = new CupsCounters();

		public bool isBeingDragged = false;
		Vector2 dragStart = new Vector2(0, 0);
		Vector2 dragDelta = new Vector2(0, 0);

		public ViewCupsAlbum(bool showCupsList) : base("GUI/Cups/CupsAlbum", SortLayer.MAIN, null) {
			connector.btnNext.onClick.AddListener(onClickRight);
			connector.btnPrevious.onClick.AddListener(onClickLeft);

			connector.m_dragActionListener = onDrag;
			
			// Without the cups list the counter, totals and date are hidden and the previous
			// button moves to x = 250, keeping its y.
			if(!showCupsList) {
				connector.counter.SetActive(false);
				connector.totals.SetActive(false);
				connector.dateWrapper.SetActive(false);

				Vector3 anchoredPos = connector.btnPrevious.GetComponent<RectTransform>().anchoredPosition;
				connector.btnPrevious.GetComponent<RectTransform>().anchoredPosition = new Vector2(250, anchoredPos.y);
			}
		}
		
		public CupsCounters countersRankingSpecies {
			get => m_countersRankingSpecies;
			set {
				m_countersRankingSpecies = value;
				refreshCounters();
			}
		}
		
		public CupsCounters countersRankingLocation {
			get => m_countersRankingLocation;
			set {
				m_countersRankingLocation = value;
				refreshCounters();
			}
		}
		
		public CupsCounters countersChampionshipSpecies {
			get => m_countersChampionshipSpecies;
			set {
				m_countersChampionshipSpecies = value;
				refreshCounters();
			}
		}
		
		public CupsCounters countersChampionshipLocation {
			get => m_countersChampionshipLocation;
			set {
				m_countersChampionshipLocation = value;
				refreshCounters();
			}
		}

		public Model.Profile player {
			get => m_player;
			set => m_player = value;
		}

		public PlayerProfile.ClientSideOwnedCup cupToShow {
			get => m_cupToShow;
			set {
				m_cupToShow = value;
				refreshCupDescription();
			}
		}

		public void setPager(int idx, int count) {
			// With idx 0 and count 3, previous is hidden, next is shown and the text is "1/3";
			// with idx 2, next is hidden and the text is "3/3".
			connector.btnPrevious.gameObject.SetActive(idx > 0);
			connector.btnNext.gameObject.SetActive(idx < count - 1);
			
			connector.pager.text = (idx + 1) + "/" + count;
		}
		
		void refreshCounters() {
			// Each total adds the same medal from all four groups.
			int bronzeCount = countersChampionshipLocation.bronze + countersChampionshipSpecies.bronze + countersRankingLocation.bronze + countersRankingSpecies.bronze;
			int silverCount = countersChampionshipLocation.silver + countersChampionshipSpecies.silver + countersRankingLocation.silver + countersRankingSpecies.silver;
			int goldCount = countersChampionshipLocation.golden + countersChampionshipSpecies.golden + countersRankingLocation.golden + countersRankingSpecies.golden;

			connector.bronzeTotal.text = bronzeCount.ToString();
			connector.silverTotal.text = silverCount.ToString();
			connector.goldTotal.text = goldCount.ToString();
		}

		void refreshCupDescription() {
			 connector.header.text = cupToShow.name;
			 connector.desc.text = cupToShow.description;
			 connector.date.text = getCupDateText(cupToShow);
		}

		string getCupDateText(PlayerProfile.ClientSideOwnedCup cup) {
			DateTime dtSince = BasicTypes.TimeStamp.getDateTime(cup.activeSince);
			DateTime dtUntil = BasicTypes.TimeStamp.getDateTime(cup.activeUntil);
			
			return getNiceDurationString(dtSince, dtUntil);
		}
		
		/// <summary>
		/// Drops the parts the two dates share, with no leading zeros: different years print both
		/// full dates, different months print "d1.m1-d2.m2.y", different days print "d1-d2.m.y",
		/// and the same day prints one date. Time of day is never compared.
		/// </summary>
		public string getNiceDurationString(DateTime dtSince, DateTime dtUntil) {
			string date = string.Empty;
			if(dtSince.Year != dtUntil.Year) {
				date = dtSince.Day + "." + dtSince.Month + "." + dtSince.Year + "-" +
				dtUntil.Day + "." + dtUntil.Month + "." + dtUntil.Year;
			}
			else if(dtSince.Month != dtUntil.Month) {
				date = dtSince.Day + "." + dtSince.Month + "-" + 
				dtUntil.Day + "." + dtUntil.Month + "." + dtUntil.Year;
			}
			else if(dtSince.Day != dtUntil.Day) {
				date = dtSince.Day + "-" + dtUntil.Day + "." + dtUntil.Month + "." + dtUntil.Year;
			}
			else {
				date = dtUntil.Day + "." + dtUntil.Month + "." + dtUntil.Year;
			}
			return date;
		}

		public void disableLeftAndRightButtons() {
		}

		void onDrag(UserAction.EDragAction action, Vector2 position) {
			switch(action) {
				case UserAction.EDragAction.BEGIN: {
					// BEGIN reports a zero delta and records the start point.
					isBeingDragged = true;
					dragStart = position;
					dragDelta = new Vector2(0.0f, 0.0f);
				} break;
				case UserAction.EDragAction.CONTINUE: {
					// dragStart moves on with each event, so positions 100, 110, 125 give deltas
					// 10 and 15.
					dragDelta = position - dragStart;
					dragStart = position;
				} break;	
				case UserAction.EDragAction.END: {
					isBeingDragged = false;
					// END measures from the last reported position and leaves dragStart unchanged.
					dragDelta = position - dragStart;
				} break;
			}
			
			// Every drag phase is forwarded, BEGIN included, tagged with that phase.
			if(m_listenerOnUserAction != null) {
				m_listenerOnUserAction(
					new UserAction {  
						action = UserAction.EAction.DRAG,
						dragDelta = dragDelta,
						dragAction = action
					});
			}
		}

		void onClickRight() {
            if (m_listenerOnUserAction != null) {
                m_listenerOnUserAction(
                    new UserAction { action = UserAction.EAction.CLICK_NEXT });
            }
		}
		
		void onClickLeft() {
			if(m_listenerOnUserAction != null) {
				m_listenerOnUserAction(
					new UserAction { action = UserAction.EAction.CLICK_PREVIOUS });
			}
		}
	}
}
