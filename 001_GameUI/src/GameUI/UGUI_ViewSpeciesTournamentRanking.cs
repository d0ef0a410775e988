/*
 * Two views for a tournament ranking: a window that lists one ViewTournamentRecord row per player
 * record in a scroller and runs a countdown clock, and the row itself, which shows position,
 * points, name and a rewards button. Both follow the same pattern: setters store a value, set a
 * dirty flag and call invalidateProperties, and commitProperties applies only what changed. Clicks
 * on a row's avatar, name, points or more button become a row UserAction, which the window turns
 * into a TournamentRankingViewUserAction for its own listener. The clock is not driven by
 * commitProperties; it is recomputed on every enter-frame event from a stored countdown and
 * timestamp.
 */
using UGUI;
using UnityEngine;

using System.Collections.Generic;

namespace GameUI
{
    //-- Tournament Ranking view --------------------------------------------------------

    public class UGUI_ViewSpeciesTournamentRanking : UGUI_SpeciesTournamentRankingWindow, ITournamentView
    {
        /// <summary>
        /// Copies the records, so the caller may reuse its list; the next commitProperties rebuilds
        /// every row from scratch.
        /// </summary>
        public void setRecords(List<TournamentPlayerRecord> records)
        {
            m_records.Clear();
            m_records.AddRange(records);
            m_dirtyRecords = true;
            invalidateProperties();
        }

        public void setDescription(string description)
        {
            m_mainDescription = description;
            m_dirtyDescription = true;
            invalidateProperties();
        }

        /// <summary>
        /// No dirty flag is needed: onEnterFrame derives the remaining time each frame from this
        /// value and the moment it was set.
        /// </summary>
        public void setSecondsToFinish(int seconds)
        {
            m_secondsTillEnd = seconds;
            m_secondsTimeStamp = BasicTypes.TimeStamp.getNowUTS();
        }

        public void setMainIcon(PathInAssetBundle iconPath)
        {
            m_pathToMainIcon = iconPath;
            m_dirtyPathToMainIcon = true;
            invalidateProperties();
        }

        public void setLocationText(string text)
        {
            m_animalText = text;
            m_dirtyAnimalText = true;
            invalidateProperties();
        }

        /// <summary>
        /// Only one listener is kept; row clicks are dropped while it is null.
        /// </summary>
        public void setUserActionListener(OnTournamentRankingUserAction listener)
        {
            m_userActionListener = listener;
        }

        public override void createChildren()
        {
            base.createChildren();
            
            // Rows added to the client area by refreshRecords are laid out by this auto_layout
            // setting.
            m_scroller.getClientArea().auto_layout = UGUI_Component.EPositioning.eLeft;

            // The enter-frame event drives the countdown clock in onEnterFrame.
            addEventListener(UGUI_Event.EType.eEnterFrame, new UGUI_OnEvent(onEnterFrame));
        }

        public override void commitProperties()
        {
            base.commitProperties();

            if (m_dirtyRecords == true)
            {
                m_dirtyRecords = false;
                refreshRecords();
            }

            if (m_dirtyDescription == true)
            {
                m_dirtyDescription = false;
                m_label_description.text = m_mainDescription;
            }
            
            if (m_dirtyPathToMainIcon == true)
            {
                m_dirtyPathToMainIcon = false;
                m_icon_location.path = m_pathToMainIcon;
            }

            // Setting the location text turns on the icon's tooltip; mouse_opaque makes the icon
            // receive mouse events, as the clickable widgets in this file also do.
            if (m_dirtyAnimalText == true)
            {
                m_dirtyAnimalText = false;
                m_icon_location.show_tooltip = true;
                m_icon_location.tooltip_text = m_animalText;
                m_icon_location.mouse_opaque = true;
            }
        }

        private bool m_dirtyRecords = false;
        private bool m_dirtyDescription = false;
        private List<TournamentPlayerRecord> m_records = new List<TournamentPlayerRecord>();
        private string m_mainDescription = string.Empty;
        private int m_secondsTillEnd = 0;
        /// <summary>
        /// UTS seconds at which m_secondsTillEnd was last set; 0 until setSecondsToFinish is
        /// called.
        /// </summary>
        private int m_secondsTimeStamp = 0;
        private bool m_dirtyPathToMainIcon = false;
        private PathInAssetBundle m_pathToMainIcon = new PathInAssetBundle();
        private bool m_dirtyAnimalText = false;
        private string m_animalText = string.Empty;
        private OnTournamentRankingUserAction m_userActionListener = null;

