/*
 * Top bar shared through a singleton, showing silver, gold, energy and the current region's
 * licence level with an animated progress bar. Get builds it on first use; the constructor routes
 * button clicks to actionListener and subscribes to storehouse, profile and local game-event
 * changes, which all run refreshValues, and dispose removes those subscriptions. refreshValues
 * picks the region (from an event, else the one already shown, else the map path's region), sets
 * texts and visibility, and stores any progress change in lvlDeltaToAnimate, which update then
 * spends frame by frame. SaveCurrentRegion and RestoreSavedRegion let a caller return to an
 * earlier region through a ChangeLicenceRegion event.
 */
using UnityEngine;
using UnityEngine.UI;
using Model;
using Locations;

namespace Gui
{
	public class ViewTopBar : ViewBase<ViewConnectorTopBar>
	{
		public OnAction actionListener;
		
		private string m_localizedPhraseForReturnButton;
		private bool m_enabledButtonReturn;
		private static bool m_showOptionsTooltip = false;
		
		private Region currentRegion;
		private Region savedRegion;
		/// <summary>
		/// Remaining bar movement in whole-bar units, where 1 is one full bar; while above zero,
		/// refreshValues skips its region and licence section.
		/// </summary>
		private float lvlDeltaToAnimate;
		/// <summary>
		/// Last hide flag an event gave; reused when a refresh passes none, and read as false
		/// before any event has set it.
		/// </summary>
		private bool? lastHideLicense;
		/// <summary>
		/// When false, refreshValues leaves the currency and energy displays as they are.
		/// </summary>
		private bool m_updateTopbar = true;
		
		/// <summary>
		/// Starts at -1 so the first licence data read always counts as a change.
		/// </summary>
		private int m_currentProgress = -1;
		private float m_currentLicencePoints = 0;
		private int m_currentLevel = -1;

		public ViewTopBar() : base("GUI/TopBar/TopBar", GuiUtils.SortLayer.TOP_BAR, null)
		{
			connector.buttonBack.onClick.AddListener(onClickReturn);
			
			connector.addGoldButton.onClick.AddListener(onClickAddNotes);
			
			connector.addSilverButton.onClick.AddListener(onClickAddSilver);
			
			connector.addEnergyButton.onClick.AddListener(onClickAddEnergy);
			
			connector.settingsButton.onClick.AddListener(onClickOptions);
			
			connector.buttonBackText.text = Common.GetText("top.bar.button.return");
			
			PlayerInfo.Get.storehouse.addListener(onItemsChange);
			PlayerInfo.Get.profile.addListener(onProfileChange);
			GameContext.Get.localGameEvents.addListener(onGameEvent);
			refreshValues();
		}
		

		
		private static ViewTopBar m_singleton = null;
		/// <summary>
		/// Built on first access; after disposeSingleton the next access builds a new bar with new
		/// subscriptions.
		/// </summary>
		public static ViewTopBar Get { get {
                if (m_singleton == null) {
                    m_singleton = new ViewTopBar();
                }
                return m_singleton;
            }
        }

        /// <summary>
        /// Both hide and unhide do nothing until the bar has been created.
        /// </summary>
        public static void hide() {
            if (m_singleton != null) {
                m_singleton.visible = false;
            }
        }

        public static void unhide() {
            if (m_singleton != null) {
                m_singleton.visible = true;
            }
        }

        public static void disposeSingleton() {
            if (m_singleton != null) {
                m_singleton.dispose();
                m_singleton = null;
            }
        }

		private void onGameEvent(GameEvent ge) {
			if (ge is GameEvent_ChangeLicenceRegion) {
				var changeRegion = ge as GameEvent_ChangeLicenceRegion;
				
				// The event's region and hide flag pass straight into refreshValues.
				refreshValues(changeRegion.region, changeRegion.hideToolbar);
			}
		}

		public string localizedPhraseForReturnButton {
			get { return m_localizedPhraseForReturnButton; }
			// The value is a text key; the label is localized again only when a different key is
			// set.
			set { if (m_localizedPhraseForReturnButton != value) {
					m_localizedPhraseForReturnButton = value;
					connector.buttonBackText.text = Common.GetText(m_localizedPhraseForReturnButton);
			} }
		}
		
		public bool enabledButtonReturn {
			get { return m_enabledButtonReturn; }
			set { if (m_enabledButtonReturn != value) {
					m_enabledButtonReturn = value;
					// The wrapper is optional in the connector, so a null wrapper just leaves
					// nothing to toggle.
					if (connector.buttonBackWrapper != null) {
						connector.buttonBackWrapper.SetActive(value);
					}
			} }
		}

		public static bool showOptionsTooltip {
			get { return m_showOptionsTooltip; }
			set { if (m_showOptionsTooltip != value) {
					m_showOptionsTooltip = value;
			} }
		}

		public bool updateTopbar
		{
			set { if (m_updateTopbar != value) {
					m_updateTopbar = value;
			} }

			get { return m_updateTopbar; }

		}
		
		
		private void onItemsChange(Storehouse.EChangeType changedType) {
			refreshValues();
		}

