/*
 * Shows offer packs in a horizontally snapping carousel with one child view per pack, and keeps
 * the shared header, price, titles, timer and buttons in step with the selected pack. The
 * constructor defines four view kinds whose price callbacks read offerpacks[currentIdx], then
 * creates the child views and wires up the scroll and buttons. Every change of selection, whether
 * from prev/next, goToOfferpack or the scroll's onTargetChanged, goes through onSelectionChange.
 * update refreshes the countdown and child views, freeze and unfreeze pause and restore them, and
 * dispose releases the children before the base.
 */
using Model;
using UnityEngine;
using UnityEngine.UI;
using System;
using Offerpacks;
using GameStates;
using GoldPacks;

namespace Gui
{
    public class ViewOfferpacks : ViewBase<ConnectorOfferpacks>
    {
        /// <summary>
        /// Each kind's index picks the active titlebar in onSelectionChange, so the indices must
        /// follow the order of connector.titlebars. Callers compare kinds by reference.
        /// </summary>
        private ViewType NORMAL_VIEW;
        private ViewType SILVER_VIEW;
        private ViewType GOLD_VIEW;
        private ViewType WEAPON_VIEW;

        /// <summary>
        /// Ids of the packs the player has been shown: the starting pack is added in the
        /// constructor and every later selection in onSelectionChange. Because it is a set,
        /// revisiting a pack adds nothing.
        /// </summary>
        public System.Collections.Generic.HashSet<int> seenOfferpacks = new System.Collections.Generic.HashSet<int>();

        private System.Collections.Generic.List<OfferpackState> offerpacks;
        private int currentIdx;
        private System.Action<StateDisplayOfferpacks.UserAction> onUserAction;
        private ViewTimer timer;
        /// <summary>
        /// The last value written to timer, so the timer is only set when the clamped second count
        /// changes. It starts at 0.
        /// </summary>
        private int recentSecondsLeft;
        private System.Collections.Generic.List<ViewOfferpack> views;

        public ViewOfferpacks(System.Collections.Generic.List<OfferpackState> offerpacks, System.Action<StateDisplayOfferpacks.UserAction> onUserAction, int offerpackIdToShow)
            : base("GUI/Offerpack/offerPacks", GuiUtils.SortLayer.MAIN)
        {
            // These lambdas capture the offerpacks parameter and read currentIdx when they run, so
            // fillPrice always shows the price of whichever pack is selected at that moment.
            NORMAL_VIEW = new ViewType(0, "GUI/Offerpack/offerPackNormal", () =>
            {
                connector.costRight.gameObject.SetActive(false);
                connector.costLeft.gameObject.SetActive(false);
                connector.cost.gameObject.SetActive(true);

                connector.cost.text = offerpacks[currentIdx].model().softPrice.ToString();
                connector.hardIcon.SetActive(false);
                connector.softIcon.SetActive(true);

                connector.weaponPanel.SetActive(false);
            });
            SILVER_VIEW = new ViewType(1, "GUI/Offerpack/offerPackSilver", () =>
            {
                connector.costRight.gameObject.SetActive(false);
                connector.costLeft.gameObject.SetActive(false);
                connector.cost.gameObject.SetActive(true);

                connector.cost.text = offerpacks[currentIdx].model().hardPrice.ToString();
                connector.softIcon.SetActive(false);
                connector.hardIcon.SetActive(true);

                connector.weaponPanel.SetActive(false);
            });
            GOLD_VIEW = new ViewType(2, "GUI/Offerpack/offerPackGold", () =>
            {
                OfferpackState offerpack = offerpacks[currentIdx];
                // Gold packs are priced in real money, taken from the matching goldpacks store
                // entry.
                setCurrencyCost(offerpack.storeIdPlusTier);

                connector.softIcon.SetActive(false);
                connector.hardIcon.SetActive(false);

                connector.weaponPanel.SetActive(false);
            });
            WEAPON_VIEW = new ViewType(3, "GUI/Offerpack/offerPackWeapon", () =>
            {
                Offerpacks.Offerpack model = offerpacks[currentIdx].model();
                setCurrencyCost(offerpacks[currentIdx].storeIdPlusTier);

                connector.softIcon.SetActive(false);
                connector.hardIcon.SetActive(false);

                connector.weaponPanel.SetActive(true);
                // A weapon pack's items[1] is shown as the hard-currency prize and items[2] as the
                // soft-currency prize.
                connector.weaponHardPrize.text = model.items[1].Amount.ToString();
                connector.weaponSoftPrize.text = model.items[2].Amount.ToString();
                connector.weaponHardIcon.path = model.items[1].Item.getPathToIconSlot();
                connector.weaponSoftIcon.path = model.items[2].Item.getPathToIconSlot();
            });

            // FindIndex returns -1 when no pack has the requested id, and Math.Max turns that into
            // 0. For example, asking for id 7 among packs [3, 5] gives -1, so the first pack is
            // shown.
            currentIdx = offerpacks.FindIndex(st=>st.offerpackId==offerpackIdToShow);
            currentIdx = Math.Max(currentIdx, 0);
            if (offerpacks.Count > 0)
                seenOfferpacks.Add(offerpacks[currentIdx].offerpackId);

            // With no packs, the bars and navigation are hidden and the constructor returns before
            // it stores offerpacks or creates views, timer or the buy listener. update, freeze,
            // unfreeze and dispose all check for those nulls.
            if (offerpacks.Count == 0) {
                for (int i = 0; i < connector.titlebars.Length; i++) {
                    connector.titlebars[i].SetActive(false);
                }
                connector.bottomBar.SetActive(false);
                connector.nextBtn.gameObject.SetActive(false);
                connector.prevBtn.gameObject.SetActive(false);
                return;
            }

            this.offerpacks = offerpacks;
            this.onUserAction = onUserAction;

            views = new System.Collections.Generic.List<ViewOfferpack>();
            for (int i = 0; i < offerpacks.Count; i++)
            {
                OfferpackState offerpack = offerpacks [i];
                Offerpacks.Offerpack offerpackModel = offerpack.model();
                ViewType viewType = getViewType(i);
                // The fourth argument is false only for gold packs, and the fifth is false only
                // for normal packs.
                ViewOfferpack view = new ViewOfferpack(offerpack, viewType.prefabPath, viewType!=GOLD_VIEW, viewType!=NORMAL_VIEW, onUserAction);
                view.connector.transform.SetParent(connector.content.transform);
                views.Add(view);
            }

            // The scroll gets one screen per pack and is refreshed, and onSelectionChange is
            // attached as its handler before it is placed at currentIdx.
            connector.snappingScroll.screens = offerpacks.Count;
            connector.snappingScroll.refresh();
            connector.snappingScroll.onTargetChanged = onSelectionChange;
            connector.snappingScroll.jumpToTargetH(currentIdx);
            connector.snappingScroll.targetReached();

            // Prev and next listeners are only added when there are at least two packs.
            if (offerpacks.Count == 1)
            {
                connector.prevBtn.gameObject.SetActive(false);
                connector.nextBtn.gameObject.SetActive(false);
            }
            else
            {
                connector.prevBtn.onClick.AddListener(onClickPrev);
                connector.nextBtn.onClick.AddListener(onClickNext);
            }
            connector.buyBtn.onClick.AddListener(onBuyBtnClick);

            timer = new ViewTimer(connector.timer);
        }