        /// <summary>
        /// Rows are never updated in place: each call clears the client area and adds one new row
        /// per record in list order, so the on-screen order follows m_records.
        /// </summary>
        private void refreshRecords()
        {
            m_scroller.getClientArea().clearChildren();

            for (int iter = 0; iter < m_records.Count; iter++)
            {
                var tournamentRecord = new ViewTournamentRecord();
                // The row is added before its properties are set; each setter then raises the
                // row's own dirty flags, which its next commitProperties applies.
                m_scroller.getClientArea().addChild(tournamentRecord);

                var tournamentPlayerRecord = m_records[iter];

                tournamentRecord.profile = tournamentPlayerRecord.playerProfile;
                tournamentRecord.points = tournamentPlayerRecord.points;
                tournamentRecord.position = tournamentPlayerRecord.position;
                tournamentRecord.rewards = tournamentPlayerRecord.rewards;
                tournamentRecord.isPlayer = tournamentPlayerRecord.isPlayer;
                tournamentRecord.playerIndex = tournamentPlayerRecord.index;
                tournamentRecord.modelRecord = tournamentPlayerRecord.modelRecord;

                // Every row reports to the same handler, which tells rows apart by the playerIndex
                // and modelRecord they carry.
                tournamentRecord.listenerOnUserAction = onUserAction;
            }
        }

        private void onUserAction(ViewTournamentRecord.UserAction action)
        {
            if (m_userActionListener != null)
            {
                // CLICK_POINTS is forwarded as CLICK_RECORD, and the other two keep their names;
                // index, player id and model record are passed through unchanged.
                switch (action.action)
                {
                case ViewTournamentRecord.UserAction.EAction.CLICK_PLAYER:
                    m_userActionListener(new TournamentRankingViewUserAction
                        {
                            action = TournamentRankingViewUserAction.EAction.CLICK_PLAYER,
                            index = action.playerIndex,
                            playerId = action.playerId,
                            modelRecord = action.modelRecord
                        });
                    break;
                case ViewTournamentRecord.UserAction.EAction.CLICK_POINTS:
                    m_userActionListener(new TournamentRankingViewUserAction
                        {
                            action = TournamentRankingViewUserAction.EAction.CLICK_RECORD,
                            index = action.playerIndex,
                            playerId = action.playerId,
                            modelRecord = action.modelRecord
                        });
                    break;
                // Rows send CLICK_MORE with their player data; playerId is null when the row has
                // no profile.
                case ViewTournamentRecord.UserAction.EAction.CLICK_MORE:
                    m_userActionListener(new TournamentRankingViewUserAction
                    {
                        action = TournamentRankingViewUserAction.EAction.CLICK_MORE,
                        index = action.playerIndex,
                        playerId = action.playerId,
                        modelRecord = action.modelRecord
                    });
                    break;
                }
            }
        }

        /// <summary>
        /// Example: setSecondsToFinish(120) at UTS 1000; at UTS 1030 the clock shows 90 seconds
        /// under the to-finish title, and from UTS 1120 on it shows the finished title and
        /// setupClock gets -1. Before any setSecondsToFinish call both stored values are 0, so the
        /// clock shows finished. stop_propagation keeps this event from travelling further.
        /// </summary>
        private void onEnterFrame(UGUI_Event ev)
        {
            ev.stop_propagation = true;
            int nowUTS = BasicTypes.TimeStamp.getNowUTS();
            int differenceInSeconds = nowUTS - m_secondsTimeStamp;
            int secondsTillFinish = m_secondsTillEnd - differenceInSeconds;

            if (secondsTillFinish > 0)
            {
                m_clock.m_label_title.text = Model.Common.GetText("tournament.clock.to.finish");
                ChampionshipUtils.setupClock(m_clock, secondsTillFinish);
            }
            else
            {
                m_clock.m_label_title.text = Model.Common.GetText("tournament.clock.finished");
                ChampionshipUtils.setupClock(m_clock, -1);
            }
        }
    }

    //-- Tournament Ranking Record view -------------------------------------------------
    
    public class ViewTournamentRecord : UGUI_TournamentRecord
    {
        /// <summary>
        /// Row-level click event; playerId comes from the profile's PortalId, and playerIndex and
        /// modelRecord are copied from the row's public fields at click time.
        /// </summary>
        public class UserAction
        {
            public enum EAction
            {
                CLICK_POINTS,
                CLICK_PLAYER,
                CLICK_MORE
            };

