/*
 * Builds the run-hunt start screen: ammo, gear and weapon sub-views, attached-perk slots, an
 * adventure or challenge tip and a separate next button. It mirrors ViewStartFreehunt without the
 * buff selector and reuses that class's static setupAdventureTip. The constructor creates the
 * sub-views from the connector's injected prefabs, sets the default weapon and weapon list, binds
 * the perk slots to that weapon, loads its ammo, and fills the location title and description.
 * Callers later push changes through updatePerks, setupStartWeapon, refreshOwnedCount and the
 * weapon properties, while user choices leave through onUserAction.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Assertions;
using EnumTypes = ClientConnection.EnumTypes;
using Items;
using Locations;

namespace Gui
{
    public class ViewStartRunhunt : ViewBase<ViewConnectorStartRunhunt>
    {
        private ViewAmmoSelector viewAmmo = null;
        private ViewGear viewGear = null;
        private ViewWeapon viewWeapon = null;
        private ViewConnectorAdventureTip tip = null;
        private ViewAttachPerk[] viewPerks = null;
        private ViewStartCommon.OnUserAction onUserAction = null;
        /// <summary>
        /// Lives on the OVER_MAIN sort layer as a view of its own, so visible and dispose below
        /// forward to it by hand.
        /// </summary>
        public IViewNextButton nextBtn = null;

        private Location m_location = null;

        private int m_currentAmmoIndex;

        public ViewStartRunhunt(ViewStartCommon.OnUserAction userAction,
                               Weapon weapon, List<Weapon> weaponsList,
                               EnumTypes.ETaskSource taskSource,
                               Location location)
            : base("GUI/StartQuest/StartRunhunt", GuiUtils.SortLayer.MAIN)
        {

            this.onUserAction = userAction;

            viewAmmo = new ViewAmmoSelector(onUserAction);
            // These lookups rely on connector being set once the base constructor returns, since
            // each sub-view binds to the component on a slot's injected instance.
            viewGear = new ViewGear(connector.gear.injectedInstance.GetComponent<ViewConnectorGear>(), onUserAction);
            viewWeapon = new ViewWeapon(connector.weapon.injectedInstance.GetComponent<ViewConnectorWeapon>(), onUserAction);
            viewPerks = new ViewAttachPerk[connector.perks.Length];
            for (int i = 0; i < connector.perks.Length; ++i)
            {
                viewPerks[i] = new ViewAttachPerk(connector.perks[i].injectedInstance.GetComponent<ConnectorAttachedPerk>(), onUserAction);
            }

            // The default weapon is set before updatePerks so that the perk slots bind to it right
            // away.
            this.defaultWeapon = weapon;
            this.weaponsList = weaponsList;
            updatePerks(this.defaultWeapon);
            // The ammo selector gets the weapon's allowed ammo and infinite fallback, and the ammo
            // button opens the selector.
            viewAmmo.setAmmoList(weapon.allowedAmmo, weapon.infiniteAmmo);
            connector.ammos.onClick.AddListener(showAmmos);
            setAmmo(weapon.allowedAmmo, weapon.infiniteAmmo);

            // setup location
            m_location = location;
            connector.title.text = m_location.Name;
            connector.description.text = Model.Common.GetText("window.enter.location.mode.rh.active.tooltip");
            // tip starts null, so here the component is always taken from the adventureTip slot's
            // injected instance.
            if (tip == null)
            {
                tip = connector.adventureTip.injectedInstance.GetComponent<ViewConnectorAdventureTip>();
            }
            ViewStartFreehunt.setupAdventureTip(m_location, tip, taskSource);

            // A location that requires a ticket gets a next button priced at one ticket; otherwise
            // a plain next button is used.
            Item requiredTicket = m_location.requiredTickets;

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

        public List<Weapon> weaponsList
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

        /// <summary>
        /// With ammo choice on, takes the filtered allowed ammo at the preferred index, or the
        /// first entry when that index is out of range; otherwise takes the infinite ammo. Example:
        /// two allowed ammo with preferredAmmo 2 selects allowedAmmo[0]. At least one allowed ammo
        /// is expected when choice is on.
        /// </summary>
        public void setupStartWeapon(Weapon weapon)
        {
            Ammo a = null;
            if (Model.PlayerInfo.Get.showAmmoChoice)
            {
                List<Ammo> allowedAmmo = weapon.allowedFilteredAmmo();
                a = allowedAmmo.Count > GameSettings.GameSettingsManager.Get.preferredAmmo ? allowedAmmo[GameSettings.GameSettingsManager.Get.preferredAmmo] : allowedAmmo[0];
            }
            else
            {
                a = weapon.infiniteAmmo;
            }
            viewAmmo.currentAmmo = a;
        }

        /// <summary>
        /// Slots beyond the attached perk count are cleared.
        /// </summary>
        public void updatePerks(Weapon weapon)
        {
            // Unity's overloaded == reports destroyed objects as null, so calls that arrive after
            // the view's object was destroyed do nothing.
            if (connector == null || connector.gameObject == null)
            {
                return;
            }

            // viewPerks is indexed directly, so the weapon must not have more attached perks than
            // there are slots.
            List<Perk> perkList = Model.GameContext.Get.perksManager.getAttachedPerks(weapon);
            for (int i = 0; i < perkList.Count; ++i)
            {
                viewPerks[i].setPerk(perkList[i]);

                // Listeners are cleared on every rebind so that repeated calls do not stack
                // handlers; perks of an unowned weapon stay disabled and unclickable.
                viewPerks[i].connector.tooltip.onClick.RemoveAllListeners();
                viewPerks[i].setIsEnabled(weapon.owned);
                if (weapon.owned)
                {
                    // Copy of i so each lambda keeps its own slot index instead of the shared loop
                    // variable.
                    int slotIdx = i;
                    viewPerks[i].connector.tooltip.onClick.AddListener(() => { OnPerkClick(weapon, slotIdx); });
                }
            }
            // Slots past the attached perk count are emptied and lose their click handlers.
            for (int i = perkList.Count; i < viewPerks.Length; i++)
            {
                viewPerks[i].setPerk(null);
                viewPerks[i].connector.tooltip.onClick.RemoveAllListeners();
            }
        }

        public void onUnfreeze()
        {
            foreach (ViewAttachPerk v in viewPerks)
            {
                v.onUnfreeze();
            }
        }

        public ConnectorAttachedPerk getPerkConnector(int idx)
        {
            // idx must lie within connector.perks; the assert flags a slot whose injected prefab
            // lacks the perk component.
            Assert.IsNotNull(connector.perks[idx].injectedInstance.GetComponent<ConnectorAttachedPerk>());
            return connector.perks[idx].injectedInstance.GetComponent<ConnectorAttachedPerk>();
        }

        #region callbacks

        /// <summary>
        /// Reports a perk-slot click as SELECT_PERK, with the weapon and slot index captured in
        /// updatePerks.
        /// </summary>
        private void OnPerkClick(Weapon weapon, int slotIdx)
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

        public Ammo currentAmmo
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

        public override bool visible
        {
            get
            {
                return base.visible;
            }

            set
            {
                // The next button is a separate view, so it follows this view's visibility by
                // hand.
                base.visible = value;

                if (nextBtn != null)
                {
                    nextBtn.visible = value;
                }
            }
        }

        public override void dispose()
        {
            // Disposes the base first, then the next button and ammo selector, each only if it
            // exists.
            base.dispose();

            if (nextBtn != null)
            {
                nextBtn.dispose();
            }

            if (viewAmmo != null)
            {
                viewAmmo.dispose();
            }
        }

        /// <summary>
        /// Refreshes owned counts, then rebuilds the ammo button from the current ammo so its icon
        /// and tooltip match.
        /// </summary>
        public void refreshOwnedCount()
        {
            viewAmmo.refreshOwnedCount();
            viewGear.refreshOwnedCount();
            setupAmmoButton(currentAmmo);
        }

        public void setAmmo(List<Ammo> list, Ammo infiniteAmmo)
        {
            viewAmmo.setAmmoList(list, infiniteAmmo);
        }

        public void refreshWeaponState()
        {
            viewWeapon.refreshBuyButton();
        }

        public void changeCurrentWeapon(Weapon weapon)
        {
            viewWeapon.setSelectedWeapon(weapon);
        }

        #endregion

        #region private_methods

        private void showAmmos()
        {
            viewAmmo.show();
        }

        /// <summary>
        /// The tooltip lambda captures this ammo, so the button must be set up again after the
        /// current ammo changes.
        /// </summary>
        private void setupAmmoButton(Ammo ammo)
        {
            connector.ammoIcon.bundle = ammo;
            connector.ammoTooltip.createTooltip = () => { return new ViewTooltipWithDescription(ammo.Name, ammo.Description, GuiUtils.SortLayer.TOOLTIP); };
        }

        #endregion
    }
}
