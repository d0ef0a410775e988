/*
 * Drives the in-game HUD. The constructor does the setup: it wires connector buttons to handlers
 * that inject fake button presses into the InputManager, caches each control's Image components
 * for dimming, loads owned buff counts and subscribes to local game events. A caller then invokes
 * refresh to match ammo text, buff counters, control opacity and the zoom overlay to the equipped
 * weapon and player mode. updateTask and updateActiveTasks keep a list of ViewTaskHeader views in
 * step with the displayed tasks, and rebuild only when the shown set changes. A static instance
 * pointer is set from construction until dispose, and the left-sided preference is static, so it
 * carries over to later instances.
 */
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static Utils;
using Items;
using GameInput;
using Locations;
using Missions;
using ClientConnection;
using BasicTypes;
using Animals;
using static GuiUtils;
using Items.Equipped;
using EnumTypes = ClientConnection.EnumTypes;
using ChallengeState = Locations.ChallengeState;
using Common = Model.Common;
using Item = Items.Item;
using ShopItem = Items.ShopItem;
using Task = Missions.Task;
using Vector3 = UnityEngine.Vector3;
using Vector2 = UnityEngine.Vector2;

namespace Gui
{
	public class ViewGameHud : Gui.ViewBase<ViewConnectorGameHud>
	{
		/// <summary>
		/// Set by the constructor and cleared in dispose, so it is null whenever no HUD is alive.
		/// </summary>
		private static ViewGameHud m_instance;
		/// <summary>
		/// Kept static so the preference survives HUD instances; the constructor applies it to each
		/// new one.
		/// </summary>
		private static bool m_userPreferenceHudLeftSided;

		/// <summary>
		/// Used by shouldDisplayTask to filter adventure and challenge tasks by game mode.
		/// </summary>
		private EnumTypes.GameMode m_gameMode;
		private InputManager m_manager;
		/// <summary>
		/// Mirrors of the dim state; the property setters only touch images when the value actually
		/// changes.
		/// </summary>
		private bool m_shotEnabled = true;
		private bool m_reloadEnabled = true;
		private bool m_xRayEnabled = true;
		private bool m_slowTimeEnabled = true;

		/// <summary>
		/// Last ammo values written to the text. refresh rewrites the label only when the loaded or
		/// capacity value differs from these.
		/// </summary>
		private uint displayedAmmoNow = 666;
		private uint displayedAmmoMax = 666;

		private List<Image> m_shotImages;
		private List<Image> m_reloadImages;
		private List<Image> m_xRayImages;
		private List<Image> m_slowTimeImages;

		/// <summary>
		/// Filled for every EquipmentBuffType by refreshOwnedBuffs, so updateBuff can index them
		/// without a missing-key check.
		/// </summary>
		private Dictionary<EnumTypes.EquipmentBuffType, uint> m_ownedBuffCount = new Dictionary<EnumTypes.EquipmentBuffType, uint>();
		/// <summary>
		/// Shop limit per buff type, shown as the denominator of the buff counter.
		/// </summary>
		private Dictionary<EnumTypes.EquipmentBuffType, uint> m_ownedBuffLimit = new Dictionary<EnumTypes.EquipmentBuffType, uint>();
		/// <summary>
		/// Owned and limit pair last written to each buff's text. An entry is created on first use
		/// in updateBuff.
		/// </summary>
		private Dictionary<EnumTypes.EquipmentBuffType, Pair<uint, uint>> m_displayedBuffCounters = new Dictionary<EnumTypes.EquipmentBuffType, Pair<uint, uint>>();

		private Action<HudAction> m_onHudAction;
		private List<Task> m_activeTasks = new List<Task>();
		public ViewTaskHeader fhTaskHeader;
		private List<ViewTaskHeader> m_activeTasksGui = new List<ViewTaskHeader>();
		private bool m_timerAnimVisible = true;
		private bool m_startCountdownAnimVisible = true;
		/// <summary>
		/// Set and cleared by the shot button's down and up handlers; while true, each refresh
		/// repeats the shot input.
		/// </summary>
		private bool shotButtonDown = false;
		/// <summary>
		/// Makes the buff start animation play only the first time this HUD becomes visible.
		/// </summary>
		private bool buffAnimationSeen = false;

