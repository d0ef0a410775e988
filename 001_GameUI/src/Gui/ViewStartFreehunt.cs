/*
 * Builds the free-hunt start screen from a prefab and drives its sub-views: ammo selector, gear,
 * weapon, free-hunt buff selector, attached-perk slots, an adventure or challenge tip and a
 * separate next button. The constructor creates the sub-views from the connector's injected
 * prefabs, wires the buff and ammo buttons to open their selectors, fills the location title and
 * tip, and picks a ticket-priced or plain next button. User choices leave through the shared
 * onUserAction callback rather than being handled here. Callers push state back in through
 * updatePerks, setupStartWeapon, refreshOwnedCount and the weapon properties, while visibility and
 * disposal are forwarded to the next button and buff selector.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Assertions;
using EnumTypes = ClientConnection.EnumTypes;

namespace Gui
{
    public class ViewStartFreehunt : ViewBase<ViewConnectorStartFreehunt>
    {
        private ViewAmmoSelector viewAmmo = null;
        private ViewGear viewGear = null;
        private ViewWeapon viewWeapon = null;
        private ViewFHBuffSelector viewFHBuffs = null;
        private ViewConnectorAdventureTip tip = null;
        private ViewAttachPerk[] viewPerks = null;
        /// <summary>
        /// Passed to each sub-view the constructor creates, so every user choice on this screen
        /// arrives at the same callback.
        /// </summary>
        private ViewStartCommon.OnUserAction onUserAction = null;
        /// <summary>
        /// Lives on the OVER_MAIN sort layer as a view of its own, so visible and dispose below
        /// forward to it by hand.
        /// </summary>
        public IViewNextButton nextBtn = null;

        private Locations.Location m_location = null;

        /// <summary>
        /// Backing field only; the buff selector got its list in the constructor and is not updated
        /// when this property changes.
        /// </summary>
        private List<Items.FreeHuntBuff> m_freehuntBuffList = null;

        private int m_currentAmmoIndex;

        public ViewStartFreehunt(ViewStartCommon.OnUserAction userAction,
                               Items.Weapon weapon, List<Items.Weapon> weaponsList,
                               EnumTypes.ETaskSource taskSource,
                               Locations.Location location,
                               List<Items.FreeHuntBuff> freehuntBuffList)
            : base("GUI/StartQuest/StartFreehunt", GuiUtils.SortLayer.MAIN)
        {

            this.onUserAction = userAction;
            this.freehuntBuffList = freehuntBuffList;

            viewAmmo = new ViewAmmoSelector(onUserAction);
            // These lookups rely on connector being set once the base constructor returns, since
            // each sub-view binds to the component on a slot's injected instance.
            viewGear = new ViewGear(connector.gear.injectedInstance.GetComponent<ViewConnectorGear>(), onUserAction);
            viewWeapon = new ViewWeapon(connector.weapon.injectedInstance.GetComponent<ViewConnectorWeapon>(), onUserAction);
            viewFHBuffs = new ViewFHBuffSelector(onUserAction, freehuntBuffList);
            // One perk view per perk slot in the prefab; no perk is assigned here, so slots stay
            // unbound until updatePerks runs.
            viewPerks = new ViewAttachPerk[connector.perks.Length];
            for (int i = 0; i < connector.perks.Length; ++i)
            {
                viewPerks[i] = new ViewAttachPerk(connector.perks[i].injectedInstance.GetComponent<ConnectorAttachedPerk>(), onUserAction);
            }
						
            // Starts the buff button in its empty "pick" state, as no buff is selected yet.
            setupFHBuffButton(null);

            // Clicking the buff or ammo button opens the matching selector view.
            connector.fhBuffs.onClick.AddListener(showFHBuffs);
            connector.ammos.onClick.AddListener(showAmmos);
			
            // Looks for the tip component on the adventureTip slot itself; if it is absent, the
            // fallback below takes it from the injected instance.
            tip = connector.adventureTip.GetComponent<ViewConnectorAdventureTip>();

            // The weapon's allowed ammo and its infinite fallback are loaded into the ammo
            // selector before the weapon view gets its default weapon and list.
            setAmmo(weapon.allowedAmmo, weapon.infiniteAmmo);
            this.defaultWeapon = weapon;
            this.weaponsList = weaponsList;

            // Tooltip for the buff button; its texts are looked up each time the tooltip is
            // created, see createFHStartBaitTooltip.
            connector.fhBuffTooltip.createTooltip = createFHStartBaitTooltip("free.hunt.buffs.title", "freehunt.buff.tooltip.desc");

            // setup location
            m_location = location;
            connector.title.text = m_location.Name;
            if (tip == null)
            {
                tip = connector.adventureTip.injectedInstance.GetComponent<ViewConnectorAdventureTip>();
            }
            setupAdventureTip(m_location, tip, taskSource);

            // A location that requires a ticket gets a next button priced at one ticket; otherwise
            // a plain next button is used.
            Items.Item requiredTicket = m_location.requiredTickets;

            if (requiredTicket != null)
            {
                ViewNextWithItemButton nextButton = new ViewNextWithItemButton(GuiUtils.SortLayer.OVER_MAIN);
                nextButton.item = requiredTicket;
                nextButton.amount = 1;
                nextBtn = nextButton;
            }
            else
            {
                nextBtn = new ViewNextButton(GuiUtils.SortLayer.OVER_MAIN);
            }
        }

        /// <summary>
        /// Delegates to the weapon view, which holds the weapon state for this screen.
        /// </summary>
        public Items.Weapon defaultWeapon
        {
            get
            {
                return viewWeapon.defaultWeapon;
            }
            set
            {
                viewWeapon.defaultWeapon = value;
            }
        }

        public List<Items.Weapon> weaponsList
        {
            get
            {
                return viewWeapon.weaponsList;
            }
            set
            {
                viewWeapon.weaponsList = value;
            }
        }

        public List<Items.FreeHuntBuff> freehuntBuffList
        {
            get
            {
                return m_freehuntBuffList;
            }
            set
            {
                m_freehuntBuffList = value;
            }
        }

        /// <summary>
        /// Picks the ammo to preselect. With ammo choice on, it takes the filtered allowed ammo at
        /// the player's preferred index, or the first entry when that index is out of range; with
        /// choice off, it takes the weapon's infinite ammo. Example: three allowed ammo with
        /// preferredAmmo 1 selects allowedAmmo[1], and preferredAmmo 5 falls back to
        /// allowedAmmo[0]. At least one allowed ammo is expected when choice is on.
        /// </summary>
        public void setupStartWeapon(Items.Weapon weapon)
        {
            Items.Ammo a = null;
            if (Model.PlayerInfo.Get.showAmmoChoice)
            {
                List<Items.Ammo> allowedAmmo = weapon.allowedFilteredAmmo();
                a = allowedAmmo.Count > GameSettings.GameSettingsManager.Get.preferredAmmo ? allowedAmmo[GameSettings.GameSettingsManager.Get.preferredAmmo] : allowedAmmo[0];
            }
            else
            {
                a = weapon.infiniteAmmo;
            }
            viewAmmo.currentAmmo = a;
        }

        /// <summary>
        /// Rebinds perk slots to the given weapon. Slots beyond the attached perk count are
        /// cleared.
        /// </summary>
        public void updatePerks(Items.Weapon weapon)
        {
            // Unity's overloaded == reports destroyed objects as null, so calls that arrive after
            // the view's object was destroyed do nothing.
            if (connector == null || connector.gameObject == null)
            {
                return;
            }

            // viewPerks is indexed directly, so the weapon must not have more attached perks than
            // there are slots.
            List<Items.Perk> perkList = Model.GameContext.Get.perksManager.getAttachedPerks(weapon);
            for (int i = 0; i < perkList.Count; ++i)
            {
                viewPerks[i].setPerk(perkList[i]);

                // Listeners are cleared on every rebind so that repeated calls do not stack click
                // handlers from earlier weapons.
                viewPerks[i].connector.tooltip.onClick.RemoveAllListeners();
                // Perks of an unowned weapon are shown disabled and get no click handler.
                viewPerks[i].setIsEnabled(weapon.owned);
                if (weapon.owned)
                {
                    // Copy of i: without it the lambda would capture the shared loop variable, and
                    // every slot would report the final index.
                    int slotIdx = i;
                    viewPerks[i].connector.tooltip.onClick.AddListener(() => { OnPerkClick(weapon, slotIdx); });
                }
            }
            // Leftover slots are emptied and made unclickable; for example, with two perks on four
            // slots, slots 2 and 3 are cleared.
            for (int i = perkList.Count; i < viewPerks.Length; i++)
            {
                viewPerks[i].setPerk(null);
                viewPerks[i].connector.tooltip.onClick.RemoveAllListeners();
            }
        }

        /// <summary>
        /// Forwards the unfreeze to each perk slot view.
        /// </summary>
        public void onUnfreeze()
        {
            foreach (ViewAttachPerk v in viewPerks)
            {
                v.onUnfreeze();
            }
        }

        /// <summary>
        /// Returns the perk component in slot idx, which must lie within connector.perks; the
        /// assert flags a slot whose injected prefab lacks the component.
        /// </summary>
        public ConnectorAttachedPerk getPerkConnector(int idx)
        {
            Assert.IsNotNull(connector.perks[idx].injectedInstance.GetComponent<ConnectorAttachedPerk>());
            return connector.perks[idx].injectedInstance.GetComponent<ConnectorAttachedPerk>();
        }

        /// <summary>
        /// Shared with ViewStartRunhunt. Hides the tip, then shows it only when the task source
        /// yields a task: ADVENTURE uses the active task or else the first in order, CHALLENGE uses
        /// the challenge's active task, and NONE leaves the tip hidden without logging.
        /// </summary>
        public static void setupAdventureTip(Locations.Location location, ViewConnectorAdventureTip tip, EnumTypes.ETaskSource taskSource)
        {
            tip.visible = false;

            if (taskSource == EnumTypes.ETaskSource.NONE)
            {
                return;
            }

            Missions.Task currentTask = null;

            if (taskSource == EnumTypes.ETaskSource.ADVENTURE)
            {
                currentTask = location.adventure.activeTask ?? location.adventure.tasksInOrder[0];
                tip.label.text = Model.Common.GetText("adventure.tip.label");
            }
            else if (taskSource == EnumTypes.ETaskSource.CHALLENGE)
            {
                currentTask = location.getChallenge().getActiveTask();
                tip.label.text = location.getChallenge().getName();
            }

            // Reached for any other task source, or when the lookup gives null; the tip stays
            // hidden and an error is logged.
            if (currentTask == null)
            {
                tip.visible = false;
                Log.Error("There are no active tasks for mode=" + taskSource.ToString());
                return;
            }

            tip.setIcon(Model.GameModeDescription.getMissionIcon(location));
            tip.visible = true;
            tip.tip.text = currentTask.ColoredName;
            // Progress goes into two labels: with 3 of 10 actions done, counter reads "3/" and
            // counterAll reads "10".
            tip.counterAll.text = currentTask.ActionsRequired.ToString();
            tip.counter.text = currentTask.ActionsAccomplished + "/";

        }

        #region callbacks

        /// <summary>
        /// Reports a perk-slot click as SELECT_PERK, with the weapon and slot index captured when
        /// updatePerks bound the handler.
        /// </summary>
        private void OnPerkClick(Items.Weapon weapon, int slotIdx)
        {
            onUserAction(new ViewStartCommon.UserAction(ViewStartCommon.UserAction.EAction.SELECT_PERK)
            {
                newWeapon = weapon,
                perkSlotIdx = slotIdx
            });
        }

        #endregion

        #region interface

        public int currentAmmoIndex
        {
            get
            {
                return viewAmmo.m_ammoIdx;
            }
        }

        public Items.Ammo currentAmmo
        {
            get
            {
                return viewAmmo.currentAmmo;
            }
            set
            {
                viewAmmo.currentAmmo = value;
            }
        }

        /// <summary>
        /// Showing uses the buff selector's normal visible setter, while hiding calls hideQuick;
        /// the next button simply follows the same flag.
        /// </summary>
        public override bool visible
        {
            get
            {
                return base.visible;
            }

            set
            {
                base.visible = value;

                if (nextBtn != null)
                {
                    nextBtn.visible = value;
                }

                if (viewFHBuffs != null)
                {
                    if (value)
                    {
                        viewFHBuffs.visible = true;
                    }
                    else
                    {
                        viewFHBuffs.hideQuick();
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the base first, then the separately created next button, buff selector and ammo
        /// selector, each only if it exists.
        /// </summary>
        public override void dispose()
        {
            base.dispose();

            if (nextBtn != null)
            {
                nextBtn.dispose();
            }

            if (viewFHBuffs != null)
            {
                viewFHBuffs.dispose();
            }

            if (viewAmmo != null)
            {
                viewAmmo.dispose();
            }
        }

        /// <summary>
        /// Refreshes owned counts in the selectors and the gear view, then rebuilds the ammo and
        /// buff buttons from the current selections so their icons and tooltips match.
        /// </summary>
        public void refreshOwnedCount()
        {
            viewAmmo.refreshOwnedCount();
            viewGear.refreshOwnedCount();
            viewFHBuffs.refreshOwnedCount();
            setupAmmoButton(currentAmmo);
            setupFHBuffButton(currentFHBuff);
        }

        public void setAmmo(List<Items.Ammo> list, Items.Ammo infiniteAmmo)
        {
            viewAmmo.setAmmoList(list, infiniteAmmo);
        }

        public Items.FreeHuntBuff currentFHBuff
        {
            get
            {
                return viewFHBuffs.currentFHBuff;
            }
        }

        public void refreshWeaponState()
        {
            viewWeapon.refreshBuyButton();
        }

        public void changeCurrentWeapon(Items.Weapon weapon)
        {
            viewWeapon.setSelectedWeapon(weapon);
        }

        #endregion

        #region private_methods

        private void showFHBuffs()
        {
            viewFHBuffs.show();
        }

        private void showAmmos()
        {
            viewAmmo.show();
        }

        /// <summary>
        /// The tooltip lambda captures this ammo, so the button must be set up again whenever the
        /// current ammo changes; refreshOwnedCount does this.
        /// </summary>
        private void setupAmmoButton(Items.Ammo ammo)
        {
            connector.ammoIcon.bundle = ammo;
            connector.ammoTooltip.createTooltip = () => { return new ViewTooltipWithDescription(ammo.Name, ammo.Description, GuiUtils.SortLayer.TOOLTIP); };
        }

        /// <summary>
        /// A null buff shows the empty placeholder and the "pick" text; a buff shows its icon and
        /// the "change" text.
        /// </summary>
        private void setupFHBuffButton(Items.FreeHuntBuff buff)
        {
            Debug.Log("setting up fh buff");
            if (buff != null)
            {
                connector.fhEmpty.gameObject.SetActive(false);
                connector.fhIcon.bundle = buff;
                connector.fhIcon.gameObject.SetActive(true);
                connector.fhText.text = Model.Common.GetText("freehunt.change.buff");
            }
            else
            {
                connector.fhEmpty.gameObject.SetActive(true);
                connector.fhIcon.gameObject.SetActive(false);
                connector.fhText.text = Model.Common.GetText("freehunt.pick.buff");
            }
        }

        /// <summary>
        /// Returns a tooltip factory; the localisation keys go through Model.Common.GetText each
        /// time a tooltip is created, not when this method is called.
        /// </summary>
        private TooltipOwner.CreateTooltip createFHStartBaitTooltip(string tooltipTitle, string tooltipDesc)
        {
            string _tooltipTitle = tooltipTitle;
            string _tooltipDesc = tooltipDesc;
            return new TooltipOwner.CreateTooltip(() => { return new ViewTooltipWithDescription(Model.Common.GetText(_tooltipTitle), Model.Common.GetText(_tooltipDesc), GuiUtils.SortLayer.TOOLTIP); });
        }

        #endregion
    }
}
