/*
 * Shows one player's row in a location championship ranking: position, name, avatar and total
 * points, with the local player's row highlighted. Setters store each value, set a matching dirty
 * flag and call invalidateProperties. commitProperties later pushes only the flagged values into
 * the child widgets built by the base class. Clicks on the points group, the avatar, the name and
 * the "more" button become UserAction objects passed to listenerOnUserAction. A profile listener
 * re-marks the profile dirty whenever the profile reports a refresh.
 */
using System.Collections.Generic;

namespace GameUI {

    public class UGUI_ViewChampionshipLocationRecord : UGUI_ChampionshipLocationRecord {
        /// <summary>
        /// playerId is filled from profile.PortalId for player and points clicks and stays null for
        /// CLICK_MORE.
        /// </summary>
        public class UserAction {
            public enum EAction {CLICK_PLAYER, CLICK_POINTS, CLICK_MORE};

            public EAction action;
            public string playerId;
        }
        public delegate void OnUserAction(UserAction action);
        /// <summary>
        /// Only one callback is held. While it is null, every click is dropped.
        /// </summary>
        public OnUserAction listenerOnUserAction;

        /// <summary>
        /// Each value is paired with a dirty flag that commitProperties clears before applying that
        /// value.
        /// </summary>
        private bool m_isPlayer;
        private bool m_dirtyIsPlayer;

        private Model.Profile m_profile;
        private bool m_dirtyProfile;

        private string m_position = "0";
        private bool m_dirtyPosition;

        private string m_points = "--";
        private bool m_dirtyPoints;

        private List<HuntingInfo.HuntedAnimalForSummary> m_huntedAnimalsForSummary = new List<HuntingInfo.HuntedAnimalForSummary>();
        private bool m_dirtyAnimals;

        private List<Items.ItemRef> m_rewards = new List<Items.ItemRef>();
        private bool m_dirtyRewards;

        public bool isPlayer {
            get {
                return m_isPlayer;
            }
            set {
                if (m_isPlayer != value) {
                    m_isPlayer = value;
                    m_dirtyIsPlayer = true;
                    invalidateProperties();
                }
            }
        }

        /// <summary>
        /// The row unsubscribes from the old profile before subscribing to the new one, so it only
        /// reacts to the profile it shows. Unlike the other setters, it marks the profile dirty
        /// even when the same profile is assigned again. In that case the listener is removed and
        /// then re-added.
        /// </summary>
        public Model.Profile profile {
            get {
                return m_profile;
            }
            set {
                if (m_profile != null){
                    m_profile.removeListener(onProfileRefresh);
                }
                m_profile = value;
                if(m_profile != null) {
                    m_profile.addListener(onProfileRefresh);
                }
                m_dirtyProfile = true;
                invalidateProperties();
            }
        }

        public string position {
            get {
                return m_position;
            }
            set {
                if (m_position != value) {
                    m_position = value;
                    m_dirtyPosition = true;
                    invalidateProperties();
                }
            }
        }

        public string points {
            get {
                return m_points;
            }
            set {
                if (m_points != value) {
                    m_points = value;
                    m_dirtyPoints = true;
                    invalidateProperties();
                }
            }
        }

        /// <summary>
        /// The row keeps its own list and copies the given elements into it, so later edits to the
        /// caller's list are not seen. The getter returns the row's live list.
        /// </summary>
        public List<HuntingInfo.HuntedAnimalForSummary> huntedAnimalsForSummary {
            get {
                return m_huntedAnimalsForSummary;
            }
            set {
                m_huntedAnimalsForSummary.Clear();
                m_huntedAnimalsForSummary.AddRange(value);
                m_dirtyAnimals = true;
                invalidateProperties();
            }
        }

        public List<Items.ItemRef> rewards {
            get {
                return m_rewards;
            }
            set {
                m_rewards.Clear();
                m_rewards.AddRange(value);
                m_dirtyRewards = true;
                invalidateProperties();
            }
        }