		/// <summary>
		/// onHudAction is handed to every ViewTaskHeader built in rebuildActiveTasks, so task
		/// animations report back through it.
		/// </summary>
		public ViewGameHud(EnumTypes.GameMode gameMode, Action<HudAction> onHudAction)
			: base("GUI/GameHud/GameHud")
		{
			m_gameMode = gameMode;
			m_onHudAction = onHudAction;

			ViewGameHud.m_instance = this;

			m_manager = InputManager.instance;

			// The shot button uses separate down and up components instead of onClick, so holding
			// it keeps shotButtonDown true across refreshes.
			SimpleButtonDownHandler shotDownHandler = connector.shotButton.gameObject.AddComponent<SimpleButtonDownHandler>();
			shotDownHandler.m_downActionListener = this.onShotStart;

			SimpleButtonUpHandler shotUpHandler = connector.shotButton.gameObject.AddComponent<SimpleButtonUpHandler>();
			shotUpHandler.m_upActionListener = this.onShotEnd;

			// Each tooltip gets a factory that builds a fresh ViewSimpleTooltip whenever the
			// tooltip is shown.
			connector.xRayTooltip.createTooltip = this.createBuffGameHudTooltip (Common.GetText("gamehud.tooltip.xray.desc"));
			connector.slowTimeTooltip.createTooltip = this.createBuffGameHudTooltip (Common.GetText("gamehud.tooltip.slowtime.desc"));
			 
			connector.aimButton.onClick.AddListener(onAimClick);
			connector.reloadButton.onClick.AddListener(onReloadClick);
			connector.xRayTooltip.onClick.AddListener(onXRayClick);
			connector.slowTimeTooltip.onClick.AddListener(onSlowTimeClick);
			connector.pauseButton.onClick.AddListener(onPauseClick);

			connector.iconXRay.path = Item.findItemByXmlid("equipment.buff.x.ray").getPathToMainIcon();
			connector.iconSlowTime.path = Item.findItemByXmlid("equipment.buff.slow.time").getPathToMainIcon();

			// The linear zoom slider and its background capture start hidden; zoom is driven by
			// the radial slider.
			connector.zoomSlider.gameObject.SetActive(false);
			connector.zoomBackgroundCapturePointerDown.gameObject.SetActive(false);
			connector.radialZoomSlider.AddListener(onZoomChanged);
			connector.radialZoomSlider.reset();
			// m_timerAnimVisible starts true, so this assignment counts as a change and fires the
			// "stop" trigger once.
			timerAnimVisible = false;

			// Each list holds every Image under a control, found recursively, so setOpacity can
			// dim the whole control.
			m_shotImages = new List<Image>();
			calculateImagesList(connector.shotButton.gameObject, m_shotImages);

			m_reloadImages = new List<Image>();
			calculateImagesList(connector.reloadButton.gameObject, m_reloadImages);

			m_xRayImages = new List<Image>();
			calculateImagesList(connector.xRayTooltip.gameObject, m_xRayImages);

			m_slowTimeImages = new List<Image>();
            calculateImagesList(connector.slowTimeButton.gameObject, m_slowTimeImages);

			// Loads the buff counts before the first refresh, because updateBuff reads the
			// dictionaries directly.
			refreshOwnedBuffs();
			GameContext.Get.localGameEvents.addListener(onGameEvent);

			// Starts the radial slider at the weapon's saved zoom so the HUD matches it.
			if (Player.Get != null && Player.Get.equipped is EquipWeapon)
			{
				float fovPercent = (Player.Get.equipped as EquipWeapon).fovPercent;
				connector.radialZoomSlider.setValue(fovPercent);
			}
			// m_mirrored starts false, so this only changes layout when the stored preference is
			// true.
			mirrored = userPreferenceHudLeftSided;
		}

		public static ViewGameHud instance {
			get { return m_instance; }
		}

