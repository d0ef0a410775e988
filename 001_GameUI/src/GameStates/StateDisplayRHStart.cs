using System.Collections.Generic;
using ClientConnection;
using GameSettings;
using Gui;
using Items;
using Model;
using EnumTypes = ClientConnection.EnumTypes;

namespace GameStates
{
	/// <summary>
	/// Start window for run hunt mode: weapon, ammo, gear and perks for the location, as the free
	/// hunt start window without lures. A hunt put off for lack of energy is replayed on return
	/// from the energy shop when there is enough energy then.
	/// </summary>
	public class StateDisplayRHStart : AbstractStateDisplayHuntStart
	{
		private ViewStartCommon.UserAction m_postponedUserAction;
		private ViewStartRunhunt m_viewStart;
		private ViewPerksSelector m_viewPerksSelector;

		public StateDisplayRHStart()
		{
			this.name = "start_run_hunt";
		}

		public override EnumTypes.GameMode getGameMode()
		{
			return EnumTypes.GameMode.RUNHUNT;
		}

		public override FreeHuntBuff getCurrentBuff()
		{
			return null;
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			localizedPhraseForReturnButton = "top.bar.button.return.map";
			m_postponedUserAction = null;
			// The task source must be set before base.start, which builds the UI.
			setTaskSource(parameter as StartParameterHuntStart, EnumTypes.ETaskMode.RUNHUNT);

			base.start(parameter);
			GameContext.Get.localGameEvents.addListener(onGameEvent);
		}

		protected override void createUI()
		{
			m_viewStart = new ViewStartRunhunt(
				onUserAction,
				currentWeapon,
				m_weaponsInOrder,
				m_startParameter.taskSource,
				getLocation()
			);

			m_viewStart.nextBtn.addListener(
				delegate(){
					onUserAction(new ViewStartCommon.UserAction(ViewStartCommon.UserAction.EAction.HUNT));
				}
			);
			m_viewStart.weaponsList = m_weaponsInOrder;
			m_viewStart.setupStartWeapon(currentWeapon);

			m_viewPerksSelector = new ViewPerksSelector(
				getLocation(),
				m_viewStart.connector.perksContainer,
				true
			);
		}

		protected override void guiSetAvailableAmmo(List<Ammo> availableAmmo, Ammo infiniteAmmo)
		{
			m_viewStart.setAmmo(availableAmmo, infiniteAmmo);
		}

		protected override void guiSetCurrentAmmo(Ammo ammo)
		{
			m_viewStart.currentAmmo = ammo;
		}

		/// <summary>
		/// The start button is discouraged while the weapon or ammo is not owned, no ammo is
		/// chosen, or a ticket has to be bought.
		/// </summary>
		protected override void updateStateButtons()
		{
			m_viewStart.nextBtn.isDiscouraged = !currentWeapon.owned
				|| currentAmmo == null
				|| PlayerInfo.Get.ownedCount(currentAmmo) == 0
				|| needToBuyTicket();
		}

		protected override void disposeUI()
		{
			if (m_viewPerksSelector != null)
			{
				m_viewPerksSelector.dispose();
				m_viewPerksSelector = null;
			}
			if (m_viewStart != null)
			{
				m_viewStart.dispose();
				m_viewStart = null;
			}
		}

		protected override void showUI()
		{
			if (m_viewStart != null)
			{
				m_viewStart.visible = true;
			}
		}

		protected override void hideUI()
		{
			if (m_viewStart != null)
			{
				m_viewStart.visible = false;
			}
		}

		public override void finish()
		{
			hideUI();
			disposeUI();
			GameContext.Get.localGameEvents.removeListener(onGameEvent);

			base.finish();
		}

		public override void unfreeze()
		{
			base.unfreeze();
			ViewFallbackBackground.get.hideBackground();
			HandleToCurrentLocationGUIBackground.showLocationBackground();

			showUI();

			if (m_viewStart != null && currentWeapon != null)
			{
				m_viewStart.updatePerks(currentWeapon);
				m_viewStart.refreshWeaponState();
				m_viewStart.onUnfreeze();
			}

			if (m_postponedUserAction != null)
			{
				ViewStartCommon.UserAction postponedAction = m_postponedUserAction;
				m_postponedUserAction = null;
				if (PlayerInfo.Get.hasEnergy(energyNeededToEnterHunt()))
				{
					onUserAction(postponedAction);
				}
			}
		}

