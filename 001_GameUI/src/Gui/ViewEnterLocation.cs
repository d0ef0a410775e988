/*
 * Runs the enter-location screen: the location art, animal icons, game-mode buttons, an optional
 * ticket purchase widget and a next button. The controller fills it through setters, and user
 * choices come back through the OnUserAction callback as UserAction objects. Mode buttons report
 * clicks to onClick, which decides between "mode changed" and "active mode clicked". The screen
 * also owns the shared location background and next button, and releases both in dispose.
 */
using ClientConnection;
using GameSettings;
using Items;
using Model;
using RegionMap;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using GameMode = ClientConnection.EnumTypes.GameMode;
using Common = Model.Common;
using Item = Items.Item;

namespace Gui
{
	public class ViewEnterLocation : ViewBase<ViewConnectorEnterLocation>
	{
        private ViewAnimalIcon[] m_animals;
		private ViewGameMode[] m_gameModes;
		private ViewGameMode m_activeMode;
		private int m_accomplished, m_quests;
        /// <summary>
        /// Created on the popup sort layer. visible and dispose forward to it.
        /// </summary>
        public IViewNextButton nextBtn;
        public ViewBuyItem buyTicket;
        private OnUserAction onUserAction;
        private Locations.Location location;
        private Item m_requiredTicket;

        public ViewEnterLocation(Locations.Location location,
			OnUserAction onUserAction)
			: base("GUI/EnterLocation/EnterLocation", GuiUtils.SortLayer.MAIN, null)
		{
            this.location = location;
            this.onUserAction = onUserAction;
			// Fixed titles are localised here once; the location-specific text arrives later
			// through the setters.
			connector.title.text = Common.GetText("window.enter.location.modes.list");
			connector.animalsTitle.text = Common.GetText("window.enter.location.animals.list");
			connector.locationSprite.path = location.getPathToMainIcon();

            // The ticket widget and its background stay hidden until requiredTicket is assigned.
            buyTicket = new ViewBuyItem(connector.ticket.injectedInstance);
            buyTicket.visible = false;
            connector.ticketBg.gameObject.SetActive(false);

            var len = connector.animals.Length;
            m_animals = new ViewAnimalIcon[len];
            // One icon view per connector slot. They all share this screen's callback, so species
            // clicks reach the same handler.
            for (int i = 0; i < len; i++)
            {
                m_animals[i] = new ViewAnimalIcon(connector.animals[i].injectedInstance.GetComponent<ViewConnectorAnimalIcon>(), onUserAction);
            }

            len = connector.modes.Length;
			m_gameModes = new ViewGameMode[len];
			for (int i = 0; i < len; i++)
			{
				m_gameModes[i] = new ViewGameMode(connector.modes[i].injectedInstance.GetComponent<ViewConnectorGameMode>());
			}
			
			connector.debugQuestSelectorButton.onClick.AddListener(debugQuestSelectorButtonClicked);
			// Shown only when debug inputs and the fps debug flag are both enabled.
			connector.debugQuestSelectorButton.gameObject.SetActive(DebugSettings.get.allowDebugInputs && DebugSettings.get.fps);

            nextBtn = new ViewNextButton(GuiUtils.SortLayer.POPUP);

            HandleToCurrentLocationGUIBackground.instantiateBackground(location.getPathToGUIBackground());
		}
		
		public void refreshActiveState()
		{
			foreach (ViewGameMode vgm in m_gameModes)
			{
				vgm.refreshActiveState();
			}
		}
		
		/// <summary>
		/// Activates the button whose mode matches and makes it activeMode. A null mode deactivates
		/// every button but leaves activeMode unchanged.
		/// </summary>
		public void setActiveGameMode(GameMode? mode)
		{
			foreach (ViewGameMode vgm in m_gameModes)
			{
				if (mode.HasValue && mode.Value == vgm.mode.mode)
				{
					vgm.active = true;
					activeMode = vgm;
				} else
				{
					vgm.active = false;
				}
			}
		}

		public ViewGameMode activeMode
		{
			get { return m_activeMode; }
			// Updates the mode name and description text; a null value only clears the field and
			// leaves the text as it was.
			set
			{
				m_activeMode = value;
                if (m_activeMode != null) {
                    switch (m_activeMode.mode.mode)
                    {
                        case GameMode.FREEHUNT:
                            connector.gameModeName.text = Common.GetText("window.enter.location.fh.name");
                            connector.gameModeDescription.text = Common.GetText("window.enter.location.fh.desc");
                            break;

                        case GameMode.MISSION:

                            // After the adventure is accomplished, and while a challenge is
                            // available, the mission slot shows the challenge's own name and
                            // description.
                            if (location.isAdventureAccomplished() && location.isChallengeAvailable())
                            {
                                connector.gameModeName.text = location.getChallenge().getName();
                                connector.gameModeDescription.text = location.getChallenge().getDescription();
                            }
                            else { 
                                connector.gameModeName.text = Common.GetText("window.enter.location.mission.name");
                                connector.gameModeDescription.text = Common.GetText("window.enter.location.mission.desc");
                            }
                            break;

                        case GameMode.RUNHUNT:
                            connector.gameModeName.text = Common.GetText("window.enter.location.rh.name");
                            connector.gameModeDescription.text = Common.GetText("window.enter.location.rh.desc");
                            break;
                    }
                }
			}
		}