		/// <summary>
		/// Setting it also updates the live HUD, if one exists, so a settings change takes effect
		/// at once.
		/// </summary>
		public static bool userPreferenceHudLeftSided {
			get { return m_userPreferenceHudLeftSided; }
			set 
			{
				m_userPreferenceHudLeftSided = value;
				if (m_instance != null) m_instance.mirrored = m_userPreferenceHudLeftSided;
			}
		}

		private void onShotStart(Vector2 pos)
		{
			shotButtonDown = true;
		}

		private void onShotEnd(Vector2 pos)
		{
			shotButtonDown = false;
		}

		/// <summary>
		/// The first time the HUD is shown, the buff intro coroutine starts on StartGame's
		/// MonoBehaviour, since this view is not one.
		/// </summary>
		public override bool visible
		{
			get {
				return base.visible; 
			}
			set {
				if(value && !this.buffAnimationSeen)
				{
					StartGame.Get.StartCoroutine(showBuffStartAnimation());
					this.buffAnimationSeen = true;
				}
				base.visible = value;
			}
		}
		
		/// <summary>
		/// Sends "hide" to every buff animator, including index 0, which showBuffStartAnimation may
		/// skip.
		/// </summary>
		public void hideAllBuffInfo()
		{
			for(int i=0; i<connector.buffAnimators.Length; i++)
			{
				connector.buffAnimators[i].SetTrigger("hide");
			}
		}

		/// <summary>
		/// Starts every buff panel, waits buffInfoTime, then closes them one at a time. Each close
		/// waits until that animator is in BuffEndAnimation past buffInfoCloseTime in normalized
		/// time, or has been destroyed.
		/// </summary>
		public IEnumerator showBuffStartAnimation()
		{
			int hash = Animator.StringToHash("BuffEndAnimation");
			// When the ammo panel is inactive, the first animator is skipped. This ties index 0 to
			// the ammo info.
			int startIdx = connector.ammoInfoObject.activeSelf ? 0 : 1;

			for(int i=startIdx; i<connector.buffAnimators.Length; i++)
			{
				connector.buffAnimators[i].SetTrigger("start");
			}

			yield return new WaitUnscaled (connector.buffInfoTime);

			for(int i=startIdx; i<connector.buffAnimators.Length; i++)
			{
				Animator animator = connector.buffAnimators[i];
				if (animator != null)
				{
					animator.SetTrigger("end");
				}
				// The animator == null check uses Unity's destroyed-object test, so a destroyed
				// panel does not stall the coroutine.
				yield return new WaitUntil (()=> animator == null || (animator.GetCurrentAnimatorStateInfo(0).shortNameHash == hash && animator.GetCurrentAnimatorStateInfo(0).normalizedTime > connector.buffInfoCloseTime));
			}
		}

		public override void dispose()
		{
			// Clears the static pointer and unsubscribes before base disposal, so neither instance
			// nor events reach a disposed view.
			ViewGameHud.m_instance = null;
			GameContext.Get.localGameEvents.removeListener(onGameEvent);

			base.dispose();
		}
		
		/// <summary>
		/// Public accessor to the base connector; ViewTimeProgress reads HUD fields through it.
		/// </summary>
		public new ViewConnectorGameHud connector { get { return base.connector; } }

		/// <summary>
		/// Called from refresh while the shot button is held. When the weapon is not aiming, the
		/// press becomes a reload instead of a fire.
		/// </summary>
		private void onShotClick()
		{
			if (Player.Get != null && !Player.Get.equipped.aiming)
			{
				onReloadClick();
				return;
			}
			// Each handler clears earlier fake presses before faking its own, so only one
			// HUD-driven button is pressed at a time. Each also records the input name for
			// tutorials.
			m_manager.clearFakeButtons();
			m_manager.fakePressButton(Inputs.Buttons.FIRE);
			GameContext.Get.tutorials.setStringAttribute("player.input", "shot");
		}

		private void onAimClick()
		{
			m_manager.clearFakeButtons();
			m_manager.fakePressButton(Inputs.Buttons.TOGGLE_AIMING);
			GameContext.Get.tutorials.setStringAttribute("player.input", "aim");
		}

