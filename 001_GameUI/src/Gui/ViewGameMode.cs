/*
 * Drives one game-mode button on the enter-location screen. setMode fills its label, icon and lock
 * state from a GameModeDescription. The active setter switches the highlight, particles and
 * animator triggers. Clicks go through the TooltipOwner to the onClick delegate, which the owning
 * screen assigns. Hover tooltips are built from localisation keys chosen by the mode and by the
 * locked and active states.
 */
using Model;
using ClientConnection;
using UnityEngine.EventSystems;
using UnityEngine;
using GameSettings;
using UnityEngine.UI;
using GameMode = ClientConnection.EnumTypes.GameMode;
using Common = Model.Common;


namespace Gui
{
	public class ViewGameMode : ViewBase<ViewConnectorGameMode>
	{
		private GameModeDescription m_mode;
		private bool m_active;
		private bool m_locked;
		public OnClick onClick;

        private int m_hashTriggerGoToForeground;
        private int m_hashTriggerGoToBackground;

        public ViewGameMode(ViewConnectorGameMode connector) : base(connector)
		{
			// The TooltipOwner component must sit on the same GameObject as the connector.
			connector.gameObject.GetComponent<TooltipOwner>().onClick.AddListener(onClickListener);
			connector.gameObject.GetComponent<TooltipOwner>().createTooltip = createTooltip;

            // Trigger hashes are computed once so the active setter does not hash strings on every
            // change.
            m_hashTriggerGoToForeground = Animator.StringToHash("GoToForeground");
            m_hashTriggerGoToBackground = Animator.StringToHash("GoToBackground");
        }

		public GameModeDescription mode
		{
			get { return m_mode; }
		}

		public void setMode(GameModeDescription value)
		{
			m_mode = value;
			connector.label.text = value.label;
			connector.questsIcon.sprite = value.icon;

            switch (value.mode)
            {
                case GameMode.FREEHUNT:
                    // Only the mission button shows the progress label wrapper.
                    connector.progressLabelWrapper.gameObject.SetActive(false);
                    setUIName(connector.gameObject, "button_mode_free_hunt");
                    break;

                case GameMode.RUNHUNT:
                    connector.progressLabelWrapper.gameObject.SetActive(false);
                    setUIName(connector.gameObject, "button_mode_run_hunt");
                    break;

                case GameMode.MISSION:
                    connector.progressLabelWrapper.gameObject.SetActive(true);
                    setUIName(connector.gameObject, "button_mode_mission");
                    break;
            }

            // Finished and locked modes are both shown as locked, so the button is not
            // interactable.
            locked = m_mode.state == GameModeDescription.EState.FINISHED
                || m_mode.state == GameModeDescription.EState.LOCKED;
		}

        /// <summary>
        /// Adds a NamedUI component if it is missing, then sets its custom name.
        /// </summary>
        private void setUIName(GameObject go, string uiName)
        {
            NamedUI comp = go.GetComponent<NamedUI>();
            if (comp == null)
            {
                comp = go.AddComponent<NamedUI>();
            }
            comp.customName = uiName;
        }

		/// <summary>
		/// Clears the flag only; it does not run the visual update that the active setter performs.
		/// </summary>
		public void refreshActiveState()
		{
			m_active = false;
		}
		
		public bool active
		{
			get { return m_active; }
			set 
			{
				m_active = value; 
                onActiveChange();

                // Each branch sets one trigger and resets the other, so a trigger still pending
                // from an earlier change cannot undo this one.
                if (m_active)
                {
                    connector.animator.SetTrigger(m_hashTriggerGoToForeground);
                    connector.animator.ResetTrigger(m_hashTriggerGoToBackground);
                }
                else
                {
                    connector.animator.ResetTrigger(m_hashTriggerGoToForeground);
                    connector.animator.SetTrigger(m_hashTriggerGoToBackground);
                }

            }
		}

        private void onActiveChange()
        {
            // Looping and emission follow the active flag. When inactive, the particles are not
            // stopped, only their emission is turned off.
            connector.particlesFireflies.loop = m_active;

            var efEmission = connector.particlesFireflies.emission;
            efEmission.enabled = m_active;

            var glowEmission = connector.particlesGlow.emission;
            glowEmission.enabled = m_active;

            if (m_active)
            {
                // The active button uses a yellow label with dark text, and the inactive one a
                // black label with light grey text.
                connector.imageLabelBlack.gameObject.SetActive(false);
                connector.imageLabelYellow.gameObject.SetActive(true);
                connector.label.color = new Color32(34, 34, 33, 255);

                connector.particlesGlow.Play();
                connector.particlesFireflies.Play();
            }
            else
            {
                connector.imageLabelBlack.gameObject.SetActive(true);
                connector.imageLabelYellow.gameObject.SetActive(false);
                connector.label.color = new Color32(194, 194, 194, 255);
            }
        }

		public bool locked
		{
			get { return m_locked; }
			set 
			{
				m_locked = value; 
				connector.padlock.gameObject.SetActive(m_locked);
                // The Button component is looked up on the view object, which must have one.
                view.GetComponent<Button>().interactable = !m_locked;
			}
		}

		public string progress
		{
			set
			{
				connector.progressLabel.text = value;
			}
		}
		
		public void onClickListener()
		{
			if (onClick != null) 
			{
				onClick(this);
			}
		}
		
		/// <summary>
		/// Builds the key from a prefix, the mode and the state. A locked mission gives
		/// "window.enter.location.mode.mission.finished.tooltip", and an unlocked, inactive run
		/// hunt gives "...rh.active.tooltip". Locked takes priority over active. A missing or
		/// unknown mode shows no tooltip.
		/// </summary>
		private ITooltip createTooltip()
		{
			if (mode == null) {
				return null;
			}
			var key = "window.enter.location.mode.";
			switch (mode.mode) {
			case GameMode.MISSION:
				key += "mission.";
				break;
			case GameMode.RUNHUNT:
				key += "rh.";
				break;
			case GameMode.FREEHUNT:
				key += "fh.";
				break;
			default:
				return null;
			}                                        
			if (locked) {
				key += (mode.mode == GameMode.MISSION ? "finished.tooltip" : "locked.tooltip");
			} else if (active) {
				key += "selected.tooltip";
			} else {
				key += "active.tooltip";
			}
			return new ViewSimpleTooltip(Common.GetText(key));
		}
		
		public delegate void OnClick(ViewGameMode vgm);
	}
}
