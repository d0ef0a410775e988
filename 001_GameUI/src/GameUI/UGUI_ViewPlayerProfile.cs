/*
 * Player profile window that owns the tab pages and tab checkboxes. It funnels clicks from its own
 * buttons and from the profile, album and achievements pages into one UserAction handed to
 * actionListeners. Setters only store values and raise dirty flags, and commitProperties applies
 * them in a fixed order: tab buttons and page visibility, profile data, the player info widget,
 * and finally the achievements alert for the current player. createChildren must run before any
 * commit, since it creates the pages that commitProperties writes to and forces the first tab and
 * profile refresh.
 */
using System.Collections.Generic;
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ViewPlayerProfile : UGUI_PlayerProfile
	{
		public enum EActiveTab
		{
			PROFILE,
			ALBUM,
			TROPHIES,
			ACHIEVEMENTS,
		}

        public delegate void OnUserAction(UserAction action);

        /// <summary>
        /// One action record serves every source, and only the fields that fit the action are set:
        /// species and huntedAndBadge for animal clicks, clickedWeapon for CLICK_WEAPON,
        /// achievementsCategory for CLICK_CATEGORY.
        /// </summary>
        public class UserAction
        {
            public enum EAction
            {
                CLICK_PROFILE,
                CLICK_ALBUM,
                CLICK_TROPHIES,
                CLICK_ACHIEVEMENTS,
                CLICK_CUPS,
                CLICK_WEAPON,
                CLICK_ANIMAL,
                CLICK_ANIMAL_POINTS,
                CLICK_CATEGORY,
                GIVE_GIFT,
            }

            public EAction action;
            public Animals.Species species;
            public HuntedAnimalInfoAndBadge huntedAndBadge;
            public Items.Weapon clickedWeapon;
            public UGUI_ViewPlayerProfileTabAchievements.AchievementCategoryDescription achievementsCategory;

            public UserAction(EAction action)
            {
                this.action = action;
            }
        }

		public UGUI_ViewPlayerProfile()
		{
		}

		public bool isCurrentPlayer
		{
			get
			{
				return m_isCurrentPlayer;
			}
			set
			{
				m_isCurrentPlayer = value;
				m_isCurrentPlayerDirty = true;
				invalidateProperties();
			}
		}

        public EActiveTab activeTab
        {
            get
            {
                return m_activeTab;
            }
            set
            {
                // Assigning the current tab again queues nothing; the initial PROFILE tab still
                // appears because createChildren forces the flag.
                if (m_activeTab != value)
                {
                    m_activeTab = value;
                    m_dirtyActiveTab = true;
                    invalidateProperties();
                }
            }
        }

        public PlayerProfile.ClientSidePlayerProfileResponse profileParameters
        {
            get
            {
                return m_profile_parameters;
            }
            set
            {
                // Both flags are raised because the rank, profile page and gift button read these
                // parameters, and so do the name, level and experience widget.
                m_profile_parameters = value;
                m_dirty_profile_parameters = true;
                m_dirtyPlayer = true;
                invalidateProperties();
            }
        }

        public override void createChildren()
		{
			base.createChildren();

			// Order matters: the checkboxes get labels and listeners first, and the pages exist
			// before refreshTabButtons marks the chosen checkbox; the rank tooltip setup comes
			// last.
			preparePageButtons();
			createTabs();
            refreshTabButtons();
			prepareTabLayout();

            // These are forced so the first commit applies the default empty profile and the
            // default tab even though no setter has run.
            m_dirty_profile_parameters = true;
            m_dirtyActiveTab = true;
            invalidateProperties();

            m_widget_info.m_button_give_gift.addEventListener(UGUI_Event.EType.eClick, onGiveGift);
		}

		private void createTabs()
		{
            m_tab_profile = new UGUI_ViewPlayerProfileTabProfile();
            m_tab_profile.m_actionListeners = onTabProfileAction;
            m_tab_profile.m_name = "m_tab_profile";
			addChild(m_tab_profile);
            // All pages anchor at bottom centre; the profile and album pages get vertical offsets
            // of -7 and -8, and the achievements page gets none.
            addRule(m_tab_profile, new UGUI_RelativeLayout.RuleDescription()
            {
                h_rule = EPositioning.eCenter,
                v_rule = EPositioning.eBottom,
                h_param = 0.0f,
                v_param = -7.0f
            });

            // Registering each page in m_tabs is what lets refreshTabs show it. TROPHIES has no
            // page, so with that tab active every page is hidden.
            m_tabs[EActiveTab.PROFILE] = m_tab_profile;

            m_tab_album = new UGUI_ViewPlayerProfileTabAlbum();
            m_tab_album.m_name = "m_tab_album";
            m_tab_album.actionListeners = onTabAlbumAction;
			addChild(m_tab_album);
			addRule(m_tab_album, new UGUI_RelativeLayout.RuleDescription(){
				h_rule = EPositioning.eCenter,
				v_rule = EPositioning.eBottom,
				h_param = 0.0f,
                v_param = -8.0f
			});

            m_tabs[EActiveTab.ALBUM] = m_tab_album;

            m_tab_achievements = new UGUI_ViewPlayerProfileTabAchievements();
            m_tab_achievements.m_name = "m_tab_achievements";
            m_tab_achievements.actionListener = onTabAchievementsAction;
            addChild(m_tab_achievements);
            addRule(m_tab_achievements, new UGUI_RelativeLayout.RuleDescription()
            {
                h_rule = EPositioning.eCenter,
                v_rule = EPositioning.eBottom,
                h_param = 0.0f,
                v_param = 0.0f
            });

            m_tabs[EActiveTab.ACHIEVEMENTS] = m_tab_achievements;
		}

        private void assignTabAlerts()
        {
            // The flag lives in the shared game variables, and onClickTabAchievements clears it.
            // The alert is therefore raised only until the achievements tab is first clicked.
            if (Model.GameContext.Get.verboseVariables.getBool("VARIABLE_DIRECT_USER_ATTENTION_TO_ACHIEVEMENTS"))
            {
                m_checkbox_tab_achievements.showAlert();
            }
        }

		private void preparePageButtons()
		{
			m_checkbox_tab_profile.m_label.text = Model.Common.GetText("window.player.profile.tab.profile");
			m_checkbox_tab_album.m_label.text = Model.Common.GetText("window.player.profile.tab.album");
			m_checkbox_tab_trophies.m_label.text = Model.Common.GetText("window.player.profile.tab.trophies");
			m_checkbox_tab_achievements.m_label.text = Model.Common.GetText("window.player.profile.tab.achievements");

			m_checkbox_tab_profile.enabled = true;
			m_checkbox_tab_album.enabled = true;
			m_checkbox_tab_trophies.enabled = false;
			m_checkbox_tab_achievements.enabled = true;

			m_checkbox_tab_profile.click_can_check_only = true;
			m_checkbox_tab_album.click_can_check_only = true;
			m_checkbox_tab_trophies.click_can_check_only = true;
			m_checkbox_tab_achievements.click_can_check_only = true;

            // Each handler only reports its click as a UserAction, and activeTab is not changed
            // here. The page switches once activeTab is assigned.
            m_checkbox_tab_profile.addEventListener(UGUI_Event.EType.eValueBool, onClickTabProfile);
			m_checkbox_tab_album.addEventListener(UGUI_Event.EType.eValueBool, onClickTabAlbum);
			m_checkbox_tab_trophies.addEventListener(UGUI_Event.EType.eValueBool, onClickTabTrophies);
			m_checkbox_tab_achievements.addEventListener(UGUI_Event.EType.eValueBool, onClickTabAchievements);

			m_checkbox_tab_trophies.visible = false;
		}

		private void prepareTabLayout()
		{
			// The rank tooltip is offered only on the player's own profile. It is placed centred
			// at the bottom with a vertical offset of 15, and onCreateRankTooltip builds it on
			// demand.
			m_widget_info.m_label_rank_value.show_tooltip = isCurrentPlayer;
			m_widget_info.m_label_rank_value.tooltip_positioning = new UGUI_Component.TooltipPositioning()
			{
                rule_h = EPositioning.eCenter,
                rule_v = EPositioning.eBottom,
				offset_h = 0.0f,
				offset_v = 15.0f
			};
			m_widget_info.m_label_rank_value.callback_on_create_tooltip = onCreateRankTooltip;
		}

        private void onClickTabProfile(UGUI_Event ugui_event)
        {
            if (actionListeners != null)
            {
                actionListeners(new UserAction(UserAction.EAction.CLICK_PROFILE));
            }
        }

        private void onClickTabAlbum(UGUI_Event ugui_event)
		{
            if (actionListeners != null)
            {
                actionListeners(new UserAction(UserAction.EAction.CLICK_ALBUM));
            }
		}

		private void onClickTabTrophies(UGUI_Event ugui_event)
		{
            if (actionListeners != null)
            {
                actionListeners(new UserAction(UserAction.EAction.CLICK_TROPHIES));
            }
		}

		private void onClickTabAchievements(UGUI_Event ugui_event)
		{
            if (actionListeners != null)
            {
                actionListeners(new UserAction(UserAction.EAction.CLICK_ACHIEVEMENTS));
            }

            // The flag is cleared after reporting, so later current-player commits no longer raise
            // the achievements alert.
            Model.GameContext.Get.verboseVariables.setBool("VARIABLE_DIRECT_USER_ATTENTION_TO_ACHIEVEMENTS", false);
		}

        private void onGiveGift(UGUI_Event ugui_event)
        {
            if (actionListeners != null)
            {
                actionListeners(new UserAction(UserAction.EAction.GIVE_GIFT));
            }
        }

        /// <summary>
        /// Translates profile-page actions into this view's actions. Only cup and weapon clicks are
        /// forwarded, with the weapon carried in clickedWeapon; any other action is dropped.
        /// </summary>
        private void onTabProfileAction(UGUI_ViewPlayerProfileTabProfile.UserAction action)
        {
            if (actionListeners != null)
            {
                switch (action.action)
                {
                    case UGUI_ViewPlayerProfileTabProfile.UserAction.EAction.CLICK_CUPS:
                        actionListeners(new UserAction(UserAction.EAction.CLICK_CUPS));
                        break;

                    case UGUI_ViewPlayerProfileTabProfile.UserAction.EAction.CLICK_WEAPON:
                        actionListeners(new UserAction(UserAction.EAction.CLICK_WEAPON) { clickedWeapon = action.clickedWeapon });
                        break;

                    default:
                        break;
                }
            }
        }

        private void onTabAlbumAction(UGUI_ViewPlayerProfileTabAlbum.UserAction action)
        {
            // Album clicks carry the species and hunted/badge info along; actions other than the
            // two animal clicks are ignored.
            switch (action.action)
            {
                case UGUI_ViewPlayerProfileTabAlbum.UserAction.EAction.CLICK_ANIMAL:
                    if (actionListeners != null)
                    {
                        actionListeners(new UserAction(UserAction.EAction.CLICK_ANIMAL) { species = action.species, huntedAndBadge = action.huntedAndBadge });
                    }
                    break;

                case UGUI_ViewPlayerProfileTabAlbum.UserAction.EAction.CLICK_ANIMAL_POINTS:
                    if (actionListeners != null)
                    {
                        actionListeners(new UserAction(UserAction.EAction.CLICK_ANIMAL_POINTS) { species = action.species, huntedAndBadge = action.huntedAndBadge });
                    }
                    break;
            }
        }

        private void onTabAchievementsAction(UGUI_ViewPlayerProfileTabAchievements.UserAction action)
        {
            switch (action.action)
            {
                // The clicked category description is passed on as achievementsCategory; the
                // achievements page does not select it itself.
                case UGUI_ViewPlayerProfileTabAchievements.UserAction.EAction.CLICK_CATEGORY:
                    if (actionListeners != null)
                    {
                        actionListeners(new UserAction(UserAction.EAction.CLICK_CATEGORY) { achievementsCategory = action.category });
                    }
                    break;

                default:
                    break;
            }
        }

        public override void commitProperties()
        {
            base.commitProperties();

            // The tab flag is handled first: checkbox states and page visibility change together,
            // and the album page is refreshed.
            if (m_dirtyActiveTab)
            {
                m_dirtyActiveTab = false;
                refreshTabButtons();
                refreshTabs();
            }

            if (m_dirty_profile_parameters)
            {
                m_dirty_profile_parameters = false;

                // The tooltip flag and the gift button read isCurrentPlayer only in this block.
                // They therefore follow a change to it only when the parameters are committed
                // again.
                m_widget_info.m_label_rank_value.text = Model.GameContext.Get.getRankName(profileParameters.playerRank);
                m_widget_info.m_label_rank_value.show_tooltip = isCurrentPlayer;

                // This listener lets later player changes redraw the info widget through
                // onRefreshPlayer; one is added on every commit of parameters that carry a player.
                if (profileParameters.player != null)
                {
                    profileParameters.player.addListener(onRefreshPlayer);
                }

                m_tab_profile.profileParameters = m_profile_parameters;
                m_tab_profile.isCurrentPlayer = isCurrentPlayer;

                // The gift button is enabled only when viewing another player.
                m_widget_info.m_button_give_gift.enabled = !isCurrentPlayer;
            }

            // This block runs after the parameters block, so a new profile's name, level and
            // experience show in the same pass.
            if (m_dirtyPlayer)
            {
                m_dirtyPlayer = false;

                refreshPlayer();
            }

            if (m_isCurrentPlayerDirty)
            {
                m_isCurrentPlayerDirty = false;
                // The alert is raised only when the view becomes the current player's; switching
                // the flag off leaves a shown alert as it is.
                if (isCurrentPlayer)
                {
                    assignTabAlerts();
                }
            }
        }

        private void refreshTabs()
        {
            foreach (var kv in m_tabs)
            {
                // Only the registered page whose key equals activeTab stays visible.
                kv.Value.visible = (activeTab == kv.Key);
            }

            // The album page is refreshed on every tab change, whichever tab is now active.
            m_tab_album.refresh();
        }

        private void refreshTabButtons()
        {
            m_checkbox_tab_profile.choosen = (activeTab == EActiveTab.PROFILE);
            m_checkbox_tab_album.choosen = (activeTab == EActiveTab.ALBUM);
            m_checkbox_tab_trophies.choosen = (activeTab == EActiveTab.TROPHIES);
            m_checkbox_tab_achievements.choosen = (activeTab == EActiveTab.ACHIEVEMENTS);
        }

        private void refreshPlayer()
        {
            // With no parameters or no player, every field shows a placeholder and the bar reads 0
            // of 100.
            if (profileParameters == null || profileParameters.player == null)
            {
                m_widget_info.m_icon_player.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/player_noavatar");
                m_widget_info.m_label_name.text = getEmptyText();
                m_widget_info.m_label_level.text = getEmptyText();
                m_widget_info.m_label_percent_exp.text = "--%";
                m_widget_info.m_progress_exp.progress = 0.0f;
                m_widget_info.m_progress_exp.progress_max = 100.0f;
            }
            else
            {
                m_widget_info.m_label_name.text = profileParameters.player.Username;
                m_widget_info.m_label_level.text = profileParameters.playerLevel.ToString();
                // The percentage is 100 times the experience over the level maximum; for example,
                // 250 of 1000 gives "25%". The bar gets the raw values, so its fill matches.
                m_widget_info.m_label_percent_exp.text = ((100 * profileParameters.playerExp) / profileParameters.levelMaxExp).ToString() + "%";
                m_widget_info.m_progress_exp.progress = profileParameters.playerExp;
                m_widget_info.m_progress_exp.progress_max = profileParameters.levelMaxExp;
            }
        }

        /// <summary>
        /// This callback only flags the widget, so several player updates before a commit redraw it
        /// once.
        /// </summary>
        private void onRefreshPlayer()
        {
            m_dirtyPlayer = true;
            invalidateProperties();
        }

        /// <summary>
        /// Fills the profile page's best-animal icon and points, formatted with "0.00", or hides
        /// the icon and shows the placeholder when there is no best animal.
        /// </summary>
        private void refreshBestAnimal()
		{
			if (profileParameters.best_animal != null) {
				m_tab_profile.m_icon_animal.visible = true;
				m_tab_profile.m_icon_animal.path = profileParameters.best_animal.animal.getPathToIcon();
                m_tab_profile.m_label_points.text = profileParameters.best_animal.points.formatPts("0.00");
			}
			else {
				m_tab_profile.m_icon_animal.visible = false;
                m_tab_profile.m_label_points.text = getEmptyText();
                m_tab_profile.m_label_points.text = getEmptyText();
			}
		}

        public static string getEmptyText()
        {
            return "--";
        }

        /// <summary>
        /// Called when the rank tooltip is needed. Without parameters, the tooltip is returned with
        /// rank and region left unset.
        /// </summary>
        private UGUI_ToolTip onCreateRankTooltip(UGUI_Component.TooltipPositioning positioning)
        {
            UGUI_ViewPlayerRankTooltip tooltip = new UGUI_ViewPlayerRankTooltip();
            tooltip.tooltipDirection = UGUI_TooltipLH.ETooltipDirection.eTop;

			if (profileParameters != null) {
				tooltip.playerRank = Model.GameContext.Get.getRankName(profileParameters.playerRank);
				tooltip.regionName = profileParameters.currentRegion.Name;
			}

            return tooltip;
        }

        private UGUI_ViewPlayerProfileTabProfile m_tab_profile;
        public UGUI_ViewPlayerProfileTabAlbum m_tab_album;
        public UGUI_ViewPlayerProfileTabAchievements m_tab_achievements;

		private bool m_isCurrentPlayerDirty;
		private bool m_isCurrentPlayer;

        /// <summary>
        /// Receives every forwarded UserAction; while it is null, clicks are ignored.
        /// </summary>
        public OnUserAction actionListeners;
        
        private EActiveTab m_activeTab;
        private bool m_dirtyActiveTab;

        /// <summary>
        /// Starts non-null so the first commit, which createChildren forces, can read the rank and
        /// player fields.
        /// </summary>
        PlayerProfile.ClientSidePlayerProfileResponse m_profile_parameters = new PlayerProfile.ClientSidePlayerProfileResponse();
        bool m_dirty_profile_parameters;

        /// <summary>
        /// Starts true so the info widget is filled on the first commit, with placeholders if
        /// needed.
        /// </summary>
        bool m_dirtyPlayer = true;

        private Dictionary<EActiveTab, UGUI_Component> m_tabs = new Dictionary<EActiveTab, UGUI_Component>();
	}
}
