/*
 * Runs the pre-duel loadout screen. It holds sub-views for weapon, gear, ammo, free-hunt buff and
 * attached perks, and all of them report to one shared ViewStartCommon callback. Several public
 * properties only forward to the weapon and ammo sub-views, and the opponent header is filled from
 * the duel model. After purchases, refreshOwnedCount updates the owned counts and rebuilds the
 * ammo and buff buttons from the current selections. The ammo and buff selectors are disposed
 * along with this view.
 */
using BasicTypes;
using Duels;
using GameSettings;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using ETaskSource = ClientConnection.EnumTypes.ETaskSource;

namespace Gui
{  
	public class ViewStartDuel : ViewBase<ConnectorStartDuel>
	{
        private ViewAmmoSelector viewAmmo;
		private ViewGear viewGear;
		private ViewWeapon viewWeapon;
        private ViewFHBuffSelector viewFHBuffs;
        private ViewAttachPerk[] viewPerks;
        private ViewStartCommon.OnUserAction onUserAction;
        /// <summary>
        /// Only written through the freehuntBuffList property; the constructor hands its list
        /// argument straight to the buff selector.
        /// </summary>
        private List<Items.FreeHuntBuff> m_freehuntBuffList;

        private int m_currentAmmoIndex;	

		public ViewStartDuel(ViewStartCommon.OnUserAction userAction
							, Items.Weapon weapon
							, List<Items.Weapon> weaponsList
                            , ETaskSource taskSource
                            , Locations.Location location
                            , ModelDuelInfo duel
                            , List<Items.FreeHuntBuff> freehuntBuffList) 
			: base("GUI/Duels/StartDuel", GuiUtils.SortLayer.MAIN, null)
		{
            onUserAction = userAction;
            viewAmmo = new ViewAmmoSelector(onUserAction);
            viewGear = new ViewGear(connector.gear.injectedInstance.GetComponent<ViewConnectorGear>(), onUserAction);
            viewWeapon = new ViewWeapon(connector.weapon.injectedInstance.GetComponent<ViewConnectorWeapon>(), onUserAction);

            viewPerks = new ViewAttachPerk[connector.perks.Length];
            for (int i = 0; i < connector.perks.Length; ++i)
            {
                viewPerks[i] = new ViewAttachPerk(connector.perks[i].injectedInstance.GetComponent<ConnectorAttachedPerk>()
                                                 , userAction
                                                 );
            }

            // viewWeapon must already exist here, because these property setters forward to it.
            this.weaponsList = weaponsList;
            this.defaultWeapon = weapon;

            connector.ammos.onClick.AddListener(showAmmos);
            // The ammo list comes from the starting weapon: its allowed ammo plus its infinite
            // ammo.
            setAmmo(weapon.allowedAmmo, weapon.infiniteAmmo);

            viewWeapon.hideBuyButton();

            viewFHBuffs = new ViewFHBuffSelector(onUserAction, freehuntBuffList);
            // Starts in the empty "pick a buff" state.
            setupFHBuffButton(null);
            connector.fhBuffs.onClick.AddListener(showFHBuffs);

            // Perks are read for the weapon now stored in viewWeapon.
            updatePerks(defaultWeapon);

            setupOpponentView(duel);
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
            // The setter stores the list only and does not pass it on to viewFHBuffs.
            set
            {
                m_freehuntBuffList = value;
            }
        }

        public void resetToNoBuff()
        {
            viewFHBuffs.resetToNoBuff();
        }

        /// <summary>
        /// With the ammo choice enabled, it takes the preferred index if the filtered list is long
        /// enough and otherwise the first entry. For example, a list of 3 with preferred 1 picks
        /// l[1], and preferred 5 picks l[0]. The filtered list must not be empty. Without the
        /// choice, it uses the weapon's infinite ammo.
        /// </summary>
        public void setupStartWeapon(Items.Weapon weapon) {

            Items.Ammo ammo = null;
            if (Model.PlayerInfo.Get.showAmmoChoice)
            {
                var l = weapon.allowedFilteredAmmo();
                ammo = l.Count > GameSettingsManager.Get.preferredAmmo ? l[GameSettingsManager.Get.preferredAmmo] : l[0];

            }
            else
            {
                ammo = weapon.infiniteAmmo;
            }
            viewAmmo.currentAmmo = ammo;
        }

        private void setupOpponentView(ModelDuelInfo duel)
        {
            // No opponent header is filled for a missing duel or one in the MISSING state.
            if (duel == null || duel.state == ClientConnection.EnumTypes.EDuelState.MISSING)
            {
                return;
            }

            // If players[0] is the local player (matched by portal id), the opponent is
            // players[1]; otherwise it is players[0].
            int ind = duel.players[0].profile.PortalId == Model.PlayerInfo.Get.profile.PortalId ? 1 : 0;
            ModelDuelInfo.PlayerDescription opponent = duel.players[ind];

            connector.playerNick.text = opponent.profile.Username;
            connector.playerAvatar.sprite = opponent.profile.IconSprite;
            GuiUtils.setFlag(connector.playerFlag, opponent.profile.country);

        }