		private void onReloadClick()
		{
			m_manager.clearFakeButtons();
			m_manager.fakePressButton(Inputs.Buttons.RELOAD);
			GameContext.Get.tutorials.setStringAttribute("player.input", "reload");
		}
		
		private void onXRayClick()
		{
			m_manager.clearFakeButtons();
			m_manager.fakePressButton(Inputs.Buttons.BUFF_X_RAY);
			GameContext.Get.tutorials.setStringAttribute("player.input", "xray");
		}
		
		private void onSlowTimeClick()
		{
			m_manager.clearFakeButtons();
			m_manager.fakePressButton(Inputs.Buttons.BUFF_SLOW_TIME);
			GameContext.Get.tutorials.setStringAttribute("player.input", "adrenaline");
		}

		private void onPauseClick()
		{
			m_manager.clearFakeButtons();
			// Pause also clears faked axes, so no movement input stays applied while options are
			// open.
			m_manager.clearFakeAxises();
			m_manager.fakePressButton(Inputs.Buttons.TOGGLE_OPTIONS);
			GameContext.Get.tutorials.setStringAttribute("player.input", "options");
		}

		/// <summary>
		/// Writes the radial slider value straight into the weapon's zoom setting.
		/// </summary>
		private void onZoomChanged(float value)
		{
			if (Player.Get != null && Player.Get.equipped is EquipWeapon)
			{
				(Player.Get.equipped as EquipWeapon).fovPercent = value;
			}
		}

		/// <summary>
		/// Turns a tap on the zoom background into a slider value from the pointer's height along
		/// zoomLine.
		/// </summary>
		private void onZoomBackgroundPointerDown(PointerEventData eventData)
		{
			if (Player.Get != null && Player.Get.equipped is EquipWeapon)
			{
				Vector3[] corners = new Vector3[4];
				// GetWorldCorners fills bottom-left, top-left, top-right, bottom-right; indices 0
				// and 2 give the bottom and top edges.
				connector.zoomLine.GetWorldCorners(corners);

				Vector2 newPos = eventData.position;
				// Screen y is mapped from the bottom..top range to 0..1 and clamped. Example:
				// bottom 100, top 300, pointer 250 gives 0.75; a pointer below 100 gives 0.
				float val = Utils.MapRangeClamp(
					newPos.y,
					RectTransformUtility.WorldToScreenPoint(StartGame.Get.UICamera, corners[0]).y,
					RectTransformUtility.WorldToScreenPoint(StartGame.Get.UICamera, corners[2]).y,
					0f,
					1f);

				connector.zoomSlider.value = val;

				(Player.Get.equipped as EquipWeapon).fovPercent = val;
			}
		}

		/// <summary>
		/// The enabled setters dim the control's images only on an actual change, which avoids
		/// recoloring every refresh.
		/// </summary>
		private bool shotEnabled
		{
			get {
				return m_shotEnabled;
			}
			set {
				if (m_shotEnabled != value)
				{
					m_shotEnabled = value;
					setOpacity(m_shotImages, m_shotEnabled);
				}
			}
		}

		private bool reloadEnabled
		{
			get {
				return m_reloadEnabled;
			}
			set {
				if (m_reloadEnabled != value)
				{
					m_reloadEnabled = value;
					setOpacity(m_reloadImages, m_reloadEnabled);
				}
			}
		}
		
		private bool xRayEnabled
		{
			get {
				return m_xRayEnabled;
			}
			set {
				if (m_xRayEnabled != value)
				{
					m_xRayEnabled = value;
					setOpacity(m_xRayImages, m_xRayEnabled);
				}
			}
		}
		
		private bool slowTimeEnabled
		{
			get {
				return m_slowTimeEnabled;
			}
			set {
				if (m_slowTimeEnabled != value)
				{
					m_slowTimeEnabled = value;
					setOpacity(m_slowTimeImages, m_slowTimeEnabled);
				}
			}
		}