            public EAction action;
            public string playerId;
            public int playerIndex;
            public Championships.ModelChampionshipRecord modelRecord;
        };

        public delegate void OnUserAction(UserAction action);
        public OnUserAction listenerOnUserAction = null;

        /// <summary>
        /// Assigning the current value again does nothing, so repeated assignment does not trigger
        /// a redraw.
        /// </summary>
        public bool isPlayer
        {
            get { return m_isPlayer; }
            set
            {
                if (m_isPlayer != value)
                {
                    m_isPlayer = value;
                    m_dirtyIsPlayer = true;
                    invalidateProperties();
                }
            }
        }
        
        /// <summary>
        /// Re-subscribes on every assignment: the old profile's listener is removed before the new
        /// one is added, so a row only listens to its current profile, and profile updates mark it
        /// dirty through onProfileRefresh. Unlike isPlayer, position and points, this setter
        /// invalidates even when the same profile is assigned again.
        /// </summary>
        public Model.Profile profile
        {
            get { return m_profile; }
            set
            {
                if (m_profile != null)
                {
                    m_profile.removeListener(onProfileRefresh);
                }

                m_profile = value;

                if (m_profile != null)
                {
                    m_profile.addListener(onProfileRefresh);
                }

                m_dirtyProfile = true;
                invalidateProperties();
            }
        }

        /// <summary>
        /// Unsubscribing here stops a profile that outlives the row from calling onProfileRefresh
        /// on it.
        /// </summary>
        public override void onDestroy()
        {
            base.onDestroy();

            if (m_profile != null)
            {
                m_profile.removeListener(onProfileRefresh);
                m_profile = null;
            }
        }

        /// <summary>
        /// Strings are compared by value, so the same text assigned again causes no redraw.
        /// </summary>
        public string position
        {
            get
            {
                return m_position;
            }
            set
            {
                if (m_position != value)
                {
                    m_position = value;
                    m_dirtyPosition = true;
                    invalidateProperties();
                }
            }
        }

        public string points
        {
            get
            {
                return m_points;
            }
            set
            {
                if (m_points != value)
                {
                    m_points = value;
                    m_dirtyPoints = true;
                    invalidateProperties();
                }
            }
        }

        public List<HuntingInfo.HuntedAnimalForSummary> huntedAnimalsForSummary
        {
            get { return m_huntedAnimalsForSummary; }
            set
            {
                m_huntedAnimalsForSummary.Clear();
                m_huntedAnimalsForSummary.AddRange(value);
                m_dirtyAnimals = true;
                invalidateProperties();
            }
        }

        /// <summary>
        /// No change check here; a null reward hides the more button through refreshRewards.
        /// </summary>
        public Championships.ModelChampionshipReward rewards
        {
            get { return m_rewards; }
            set
            {
                m_rewards = value;
                m_dirtyRewards = true;
                invalidateProperties();
            }
        }

        /// <summary>
        /// Plain fields with no dirty flag: they are read only when a click builds a UserAction, so
        /// changing them needs no redraw.
        /// </summary>
        public int playerIndex;
        public Championships.ModelChampionshipRecord modelRecord;

        /// <summary>
        /// Applies the current player style, points and rewards state to the new widgets straight
        /// away, e.g. '--' points and a hidden more button by default. Profile and position appear
        /// only once commitProperties handles their dirty flags.
        /// </summary>
        public override void createChildren()
        {
            base.createChildren();

            refreshIsPlayer();
            refreshPoints();
            refreshPointsForAnimals();
            refreshRewards();

            prepareClickOnPlayer();

            m_points_sum.mouse_opaque = true;
            m_points_sum.generate_click = true;

            m_points_sum.addEventListener(UGUI_Event.EType.eClick, delegate(UGUI_Event ev)
                {
                    // Stopping propagation keeps the click from also reaching parent widgets;
                    // nothing is reported while the row has no profile, so such rows ignore points
                    // clicks.
                    ev.stop_propagation = true;

                    if (listenerOnUserAction != null && profile != null)
                    {
                        listenerOnUserAction(new UserAction { action = UserAction.EAction.CLICK_POINTS, playerId = profile.PortalId, modelRecord = modelRecord, playerIndex = playerIndex });
                    }
                }
            );

            m_button_more.addEventListener(UGUI_Event.EType.eClick, new UGUI_OnEvent(onClickMore));
        }