        /// <summary>
        /// Fills a slot for each attached perk and clears the remaining slots. The weapon must not
        /// have more attached perks than there are perk slots. Listeners are cleared on every slot
        /// first, so repeated calls leave at most one handler each.
        /// </summary>
        public void updatePerks(Items.Weapon weapon)
        {
            // Returns early once the connector or its GameObject has gone, because this can be
            // called after teardown.
            if (connector == null || connector.gameObject == null)
            {
                return;
            }
            List<Items.Perk> perks = Model.GameContext.Get.perksManager.getAttachedPerks(weapon);
            for (int i = 0; i < perks.Count; i++)
            {
                ConnectorAttachedPerk c = connector.perks[i].injectedInstance.GetComponent<ConnectorAttachedPerk>();
                viewPerks[i].setPerk(perks[i]);
                viewPerks[i].connector.tooltip.onClick.RemoveAllListeners();

                // Perk slots only respond to clicks when the weapon is owned.
                viewPerks[i].setIsEnabled(weapon.owned);

                if (weapon.owned)
                {
                    // A per-iteration copy, so each closure keeps its own slot index instead of
                    // the loop's final value.
                    int slotIdx = i;
                    viewPerks[i].connector.tooltip.onClick.AddListener(() => { onPerkClick(weapon, slotIdx); });
                }
            }
            for (int i = perks.Count; i < viewPerks.Length; i++)
            {
                viewPerks[i].setPerk(null);
                viewPerks[i].connector.tooltip.onClick.RemoveAllListeners();
            }
        }

        public void onUnfreeze()
        {
            foreach(var viewPerk in viewPerks)
            {
                viewPerk.onUnfreeze();
            }
        }

        private void onPerkClick(Items.Weapon weapon, int slotIdx)
        {
            // Sends the weapon together with the perk slot index, so the handler knows which slot
            // to edit.
            onUserAction(new ViewStartCommon.UserAction(ViewStartCommon.UserAction.EAction.SELECT_PERK) { newWeapon = weapon, perkSlotIdx = slotIdx });
        }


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

        public override bool visible
        {
            get
            {
                return base.visible;
            }
            set
            {
                base.visible = value;
                if (viewFHBuffs != null)
                {
                    // Showing this view shows the buff selector too; hiding it closes the selector
                    // at once with hideQuick.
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
        /// The ammo and buff selectors are separate views, so they are disposed here along with
        /// this one.
        /// </summary>
        public override void dispose()
        {
                base.dispose();

            if (viewFHBuffs != null)
            {
                viewFHBuffs.dispose();
            }
            if (viewAmmo != null)
            {
                viewAmmo.dispose();
            }
        }
        public void refreshOwnedCount()
        {
            viewAmmo.refreshOwnedCount();
            viewGear.refreshOwnedCount();
            viewFHBuffs.refreshOwnedCount();

            // Rebuilds both buttons from the current selections so their icons and tooltips match
            // the refreshed counts.
            setupFHBuffButton(currentFHBuff);
            setupAmmoButton(currentAmmo);
        }
        public void setAmmo(List<Items.Ammo> list, Items.Ammo infiniteAmmo)
        {
            viewAmmo.setAmmoList(list, infiniteAmmo); 
        }

        public Items.FreeHuntBuff currentFHBuff {
            get {return viewFHBuffs.currentFHBuff;}            
        }



        public void changeCurrentWeapon(Items.Weapon weapon)
        {
            viewWeapon.setSelectedWeapon(weapon);
        }

        private void showFHBuffs()
        {
            viewFHBuffs.show();
        }


        private void showAmmos()
        {
            viewAmmo.show();
        }


        private void setupAmmoButton(Items.Ammo ammo)
        {
            connector.ammoIcon.bundle = ammo;

            // The delegate captures the ammo passed in, so the tooltip shows that ammo until the
            // next setupAmmoButton call.
            connector.ammoTooltip.createTooltip = delegate () {
                return new ViewTooltipWithDescription(ammo.Name,
                                               ammo.Description,
                                               GuiUtils.SortLayer.TOOLTIP);
            };
        }

        private void setupFHBuffButton(Items.FreeHuntBuff buff)
        {
            Debug.Log("setting up fh buff");
            // A null buff shows the empty slot with the "pick" text; a buff shows its icon with
            // the "change" text.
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
        /// idx must be a valid index into connector.perks.
        /// </summary>
        public ConnectorAttachedPerk getPerkConnector(int idx) {
            return connector.perks[idx].injectedInstance.GetComponent<ConnectorAttachedPerk>();
        }

    }   /* class StartDuel */

} /* namespace Gui */
