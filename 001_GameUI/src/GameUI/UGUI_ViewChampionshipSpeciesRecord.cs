/*
 * Shows one player's row in a species championship ranking: position, name, avatar, total points
 * and the points of three hunted animals. Setters store each value, set a dirty flag and call
 * invalidateProperties. commitProperties then refreshes only the affected child widgets. Each of
 * the three animal point groups is wired to a 1-based slot index. Its click handler and tooltip
 * builder look that slot up through getHuntedAnimalInfoFromIndex when they fire, so they always
 * use the animal currently assigned. Clicks become UserAction objects passed to
 * listenerOnUserAction.
 */
using System.Collections.Generic;

namespace GameUI {

    public class UGUI_ViewChampionshipSpeciesRecord : UGUI_ChampionshipSpeciesRecord {
        /// <summary>
        /// portalId is set only for CLICK_PLAYER and huntedInfo only for CLICK_HUNTED_ANIMAL.
        /// CLICK_MORE carries neither.
        /// </summary>
        public class UserAction {
            public enum EAction {CLICK_PLAYER, CLICK_HUNTED_ANIMAL, CLICK_MORE};

            public EAction action;
            public string portalId;
            public HuntingInfo.HuntedAnimalForSummary huntedInfo;
        }
        public delegate void OnUserAction(UserAction action);
        /// <summary>
        /// A single callback. While it is null, every click is dropped.
        /// </summary>
        public OnUserAction listenerOnUserAction;

        private bool m_isPlayer;
        private bool m_dirtyIsPlayer;

        /// <summary>
        /// Subscribed to through addListener while assigned, so a profile refresh re-marks this row
        /// dirty.
        /// </summary>
        private Model.Profile m_profile;
        private bool m_dirtyProfile;

        private string m_position = "0";
        private bool m_dirtyPosition;

        private string m_points = "--";
        private bool m_dirtyPoints;

