/*
 * Shows that a location is locked behind a licence and offers weapon upgrades to meet it. start
 * checks the location's background bundle and either builds the view at once or first downloads
 * the bundle behind StateWait. When a pushed state such as the upgrade screen returns, unfreeze
 * closes this state if the licence is now met; otherwise it refreshes the level shown.
 */
using Gui;
using Model;
using SimpleStateMachine;
using UnityEngine.Events;

namespace GameStates
{
	public class StartParameterStateLocationLockedByLicence : StartParameter
	{
		public Locations.Location location;
	}

	public class StateLocationLockedByLicence : LetsHuntState
	{
		private StartParameterStateLocationLockedByLicence m_startParameter;

		private ViewLockedByLicence m_view;

		public StateLocationLockedByLicence()
		{
			name = "location_locked_by_licence";
		}

		public override void start(global::SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			m_startParameter = parameter as StartParameterStateLocationLockedByLicence;
			Log.Info("Checking if background bundle is loaded", Log.ECategory.NETWORK);
			// Downloads only when the bundle is neither shipped locally nor already loaded. The
			// wait state is shown during the download, which is queued at HIGH priority.
			if (!AssetsInResources.AssetsInResourcesManager.Get.isLocal(m_startParameter.location.backgroundBundle.bundleName) && BundlesManager.Get.getAssetBundle(m_startParameter.location.backgroundBundle.bundleName) == null)
			{
				pushState<StateWait>();
				BundlesManager.Get.addBundleToDownload(m_startParameter.location.backgroundBundle.bundleName, delegate
				{
					// On completion the stack is popped until StateChoosePlayMode, and only then
					// is the view built.
					popStatesUntil<StateChoosePlayMode>();
					Log.Info("Initializing state after background load", Log.ECategory.NETWORK);
					initializeState();
				}, BundlesManager.EDownloadPriority.HIGH);
			}
			else
			{
				Log.Info("Initializing state immediately", Log.ECategory.NETWORK);
				initializeState();
			}
		}

		private void initializeState()
		{
			createUI();
			showUI();
		}

		public override void finish()
		{
			hideUI();
			disposeUI();
			base.finish();
		}

		public override void hide()
		{
			hideUI();
			base.hide();
		}

		public override void unfreeze()
		{
			base.unfreeze();
			// This check runs on every unfreeze, so returning from any pushed state tests the
			// licence again.
			if (m_startParameter.location.requirements.licence.isMet())
			{
				popCurrentState(false);
			}
			else
			{
				m_view.refreshCurrentLicenceLevel();
			}
		}

		public override void unhide()
		{
			base.unhide();
			showUI();
			HandleToCurrentLocationGUIBackground.showLocationBackground();
		}

		protected override void onClickReturn()
		{
			// Return goes back to ChooseLocation instead of popping only this state.
			popStatesUntil<ChooseLocation>();
		}

		private void onUpgradeClick()
		{
			// The upgrade screen stays on this location's region, equips the upgrade to a slot and
			// shows perk upgrades.
			pushState<DisplayWeaponUpgrades>(new StartParameterDisplayWeaponUpgrade
			{
				region = m_startParameter.location.Region,
				equipToSlot = true,
				allowChangingRegions = false,
				showPerkUpgrades = true
			});
		}

		private void createUI()
		{
			m_view = new ViewLockedByLicence(m_startParameter.location, onUpgradeClick);
		}

		private void disposeUI()
		{
			if (m_view != null)
			{
				m_view.dispose();
				m_view = null;
			}
		}

		private void showUI()
		{
			if (m_view != null)
			{
				m_view.visible = true;
			}
		}

		private void hideUI()
		{
			if (m_view != null)
			{
				m_view.visible = false;
			}
		}
	}
}
