/*
 * Drives the screen before a hunt, where the player settles weapon and ammo before entering a
 * location. start stores the StartParameterHuntStart and builds the region's weapon list sorted by
 * order. It then picks a starting weapon and ammo from the region's free-hunt backpack or from the
 * subclass's preferred weapon, and creates and shows the UI. Weapon and ammo changes go through
 * properties that set dirty flags, and update pushes them to the GUI on the next frame, re-picking
 * ammo when the weapon changes. Subclasses supply mode, buff, UI, weapon ranking and button state,
 * while helpers open purchase popups and shops and gotoLocation launches the minigame.
 */
using System.Collections.Generic;
using System;
using Gui;
using Locations;
using Missions;
using Items;
using Model;
using GameSettings;
using ClientConnection;
using EnumTypes = ClientConnection.EnumTypes;
using Backpack = Items.Backpack;
using Common = Model.Common;
using Item = Items.Item;
using ItemRef = Items.ItemRef;

namespace GameStates
{
	/// <summary>
	/// Input for the hunt start screen; taskSource starts as FREEHUNT and may be switched by
	/// setTaskSource.
	/// </summary>
	public class StartParameterHuntStart : SimpleStateMachine.StartParameter
	{
		public Locations.Location location;
		public bool playImmediately;
		public Weapon weapon;
		public Ammo ammo;
		public EnumTypes.ETaskSource taskSource = EnumTypes.ETaskSource.FREEHUNT;
		public bool allowChaningRegions;
	}


	public abstract class AbstractStateDisplayHuntStart : LetsHuntState
	{
		public const int TICKET_COST = 1;

        protected StartParameterHuntStart m_startParameter;
		private Weapon m_currentWeapon;
		/// <summary>
		/// Set by the currentWeapon setter and cleared in update once the ammo list and buttons are
		/// refreshed.
		/// </summary>
		protected bool m_dirtyWeapon = false;
		private Ammo m_currentAmmo;
		protected bool m_dirtyAmmo = false;

		/// <summary>
		/// Lets one freeze skip hiding the UI; set when the weapon upgrade window is pushed and
		/// consumed by the next freeze.
		/// </summary>
		private bool m_doNotHideInFreeze = false;

		public abstract EnumTypes.GameMode getGameMode();
		public abstract FreeHuntBuff getCurrentBuff();
		protected AbstractStateDisplayHuntStart()
        {
		}

		protected abstract void createUI();
		protected abstract void disposeUI();
		protected abstract void showUI();
		protected abstract void hideUI();
		protected abstract uint energyNeededToEnterHunt();
		
		protected abstract string getModeDesc();
		protected abstract string getLabelTitle();

		protected List<Weapon> m_weaponsInOrder;

		protected abstract void updateStateButtons();
		protected abstract void guiSetAvailableAmmo(List<Ammo> availableAmmo, Ammo infiniteAmmo);
		protected abstract void guiSetCurrentAmmo(Ammo ammo);

        /// <summary>
        /// m_startParameter is assigned before base.start; a parameter of another type leaves it
        /// null, and getLocation then fails. The UI is created only after weapon and ammo are
        /// chosen.
        /// </summary>
        public override void start(SimpleStateMachine.StartParameter parameter)
        {
            m_startParameter = parameter as StartParameterHuntStart;
			
			base.start(parameter);
            m_weaponsInOrder = getWeaponsListForRegion(getLocation().Region);
			setWeaponAtStart();

			createUI();
			showUI();
		}


		/// <summary>
		/// Setting marks the weapon dirty even for the same value, so update rebuilds the ammo
		/// choices on the next frame.
		/// </summary>
		protected Weapon currentWeapon
		{
			get { return m_currentWeapon; }
			set
			{
				m_currentWeapon = value;
				m_dirtyWeapon = true;
			}
		}

		protected Ammo currentAmmo
		{
			get { return m_currentAmmo; }
			set
			{
				m_currentAmmo = value;
				m_dirtyAmmo = true;
			}
		}


		public Locations.Location getLocation()
		{
			return m_startParameter.location;
		}

		public Region getRegion()
		{
			return getLocation().Region;
		}