        private void onClickMore(UGUI_Event ugui_event)
        {
            if (listenerOnUserAction != null)
            {
                // playerId is null when the row has no profile.
                listenerOnUserAction(new UserAction
                    {
                        action = UserAction.EAction.CLICK_MORE,
                        playerId = profile != null ? profile.PortalId : null,
                        modelRecord = modelRecord,
                        playerIndex = playerIndex
                    });
            }
        }

        /// <summary>
        /// The avatar and the name share onClickPlayer, so a click on either reports CLICK_PLAYER.
        /// </summary>
        private void prepareClickOnPlayer()
        {
            m_icon_player.mouse_opaque = true;
            m_icon_player.generate_click = true;
            m_icon_player.addEventListener(UGUI_Event.EType.eClick, new UGUI_OnEvent(onClickPlayer));

            m_label_player_name.mouse_opaque = true;
            m_label_player_name.generate_click = true;
            m_label_player_name.addEventListener(UGUI_Event.EType.eClick, new UGUI_OnEvent(onClickPlayer));
        }

        private void onClickPlayer(UGUI_Event ev)
        {
            ev.stop_propagation = true;

            if (listenerOnUserAction != null && profile != null)
            {
                listenerOnUserAction(new UserAction { action = UserAction.EAction.CLICK_PLAYER, playerId = profile.PortalId, modelRecord = modelRecord, playerIndex = playerIndex });
            }
        }

        /// <summary>
        /// Each flag is cleared before its refresh runs and the flags are handled independently, so
        /// one pass applies any mix of changes.
        /// </summary>
        public override void commitProperties()
        {
            base.commitProperties();

            if (m_dirtyIsPlayer == true)
            {
                m_dirtyIsPlayer = false;
                refreshIsPlayer();
            }

            if (m_dirtyPosition == true)
            {
                m_dirtyPosition = false;
                m_label_position.text = position;
            }

            if (m_dirtyPoints == true)
            {
                m_dirtyPoints = false;
                refreshPoints();
            }

            if (m_dirtyProfile == true)
            {
                m_dirtyProfile = false;
                refreshProfile();
            }

            if(m_dirtyAnimals == true)
            {
                m_dirtyAnimals = false;
                refreshPointsForAnimals();
            }

            if (m_dirtyRewards == true)
            {
                m_dirtyRewards = false;
                refreshRewards();
            }
        }

        private bool m_isPlayer = false;
        private bool m_dirtyIsPlayer = false;
        private string m_position = "0";
        private string m_points = "--";

        Model.Profile m_profile = null;
        private bool m_dirtyProfile = false;

        private bool m_dirtyPosition = false;
        private bool m_dirtyPoints = false;
        private bool m_dirtyAnimals = false;

        private List<HuntingInfo.HuntedAnimalForSummary> m_huntedAnimalsForSummary = new List<HuntingInfo.HuntedAnimalForSummary>();

        private Championships.ModelChampionshipReward m_rewards = null;
        private bool m_dirtyRewards = false;

        private void refreshIsPlayer()
        {
            // The player's own row is drawn orange (255,167,0) with the pattern icon shown; other
            // rows are white with no pattern.
            Color textColor = isPlayer ? new Color32(255, 167, 0, 255) : new Color32(255, 255, 255, 255);

            m_icon_pattern.visible = isPlayer;
            m_label_player_name.color = textColor;
            m_label_position.color = textColor;
            m_points_sum.m_label_points.color = textColor;
        }

        private void refreshPoints()
        {
            m_points_sum.m_label_points.text = points;
        }

        /// <summary>
        /// Profile change callback; it defers the redraw to commitProperties instead of touching
        /// the widgets at once.
        /// </summary>
        private void onProfileRefresh()
        {
            m_dirtyProfile = true;
            invalidateProperties();
        }

        private void refreshProfile()
        {
            // Without a profile the row shows the placeholder avatar and a '---' name; with a
            // profile only the name label is set here, formatted by RankingUtils.
            if (profile == null)
            {
                m_icon_player.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/player_noavatar");
                m_label_player_name.text = "---";
            }
            else
            {
                m_label_player_name.text = RankingUtils.formatPlayerNameForRecord(profile.Username);
            }
        }

        /// <summary>
        /// Two fixed decimals in the current culture's number format, e.g. 7.5 gives '7.50'.
        /// </summary>
        public string formatPoints(float points)
        {
            return points.ToString("0.00");
        }
        
        private void refreshPointsForAnimals()
        {
            
        }

        private void refreshRewards()
        {
            // The more button shows only when there is at least one reward; null rewards or an
            // empty list hide it.
            m_button_more.visible = (rewards != null && rewards.rewards.Count > 0);
        }
    }
}