		private void onProfileChange(Profile profile) {
			refreshValues();
		}

		public void update() {
			if (lvlDeltaToAnimate <= 0) {
				return;
			}
			var speed = connector.licenceBarSpeed;
			// The step is capped at speed times the unscaled frame time and never exceeds what
			// remains.
			var delta = Mathf.Clamp(lvlDeltaToAnimate, 0, Time.unscaledDeltaTime * speed);
			// m_currentProgress already holds the new value, so subtracting the remaining amount
			// gives the bar's current point: going from 50% to 80% starts at 0.8 - 0.3 = 0.5.
			var progress = (m_currentProgress/100f) - lvlDeltaToAnimate + delta;
			// Keeps only the fractional part so a level-up wraps: from 90% to 20% on a new level
			// the remaining amount is -0.7 + 1 = 0.3, the bar starts at -0.1, shown as 0.9, runs
			// past 1 and stops at 0.2.
			progress -= Mathf.Floor(progress);
			connector.licenceBar.progress = progress;
			lvlDeltaToAnimate -= delta;
			
			
			// The tip is anchored at the bar's end, vertically centred.
			var v = new Vector2(progress, 0.5f);
			connector.licenceBarTip.anchorMax = v;
			connector.licenceBarTip.anchorMin = v;
		}
		public void SaveCurrentRegion(){
			savedRegion = currentRegion;
		}
		public void RestoreSavedRegion(){
			// If nothing was saved the event carries null, and refreshValues then keeps the region
			// already shown.
			GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_ChangeLicenceRegion(savedRegion, false));
		}
		private void refreshValues(Region region = null, bool? hideLicenseToolbar = null) {
			// While an animation is pending this whole block is skipped, including a region change
			// from an event; currencies below still update.
			if (lvlDeltaToAnimate <= 0) {
					if (hideLicenseToolbar != null) {
						lastHideLicense = hideLicenseToolbar;
					} else {
						hideLicenseToolbar = lastHideLicense.HasValue? lastHideLicense : false;
					}
					connector.licenceIcon.gameObject.SetActive(hideLicenseToolbar.Value == false);
					connector.licenceBarImg.gameObject.SetActive(hideLicenseToolbar.Value == false);
					connector.levelText.gameObject.SetActive(hideLicenseToolbar.Value == false);
					connector.licenceAnimator.gameObject.SetActive(hideLicenseToolbar.Value == false);
					Region useThisRegion = null;
					// With no region given, the map path's region is used only before any region
					// is shown; afterwards a null region keeps the current one.
					if (region == null && currentRegion == null) {
						useThisRegion = PlayerInfo.Get.mapNavigation.currentPath.region;
					} else if (region != null) {
						useThisRegion = region;
					}
					bool guiRegionChange = false;
					// A changed, non-null region reloads the licence icon and bar colour from its
					// licence data.
					if (currentRegion != useThisRegion && useThisRegion != null) {
						currentRegion = useThisRegion;
						guiRegionChange = true;
						if (currentRegion != null && currentRegion.licenceState != null) {
							connector.licenceIcon.bundle = currentRegion.licenceState.licence;
							connector.licenceBarImg.color = Utils.hexToColor(currentRegion.licenceState.licence.color);
						}
					}
					var playerInfo = PlayerInfo.Get;
					if (currentRegion != null && currentRegion.licenceState != null) {
						int newLvlProgress = currentRegion.licenceState.levelProgressPercent;
						// The amount is rebuilt on each refresh: the percent difference over 100,
						// e.g. 40 to 65 gives 0.25, plus one for a level change.
						lvlDeltaToAnimate = 0;
						if (m_currentProgress != newLvlProgress) {
							lvlDeltaToAnimate = (newLvlProgress - m_currentProgress) / 100f;
							m_currentProgress = newLvlProgress;
						}
						var newLvl = currentRegion.licenceState.level;
						bool lvlUp = false;
						if (m_currentLevel != newLvl) {
							// Adds one full bar for the wrap whatever the number of levels gained.
							lvlDeltaToAnimate++;
							m_currentLevel = newLvl;
							connector.levelText.text = m_currentLevel.ToString();
							lvlUp = true;
						}
						// On a region change the bar jumps straight to the new value with no
						// animation and no progress trigger.
						if (guiRegionChange) {
							lvlDeltaToAnimate = 0;
							connector.licenceBar.progress = m_currentProgress/100f;
							m_currentLicencePoints = currentRegion.licenceState.points;
							connector.levelText.text = m_currentLevel.ToString();
						} else if (lvlUp || m_currentLicencePoints != currentRegion.licenceState.points){
							connector.licenceAnimator.SetTrigger("progress");
							connector.levelText.text = m_currentLevel.ToString();
							m_currentLicencePoints = currentRegion.licenceState.points;
						}
						// This runs after the hide-flag step above, so with licence data present
						// the icon and bar end up visible.
						connector.licenceIcon.gameObject.SetActive(true);
						connector.licenceBarImg.gameObject.SetActive(true);
					} else {
						// turn off licence
						connector.licenceIcon.gameObject.SetActive(false);
						connector.licenceBarImg.gameObject.SetActive(false);
					}
			}
			if (ModelSettings.get != null) {
				if (m_updateTopbar == true)
				{
					connector.silverText.text = PlayerInfo.Get.storehouse.getSpecial(SpecialType.SILVER).ToString();
					connector.goldText.text = PlayerInfo.Get.storehouse.getSpecial(SpecialType.GOLD).ToString();
					int es = (int)PlayerInfo.Get.storehouse.getSpecial(SpecialType.ENERGY);
					int ems = ModelSettings.get.getInt("energyMax");
					// Energy as a fraction of the configured maximum: 30 of 60 gives 0.5; the
					// grayscale value is 1 once energy reaches the maximum.
					connector.energyProgressBar.progress = es / (float)ems;
					connector.energyText.text = es + "/" + ems;
					connector.energyGrayScale = (es < ems)? 0 : 1;
					
					tooltipNotes();
					tooltipSilver();
					tooltipEnergy();
				}
			} else {
				Log.Warning("UGUI_MainTopBar ignored the player changes, because model is not loaded yet");
			}
			
			// useEnergySystem defaults to true; when false the energy block is hidden, and nothing
			// in this class shows it again.
			if (ModelSettings.get != null && !ModelSettings.get.getBool("useEnergySystem", true))
			{
				connector.energyWrapper.gameObject.SetActive(false);
			}
		}