        /// <summary>
        /// Hides the UI unless the flag is set, and clears the flag so only the one freeze that
        /// follows is affected.
        /// </summary>
        public override void freeze()
        {
			if (m_doNotHideInFreeze)
			{
				m_doNotHideInFreeze = false;
			}
			else
			{
				hideUI();
			}
			
			base.freeze();
        }

        /// <summary>
        /// Prefers the backpack's weapon and ammo when the weapon belongs to this region, and logs
        /// a warning otherwise. An unowned backpack ammo resets the preferred ammo setting to 0.
        /// Without a usable weapon it falls back to getWeaponOfChoice and that weapon's infinite
        /// ammo, then tops up infinite ammo.
        /// </summary>
        protected void setWeaponAtStart()
        {
            Region region = getRegion();
            currentWeapon = null;
            currentAmmo = null;

            if (getBackpack().weapon != null)
            {
                if (getBackpack().weapon.region != region)
                {
                    Log.Warning("weapon indicates incorrect region, " + region.Xmlid + " vs " + getBackpack().weapon.region.Xmlid);
                }
                else
                {
                    currentWeapon = getBackpack().weapon;

                    currentAmmo = getBackpack().ammo;

                    if (PlayerInfo.Get.ownedCount(currentAmmo) == 0)
                    {
                        GameSettingsManager.Get.preferredAmmo = 0;
                    }
                }
            }

			if (currentWeapon == null)
			{
				currentWeapon = getWeaponOfChoice();
			}

			if (currentAmmo == null && currentWeapon != null)
			{
				currentAmmo = currentWeapon.infiniteAmmo;
			}

			replenishInfiniteAmmoWhenNecessary();
		}

		/// <summary>
		/// Copies the region's weapons and sorts them by ascending order value.
		/// </summary>
		protected virtual List<Weapon> getWeaponsListForRegion(Region region)
		{
			List<Weapon> list = new List<Weapon>();

			foreach (KeyValuePair<int, Weapon> keyPair in region.Weapons)
			{
				list.Add(keyPair.Value);
			}

			if (list.Count > 1)
			{
				list.Sort(
					delegate(Weapon x, Weapon y)
					{
						return (int)(x.order - y.order); // 0 for equals, more than 0 for x > y, less than 0 for x < y
					}
				);
			}

			return list;
		}


		/// <summary>
		/// Sorts a copy so m_weaponsInOrder keeps its order, and returns the first weapon by
		/// compareWeapons, or null when the region has none.
		/// </summary>
		protected Weapon getWeaponOfChoice()
		{

			List<Weapon> sortedWeapons = new List<Weapon>(m_weaponsInOrder);
			sortedWeapons.Sort(
				delegate(Weapon x, Weapon y)
				{
					return compareWeapons(x, y);
				}
			);

			if (sortedWeapons.Count > 0)
			{
				return sortedWeapons[0];
			}
			return null;
		}

		protected abstract int compareWeapons(Weapon x, Weapon y);

		/// <summary>
		/// Applies pending changes once per frame. With ammo choice shown, the filtered list is
		/// offered, and missing or disallowed ammo is replaced by its first entry; otherwise only
		/// the infinite ammo is offered and chosen. Setting currentAmmo there raises m_dirtyAmmo,
		/// so the ammo branch below runs in the same frame.
		/// </summary>
		public override void update()
		{
			base.update();
			if (m_dirtyWeapon)
			{
				m_dirtyWeapon = false;
				if (PlayerInfo.Get.showAmmoChoice)
				{
					List<Ammo> list = currentWeapon.allowedFilteredAmmo();
					guiSetAvailableAmmo(list, currentWeapon.infiniteAmmo);
					if (currentAmmo == null || !currentWeapon.isAmmoAllowed(currentAmmo))
					{
						currentAmmo = list[0];
					}
				}
				else
				{
					List<Ammo> list = new List<Ammo>();
					list.Add(currentWeapon.infiniteAmmo);
					guiSetAvailableAmmo(list, currentWeapon.infiniteAmmo);
					currentAmmo = currentWeapon.infiniteAmmo;
				}
				updateStateButtons();
			}
			
			if (m_dirtyAmmo)
			{
				guiSetCurrentAmmo(m_currentAmmo);
				m_dirtyAmmo = false;
				updateStateButtons();
			}
		}