		/// <summary>
		/// Tints each image white, at alpha 1 when enabled or 0.4 when disabled, and skips images
		/// already destroyed.
		/// </summary>
		private void setOpacity(List<Image> images, bool enabled)
		{
			for (int i = 0; i < images.Count; ++i)
			{
				if(!images[i].IsDestroyed())
					images[i].color = new Color(1, 1, 1, enabled ? 1.0f : 0.4f);
			}
		}

		/// <summary>
		/// Depth-first walk that adds the GameObject's own Image and then those of all descendants.
		/// Transform enumeration includes inactive children.
		/// </summary>
		private void calculateImagesList(GameObject go, List<Image> images)
		{
			
			Image img = go.GetComponent<Image>();
			if (img != null)
				images.Add(img);

			foreach (Transform childTransform in go.transform)
			{
				calculateImagesList(childTransform.gameObject, images);
			}
		}
		
		/// <summary>
		/// Order matters: the held-shot input is replayed before the shot is re-enabled from the
		/// current ammo and aiming state.
		/// </summary>
		public void refresh()
		{
            if (shotButtonDown)
			{
				onShotClick();
			}

			if (Player.Get.equipped is EquipWeapon) {
				EquipWeapon equipWpn = Player.Get.equipped as EquipWeapon;
				uint ammoLoaded = equipWpn.AmmoLoaded;
				uint capacity = equipWpn.upgradedWeapon.ammoCapacity;

				// Example: after a shot, loaded drops from 5 to 4 with capacity 5. The label
				// becomes "4 / 5", shot stays enabled while aiming, and reload becomes enabled
				// because 4 < 5.
				if (displayedAmmoNow != ammoLoaded || displayedAmmoMax != capacity) {
					displayedAmmoNow = ammoLoaded;
					displayedAmmoMax = capacity;
					connector.ammoCapacityText.text = string.Format("{0} / {1}", ammoLoaded, capacity);
				}
					
				shotEnabled = ammoLoaded > 0 && Player.Get.equipped.aiming;
				reloadEnabled = ammoLoaded < capacity;

				// Shows only the icon whose index equals the weapon's buttonStyle value and hides
				// the rest.
				for (int i = 0; i < connector.shotButtonIcons.Length; i++) {
					connector.shotButtonIcons [i].gameObject.SetActive (i == (uint)equipWpn.weapon.buttonStyle);
				}
			} else {
				shotEnabled = false;
				reloadEnabled = false;

				for (int i = 0; i < connector.shotButtonIcons.Length; i++) {
					connector.shotButtonIcons [i].gameObject.SetActive (false);
				}
			}

			xRayEnabled = updateBuff(connector.xRayBuffText, connector.xRayTimeOut, connector.xRayTimeOutText, EnumTypes.EquipmentBuffType.X_RAY);
			slowTimeEnabled = updateBuff(connector.slowTimeBuffText, connector.slowTimeTimeOut, connector.slowTimeTimeOutText, EnumTypes.EquipmentBuffType.SLOW_TIME);

			// The zoom overlay shows only in FpsZoom mode with a weapon equipped, outside bullet
			// time and while not paused.
			bool zoomInfoShouldBeActive = !BulletTimeRun.Get.started &&
					(Player.Get.Mode == ModeType.FpsZoom && Player.Get.equipped != null && Player.Get.equipped is EquipWeapon && !LetsHuntGUI.Get.Paused);

			// The sprite is reassigned on the first call and whenever visibility flips, so
			// switching weapons updates it the next time zoom opens.
			if (setWeaponZoomTextureSetInitialy || previousIsZoomVisibleState != zoomInfoShouldBeActive)
			{
				previousIsZoomVisibleState = zoomInfoShouldBeActive;
				setWeaponZoomTextureSetInitialy = false;
				if (Player.Get.equipped is EquipWeapon)
				{
					weaponForZoomTexture = (Player.Get.equipped as EquipWeapon).weapon;
					connector.zoomTexture.sprite = weaponForZoomTexture.getZoomSprite();
				}
				connector.zoomTexture.gameObject.SetActive(zoomInfoShouldBeActive);
			}

			// Unlike the zoom texture, the radial slider's parent is set on every call.
			connector.radialZoomParent.gameObject.SetActive(zoomInfoShouldBeActive);
		}