		private void onUserAction(ViewStartCommon.UserAction action)
		{
			if (!ShouldAcceptInput()) return;
			UpdateLastInputTimestamp();

			switch (action.action)
			{
				case ViewStartCommon.UserAction.EAction.HUNT:
				{
					if (getLocation().state.m_locked)
						return;

					// A discouraged button shows the first missing thing in the order weapon,
					// ammo, ticket, energy instead of starting the hunt.
					if (m_viewStart.nextBtn.isDiscouraged)
					{
						if (!currentWeapon.owned)
						{
							showNeedToBuyWeaponPopup();
						}
						else if (currentAmmo != null && PlayerInfo.Get.ownedCount(currentAmmo) == 0)
						{
							showNeedToBuyAmmoPopup();
						}
						else if (needToBuyTicket())
						{
							showNeedToBuyTicketPopup();
						}
						else if (!PlayerInfo.Get.hasEnergy(energyNeededToEnterHunt()))
						{
							m_postponedUserAction = action;
							this.pushState<DisplayBuyEnergy>(new StartParameterDisplayBuyEnergy(false));
						}
					}
					else
					{
						gotoLocation(getLocation());
					}
					break;
				}
				case ViewStartCommon.UserAction.EAction.CURRENT_AMMO_CHANGED:
				{
					currentAmmo = action.ammo;
					GameSettingsManager.Get.preferredAmmo = m_viewStart.currentAmmoIndex;
					updateStateButtons();
					m_viewStart.refreshOwnedCount();
					releaseInputBlockade();
					break;
				}
				case ViewStartCommon.UserAction.EAction.WEAPON_CHANGED_INTERNALLY:
				{
					if (action.newWeapon != null)
					{
						onWeaponSet(action.newWeapon);
						if (m_viewStart != null)
						{
							m_viewStart.updatePerks(action.newWeapon);
						}
						releaseInputBlockade();
					}
					break;
				}
				case ViewStartCommon.UserAction.EAction.BUY_AMMO:
				{
					if (currentAmmo != null && PlayerInfo.Get.ownedCount(currentAmmo) == 0)
					{
						showNeedToBuyAmmoPopup();
					}
					else
					{
						gotoBuyItem(action.ammo);
					}
					break;
				}
				case ViewStartCommon.UserAction.EAction.UPGRADE_WEAPON:
				{
					gotoWeaponUpgradeWindow(action.perkSlotIdx);
					break;
				}
				case ViewStartCommon.UserAction.EAction.SELECT_PERK:
				{
					if (ViewAttachPerk.currentlyUpgradedPerks == 0)
					{
						m_viewPerksSelector.refreshPerks();
						ConnectorAttachedPerk connectorAttachedPerk = m_viewStart.getPerkConnector((int)action.perkSlotIdx);
						m_viewPerksSelector.set(
							getLocation(),
							(int)action.perkSlotIdx,
							currentWeapon.Id,
							connectorAttachedPerk,
							m_viewStart.connector.perksContainer,
							delegate()
							{
								m_viewStart.updatePerks(currentWeapon);
							},
							true
						);
					}
					break;
				}
				case ViewStartCommon.UserAction.EAction.NOT_ENOUGH_SILVER:
				{
					MissingSilverHelper.onNotEnoughSilver(m_startParameter.location.Region, this);
					break;
				}
			}
		}

		private void onGameEvent(GameEvent ev)
		{
			if (ev is GameEvent_OwnedItemsChanged)
			{
				m_viewStart.refreshOwnedCount();
				updateStateButtons();
			}
		}

		protected override uint energyNeededToEnterHunt()
		{
			return getLocation().energyNeededToEnterRunHunt;
		}

		protected override string getModeDesc()
		{
			return Model.Common.GetText("run.hunt.start.location.desc");
		}

		protected override string getLabelTitle()
		{
			return Model.Common.GetText("run.hunt.start.location.title");
		}

		protected override int compareWeapons(Weapon x, Weapon y)
		{
			// Owned weapons first, then by ascending order.
			return (x.owned == y.owned)
				? (int)(x.order - y.order)
				: (x.owned ? -1 : 1);
		}

		protected override void changeCurrentWeapon(Weapon weapon)
		{
			m_viewStart.changeCurrentWeapon(weapon);
		}

		protected override void onClickReturn()
		{
			popCurrentState();
		}
	}
}