        /// <summary>
        /// Tries to split the store's price string at ",", and if that split fails, at ".". The
        /// left part goes in costLeft, and the right part followed by the currency goes in
        /// costRight. For example, if "4,99" splits into "4" and "99" with currency "EUR", the two
        /// labels read "4" and "99 EUR".
        /// </summary>
        private void setCurrencyCost(string storeIdPlusTier)
        {
            connector.costRight.gameObject.SetActive(true);
            connector.costLeft.gameObject.SetActive(true);
            connector.cost.gameObject.SetActive(false);

            ItemPack item = GameContext.Get.goldpacksModel.findItemPack(storeIdPlusTier);
            string left, right;

            if (!Utils.splitInTwo(item.portalMoney, ",", out left, out right))
            {
                // The result of this fallback split isn't checked, so left and right hold whatever
                // splitInTwo leaves in them.
                Utils.splitInTwo(item.portalMoney, ".", out left, out right);
            }
            connector.costLeft.text = left;
            connector.costRight.text = right + " " + item.currency;
        }

        /// <summary>
        /// Negative remaining time is clamped to 0, so -5 shows 0. It returns at once when there
        /// are no packs.
        /// </summary>
        private void updateCounter()
        {
            if (offerpacks == null)
                return;
            int secondsLeft = offerpacks [currentIdx].getTimeLeft ();
            if (secondsLeft < 0)
                secondsLeft = 0;
            if (secondsLeft == recentSecondsLeft) //no changes
                return;

            recentSecondsLeft = secondsLeft;
            timer.seconds = secondsLeft;
        }

        /// <summary>
        /// The checks run in order (weapon, then real currency, then hard currency), so a pack that
        /// matches more than one gets the first matching kind.
        /// </summary>
        private ViewType getViewType(int offerpackIdx)
        {
            Offerpacks.Offerpack offerpack = offerpacks[offerpackIdx].model();
            if (offerpack.isWeapon()) {
                return WEAPON_VIEW;
            }
            if (offerpack.isRealCurrency()) {
                return GOLD_VIEW;
            }
            if (offerpack.isHardCurrency()) {
                return SILVER_VIEW;
            }
            return NORMAL_VIEW;
        }

        /// <summary>
        /// Only sends BUY_PACK with the selected pack's id to the callback. Any purchase happens in
        /// the callback's owner.
        /// </summary>
        private void onBuyBtnClick()
        {
            int offerpackId = offerpacks[currentIdx].offerpackId;
            onUserAction (new StateDisplayOfferpacks.UserAction (StateDisplayOfferpacks.UserAction.EAction.BUY_PACK, offerpackId));
        }