		// Returns whether any of that buff is owned
		private bool updateBuff(Text ownedCount, Image timeOutImage, Text timeOutText, EnumTypes.EquipmentBuffType buffType)
		{
			// Throws if refreshOwnedBuffs has not filled this buff type, which the constructor
			// does.
			uint owned = m_ownedBuffCount[buffType];
			uint limit = m_ownedBuffLimit[buffType];
			Pair<uint, uint> displayedBuffCounters;
			// A new entry starts with values that almost surely differ from the real counts, so
			// the first call writes the text.
			if (!m_displayedBuffCounters.TryGetValue(buffType, out displayedBuffCounters))
			{
				displayedBuffCounters = new Pair<uint, uint>(666, 666);
				m_displayedBuffCounters.Add(buffType, displayedBuffCounters);
			}
			if (displayedBuffCounters.first != owned || displayedBuffCounters.second != limit)
			{
				ownedCount.text = owned + " / " + limit;
				displayedBuffCounters.first = owned;
				displayedBuffCounters.second = limit;
				// Written back into the dictionary, so the update holds even if Pair is a value
				// type.
				m_displayedBuffCounters[buffType] = displayedBuffCounters;
			}

			float currentTimeOut;
			float totalTimeOut;
			// currentTimeOut is the remaining time. Example: 3.2 left of 10 gives fill 0.68 and
			// text "4".
			bool isBuffActive = Player.Get.equipmentBuffs.isBuffTypeActive(buffType, out currentTimeOut, out totalTimeOut);
			timeOutImage.gameObject.SetActive(isBuffActive);
			if (isBuffActive)
			{
				timeOutImage.fillAmount = 1.0f - currentTimeOut / totalTimeOut;
				timeOutText.text = Mathf.Ceil(currentTimeOut).ToString();
			}

			// The result feeds xRayEnabled or slowTimeEnabled, so a buff with zero owned is dimmed
			// even while its timer runs.
			return owned != 0;
		}

		/// <summary>
		/// Recomputes owned count and shop limit for every buff type. It runs at construction and
		/// whenever owned items change.
		/// </summary>
		private void refreshOwnedBuffs()
		{
			foreach (EnumTypes.EquipmentBuffType buffType in Enum.GetValues(typeof(EnumTypes.EquipmentBuffType)))
			{
				EquipmentBuff buff = Item.findEquipmentBuff(buffType);
				m_ownedBuffCount[buffType] = (uint)PlayerInfo.Get.ownedCount(buff);
				m_ownedBuffLimit[buffType] = ShopItem.findByItem(buff).limit;
			}
		}

		private void onGameEvent(GameEvent ev)
		{
			if (ev is GameEvent_OwnedItemsChanged)
			{
				refreshOwnedBuffs();
			}
		}

		/// <summary>
		/// Toggling visibility also resets both duel markers to 0.
		/// </summary>
		public void setDuelIndicatorsVisible(bool isVisible)
		{
			connector.duelBluePosition.gameObject.SetActive(isVisible);
			connector.duelRedPosition.gameObject.SetActive(isVisible);

			connector.setDuelRedPosition(0);
			connector.setDuelBluePosition(0);
		}

		public void setDuelRed(float perc)
		{
			connector.setDuelRedPosition(perc);
		}

		public void setDuelBlue(float perc)
		{
			connector.setDuelBluePosition(perc);
		}

		/// <summary>
		/// Starts false, matching the unflipped layout the setter compares against.
		/// </summary>
		private bool m_mirrored = false;
		public bool mirrored
		{
			get {
				return m_mirrored;
			}
			set {
				if (m_mirrored != value)
				{
					m_mirrored = value;
					// Flips the marked transforms horizontally by a negative x scale.
					Vector3 mirrorScale = new Vector3(value ? -1 : 1, 1, 1);
					foreach (Transform t in connector.mirrored)
					{
						t.localScale = mirrorScale;
					}

					// Buff transforms are rotated 180° about Y instead of scaled.
					Quaternion q = value ? Quaternion.Euler(0, 180, 0) : Quaternion.Euler(0, 0, 0);
					foreach (Transform t in connector.mirroredBuffs)
					{
						t.localRotation = q;
					}
				}
			}
		}