        /// <summary>
        /// The three animal slots map to indices 1, 2 and 3. They share one dirty flag, so changing
        /// any slot refreshes all three groups.
        /// </summary>
        private HuntingInfo.HuntedAnimalForSummary m_huntedInfoFirstAnimal;
        private HuntingInfo.HuntedAnimalForSummary m_huntedInfoSecondAnimal;
        private HuntingInfo.HuntedAnimalForSummary m_huntedInfoThirdAnimal;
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
        /// The row unsubscribes from the old profile before subscribing to the new one. It always
        /// marks the profile dirty, even when the same profile is assigned again.
        /// </summary>
        public Model.Profile profile {
            get {
                return m_profile;
            }
            set {
                if (m_profile != null) {
                    m_profile.removeListener(onProfileRefresh);
                }
                m_profile = value;
                if (m_profile != null) {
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
        /// There is no equality check here, so every assignment triggers a refresh. Assigning null
        /// shows "0.00" and turns that slot's tooltip off.
        /// </summary>
        public HuntingInfo.HuntedAnimalForSummary huntedInfoFirstAnimal {
            get {
                return m_huntedInfoFirstAnimal;
            }
            set {
                m_huntedInfoFirstAnimal = value;
                m_dirtyAnimals = true;
                invalidateProperties();
            }
        }

        public HuntingInfo.HuntedAnimalForSummary huntedInfoSecondAnimal {
            get {
                return m_huntedInfoSecondAnimal;
            }
            set {
                m_huntedInfoSecondAnimal = value;
                m_dirtyAnimals = true;
                invalidateProperties();
            }
        }

        public HuntingInfo.HuntedAnimalForSummary huntedInfoThirdAnimal {
            get {
                return m_huntedInfoThirdAnimal;
            }
            set {
                m_huntedInfoThirdAnimal = value;
                m_dirtyAnimals = true;
                invalidateProperties();
            }
        }

        /// <summary>
        /// The elements are copied into the row's own list. The getter returns that live list.
        /// </summary>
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
        /// The initial values are pushed directly now that the child widgets exist. The three point
        /// groups are then wired with their slot indices 1 to 3.
        /// </summary>
        public override void createChildren() {
            base.createChildren();

            refreshIsPlayer();
            refreshPoints();
            refreshPointsForAnimals();

            prepareAnimalPoints(m_points_first, 1);
            prepareAnimalPoints(m_points_second, 2);
            prepareAnimalPoints(m_points_third, 3);


            // The name and avatar generate clicks here, but refreshProfile switches their
            // mouse_opaque on only when a profile is present.
            m_label_player_name.generate_click = true;
            m_label_player_name.addEventListener(UGUI.UGUI_Event.EType.eClick, onClickPlayer);

            m_icon_player.generate_click = true;
            m_icon_player.addEventListener(UGUI.UGUI_Event.EType.eClick, onClickPlayer);

            m_button_more.addEventListener(UGUI.UGUI_Event.EType.eClick, onClickMore);
        }

        /// <summary>
        /// Stops propagation so that a click on the button is not also handled by any container
        /// that listens for clicks.
        /// </summary>
        private void onClickMore(UGUI.UGUI_Event ugui_event) {
            ugui_event.stop_propagation = true;
            if(listenerOnUserAction != null) {
                listenerOnUserAction(new UserAction() {
                    action = UserAction.EAction.CLICK_MORE,
                });
            }
        }

        /// <summary>
        /// Does nothing without both a listener and a profile. portalId comes from the profile at
        /// click time.
        /// </summary>
        private void onClickPlayer(UGUI.UGUI_Event ugui_event) {
            ugui_event.stop_propagation = true;
            if(listenerOnUserAction != null && profile != null) {
                listenerOnUserAction(new UserAction() {
                    action = UserAction.EAction.CLICK_PLAYER,
                    portalId = profile.PortalId,
                });
            }
        }

        /// <summary>
        /// Each flag is cleared before its refresh, so a refresh that invalidates again is handled
        /// on the next commit.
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
            if (m_dirtyProfile) {
                m_dirtyProfile = false;
                refreshProfile();
            }
            if (m_dirtyAnimals) {
                m_dirtyAnimals = false;
                refreshPointsForAnimals();
            }
            if (m_dirtyRewards) {
                m_dirtyRewards = false;
            }
        }

        /// <summary>
        /// Any index other than 1, 2 or 3 returns null. Callers treat null as an empty slot: the
        /// click is ignored and the tooltip is built without values.
        /// </summary>
        private HuntingInfo.HuntedAnimalForSummary getHuntedAnimalInfoFromIndex(int animalIndex) {
            switch (animalIndex) {
                case 1:
                    return huntedInfoFirstAnimal;
                case 2:
                    return huntedInfoSecondAnimal;
                case 3:
                    return huntedInfoThirdAnimal;
            }
            return null;
        }

        /// <summary>
        /// Makes the group clickable and sets up its tooltip. The tooltip starts hidden, opens
        /// centered horizontally with a vertical offset of -15 from the top rule, and is only
        /// switched on by refreshPointsForAnimals when the slot has an animal.
        /// </summary>
        private void prepareAnimalPoints(UGUI_ChampionshipSpeciesPointsGroup uiPoints, int animalIndex) {
            uiPoints.mouse_opaque = true;
            uiPoints.generate_click = true;
            uiPoints.addEventListener(UGUI.UGUI_Event.EType.eClick, (UGUI.UGUI_Event ev) => {
                ev.stop_propagation = true;
                // The slot is resolved when the click happens, not when the handler is attached,
                // so later animal assignments are respected.
                HuntingInfo.HuntedAnimalForSummary huntedInfo = getHuntedAnimalInfoFromIndex(animalIndex);
                if (listenerOnUserAction != null && huntedInfo != null) {
                    listenerOnUserAction(new UserAction() {
                        action = UserAction.EAction.CLICK_HUNTED_ANIMAL,
                        huntedInfo = huntedInfo,
                    });
                }
            });

            // The tooltip callback captures this local together with the row, and looks the animal
            // up whenever a tooltip is created.
            int animalIndexCopy = animalIndex;
            uiPoints.show_tooltip = false;
            uiPoints.tooltip_positioning = new UGUI.UGUI_Component.TooltipPositioning() {
                rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
                offset_h = 0,
                rule_v = UGUI.UGUI_Component.EPositioning.eTop,
                offset_v = -15,
            };
            uiPoints.callback_on_create_tooltip = (UGUI.UGUI_Component.TooltipPositioning positioning) => {
                return onCreateAnimalPointsTooltip(positioning, animalIndexCopy);
            };
        }

        /// <summary>
        /// Creates a new tooltip on each call and fills four labels, found by child name, with base
        /// points, damage factor, distance factor and total points. For an empty slot, the tooltip
        /// is returned with those labels left unset.
        /// </summary>
        private UGUI.UGUI_ToolTip onCreateAnimalPointsTooltip(UGUI.UGUI_Component.TooltipPositioning positioning, int animalIndex) {
            HuntingInfo.HuntedAnimalForSummary huntedInfo = getHuntedAnimalInfoFromIndex(animalIndex);
            UGUI_ViewPointsTooltip uiTooltip = new UGUI_ViewPointsTooltip();
            if(huntedInfo != null) {
                uiTooltip.setLabelText("m_label_base_pts_value", huntedInfo.description.basePoints.formatPts());
                uiTooltip.setLabelText("m_label_damage_value", huntedInfo.description.damageFactor.formatDamageFactor());
                uiTooltip.setLabelText("m_label_distance_value", huntedInfo.description.distanceFactor.formatDistanceFactor());
                uiTooltip.setLabelText("m_label_pts_value", huntedInfo.description.points.formatPts());
            }
            return uiTooltip;
        }

        /// <summary>
        /// The local player's row uses the Color32 (255,167,0) text color and a visible pattern
        /// icon. Other rows use white text with the pattern hidden.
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

        private void onProfileRefresh() {
            m_dirtyProfile = true;
            invalidateProperties();
        }

        /// <summary>
        /// Name and avatar clicks are possible only while a profile is set, because their
        /// mouse_opaque follows profile presence. With no profile, the row shows the no-avatar icon
        /// and "---".
        /// </summary>
        private void refreshProfile() {
            if (profile == null) {
                m_icon_player.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/player_noavatar");
                m_label_player_name.text = "---";
                m_label_player_name.mouse_opaque = false;
                m_icon_player.mouse_opaque = false;

            } else {
                m_label_player_name.text = RankingUtils.formatPlayerNameForRecord(profile.Username);
                m_label_player_name.mouse_opaque = true;
                m_icon_player.mouse_opaque = true;
            }
        }

        /// <summary>
        /// Uses a fixed two-decimal format, for example 12.5f becomes "12.50".
        /// </summary>
        public string formatPoints(float points) {
            return points.ToString("0.00");
        }
        
        /// <summary>
        /// Each slot is handled the same way. If it has an animal, its points are shown with two
        /// decimals and its tooltip is enabled. If it is empty, the slot shows "0.00" with the
        /// tooltip off.
        /// </summary>
        private void refreshPointsForAnimals() {
            if(huntedInfoFirstAnimal != null) {
                m_points_first.m_label_points.text = formatPoints(huntedInfoFirstAnimal.description.points);
                m_points_first.show_tooltip = true;
            } else {
                m_points_first.m_label_points.text = "0.00";
                m_points_first.show_tooltip = false;
            }
            if(huntedInfoSecondAnimal != null) {
                m_points_second.m_label_points.text = formatPoints(huntedInfoSecondAnimal.description.points);
                m_points_second.show_tooltip = true;
            } else {
                m_points_second.m_label_points.text = "0.00";
                m_points_second.show_tooltip = false;
            }
            if(huntedInfoThirdAnimal != null) {
                m_points_third.m_label_points.text = formatPoints(huntedInfoThirdAnimal.description.points);
                m_points_third.show_tooltip = true;
            } else {
                m_points_third.m_label_points.text = "0.00";
                m_points_third.show_tooltip = false;
            }
        }
    }
}