		private int getExperienceProgress() {
			return PlayerInfo.Get.levelProgressPercent;
		}

		private void tooltipNotes() {
			// Listeners are cleared before adding, so repeated refreshes leave one click handler
			// on each tooltip.
			connector.goldToolTip.onClick.RemoveAllListeners();
			connector.goldToolTip.onClick.AddListener(onClickAddNotes);
			connector.goldToolTip.createTooltip = createTooltip(Common.GetText("gold.tooltip.title"), Common.GetText("gold.tooltip.desc"));
		}
		
		private void tooltipSilver() {
			connector.silverToolTip.onClick.RemoveAllListeners();
			connector.silverToolTip.onClick.AddListener(onClickAddSilver);
			connector.silverToolTip.createTooltip = createTooltip(Common.GetText("silver.tooltip.title"), Common.GetText("silver.tooltip.desc"));
		}
		
		private void tooltipEnergy() {
			connector.energyToolTip.onClick.RemoveAllListeners();
			connector.energyToolTip.onClick.AddListener(onClickAddEnergy);
			connector.energyToolTip.createTooltip = createTooltip(Common.GetText("energy.tooltip.title"), Common.GetText("energy.tooltip.desc"));
		}

		private void onClickReturn() {
			if (actionListener != null) {
				actionListener(new ViewTopBar.Action(ViewTopBar.Action.EAction.BACK));
			}
		}

		private void onClickAddEnergy() {
			if (actionListener != null) {
				actionListener(new ViewTopBar.Action(ViewTopBar.Action.EAction.ADD_ENERGY));
			}
		}

		private void onClickAddNotes() {
			if (actionListener != null) {
				actionListener(new ViewTopBar.Action(ViewTopBar.Action.EAction.ADD_NOTES));
			}
		}

		private void onClickAddSilver() {
			if (actionListener != null) {
				actionListener(new ViewTopBar.Action(ViewTopBar.Action.EAction.ADD_SILVER));
			}
		}

		private void onClickFullscreen() {
			if (actionListener != null) {
				actionListener(new ViewTopBar.Action(ViewTopBar.Action.EAction.FULLSCREEN));
			}
		}

		private void onClickOptions () {
			if(actionListener != null) {
				actionListener(new ViewTopBar.Action(ViewTopBar.Action.EAction.OPTIONS));
			}
		}

		public bool subscriptionIconVisible {
			set {
				connector.subIcon.SetActive(value);
			}
		}
		
		public class Action
		{
			public Action(EAction action)
			{
				this.action = action;
			}
			public EAction action;
			
			public enum EAction
			{
				BACK,
				ADD_NOTES,
				ADD_SILVER,
				ADD_ENERGY,
				FULLSCREEN,
				OPTIONS
			}
		}
		
		public delegate void OnAction(Action action);

        /// <summary>
        /// Removes the listeners added in the constructor.
        /// </summary>
        public override void dispose() {
            PlayerInfo.Get.storehouse.removeListener(onItemsChange);
            PlayerInfo.Get.profile.removeListener(onProfileChange);
            GameContext.Get.localGameEvents.removeListener(onGameEvent);

            base.dispose();
        }

		private TooltipOwner.CreateTooltip createTooltip(string tooltipText, string tooltipDesc ) {
			// The returned factory builds a new tooltip view each time the owner invokes it.
			return ()=> { return new ViewTooltipWithDescription(Common.GetText(tooltipText), Common.GetText(tooltipDesc), GuiUtils.SortLayer.TOOLTIP); };
		}
	}
}
