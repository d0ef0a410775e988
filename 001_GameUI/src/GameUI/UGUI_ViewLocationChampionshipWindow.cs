/*
 * Shows a location championship: its description, the location icon and name, a countdown clock
 * and a scrolling list of player rows. Setters set dirty flags and call invalidateProperties, and
 * commitProperties applies them. Records are turned into new UGUI_ViewChampionshipLocationRecord
 * rows whenever they change. An enter-frame listener recomputes the clock every frame from the
 * stored countdown seconds and the local time at which they were last committed. Clicks from the
 * rows, the location icon and the previous button are translated into this window's UserAction and
 * passed to m_onUserAction.
 */
using System.Collections.Generic;
using Locations;

namespace GameUI {
    public class UGUI_ViewLocationChampionshipWindow : UGUI_LocationChampionshipWindow {
        /// <summary>
        /// playerId is set for player and points clicks. clickedLocation is set only for
        /// CLICK_LOCATION_ICON.
        /// </summary>
        public class UserAction {
            public enum EAction {CLICK_PLAYER, CLICK_PLAYER_POINTS, CLICK_SWITCH_BUTTON, CLICK_LOCATION_ICON, CLICK_MORE};

            public EAction action;
            public string playerId;
            public Location clickedLocation;
        }

        /// <summary>
        /// Holds the data for one ranking row. Its lists are copied into the row's own lists when
        /// the row is built, so later edits to a PlayerRecord do not reach an existing row.
        /// </summary>
        public class PlayerRecord {
            public bool isPlayer;
            public Model.Profile playerProfile;
            public string position;
            public string points;
            public List<HuntingInfo.HuntedAnimalForSummary> animals = new List<HuntingInfo.HuntedAnimalForSummary>();
            public List<Items.ItemRef> rewards = new List<Items.ItemRef>();
        }

        public delegate void OnUserAction(UserAction action);
        public OnUserAction m_onUserAction;

        /// <summary>
        /// Countdown lengths in seconds, counted from m_refreshLocalTimestamp rather than from the
        /// moment they were assigned.
        /// </summary>
        private int m_secondsToStart;
        private int m_secondsToFinish;
        private bool m_dirtyTimestamps;

        private List<PlayerRecord> m_records = new List<PlayerRecord>();
        private bool m_dirtyRecords;

        private string m_championshipDescription = string.Empty;
        private bool m_dirtyChampionshipDescription;

        private Locations.Location m_location;
        private bool m_dirtyLocation;

        /// <summary>
        /// The local UTC timestamp taken when the countdowns were last applied. It is the reference
        /// point for the per-frame clock.
        /// </summary>
        private int m_refreshLocalTimestamp;


        public int secondsToStart {
            get {
                return m_secondsToStart;
            }
            // Setting the same value again is ignored, so it does not reset the countdown's
            // reference time.
            set {
                if (m_secondsToStart != value) {
                    m_secondsToStart = value;
                    m_dirtyTimestamps = true;
                    invalidateProperties();
                }
            }
        }
        public int secondsToFinish {
            get {
                return m_secondsToFinish;
            }
            set {
                if (m_secondsToFinish != value) {
                    m_secondsToFinish = value;
                    m_dirtyTimestamps = true;
                    invalidateProperties();
                }
            }
        }
        public List<PlayerRecord> records {
            get {
                return m_records;
            }
            // The value is copied to a new list before the clear, so assigning the window's own
            // records list back does not empty it.
            set {
                List<PlayerRecord> copy = new List<PlayerRecord>(value);
                m_records.Clear();
                m_records.AddRange(copy);
                m_dirtyRecords = true;
                invalidateProperties();
            }
        }
        public string championshipDescription {
            get {
                return m_championshipDescription;
            }
            set {
                if (m_championshipDescription != value) {
                    m_championshipDescription = value;
                    m_dirtyChampionshipDescription = true;
                    invalidateProperties();
                }
            }
        }
        public Location location {
            get {
                return m_location;
            }
            // There is no equality check, so reassigning the same location still refreshes the
            // icon and name.
            set {
                m_location = value;
                m_dirtyLocation = true;
                invalidateProperties();
            }
        }

        public override void createChildren() {
            base.createChildren();

            // The scroller's client area stacks rows from the left at a fixed width of 887.
            m_scroller.getClientArea().auto_layout = UGUI.UGUI_Component.EPositioning.eLeft;
            m_scroller.getClientArea().width = 887f;

            // The clock is updated on every frame through this listener rather than through
            // invalidation.
            addEventListener(UGUI.UGUI_Event.EType.eEnterFrame, onEnterFrame);

            m_icon_location.mode = UGUI.UGUI_Icon.EMode.eExpand;
            m_icon_location.mouse_opaque = true;
            m_icon_location.generate_click = true;
            m_icon_location.addEventListener(UGUI.UGUI_Event.EType.eClick, onClickLocation);

            // The current values are applied directly, which also sets the initial countdown
            // reference time.
            m_label_description.text = championshipDescription;
            refreshRecords();
            refreshTimestamps();
            refreshLocation();

            // The "previous" button reports CLICK_SWITCH_BUTTON.
            m_button_previous.addEventListener(UGUI.UGUI_Event.EType.eClick, onClickSwitchButton);
        }