		/// <summary>
		/// Disposes all current headers and builds one per task, in order. updateActiveTasks relies
		/// on that order to refresh headers by index.
		/// </summary>
		private void rebuildActiveTasks(List<Task> activeTasks)
		{
			m_activeTasks = new List<Task>(activeTasks);

			foreach (ViewTaskHeader t in m_activeTasksGui)
			{
				t.dispose();
			}
			m_activeTasksGui.Clear();

			Adventure adventure = ActiveLocation.Get.Location.adventure;
			Location currentLocation = ActiveLocation.Get.Location;
			Task mainTask = null;
			// After the adventure is accomplished, the challenge's current task counts as main;
			// before, the adventure's active task counts, or its last accomplished one.
			if (currentLocation.isAdventureAccomplished())
			{
				ChallengeState challenge = currentLocation.getChallenge();
				if (challenge != null)
				{
					mainTask = challenge.getCurrentTask();
				}
			}
			else if (currentLocation.adventure != null)
			{
				mainTask = adventure.activeTask != null ? adventure.activeTask : adventure.lastAccomplishedTask;
			}

			foreach (Task t in activeTasks)
			{
				// The main task gets the TaskHeader prefab and the rest the FHTaskHeader one.
				// fhTaskHeader ends up as the last non-main header built.
				bool isMainTask = (mainTask != null && (mainTask.Id == t.Id));
				string prefabPath = isMainTask ? "GUI/GameHud/TaskHeader" : "GUI/GameHud/FHTaskHeader";
				ViewTaskHeader viewTask = new ViewTaskHeader(prefabPath, SortLayer.MAIN, connector.tasksParent.transform, m_onHudAction);
				if (!isMainTask)
				{
					fhTaskHeader = viewTask;
				}
				viewTask.refresh(t);
				m_activeTasksGui.Add(viewTask);
			}
		}

		/// <summary>
		/// Plays the intro on the most recently added header; with no headers it does nothing.
		/// </summary>
		public void showNewFHTaskAnim()
		{
			if (m_activeTasksGui.Count == 0)
			{
				return;
			}
			m_activeTasksGui[m_activeTasksGui.Count - 1].connector.animator.SetTrigger("Start");
		}
		
		/// <summary>
		/// Single-task path: with no task and nothing shown it does nothing. When the same task is
		/// the only one shown it refreshes in place. Anything else rebuilds with zero or one
		/// header.
		/// </summary>
		public void updateTask(Task task)
		{
			if ((task == null) && (m_activeTasks.Count == 0))
			{
				return;
			}

			if ((task != null) && (m_activeTasks.Count == 1) && (m_activeTasks[0] == task))
			{
				m_activeTasksGui[0].refresh(task);
				return;
			}

			List<Task> newTasks = new List<Task>();
			if (task != null)
			{
				newTasks.Add(task);
			}
			rebuildActiveTasks(newTasks);
		}

		/// <summary>
		/// Compares the filtered incoming tasks with m_activeTasks by reference and order. Example:
		/// shown [A,B] and incoming [A,B,C] fail at C, incoming [A] fails the count check, and both
		/// rebuild; [A,B] refreshes headers 0 and 1.
		/// </summary>
		public void updateActiveTasks(TaskList tasks)
		{
			// Check if we need to regenerate tasks. If set of tasks is the same - we are safe to just update it on-the-fly.
			bool areTasksTheSame = true;
			int activeTaskIndex = 0;
			foreach (Task t in tasks)
			{
				if (!shouldDisplayTask(t))
				{
					continue;
				}

				if ((activeTaskIndex < m_activeTasks.Count) && (m_activeTasks[activeTaskIndex] == t))
				{
					++activeTaskIndex;
				}
				else
				{
					areTasksTheSame = false;
					break;
				}
			}

			// Catches the incoming list being shorter than the shown list.
			if ((areTasksTheSame) && (activeTaskIndex != m_activeTasks.Count))
			{
				areTasksTheSame = false;
			}

			if (areTasksTheSame)
			{
				activeTaskIndex = 0;
				for (int taskIndex = 0; taskIndex < tasks.Count; ++taskIndex)
				{
					Task t = tasks[taskIndex];
					if (!shouldDisplayTask(t))
					{
						continue;
					}
					m_activeTasksGui[activeTaskIndex++].refresh(t);
				}
			}
			else
			{
				// The same filter feeds the rebuild, so headers match the tasks that passed
				// shouldDisplayTask.
				rebuildActiveTasks(new List<Task>(from task in tasks where shouldDisplayTask(task) select task));
			}
		}

