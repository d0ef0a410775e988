/*
 * Reuses the claim-reward popup to show an unlocked location and then a licence, each once, before
 * calling onRewardsSeen. startEnterAnimation advances one entry per call. A background click
 * triggers the skip or leave animation and registers startEnterAnimation as the animator's
 * start-state callback to move to the next entry. Only entries passed through the location and
 * licence setters are shown.
 */
using Gui;
using static GuiUtils;
using Items;
using Locations;
using Model;
using PlayerProfile;
using System;
using UnityEngine;
using UnityEngine.UI;
using WeaponUpgrades;

namespace Gui {
	public class ViewLocationUnlocked : ViewBase<ConnectorClaimRewards> {
		System.Action onRewardsSeen;
		System.Action buttonClickAction;

		/// <summary>
		/// m_buttonVisible is already false when this body runs, so the button starts hidden.
		/// </summary>
		public ViewLocationUnlocked (System.Action onRewardsSeen, System.Action buttonClickAction = null) :
		base ("GUI/ClaimReward/ClaimReward", SortLayer.POPUP, null) {
			this.onRewardsSeen = onRewardsSeen;
			this.buttonClickAction = buttonClickAction;
			connector.button.onClick.AddListener (onButtonClick);
			connector.clickHandler.m_clickActionListener = onBgClick;
			connector.button.gameObject.SetActive (m_buttonVisible);
			connector.titleBig1.gameObject.SetActive (false);
			connector.titleBig2.gameObject.SetActive (false);
			connector.titleBig2.color = Utils.hexToColor ("#8ad40b");
			connector.desc.gameObject.SetActive (false);
			connector.duplicate.SetActive (false);
			// Forces the popup background to full opacity while keeping its color.
			var background = connector.gameObject.GetComponent<Image> ();
			var color = background.color;
			color.a = 1f;
			background.color = color;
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

		ClientSideOwnedCup m_cup;

		public ClientSideOwnedCup cup {
			set {
				m_cup = value;
			}
		}

		Location m_location;

		public Location location {
			set {
				// Marks the location unseen so the next startEnterAnimation shows it.
				m_location = value;
				m_locationSeen = false;
			}
		}

		Licence.Licence m_licence;

		public Licence.Licence licence {
			set {
				m_licence = value;
				m_licenceSeen = false;
			}
		}

		/// <summary>
		/// Only fires the start trigger; the popup's current content is left as is.
		/// </summary>
		public void kickAnimation () {
			connector.prizeAnimator.SetTrigger (ANIMATION_START_TRIGGER);
		}

		public void startEnterAnimation () {
			connector.perk.gameObject.SetActive (false);
			connector.weaponPart.gameObject.SetActive (false);

			// The order is fixed: location, then licence, then onRewardsSeen. Example: with only a
			// licence set, the first call shows the licence and the second ends the sequence.
			if (!m_locationSeen) {
				setupLocation ();
				connector.prizeAnimator.SetTrigger (ANIMATION_START_TRIGGER);
				m_locationSeen = true;
			} else if (!m_licenceSeen) {
				setupLicence ();
				connector.prizeAnimator.SetTrigger (ANIMATION_START_TRIGGER);
				m_licenceSeen = true;
			} else {
				onRewardsSeen ();
			}
		}

		void startLeaveAnimation () {
			// The enter state gets the skip trigger and idle gets the leave trigger. In any other
			// state no trigger fires, but the start callback is still replaced.
			AnimatorStateInfo animatorState = connector.prizeAnimator.GetCurrentAnimatorStateInfo (0);
			if (animatorState.IsName (ANIMATION_ENTER_NAME)) {
				connector.prizeAnimator.SetTrigger (ANIMATION_SKIP_TRIGGER);
			} else if (animatorState.IsName (ANIMATION_IDLE_NAME)) {
				connector.prizeAnimator.SetTrigger (ANIMATION_FINISH_TRIGGER);
			}
			AnimationsHelper.addAnimationStartCallback (connector.prizeAnimator, ANIMATION_START_STATE_NAME, startEnterAnimation);
		}

		void setupLocation () {
			connector.prizeImage.gameObject.SetActive (true);
			// The location object itself is passed as the sprite source.
			connector.prizeImage.bundle = m_location;
			connector.itemName.text = m_location.Name;
			connector.itemAmountWrapper.SetActive (false);
		}

		void setupLicence () {
			connector.prizeImage.gameObject.SetActive (true);
			// Loads the IconSlotHuge asset from the licence's own icon bundle.
			connector.prizeImage.path = new PathInAssetBundle () { m_bundle = m_licence.iconBundleName, m_asset = "IconSlotHuge" };
			connector.itemName.text = m_licence.Name;
			connector.itemAmountWrapper.SetActive (false);
		}

		void onBgClick (Vector2 v) {
			startLeaveAnimation ();
		}

		void onButtonClick () {
			if (buttonClickAction != null) {
				buttonClickAction.Invoke ();
			}
		}

		private const string ANIMATION_START_STATE_NAME = "StartState";
		private const string ANIMATION_ENTER_NAME = "ClaimRewardAnim";
		private const string ANIMATION_IDLE_NAME = "Idle";
		private const string ANIMATION_LEAVE_NAME = "ClaimRewardLeave";
		private const string ANIMATION_START_TRIGGER = "StartAnim";
		private const string ANIMATION_SKIP_TRIGGER = "SkipAnim";
		private const string ANIMATION_FINISH_TRIGGER = "LeaveAnim";

		/// <summary>
		/// Both flags start true, so with nothing assigned the first startEnterAnimation call goes
		/// straight to onRewardsSeen.
		/// </summary>
		private bool m_locationSeen = true;
		private bool m_licenceSeen = true;
	}
}