		/// <summary>
		/// Leaving quits any duel before the state is popped.
		/// </summary>
		protected override void onClickReturn()
		{
			GameContext.Get.duelManager.quit(null);
			popCurrentState(false);
		}

		/// <summary>
		/// The popup's continue action opens the weapon upgrade window.
		/// </summary>
		protected void showNeedToBuyWeaponPopup()
		{
			pushState<StateDisplayMissingWeaponPopup>(new StartParameterDisplayMissingWeaponPopup() {
				gotoNext = delegate() { gotoWeaponUpgradeWindow(); }
			}, false);
		}

		protected void showNeedToBuyAmmoPopup()
		{
			StartParameterDisplayPopup popupParameters = new StartParameterDisplayPopup();
			popupParameters.header = Common.GetText("need.to.buy.ammo.popup.header");
			popupParameters.label = Common.GetText("need.to.buy.ammo.popup.desc");
			popupParameters.labelButtonGreen = Common.GetText("need.to.buy.ammo.popup.btn");
			popupParameters.iconType = Gui.ViewConnectorPopup.EIconType.AMMO;
			popupParameters.showButtonGreen = true;
			popupParameters.showButtonGold = false;
			popupParameters.showButtonRed = false;
			popupParameters.onPressGreen = gotoBuyAmmoWindow;
			pushState<StateDisplayPopup>(popupParameters, false);
		}

		protected void showNeedToBuyBuffPopup()
		{
			StartParameterDisplayPopup popupParameters = new StartParameterDisplayPopup();
			popupParameters.header = Common.GetText("need.to.buy.buff.popup.header");
			popupParameters.label = Common.GetText("need.to.buy.buff.popup.desc");
			popupParameters.labelButtonGreen = Common.GetText("need.to.buy.weapon.popup.btn");
			popupParameters.iconType = Gui.ViewConnectorPopup.EIconType.BAITS;
			popupParameters.showButtonGreen = true;
			popupParameters.showButtonGold = false;
			popupParameters.showButtonRed = false;
			popupParameters.onPressGreen = gotoBuyBuff;
			pushState<StateDisplayPopup>(popupParameters, false);
		}

		protected void showNeedToBuyTicketPopup()
		{
			StartParameterDisplayPopup popupParameters = new StartParameterDisplayPopup();
			popupParameters.header = Common.GetText("need.to.buy.ticket.popup.header");
			popupParameters.label = Common.GetText("need.to.buy.ticket.popup.desc");
			popupParameters.labelButtonGreen = Common.GetText("need.to.buy.ticket.popup.btn");
			popupParameters.iconType = Gui.ViewConnectorPopup.EIconType.TICKET;
			popupParameters.showButtonGreen = true;
			popupParameters.showButtonGold = false;
			popupParameters.showButtonRed = false;
			popupParameters.onPressGreen = gotoBuyTicket;
			pushState<StateDisplayPopup>(popupParameters, false);
		}

		/// <summary>
		/// Sets m_doNotHideInFreeze so this screen stays shown under the upgrade window; a weapon
		/// picked there is reported to changeCurrentWeapon.
		/// </summary>
		protected void gotoWeaponUpgradeWindow(int? perkSlotIdx = null)
		{
			m_doNotHideInFreeze = true;
			pushState<DisplayWeaponUpgrades>(new StartParameterDisplayWeaponUpgrade()
				{
					region = m_startParameter.location.Region,
					equipToSlot = true,
					allowChangingRegions = false,
					weaponToShow = currentWeapon,
					onWeaponSet = changeCurrentWeapon,
                    perkSlotIdx = perkSlotIdx
				}, false);
		}

		/// <summary>
		/// Clears the flag, so the next freeze hides this screen under the shop.
		/// </summary>
		protected void gotoBuyItem(Item item)
		{
			m_doNotHideInFreeze = false;
			pushState<DisplayBuyShopItem>(new StartParameterDisplayBuyShopItem()
				{
					shopItem = item, region = getRegion(), title = item.Name
				}, false);
		}

