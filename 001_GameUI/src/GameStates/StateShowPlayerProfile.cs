using System.Collections.Generic;
using Gui;

namespace GameStates
{
	/// <summary>
	/// A player's profile window, opened on the tab the parameter names. In the album, the
	/// species just shielded are shown with their shields from the given region on. A weapon opens
	/// the gun shop at that weapon, the cups open the player's cups, a licence opens its purchase.
	/// </summary>
	public class StateShowPlayerProfile : LetsHuntState
	{
		public class StateStartParameter : SimpleStateMachine.StartParameter
		{
			public PlayerProfile.ClientSidePlayerProfileResponse profileParameters;
			public ViewPlayerProfileWindow.EActiveTab activeTab = ViewPlayerProfileWindow.EActiveTab.PROFILE;
			public Dictionary<Animals.Species, HuntingInfo.HuntedAnimalForSummary> shieldedAnimals;
			public Locations.Region region;
		}

		private StateStartParameter m_startParameter;
		private ViewPlayerProfileWindow m_view;

		public StateShowPlayerProfile()
		{
			name = "player_profile";
			background = EGuiBackground.FALLBACK;
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			m_startParameter = parameter as StateStartParameter;

			m_view = new ViewPlayerProfileWindow(m_startParameter.profileParameters);
			m_view.onUserAction = onUserAction;
			if (m_startParameter.shieldedAnimals != null)
			{
				m_view.viewPlayerProfileAlbum.shieldedAnimals = m_startParameter.shieldedAnimals;
			}
			// Without a region the album starts on its first page.
			m_view.viewPlayerProfileAlbum.setInitialRegion(m_startParameter.region);
			m_view.activeTab = m_startParameter.activeTab;
		}

		public override void update()
		{
			base.update();
			if (!isFrozen())
			{
				m_view.viewPlayerProfileAlbum.update();
				m_view.viewPlayerProfileLicence.update();
			}
		}

		public override void finish()
		{
			if (m_view != null)
			{
				m_view.dispose();
				m_view = null;
			}
			base.finish();
		}

		public override void hide()
		{
			base.hide();
			m_view.visible = false;
		}

		public override void unhide()
		{
			m_view.visible = true;
			base.unhide();
		}

		private void onUserAction(ViewPlayerProfileWindow.UserAction action)
		{
			if (isFrozen() || !ShouldAcceptInput())
			{
				return;
			}
			UpdateLastInputTimestamp();
			PlayerProfile.ClientSidePlayerProfileResponse profile = m_startParameter.profileParameters;
			switch (action.action)
			{
				case ViewPlayerProfileWindow.UserAction.EAction.WEAPON_CLICK:
					pushState<DisplayWeaponUpgrades>(new StartParameterDisplayWeaponUpgrade
					{
						region = action.clickedWeapon.region,
						weaponToShow = action.clickedWeapon
					});
					break;
				case ViewPlayerProfileWindow.UserAction.EAction.CUPS_CLICK:
					pushState<StateDisplayCups>(new StartParameterDisplayCups
					{
						showListAndProfile = true,
						player = profile.player,
						playerLevel = profile.playerLevel,
						levelMaxExp = profile.levelMaxExp,
						playerExp = profile.playerExp,
						cupsToDisplay = profile.cups
					});
					break;
				case ViewPlayerProfileWindow.UserAction.EAction.LICENCE_CLICK:
					pushState<DisplayBuyLicence>(new StartParameterDisplayBuyLicence
					{
						region = action.clickedRegion
					});
					break;
			}
		}

		protected override void onClickReturn()
		{
			popCurrentState();
		}
	}
}
