/*
 * Free hunt start window. Weapon, ammo, buff and perk selections go to the base hunt-start state,
 * and the next button is marked discouraged whenever an item or ticket is missing. createUI builds
 * the start view and a perks selector that share one perks container, and all view events come in
 * through onUserAction. A hunt attempt that fails only for lack of energy is stored, and unfreeze
 * replays it once the buy-energy state returns with enough energy. Owned-item changes from local
 * game events refresh counts and button state until finish removes the listener.
 */
using System;
using System.Collections.Generic;
using Animals;
using ClientConnection;
using GameSettings;
using Gui;
using Items;
using Locations;
using Model;
using UnityEngine;
using GameInput;
using Location = Locations.Location;
using UnityEngine.Events;
using EnumTypes = ClientConnection.EnumTypes;
using Item = Items.Item;

namespace GameStates
{
	// Display start window for free hunt mode.
	//
	public class StateDisplayFHStart : AbstractStateDisplayHuntStart
	{
		/// <summary>
		/// Hunt action waiting on an energy purchase. It is set only in onUserAction and consumed
		/// only in unfreeze.
		/// </summary>
		private ViewStartCommon.UserAction m_postponedUserAction;
		private ViewStartFreehunt m_viewStart;
		private ViewPerksSelector m_viewPerksSelector;

		public StateDisplayFHStart()
		{
			this.name = "start_free_hunt";
		}

		public override EnumTypes.GameMode getGameMode()
		{
			return EnumTypes.GameMode.FREEHUNT;
		}

		public override FreeHuntBuff getCurrentBuff()
		{
			return currentFreeHuntBuff;
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			localizedPhraseForReturnButton = "top.bar.button.return.map";
			m_postponedUserAction = null;
			// Registers the task source under task mode FREEHUNT before the shared base start
			// runs. createUI later reads it through m_startParameter.
			setTaskSource(parameter as StartParameterHuntStart, EnumTypes.ETaskMode.FREEHUNT);
			
			base.start(parameter);
			// Added after base.start and removed in finish, so owned-item events are handled only
			// while this state is alive.
			GameContext.Get.localGameEvents.addListener(onGameEvent);
		}