		/// <summary>
		/// Only a FREEHUNT source is changed. A challenge's active task in the given mode wins,
		/// then an adventure's active task; otherwise the source stays FREEHUNT. The parameter
		/// shadows the field of the same name.
		/// </summary>
		protected void setTaskSource(StartParameterHuntStart m_startParameter, EnumTypes.ETaskMode taskMode)
		{
			if (m_startParameter.taskSource == EnumTypes.ETaskSource.FREEHUNT)
			{
				Locations.ChallengeState challenge = m_startParameter.location.getChallenge();
				Adventure adventure = m_startParameter.location.adventure;
				if (challenge != null && challenge.getActiveTask() != null && challenge.getActiveTask().taskMode == taskMode)
				{
					m_startParameter.taskSource = EnumTypes.ETaskSource.CHALLENGE;
				}
				else if (adventure != null && adventure.activeTask != null && adventure.activeTask.taskMode == taskMode)
				{
					m_startParameter.taskSource = EnumTypes.ETaskSource.ADVENTURE;
				}
			}
		}

		/// <summary>
		/// Same throttled pattern as the ammo and ticket shops: ShouldAcceptInput is checked and
		/// the timestamp refreshed before opening the shop.
		/// </summary>
		protected void gotoBuyBuff()
		{
			if (ShouldAcceptInput()) 
			{
				UpdateLastInputTimestamp ();
				gotoBuyItem(getCurrentBuff());
			}
		}

		protected void gotoBuyAmmoWindow()
		{
			if (ShouldAcceptInput()) 
			{
				UpdateLastInputTimestamp ();
				gotoBuyItem(currentAmmo);
			}
		}
		
		protected void gotoBuyTicket()
		{
			if (ShouldAcceptInput()) 
			{
				UpdateLastInputTimestamp ();
				gotoBuyItem(getLocation().requiredTickets);
			}
		}

		/// <summary>
		/// Goes through the property, so the weapon is marked dirty, and then tops up its infinite
		/// ammo.
		/// </summary>
		protected void onWeaponSet(Weapon weapon)
		{
			currentWeapon = weapon;
			replenishInfiniteAmmoWhenNecessary();
		}

		protected virtual void changeCurrentWeapon(Weapon weapon) { }

		/// <summary>
		/// If the player owns none of the weapon's infinite ammo, one unit is added to the local
		/// storehouse and the server is asked to replenish it.
		/// </summary>
		protected void replenishInfiniteAmmoWhenNecessary()
		{
			if (currentWeapon != null && PlayerInfo.Get.ownedCount(currentWeapon.infiniteAmmo) == 0)
			{
				PlayerInfo.Get.storehouse.m_storehouse.Add(new ItemRef(currentWeapon.infiniteAmmo, 1));
				Network.AskQuery(new MessageReplenishAmmo(currentWeapon.Id));
			}
		}

		/// <summary>
		/// Saves the choice to the backpack, which setWeaponAtStart reads on the next visit, and
		/// tells a running duel the minigame is loading. It then pops back to StateChoosePlayMode
		/// and pushes LoadMiniGame with ticket use and the current task source; idDuel defaults to
		/// -1.
		/// </summary>
		protected void gotoLocation(Location location, int idDuel = -1)
		{
			
			getBackpack().weapon = currentWeapon;
			getBackpack().ammo = currentAmmo;

			if (GameContext.Get.duelManager.hasDuel())
				GameContext.Get.duelManager.sendState(EnumTypes.EDuelState.LOAD_MINIGAME);

			popStatesUntil<StateChoosePlayMode>(false);

			pushState<LoadMiniGame>(new LoadMiniGame.CustomStartParameters(location, getGameMode(), currentWeapon, currentAmmo, getCurrentBuff(), idDuel)
			{
				useTicket = true,
				taskSource = m_startParameter.taskSource,
			}, true);
		}

		/// <summary>
		/// True only when the location requires a ticket and none is owned; locations without a
		/// ticket never need one.
		/// </summary>
		protected bool needToBuyTicket()
		{
			Item ticketForLocation = getLocation().requiredTickets;
			return ticketForLocation != null && PlayerInfo.Get.ownedCount(ticketForLocation) < 1;
		}


		/// <summary>
		/// Weapon and ammo choices are stored per region in its free-hunt backpack.
		/// </summary>
		protected Backpack getBackpack()
		{
			return getLocation().Region.freeHuntBackpack;
		}
	}
}