        public Item requiredTicket {
            get {
                return m_requiredTicket;
            }
            // Assigning a ticket reveals the buy widget and its background; nothing here hides
            // them again.
            set {
                m_requiredTicket = value;
                buyTicket.item = m_requiredTicket;
                buyTicket.visible = true;
                connector.ticketBg.gameObject.SetActive(true);

            }

        }

		public List<SpeciesOnRegionDescription> animals
		{
			set
			{
				// With 5 slots and 3 species, slots 0 to 2 are filled and shown, and slots 3 and 4
				// are hidden.
				var min = Mathf.Min(value.Count, m_animals.Length);
				for( var i = 0; i < m_animals.Length; i++) 
				{
					connector.animals[i].gameObject.SetActive(i < min);
					if (i < min)
					{
                        m_animals [i].animal = value [i];
					}
				}
			}
		}

		public List<GameModeDescription> modes
		{
			set
			{
				// Indexes m_gameModes by list position, so the list must not be longer than the
				// connector's mode slots.
				for (int i = 0; i < value.Count; i++)
				{
                    GameModeDescription desc = value[i];
					// Uses the current accomplishedCount and questsCount, so set those first. For
					// example, 2 and 5 give "2/5".
					m_gameModes[i].progress = m_accomplished + "/" + m_quests;
					m_gameModes[i].setMode(desc);
					// Every mode starts inactive; setActiveGameMode picks the active one
					// afterwards.
					m_gameModes[i].active = false;
					m_gameModes[i].onClick = onClick;
				}
			}
		}			

		public string locationName
		{
			set
			{
				connector.locationName.text = value;
			}
		}

		public string locationDescription
		{
			set
			{
			}
		}

		public int accomplishedCount
		{
			set { m_accomplished = value; }
		}

		public int questsCount
		{
			set { m_quests = value; }
		}

		/// <summary>
		/// mode is filled for MODE_CHANGED and ACTIVE_MODE_CLICKED, and clickedSpecies for
		/// CLICK_SPECIES.
		/// </summary>
		public class UserAction
		{

            public enum EAction
            {
                MODE_CHANGED,
                ACTIVE_MODE_CLICKED,
                OPEN_DEBUG_QUEST_SELECTOR,
                CLICK_SPECIES
            }

            public EAction action;
            public GameMode mode;
            public Animals.Species clickedSpecies;

            public UserAction(EAction action)
			{
                this.action = action;
            }
		}
		
		public delegate void OnUserAction(UserAction action);
		
		/// <summary>
		/// A second click on the active, unlocked mode reports ACTIVE_MODE_CLICKED. Any other
		/// click, including one on a locked mode, reports MODE_CHANGED. The selection itself is not
		/// changed here.
		/// </summary>
		private void onClick(ViewGameMode vgm)
		{
			if ((activeMode == vgm) && (vgm != null) && !vgm.locked && vgm.active) 
			{
				if (onUserAction != null) {
					onUserAction(new UserAction(UserAction.EAction.ACTIVE_MODE_CLICKED){mode = activeMode.mode.mode});
				}
			} else if (vgm != null && onUserAction != null) 
			{
				onUserAction(new UserAction(UserAction.EAction.MODE_CHANGED){mode = vgm.mode.mode});
			}
		}

        private void debugQuestSelectorButtonClicked()
        {
            if (onUserAction != null)
            {
                onUserAction(new UserAction(UserAction.EAction.OPEN_DEBUG_QUEST_SELECTOR));
            }
        }

        /// <summary>
        /// Re-creates the shared location background if the screen is visible and no background
        /// currently exists.
        /// </summary>
        public void refresh() {
            if (visible)
            {
                if (HandleToCurrentLocationGUIBackground.currentBackground == null)
                {
                    HandleToCurrentLocationGUIBackground.instantiateBackground(location.getPathToGUIBackground());
                }
            }
        }

        public override bool visible
        {
            get
            {
                return base.visible;
            }
            set
            {
                base.visible = value;
                if (nextBtn != null)
                {
                    nextBtn.visible = value;
                }
            }
        }


        public override void dispose()
        {
            // Tears down this view, then the next button, then the shared location background.
            base.dispose();
            if (nextBtn != null)
            {
                nextBtn.dispose();
            }
            HandleToCurrentLocationGUIBackground.disposeBackground();
        }
    }
}
