/*
 * Runs the download of a location's assets, then hands off to choosing a play mode.
 * StartParameterStateDownloadLocation carries the downloader and the settings that are passed on
 * to StateChoosePlayMode. start builds the view, then either syncs it to a download already
 * running or, when loadAssetsWithoutUserConfirmation is set, starts one at once; otherwise the
 * view's START_DOWNLOAD action starts it. update polls the downloader each frame: while
 * DOWNLOADING it advances it and shows progress, on FINISHED it marks it done and may continue on
 * its own, and on ERROR it raises a crash. Continuing pops this state and pushes
 * StateChoosePlayMode.
 */
using LHNetwork.DownloadBundlesOnDemand;
using UnityEngine;
using UnityEngine.Events;

namespace GameStates
{
	public class StartParameterStateDownloadLocation : SimpleStateMachine.StartParameter
	{
		public LocationDownloader locationDownloader;
		public bool immediatelyPlay;
		public ClientConnection.EnumTypes.GameMode? mode;
		public Items.Weapon weapon;
		public Items.Ammo ammo;
		public string finalState;
		public bool displayUnlockedLocationBanner;
		/// <summary>
		/// When true, the download starts without user input, an open duel-accepted window is
		/// closed, START_DOWNLOAD clicks are ignored, and FINISHED leads straight to
		/// onClickContinue.
		/// </summary>
		public bool loadAssetsWithoutUserConfirmation;
	}

	public class StateDownloadLocation : LetsHuntState
	{
		private StartParameterStateDownloadLocation	m_startParameter;
		private LocationDownloader					m_locationDownloader;
		private Gui.ViewDownloadLocation			m_view;


		public StateDownloadLocation()
		{
			name = "download";
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);

			// The parameter must be a StartParameterStateDownloadLocation, because its downloader
			// is read on the next line.
			m_startParameter= parameter as StartParameterStateDownloadLocation;
			m_locationDownloader= m_startParameter.locationDownloader;

			createUI();
			showUI();

			if(m_startParameter.loadAssetsWithoutUserConfirmation && Gui.ViewDuelAccepted.isWindowVisible())
			{
				Gui.ViewDuelAccepted.hideWindow();
			}

			// A downloader that is already DOWNLOADING is not started again; the view is only
			// synced to its state.
			if(m_locationDownloader.state == LocationDownloader.EState.DOWNLOADING)
			{
				m_view.setToCurrentState();
			}
			else if(m_startParameter.loadAssetsWithoutUserConfirmation)
			{
				// The top bar stays hidden during an automatic download; in this state it is shown
				// again only on the ERROR path.
				Gui.ViewTopBar.Get.visible = false;
				startDownloading();
			}
		}

		private Locations.Location location
		{
			get
			{
				return m_locationDownloader.location;
			}
		}

		private void createUI()
		{
			// An existing location background is reused; otherwise one is created from the
			// location's GUI background path.
			if (Gui.HandleToCurrentLocationGUIBackground.currentBackground == null)
			{
				Gui.HandleToCurrentLocationGUIBackground.instantiateBackground(m_startParameter.locationDownloader.location.getPathToGUIBackground());
			}
			else
			{
				Gui.HandleToCurrentLocationGUIBackground.showLocationBackground();
			}

			m_view= new Gui.ViewDownloadLocation(m_locationDownloader, m_startParameter.loadAssetsWithoutUserConfirmation);
			m_view.nextBtn.addListener(onClickContinue);
			m_view.onUserAction= onUserAction;
			m_view.displayUnlockedLocation = m_startParameter.displayUnlockedLocationBanner;
		}

		private void startDownloading()
		{
			m_locationDownloader.download();
			// One Update right after download lets the view and progress show the new state in
			// this frame instead of the next.
			m_locationDownloader.Update();
			m_view.setToCurrentState();
			updateGuiProgress();
		}

		public override void update()
		{
			base.update();

			switch (m_locationDownloader.state)
			{
			case LocationDownloader.EState.DOWNLOADING:
				m_locationDownloader.Update();
				m_view.setToCurrentState();
				updateGuiProgress();
				break;
			case LocationDownloader.EState.FINISHED:
				m_locationDownloader.setFinished();
				m_view.setToCurrentState();
				// In the confirmation mode the user continues with nextBtn, which is wired to
				// onClickContinue in createUI.
				if(m_startParameter.loadAssetsWithoutUserConfirmation)
				{
					onClickContinue ();
				}
				break;
			case LocationDownloader.EState.ERROR:

				Gui.ViewTopBar.Get.visible = true;

				// update keeps seeing ERROR on every frame, so the crashed flag makes the crash
				// get raised only once.
				if (!StartGame.crashed)
				{
					StartGame.crash(StartGame.CrashType.ASSET_DOWNLOADER_FAILED, "Asset downloader failed to download all models", true);
				}
				break;
			case LocationDownloader.EState.IDLE:
			default:
				break;
			}
		}

		private void updateGuiProgress()
		{
			// Progress is only pushed while DOWNLOADING, so a download that ends during the Update
			// in startDownloading sets no progress.
			if (m_view != null && m_locationDownloader.state == LocationDownloader.EState.DOWNLOADING)
			{
				var progress = m_locationDownloader.Progress;
				m_view.setProgressInBytes(progress);
			}
		}

		public override void finish()
		{
			hideUI();
			disposeUI();
			base.finish();
		}

		public override void freeze()
		{
			hideUI();
			base.freeze();
		}

		public override void unfreeze()
		{
			base.unfreeze();
			showUI();
		}


		public override void hide()
		{
			hideUI();
			base.hide();
		}

		public override void unhide()
		{
			base.unhide();
			showUI();
			Gui.HandleToCurrentLocationGUIBackground.showLocationBackground();
		}

		private void disposeUI()
		{
			if (m_view != null)
			{
				m_view.dispose();
				m_view= null;
			}
		}

		private void showUI()
		{
			if (m_view != null)
			{
				m_view.visible= true;
			}
		}

		private void hideUI()
		{
			if (m_view != null)
			{
				m_view.visible= false;
				// hideUI also hides nextBtn, which showUI does not touch.
				m_view.nextBtn.visible= false;
			}
		}

		private void onUserAction(Gui.ViewDownloadLocation.UserAction action)
		{
			if (ShouldAcceptInput())
			{
				UpdateLastInputTimestamp();

				// In the automatic mode the download has already started, so the view's actions
				// are ignored.
				if(!m_startParameter.loadAssetsWithoutUserConfirmation)
				{
					switch (action.action)
					{
					case Gui.ViewDownloadLocation.UserAction.EAction.START_DOWNLOAD:
						startDownloading();
						break;
					}
				}
			}
		}

		protected override void onClickReturn()
		{
			popCurrentState(false);
		}

		protected override void onClickContinue()
		{
			if (ShouldAcceptInput())
			{
				UpdateLastInputTimestamp();

				// This state is popped before StateChoosePlayMode is pushed, so the new state
				// replaces it instead of stacking on top of it.
				popCurrentState(false);

				pushState<StateChoosePlayMode>(new
			   	    StartParameterStateChoosePlayMode
				{
					location =
					  location,
					immediatelyPlay = m_startParameter.immediatelyPlay,
					weapon =
					  m_startParameter.
						weapon,
					ammo =
					  m_startParameter.
						ammo,
					finalState =
					  m_startParameter.
						finalState,
					mode = 
					  m_startParameter.
						mode},true);
			}
		}
	}
}