		/// <summary>
		/// Write-only. It fires "start" or "stop" on the countdown animator only when the value
		/// changes, so triggers are not re-queued.
		/// </summary>
		public bool timerAnimVisible
		{
			set
			{
				if (m_timerAnimVisible != value)
				{
					m_timerAnimVisible = value;
					if (m_timerAnimVisible)
					{
						connector.animatorTimerCountdown.SetTrigger("start");
					}
					else
					{
						connector.animatorTimerCountdown.SetTrigger("stop");
                    }
				}
			}
		}
		
		/// <summary>
		/// Starts true, so the first false assignment hides the start countdown object.
		/// </summary>
		public bool startCountdownAnimVisible
		{
			set
			{
				if (m_startCountdownAnimVisible != value)
				{
					m_startCountdownAnimVisible = value;
					connector.goStartCountdown.SetActive(m_startCountdownAnimVisible);
				}
			}
		}
		
		/// <summary>
		/// Returns a closure over the given string; each call of the factory runs Common.GetText on
		/// it and builds a new ViewSimpleTooltip.
		/// </summary>
		private TooltipOwner.CreateTooltip createBuffGameHudTooltip(String tooltipText)
		{
			string m_tooltipText = tooltipText;
			return () => new ViewSimpleTooltip(Common.GetText(m_tooltipText));
		}

		private bool shouldDisplayTask(Task task)
		{
			Adventure adventure = ActiveLocation.Get.Location.adventure;
			ChallengeState challenge = ActiveLocation.Get.Location.getChallenge();
			// Tasks tied to the adventure or challenge count here: active, last accomplished,
			// revealed, or the first task of a challenge.
			bool isActiveOrAdventure = (adventure.activeTask == task) || (adventure.lastAccomplishedTask == task) ||
				(challenge != null && (challenge.getActiveTask() == task || challenge.getRevealedTask() == task || (challenge.isChallenge() && challenge.tasks[0] == task)));
			if (isActiveOrAdventure)
			{
				return Task.doesTaskApplyToGameMode(task, m_gameMode);
			}
			// Other tasks show when ACTIVE. Any task also stays displayed while the free-hunt
			// header's animation has not finished.
			return task.state == EnumTypes.MissionNodeState.ACTIVE ||
				(fhTaskHeader != null && !fhTaskHeader.animationFinished);
		}

		/// <summary>
		/// Returns the instance held by the connector's score counter.
		/// </summary>
		public GameObject scoreCounterPrefab
		{
			get {
				return connector.scoreCounter.injectedInstance;
			}
		}

		/// <summary>
		/// Reported through the constructor's callback when a ViewTaskHeader success or failure
		/// animation ends.
		/// </summary>
		public enum HudAction
		{
			SUCCESS_ANIM_END,
			FAILURE_ANIM_END
		}

		/// <summary>
		/// taskEvent indexes both image arrays; exactly one of the pair is shown.
		/// </summary>
		public void updateFHTaskStatus(int taskEvent, bool success)
		{
			connector.imageFHSuccessTasks[taskEvent].gameObject.SetActive(success);
			connector.imageFHFailTasks[taskEvent].gameObject.SetActive(!success);
		}

		/// <summary>
		/// Last zoom visibility and a first-call flag used by refresh to decide when to swap the
		/// zoom sprite.
		/// </summary>
		private bool previousIsZoomVisibleState = false, setWeaponZoomTextureSetInitialy = true;
		private Weapon weaponForZoomTexture;
	}
}
