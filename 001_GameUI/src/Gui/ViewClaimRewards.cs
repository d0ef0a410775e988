/*
 * Runs a claim-reward popup that shows queued rewards one at a time, then an optional cup, then
 * calls onRewardsSeen. startEnterAnimation fills the popup for the next entry and triggers the
 * prize animator. A background click plays the skip or leave animation and registers
 * startEnterAnimation as the animator's start-state callback, so each click advances one entry.
 * Weapon rewards are drawn as a 3D model by RenderUpgradesAutomatic, which Update must drive each
 * frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Items;
using Model;
using static GuiUtils;
using WeaponUpgrades;
using System;

namespace Gui {
	public class ViewClaimRewards : ViewBase<ConnectorClaimRewards> {
		System.Action onRewardsSeen;
		System.Action buttonClickAction;
		RenderUpgradesAutomatic m_renderingSystem;
		Vector3 m_baseWrapperPosition;

		/// <summary>
		/// m_buttonVisible is still false here because field initializers run before the
		/// constructor body, so the button starts hidden.
		/// </summary>
		public ViewClaimRewards (System.Action onRewardsSeen, System.Action buttonClickAction = null) : 
		base ("GUI/ClaimReward/ClaimReward", SortLayer.POPUP, null) {
			this.onRewardsSeen = onRewardsSeen;
			this.buttonClickAction = buttonClickAction;
			connector.button.onClick.AddListener (onButtonClick);
			connector.clickHandler.m_clickActionListener = onBgClick;
			connector.button.gameObject.SetActive (m_buttonVisible);
			connector.titleBig1.gameObject.SetActive (false);
			connector.titleBig2.gameObject.SetActive (false);
			connector.desc.gameObject.SetActive (false);
			loadWeapon ();
			m_renderingSystem.showBG (false);
		}

		void loadWeapon () {
			m_renderingSystem = new RenderUpgradesAutomatic (false, 
				() => {},
				() => {
					m_renderingSystem.centerPivot ();
				});
		}

		public string titleBig1 {
			get {
				return connector.titleBig1.text;
			}
			set {
				connector.titleBig1.gameObject.SetActive (true);
				connector.titleBig1.text = value;
			}
		}

		public string titleBig2 {
			get {
				connector.titleBig2.gameObject.SetActive (true);
				return connector.titleBig2.text;
			}
			set {
				connector.titleBig2.gameObject.SetActive (true);
				connector.titleBig2.text = value;
			}
		}

		public string buttonText {
			get {
				return connector.buttonText.text;
			}
			set {
				connector.buttonText.text = value;
			}
		}

		public string itemName {
			get {
				return connector.itemName.text;
			}
			set {
				connector.itemName.text = value;
			}
		}

		bool m_buttonVisible = false;

		public bool buttonVisible {
			get {
				return m_buttonVisible;
			}
			set {
				if (m_buttonVisible != value) {
					m_buttonVisible = value;
					connector.button.gameObject.SetActive (m_buttonVisible);
				}
			}
		}

		PlayerProfile.ClientSideOwnedCup m_cup;

		public PlayerProfile.ClientSideOwnedCup cup {
			set {
				m_cup = value;
			}
		}

		List<ItemRef> m_rewards = new List<ItemRef> ();

		/// <summary>
		/// Copies the items into the view's own list and restarts from the first reward.
		/// </summary>
		public List<ItemRef> rewards {
			set {
				m_rewards.Clear ();
				m_rewards.AddRange (value);
				m_currentPrizeIndex = 0;
			}
		}

		/// <summary>
		/// Replays the rewards from the start, but a cup already shown is not restored, since
		/// startEnterAnimation clears m_cup.
		/// </summary>
		public void reset () {
			m_currentPrizeIndex = 0;
		}

		/// <summary>
		/// Each call consumes one entry: rewards by index, then the cup once, then onRewardsSeen
		/// with no animation. Example: with two rewards and a cup, the fourth call ends the
		/// sequence.
		/// </summary>
		public void startEnterAnimation () {
			connector.perk.gameObject.SetActive (false);
			connector.weaponPart.gameObject.SetActive (false);
			connector.particleSystems.SetActive (true);

			if (m_currentPrizeIndex < m_rewards.Count) {
				setupItemRef (m_rewards [m_currentPrizeIndex]);
				connector.prizeAnimator.SetTrigger (ANIMATION_START_TRIGGER);
				m_currentPrizeIndex++;
			} else if (m_cup != null) {
				// Drops any earlier weapon model so Update stops rotating it while the cup is
				// shown.
				m_renderingSystem.weapon = null;
				setupCup ();
				connector.prizeAnimator.SetTrigger (ANIMATION_START_TRIGGER);
				m_cup = null;
			} else {
				onRewardsSeen ();
			}
		}

		void startLeaveAnimation () {
			// The layer 0 state picks the trigger: skip during the enter animation, leave while
			// idle. In any other state no trigger is set, but the callback is still registered.
			AnimatorStateInfo animatorState = connector.prizeAnimator.GetCurrentAnimatorStateInfo (0);
			if (animatorState.IsName (ANIMATION_ENTER_NAME)) {
				connector.prizeAnimator.SetTrigger (ANIMATION_SKIP_TRIGGER);
			} else if (animatorState.IsName (ANIMATION_IDLE_NAME)) {
				connector.prizeAnimator.SetTrigger (ANIMATION_FINISH_TRIGGER);
			}
			// Replaces the previous start callback, so repeated clicks leave one pending advance.
			AnimationsHelper.addAnimationStartCallback (connector.prizeAnimator, ANIMATION_START_STATE_NAME, startEnterAnimation);
		}

		void setupItemRef (ItemRef itemRef) {
			m_renderingSystem.weapon = null;
			m_renderingSystem.weapon = null;
			connector.itemAmount.text = itemRef.Amount.ToString ();
			connector.itemAmountWrapper.SetActive (true);
			if (itemRef.Item is Perk) {
				Perk perk = itemRef.Item as Perk;
				perk = GameContext.Get.perksManager.getCurrentPerk (perk.type);
				connector.perk.gameObject.SetActive (true);
				// The slot shows owned plus new copies, capped at the upgrade limit, and any
				// excess becomes compensation. Example: a limit of 5 with 3 owned and 4 received
				// shows 5 and pays the perk's compensation 2 times (3 + 4 − 5).
				var numPerksToLastUpgrade = PerksManager.numPerksToLastUpgrade (perk) + 1;
				var ownedPerksCount = perk.countOwned ();
				connector.perk.getComponentFromInstance<ConnectorPerkSlot> ().fill (perk, System.Math.Min (numPerksToLastUpgrade, ownedPerksCount + itemRef.Amount), true);
				connector.itemName.text = GameContext.Get.perksManager.perkName (perk);
				connector.prizeImage.gameObject.SetActive (false);
				if (numPerksToLastUpgrade < ownedPerksCount + itemRef.Amount) {
					showDuplicate (perk.getCompensation (), itemRef.Amount + ownedPerksCount - numPerksToLastUpgrade);
				} else {
					showDuplicate (null);
				}
			} else if (itemRef.Item is WeaponPart) {
				WeaponPart weaponPart = itemRef.Item as WeaponPart;
				connector.weaponPart.gameObject.SetActive (true);
				connector.weaponPart.getComponentFromInstance<ConnectorWeaponPart> ().fill (weaponPart, null, true);
				connector.itemName.text = Common.GetText ("part.upgrade." + weaponPart.type);
				connector.prizeImage.gameObject.SetActive (false);
				// A part is a duplicate when it or its weapon is already owned, or when several
				// arrive. In the last case the first copy is new, so fakePartsCount subtracts it.
				// Example: an unowned part received 3 times pays 2 times; an owned part received
				// once pays once.
				if (weaponPart.owned || weaponPart.weapon.owned || itemRef.Amount > 1) {
					var fakePartsCount = weaponPart.owned || weaponPart.weapon.owned ? 0 : 1;
					// Gold per duplicate comes from the weapon's region setting
					// weaponPartDuplicateCompensation.
					ItemRef compensation = new ItemRef (Item.Special [SpecialType.GOLD], weaponPart.weapon.region.regionSettings.getInt ("weaponPartDuplicateCompensation"));
					showDuplicate (compensation, itemRef.Amount - fakePartsCount);
				} else {
					showDuplicate (null);
				}
			} else if (itemRef.Item is Weapon) {
				// Weapons hide the particles and every 2D prize widget and show the rotating
				// model, with the camera moved by m_cameraDelta.
				connector.particleSystems.SetActive (false);
				connector.itemName.text = itemRef.Item.Name;
				m_weapon = itemRef.Item as Weapon;
				m_renderingSystem.weapon = m_weapon;
				m_renderingSystem.centerPivot ();
				m_renderingSystem.moveCameraByDelta (m_cameraDelta);
				connector.perk.gameObject.SetActive (false);
				connector.weaponPart.gameObject.SetActive (false);
				connector.prizeImage.gameObject.SetActive (false);
				showDuplicate (null);
				connector.itemAmountWrapper.SetActive (false);
			} else {
				connector.prizeImage.gameObject.SetActive (true);
				connector.prizeImage.bundle = itemRef.Item;
				connector.itemName.text = itemRef.Item.Name;
				showDuplicate (null);
			}
		}

		void setupCup () {
			// Position 1 gets the gold cup, 2 the silver, and any other value the brown one.
			switch (m_cup.position) {
				case 1:
					connector.prizeImage.image.sprite = connector.goldCup;
					break;
				case 2:
					connector.prizeImage.image.sprite = connector.silverCup;
					break;
				default:
					connector.prizeImage.image.sprite = connector.brownCup;
					break;
			}

			connector.prizeImage.gameObject.SetActive (true);
			connector.itemName.text = m_cup.name;
			connector.itemAmount.text = "1";
			connector.buttonText.text = Model.Common.GetText ("button.show.cup");
			connector.itemAmountWrapper.SetActive (false);
			showDuplicate (null);
			buttonVisible = true;
		}

		void onBgClick (Vector2 v) {
			startLeaveAnimation ();
		}

		/// <summary>
		/// Total shown is the per-copy amount times the count; for example, 50 times 2 shows 100. A
		/// null compensation hides the panel.
		/// </summary>
		void showDuplicate (ItemRef compensation, int times = 1) {
			if (compensation == null) {
				connector.duplicate.SetActive (false);
			} else {
				connector.duplicateAmount.text = (compensation.Amount * times).ToString ();
				connector.duplicateIcon.bundle = compensation.Item;
				connector.duplicate.SetActive (true);
			}
		}

		void onButtonClick () {
			if (buttonClickAction != null) {
				buttonClickAction.Invoke ();
			}
		}

		/// <summary>
		/// Each frame turns the model by m_rotationSpeed times unscaled frame time, so it keeps
		/// spinning even when the time scale is zero.
		/// </summary>
		Vector3 m_rotationDelta = new Vector3 (1, 0);
		float m_rotationSpeed = 20;
		Vector3 m_cameraDelta = new Vector3 (0, 0.2f, 0);

		/// <summary>
		/// The owner must call this every frame. It ticks the renderer and spins the model only
		/// while a weapon is set.
		/// </summary>
		public void Update () {
			if (m_renderingSystem != null) {
				m_renderingSystem.update ();
				if (m_renderingSystem.weapon != null) {
					m_renderingSystem.rotateByDelta (m_rotationDelta, m_rotationSpeed * Time.unscaledDeltaTime);
				}
			}
		}

		public override void dispose () {
			base.dispose ();
			m_renderingSystem.dispose ();
		}

		private const string ANIMATION_START_STATE_NAME = "StartState";
		private const string ANIMATION_ENTER_NAME = "ClaimRewardAnim";
		private const string ANIMATION_IDLE_NAME = "Idle";
		private const string ANIMATION_LEAVE_NAME = "ClaimRewardLeave";
		private const string ANIMATION_START_TRIGGER = "StartAnim";
		private const string ANIMATION_SKIP_TRIGGER = "SkipAnim";
		private const string ANIMATION_FINISH_TRIGGER = "LeaveAnim";

		private int m_currentPrizeIndex;
		private Weapon m_weapon;
	}
}