        /// <summary>
        /// isPlayer and points are pushed directly here because the child widgets now exist.
        /// Profile and position reach the widgets only through commitProperties.
        /// </summary>
        public override void createChildren() {
            base.createChildren();

            refreshIsPlayer();
            refreshPoints();
            refreshPointsForAnimals();

            // The points group has to be mouse-opaque and generate clicks to receive eClick at
            // all. Its handler stops propagation and reports CLICK_POINTS only when both a
            // listener and a profile are set.
            m_points_sum.mouse_opaque = true;
            m_points_sum.generate_click = true;
            m_points_sum.addEventListener(UGUI.UGUI_Event.EType.eClick,(UGUI.UGUI_Event ev) => {
                ev.stop_propagation = true;
                if(listenerOnUserAction != null && profile != null) {
                    listenerOnUserAction(new UserAction() {
                        action = UserAction.EAction.CLICK_POINTS,
                        playerId = profile.PortalId,
                    });
                }
            });

            m_icon_player.mouse_opaque = true;
            m_icon_player.generate_click = true;
            // The avatar and the name share one handler, so either one reports CLICK_PLAYER.
            m_icon_player.addEventListener(UGUI.UGUI_Event.EType.eClick, onClickPlayer);

            m_label_player_name.mouse_opaque = true;
            m_label_player_name.generate_click = true;
            m_label_player_name.addEventListener(UGUI.UGUI_Event.EType.eClick, onClickPlayer);

            // This handler does not set stop_propagation, unlike the other click handlers in this
            // row.
            m_button_more.addEventListener(UGUI.UGUI_Event.EType.eClick, onClickMore);
        }

        private void onClickMore(UGUI.UGUI_Event ugui_event) {
            if(listenerOnUserAction != null) {
                listenerOnUserAction(new UserAction() {
                    action = UserAction.EAction.CLICK_MORE,
                });
            }
        }

        private void onClickPlayer(UGUI.UGUI_Event ev) {
            ev.stop_propagation = true;
            if(listenerOnUserAction != null && profile != null) {
                listenerOnUserAction(new UserAction() {
                    action = UserAction.EAction.CLICK_PLAYER,
                    playerId = profile.PortalId,
                });
            }
        }

        /// <summary>
        /// Each flag is cleared before its refresh runs, so a refresh that invalidates again is
        /// picked up on the next commit.
        /// </summary>
        public override void commitProperties() {
            base.commitProperties();

            if (m_dirtyIsPlayer) {
                m_dirtyIsPlayer = false;
                refreshIsPlayer();
            }
            if (m_dirtyPosition) {
                m_dirtyPosition = false;
                m_label_position.text = position;
            }
            if (m_dirtyPoints) {
                m_dirtyPoints = false;
                refreshPoints();
            }
            if(m_dirtyProfile) {
                m_dirtyProfile = false;
                refreshProfile();
            }
            if(m_dirtyAnimals) {
                m_dirtyAnimals = false;
                refreshPointsForAnimals();
            }
            if(m_dirtyRewards) {
                m_dirtyRewards = false;
            }
        }

        /// <summary>
        /// The local player's row gets the Color32 (255,167,0) text color and a visible pattern
        /// icon. Every other row uses white text with the pattern hidden. The same color is applied
        /// to the name, position and points labels.
        /// </summary>
        private void refreshIsPlayer() {
            UnityEngine.Color color = isPlayer ? new UnityEngine.Color32(255, 167, 0, 255) : new UnityEngine.Color32(255, 255, 255, 255);
            m_icon_pattern.visible = isPlayer;
            m_label_player_name.color = color;
            m_label_position.color = color;
            m_points_sum.m_label_points.color = color;
        }

        private void refreshPoints() {
            m_points_sum.m_label_points.text = points;
        }

        /// <summary>
        /// Called by the profile itself. It only marks the profile dirty, so the labels change at
        /// the next commit rather than inside the callback.
        /// </summary>
        private void onProfileRefresh() {
            m_dirtyProfile = true;
            invalidateProperties();
        }

        /// <summary>
        /// With no profile, the row shows the no-avatar icon and "---". With a profile, only the
        /// name is rewritten through RankingUtils, and the avatar icon is left as it is.
        /// </summary>
        private void refreshProfile() {
            if (profile == null) {
                m_icon_player.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/player_noavatar");
                m_label_player_name.text = "---";
            } else {
                m_label_player_name.text = RankingUtils.formatPlayerNameForRecord(profile.Username);
            }
        }

        /// <summary>
        /// Uses a fixed two-decimal format, for example 7.5f becomes "7.50".
        /// </summary>
        public string formatPoints(float points) {
            return points.ToString("0.00");
        }

        private void refreshPointsForAnimals() {
        }
    }
}