        /// <summary>
        /// onSelectionChange sets this visibility again on every selection, so it overrides any
        /// earlier call.
        /// </summary>
        public void setBuyBtnVisibility(bool isActive) {
            connector.buyBtn.gameObject.SetActive(isActive);
        }

        // ----- scrolling ----

        private void onClickPrev()
        {
            // Starts the scroll toward the neighbouring pack and updates the selection at once,
            // without waiting for the scroll to arrive. At the first pack it does nothing.
            if (currentIdx > 0) {
                connector.snappingScroll.goToTargetH (currentIdx-1);
                onSelectionChange (currentIdx - 1);
            }
        }
        private void onClickNext()
        {
            if (currentIdx < offerpacks.Count - 1) {
                connector.snappingScroll.goToTargetH (currentIdx+1);
                onSelectionChange (currentIdx + 1);
            }
        }

        /// <summary>
        /// The loop doesn't break, so if an id appears twice the last match wins. An unknown id
        /// changes nothing.
        /// </summary>
        public void goToOfferpack(int offerpackId) {
            for (int i = 0; i < offerpacks.Count; ++i) {
                if (offerpacks [i].offerpackId == offerpackId) {
                    connector.snappingScroll.goToTargetH (i);
                    onSelectionChange (i);
                }
            }
        }

        /// <summary>
        /// The old view's weapon is hidden before currentIdx changes and the new one's is shown
        /// after. fillPrice and setupBackground must run after the assignment because both read
        /// currentIdx.
        /// </summary>
        private void onSelectionChange(int idx)
        {
            views [currentIdx].setWeaponVisibility (false);
            currentIdx = idx;
            seenOfferpacks.Add(offerpacks[currentIdx].offerpackId);
            views [currentIdx].setWeaponVisibility (true);
            ViewType viewType = getViewType(idx);
            viewType.fillPrice();

            // titlebars
            for (int i = 0; i < connector.titlebars.Length; i++)
            {
                // Only the titlebar whose position equals the view kind's index is turned on.
                connector.titlebars[i].SetActive(viewType.index == i);
            }

            // titles
            OfferpackState offerpack = offerpacks[idx];
            Offerpacks.Offerpack storeInfo = offerpack.model();
            for (int i = 0; i < connector.titles.Length; i++) {
                // Every title label gets the same localized text, looked up under the key xmlId +
                // ".name".
                connector.titles[i].text = Common.GetText (storeInfo.xmlId + ".name");
            }
            // bonus
            connector.bonus.text = storeInfo.bonusPercent.ToString();

            setupBackground();

            // navigation buttons
            connector.prevBtn.gameObject.SetActive(idx > 0);
            // The buy button is shown only for packs in the ACTIVE or LAST_CHANCE state.
            connector.nextBtn.gameObject.SetActive(idx < offerpacks.Count-1);

            // buy btn
            connector.buyBtn.gameObject.SetActive(offerpack.state == EOfferpackState.ACTIVE || offerpack.state == EOfferpackState.LAST_CHANCE);

            // notifyPlayer
            if (offerpack.notifyPlayer)
                GameContext.Get.offerpacksManager.offerpackSeen (offerpack.offerpackId);
        }

        /// <summary>
        /// Called every frame. It refreshes the countdown for the selected pack and then each child
        /// view.
        /// </summary>
        public void update() {
            updateCounter ();
            if (views != null) {
                foreach (ViewOfferpack view in views)
                    view.update ();
            }
        }

        /// <summary>
        /// Besides freezing each child view, it hides every weapon display.
        /// </summary>
        public void freeze() {
            if (views == null)
                return;
            foreach (ViewOfferpack view in views)
            {
                view.freeze();
                view.setWeaponVisibility(false);
            }
        }

        private void setupBackground() {
            ViewType viewType = getViewType(currentIdx);
            if (viewType == WEAPON_VIEW) {
                ViewFallbackBackground.get.hideBackground();
            } else {
                ViewFallbackBackground.get.showBackground(false);
            }
        }

		/// <summary>
		/// Makes the view visible again, shows the weapon only on the selected child view, restores
		/// the background for its kind and places the scroll back at currentIdx.
		/// </summary>
		public void unfreeze()
        {
            visible = true;
            if (views == null)
                return;
            for (int i = 0; i < views.Count; ++i) {
                ViewOfferpack view = views[i];
                view.unfreeze();
                view.setWeaponVisibility(currentIdx == i);
            }
            setupBackground();

            connector.snappingScroll.jumpToTargetH(currentIdx);
        }

        /// <summary>
        /// Child views are disposed before the base view that parents them.
        /// </summary>
        public override void dispose()
        {
            if (views != null) {
                foreach (ViewOfferpack view in views)
                    view.dispose ();
            }
            base.dispose ();
        }

        /// <summary>
        /// A view kind: the child prefab, the titlebar index and the callback that fills the shared
        /// price widgets.
        /// </summary>
        private class ViewType {
            public string prefabPath;
            public int index;
            public Action fillPrice;

            public ViewType(int idx, string path, Action fillPrice) {
                index = idx;
                prefabPath = path;
                this.fillPrice = fillPrice;
            }
        }
    }
}