		protected override void createUI()
		{
			m_viewStart = new ViewStartFreehunt(
				onUserAction,
				currentWeapon,
				m_weaponsInOrder,
				m_startParameter.taskSource,
				getLocation(),
				setupFreehuntBuffs()
			);

			// The next button sends the same HUNT action that the view itself raises, so both
			// paths share the checks in onUserAction.
			m_viewStart.nextBtn.addListener(
				delegate(){
					onUserAction(new ViewStartCommon.UserAction(ViewStartCommon.UserAction.EAction.HUNT));
				}
			);
			m_viewStart.weaponsList = m_weaponsInOrder;
			m_viewStart.setupStartWeapon(currentWeapon);

			// The selector is given the start view's perks container, so the start view must
			// already exist when it is built.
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
		/// The button is discouraged if the weapon is not owned, no ammo is selected or none of it
		/// is owned, a selected buff has none owned, or a ticket is still needed. Energy is not
		/// part of this check.
		/// </summary>
		protected override void updateStateButtons()
		{
			// start hunt button is discouraged when any of the item is disabled
			if (!currentWeapon.owned
			    || (currentAmmo != null && PlayerInfo.Get.ownedCount(currentAmmo) == 0 || currentAmmo == null)
			    || currentFreeHuntBuff != null && PlayerInfo.Get.ownedCount(currentFreeHuntBuff) == 0
			    || needToBuyTicket())
			{
				m_viewStart.nextBtn.isDiscouraged = true;
			}
			else
			{
				m_viewStart.nextBtn.isDiscouraged = false;
			}
		}

		private void disposePerksSelector()
		{
			if (m_viewPerksSelector != null)
			{
				m_viewPerksSelector.dispose();
				m_viewPerksSelector = null;
			}
		}

		protected override void disposeUI()
		{
			disposePerksSelector();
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

		/// <summary>
		/// The view is hidden and disposed and the listener removed before base.finish, so no game
		/// event reaches a disposed view.
		/// </summary>
		public override void finish()
		{
			hideUI();
			disposeUI();
			GameContext.Get.localGameEvents.removeListener(onGameEvent);

			base.finish();
		}

		public override void freeze()
		{
			base.freeze();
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

            // The stored action is cleared before it is replayed, so a replay that still lacks
            // energy can store itself again. Without enough energy it is simply dropped.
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
			if(!ShouldAcceptInput()) return;
			UpdateLastInputTimestamp();

			switch (action.action)
			{
				case ViewStartCommon.UserAction.EAction.HUNT:
				{
					// A locked location ignores hunt clicks entirely.
					if (getLocation().state.m_locked)
						return;

					// While the button is discouraged, only the first matching reason produces a
					// popup, checked in this order: weapon, ammo, buff, ticket, energy. Only the
					// energy case stores the action for a later retry.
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
						else if (getCurrentBuff() != null && PlayerInfo.Get.ownedCount(getCurrentBuff()) == 0)
						{
							showNeedToBuyBuffPopup();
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
				case ViewStartCommon.UserAction.EAction.BUY_BUFF:
				{
					// If the selected buff has none owned, the need-to-buy popup is shown instead
					// of opening the shop for action.buff.
					if (getCurrentBuff() != null && PlayerInfo.Get.ownedCount(getCurrentBuff()) == 0)
					{
						showNeedToBuyBuffPopup();
					}
					else
					{
						gotoBuyItem(action.buff);
					}
					break;
				}
				case ViewStartCommon.UserAction.EAction.CURRENT_AMMO_CHANGED:
				{
					currentAmmo = action.ammo;

					// The view's ammo index is stored, not the ammo itself, as the preferred ammo
					// setting.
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
				case ViewStartCommon.UserAction.EAction.CURRENT_FREE_HUNT_BUFF_CHANGED:
				{
					updateStateButtons();

					m_viewStart.refreshOwnedCount();

					releaseInputBlockade();
					break;
				}
				case ViewStartCommon.UserAction.EAction.UPGRADE_WEAPON:
				{
					gotoWeaponUpgradeWindow(action.perkSlotIdx);
					break;
				}
				case ViewStartCommon.UserAction.EAction.SELECT_PERK:
				{
					// Perk selection is skipped while any perk upgrade is counted as in progress.
					// When the selector closes, the callback redraws the perks of the current
					// weapon.
					if (ViewAttachPerk.currentlyUpgradedPerks == 0)
					{
						m_viewPerksSelector.refreshPerks();
						ConnectorAttachedPerk connectorAttachedPerk = m_viewStart.getPerkConnector(
							(int)action.perkSlotIdx);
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

				case (ViewStartCommon.UserAction.EAction.NOT_ENOUGH_SILVER):
				{
					MissingSilverHelper.onNotEnoughSilver(m_startParameter.location.Region, this);
					break;
				}
			}
		}

		/// <summary>
		/// Only owned-item changes matter here. They refresh the counts shown and re-evaluate the
		/// discouraged state.
		/// </summary>
		private void onGameEvent(GameEvent ev)
		{
			if (ev is GameEvent_OwnedItemsChanged)
			{
				m_viewStart.refreshOwnedCount();
				updateStateButtons();
			}
		}

		// energy needed to go hunting.
		// It's taken from location connected to the state.
		protected override uint energyNeededToEnterHunt()
		{
			// Free hunt energy cost of the location tied to this state.
			return getLocation().energyNeededToEnterFreeHunt;
		}

		protected override string getModeDesc()
		{
			return Model.Common.GetText("free.hunt.start.location.desc");
		}

		protected override string getLabelTitle()
		{
			return Model.Common.GetText("free.hunt.start.location.title");
		}

		/// <summary>
		/// Owned weapons come before unowned ones, then weapons sort by ascending order. For
		/// example, two owned weapons with orders 3 and 5 give -2, so order 3 comes first.
		/// </summary>
		protected override int compareWeapons(Weapon x, Weapon y)
		{
			return (x.owned == y.owned)
				? (int)(x.order - y.order)
				: (x.owned ? -1 : 1);
		}

		protected List<FreeHuntBuff> setupFreehuntBuffs()
		{
			// When free hunt buffs are turned off for the player, an empty list is returned so no
			// buff can be selected.
			if (!PlayerInfo.Get.showFreeHuntBuffs)
				return new List<FreeHuntBuff>();

			List<FreeHuntBuff> result = new List<FreeHuntBuff>();

			// Keeps only buffs present in the location's validFreeHuntBuffs, in the order
			// Item.Dictionary enumerates them.
			foreach (Item item in Item.Dictionary.Values)
			{
				if (item is FreeHuntBuff)
				{
					FreeHuntBuff buff = item as FreeHuntBuff;
					if (getLocation().state.validFreeHuntBuffs.Contains(buff))
						result.Add(buff);
				}
			}

			return result;
		}

		// Returns currently selected free hunt buff.
		protected FreeHuntBuff currentFreeHuntBuff
		{
			get
			{
				// Null before createUI or after disposeUI, which counts as having no buff
				// selected.
				if (m_viewStart != null)
					return m_viewStart.currentFHBuff;
				return null;
			}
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