        public override void commitProperties() {
            base.commitProperties();
            if (m_dirtyChampionshipDescription) {
                m_dirtyChampionshipDescription = false;
                m_label_description.text = championshipDescription;
            }
            if (m_dirtyTimestamps) {
                m_dirtyTimestamps = false;
                refreshTimestamps();
            }
            if (m_dirtyRecords) {
                m_dirtyRecords = false;
                refreshRecords();
            }
            if (m_dirtyLocation) {
                m_dirtyLocation = false;
                refreshLocation();
            }
        }

        /// <summary>
        /// Only records the current local time. Both countdowns are measured from this moment in
        /// onEnterFrame.
        /// </summary>
        private void refreshTimestamps() {
            m_refreshLocalTimestamp = BasicTypes.TimeStamp.getNowUTS();
        }

        /// <summary>
        /// Removes every row and builds a fresh one per record, in list order. Each row's callback
        /// is routed through onClickPlayerRecord.
        /// </summary>
        private void refreshRecords() {
            m_scroller.getClientArea().clearChildren();
            for (int n = 0; n < records.Count; ++n) {
                UGUI_ViewChampionshipLocationRecord aux = new UGUI_ViewChampionshipLocationRecord() {
                    profile = records[n].playerProfile,
                    points = records[n].points,
                    position = records[n].position,
                    isPlayer = records[n].isPlayer,
                    rewards = records[n].rewards,
                    huntedAnimalsForSummary = records[n].animals,
                    listenerOnUserAction = onClickPlayerRecord,
                };
                m_scroller.getClientArea().addChild(aux);
            }
        }

        /// <summary>
        /// With no location, the icon gets an empty path and the name label is hidden.
        /// </summary>
        private void refreshLocation() {
            if (location != null) {
                m_icon_location.path = location.getPathToIconPanorama();
                m_label_location_name.text = location.Name;
                m_label_location_name.visible = true;

            } else {
                m_icon_location.path = new PathInAssetBundle();
                m_label_location_name.visible = false;
            }
        }

        /// <summary>
        /// For example, with secondsToStart 0 and secondsToFinish 3600, at 600 seconds after
        /// refreshTimestamps remainingToStart is -600. remainingToFinish is then 3000, so the "to
        /// finish" text is shown with 3000. Once both values reach 0 or below, the finished text is
        /// shown and setupClock receives -1.
        /// </summary>
        private void onEnterFrame(UGUI.UGUI_Event ev) {
            ev.stop_propagation = true;
            int nowTimestamp = BasicTypes.TimeStamp.getNowUTS();
            int elapsedSinceRefresh = nowTimestamp - m_refreshLocalTimestamp;
            int remainingToStart = secondsToStart - elapsedSinceRefresh;
            if (remainingToStart > 0) {
                m_clock.m_label_title.text = Model.Common.GetText("championship.clock.before");
                ChampionshipUtils.setupClock(m_clock, remainingToStart);

            } else {
                int remainingToFinish = secondsToFinish - elapsedSinceRefresh;
                if (remainingToFinish > 0) {
                    m_clock.m_label_title.text = Model.Common.GetText("championship.clock.to.finish");
                    ChampionshipUtils.setupClock(m_clock, remainingToFinish);
                } else {
                    m_clock.m_label_title.text = Model.Common.GetText("championship.clock.finished");
                    ChampionshipUtils.setupClock(m_clock, -1);
                }
            }
        }

        /// <summary>
        /// Reports the location held at click time, which may be null.
        /// </summary>
        private void onClickLocation(UGUI.UGUI_Event ev) {
            ev.stop_propagation = true;
            if(m_onUserAction != null) {
                m_onUserAction(new UserAction() {
                    action = UserAction.EAction.CLICK_LOCATION_ICON,
                    clickedLocation = location,
                });
            }
        }

        /// <summary>
        /// Maps row actions to window actions: CLICK_POINTS becomes CLICK_PLAYER_POINTS, while
        /// CLICK_PLAYER and CLICK_MORE keep their meaning. playerId is carried over for the first
        /// two.
        /// </summary>
        private void onClickPlayerRecord(UGUI_ViewChampionshipLocationRecord.UserAction action) {
            if(m_onUserAction != null) {
                switch (action.action) {
                    case UGUI_ViewChampionshipLocationRecord.UserAction.EAction.CLICK_POINTS:
                        m_onUserAction(new UserAction() {
                            action = UserAction.EAction.CLICK_PLAYER_POINTS,
                            playerId = action.playerId,
                        });
                        break;
                    case UGUI_ViewChampionshipLocationRecord.UserAction.EAction.CLICK_PLAYER:
                        m_onUserAction(new UserAction() {
                            action = UserAction.EAction.CLICK_PLAYER,
                            playerId = action.playerId,
                        });
                        break;
                    case UGUI_ViewChampionshipLocationRecord.UserAction.EAction.CLICK_MORE:
                        m_onUserAction(new UserAction() {
                            action = UserAction.EAction.CLICK_MORE,
                        });
                        break;
                }
            }
        }

        /// <summary>
        /// Does not stop propagation, and reports the switch only when a listener is set.
        /// </summary>
        private void onClickSwitchButton(UGUI.UGUI_Event ev) {
            if(m_onUserAction != null) {
                m_onUserAction(new UGUI_ViewLocationChampionshipWindow.UserAction() {
                    action = UserAction.EAction.CLICK_SWITCH_BUTTON,
                });
            }
        }
    }
}
