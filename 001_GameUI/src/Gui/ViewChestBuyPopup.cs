/*
 * Runs the chest shop popup. A region tab panel selects the current region, and the popup then
 * rebuilds one ViewChestBuyOffer for each shop chest whose regionId matches that region; chests
 * with a null regionId belong to the null-region tab. Offer clicks are turned into the popup's own
 * UserAction and forwarded, then the offer's buy animation is triggered, and reaching its
 * "BurnFinish" state reports ANIM_FINISHED. Selecting a locked region raises BUY_LICENCE instead
 * of rebuilding. changeCurrentRegion reuses the list last passed to refreshItems, so that list has
 * to be supplied for a region change to produce offers.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Model;
using System.Linq;
using Locations;
using Items;


namespace Gui {
    public class ViewChestBuyPopup : ViewBase<ViewConnectorChestBuyPopup> {

        private const string BURN_ANIMATION_END = "BurnFinish";
        private const string BUY_ANIMATION_TRIGGER = "Buy";
        /// <summary>
        /// Offer GameObjects instantiated by the last refreshItems; they are destroyed at the start
        /// of the next one.
        /// </summary>
        private List<GameObject> m_uiOffers = new List<GameObject>();

        private ViewChestBuyOffer[] offers;
        private ViewChestPanelRegions m_panelRegions;

        private Locations.Region m_currentRegion = null;
        public OnUserAction onUserAction;
        public delegate void OnUserAction(UserAction action);

        /// <summary>
        /// Kept so a region switch can rebuild offers without the caller passing the list again.
        /// </summary>
        private List<ChestInfo> m_lastShopItems;

        /// <summary>
        /// Region selected before the current one, used by refreshRegions to fall back when the
        /// current region turns out to be locked.
        /// </summary>
        private Locations.Region m_prevRegion = null;

        /// <summary>
        /// When set, init opens this region's tab instead of deriving one from the mailbox.
        /// </summary>
        public Locations.Region forceRegion = null;
        public class UserAction {
            public enum EAction
            {
                BUY,
                OPEN, 
                ANIM_FINISHED,
                BUY_LICENCE
            }
            public EAction action;
            public Locations.Region region;
            public ShopItem item;
            public Items.Item currency;
        }

        public ViewChestBuyPopup(OnUserAction onUserAction, Locations.Region region = null) : 
            base("GUI/Chests/BuyPopup", GuiUtils.SortLayer.MAIN, null)
        {
            this.onUserAction = onUserAction;
            forceRegion = region;
            m_panelRegions = new ViewChestPanelRegions(changeCurrentRegion);
        }

        /// <summary>
        /// Opens the starting tab. The panel is expected to report the selection back through
        /// changeCurrentRegion, the callback given to it in the constructor.
        /// </summary>
        public void init()
        {
            int tabIndex = GetTabIndexToOpen();
            m_panelRegions.changeRegion(tabIndex);
        }

        public class ChestInfo {
            public ShopItem item;
            public int numAwaitingChests;
        }

        public void refreshItems(List<ChestInfo> shopItems)
        {
            m_lastShopItems = shopItems;

            // Destroys the offers from the previous build so offers never pile up in the layout.
            for(int i=0; i<m_uiOffers.Count; i++)
            {
                if(m_uiOffers[i] != null)
                {
                    GameObject.Destroy(m_uiOffers[i]);
                    m_uiOffers[i] = null;
                }   
            }
            
            m_uiOffers.Clear();

            // Keeps only chests for the current region; a null region keeps only chests without a
            // region id.
            List<ChestInfo> chestsToShow = shopItems.Where(x => isChestForRegion(x, m_currentRegion)).ToList();          
            offers = new ViewChestBuyOffer[chestsToShow.Count];

            for(int i=0; i<chestsToShow.Count; i++)
            {
                m_uiOffers.Add(GameContext.Get.guiPrefabsManager.instantiateGuiFromResources(
                                "Base/GUI/Chests/BuyOffer", 
                                connector.hLayoutOffers.transform, 
                                GuiUtils.SortLayer.MAIN));

                offers[i] = new ViewChestBuyOffer(m_uiOffers[i].GetComponent<ViewConnectorChestBuyOffer>(), 
                    onOfferUserAction, m_currentRegion);

                if(chestsToShow.Count > i) 
                {
                    offers[i].shopItem = chestsToShow[i].item;
                    offers[i].numAwaitingChests = chestsToShow[i].numAwaitingChests;
                    offers[i].visible = true;
                }
                else 
                {
                    offers[i].visible = false;
                }
            }

            if(m_panelRegions != null)
            {
                m_panelRegions.refreshChestsToOpen();
            }
        }


        public void onOfferUserAction(ViewChestBuyOffer.UserAction action) {
            if (onUserAction != null) {
                if (action.action == ViewChestBuyOffer.UserAction.EAction.BUY) {                    
                    onUserAction(new UserAction() {
                        action = UserAction.EAction.BUY,
                        item = action.item,
                        currency = action.currency
                    });
                }
                else if (action.action == ViewChestBuyOffer.UserAction.EAction.OPEN) {                    
                    onUserAction(new UserAction() {
                        action = UserAction.EAction.OPEN,
                        item = action.item                      
                    });
                }
            }

            // The callback fires when the "BurnFinish" state starts. It is added, and the buy
            // trigger set, for every offer action, whether or not a listener exists.
            AnimationsHelper.addAnimationStartCallback(action.caller.animator, BURN_ANIMATION_END, allAnimationsFinished);
            action.caller.animator.SetTrigger(BUY_ANIMATION_TRIGGER);
        }

        void allAnimationsFinished()
        {            
            if (onUserAction != null) {
                onUserAction(new UserAction() {
                    action = UserAction.EAction.ANIM_FINISHED,
                });
            }
        }

        public void buyLicence(Locations.Region region)
        {            
            if (onUserAction != null) {
                onUserAction(new UserAction(){ 
                                 action = UserAction.EAction.BUY_LICENCE, 
                                 region = region
                             });
            }
        }

        /// <summary>
        /// Depends on refreshItems having run, because offers is only assigned there.
        /// </summary>
        public void enableBuyButtons()
        {
            foreach(var offer in offers)
            {
                offer.enableBuyButtons();
            }
        }

        public void disableBuyButtons()
        {
            foreach(var offer in offers)
            {
                offer.disableBuyButtons();
            }
        }

        public void changeCurrentRegion(Locations.Region region)
        {                   
            // Moves the old current region into m_prevRegion unless the two are already equal.
            // Starting with both null and selecting R1 leaves prev null; then selecting R2 makes
            // prev R1.
            m_prevRegion = m_prevRegion != m_currentRegion ? m_currentRegion : m_prevRegion;
            m_currentRegion = region;
            
            // A locked region builds no offers; it only asks the listener to buy a licence.
            if(m_currentRegion != null && m_currentRegion.isLocked())
			{
				buyLicence(m_currentRegion);			
			}
            else
            {
                refreshItems(m_lastShopItems);
            }
            // The flag passed with the event is true when the null-region tab was chosen.
            GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_ChangeLicenceRegion(region, region == null));
        }

        /// <summary>
        /// Re-selects a tab by index (region order minus 1, or -1 for no region). A locked current
        /// region falls back to the previous region when that one is unlocked, or to -1 otherwise.
        /// </summary>
        public void refreshRegions()
        {   
            if (m_currentRegion != null)
            {
                if (m_currentRegion.isLocked())
                {               
                    m_panelRegions.changeRegion(m_prevRegion == null || m_prevRegion.isLocked() ? -1 : m_prevRegion.order - 1);                    
                }
                else
                {               
                    m_panelRegions.changeRegion(m_currentRegion.order - 1);
                }             
            }
            else
            {               
                // Here m_currentRegion is null, so the index is always -1.
                m_panelRegions.changeRegion(m_currentRegion == null ? -1 : m_currentRegion.order - 1);
            }
        }


        /// <summary>
        /// Also disposes the region panel, which the base class does not know about.
        /// </summary>
        public override void dispose() {
            base.dispose();
            if(m_panelRegions != null)
            {
                m_panelRegions.dispose();
            }
        }

        /// <summary>
        /// Showing or hiding the popup applies the same state to the region panel.
        /// </summary>
        public override bool visible {
            get {
                return base.visible;
            }
            set {
                base.visible = value;
                if(m_panelRegions != null)
                {
                    m_panelRegions.visible = value;
                }  
            }
        }

        /// <summary>
        /// forceRegion wins. Otherwise, any chest-opened message without a region gives -1, and
        /// failing that the first region in Region.Dictionary enumeration matching any message is
        /// opened. If nothing matches, the result is -1.
        /// </summary>
        private int GetTabIndexToOpen()
        {
            if(forceRegion != null)
            {
                return forceRegion.order - 1;
            }
            
            List<Locations.Region> regions = Locations.Region.Dictionary.Values.ToList();
            List<Mailbox.PlayerMailbox.MessageReceivedChestOpened> chestMessages = GameContext.Get.mailbox.getMessagesOfType<Mailbox.PlayerMailbox.MessageReceivedChestOpened>();
            
            foreach(Mailbox.PlayerMailbox.MessageReceivedChestOpened chestMessage in chestMessages)
            {
                if(chestMessage.chest.regionId == null)
                {
                    return -1;
                }
            }

            foreach(Locations.Region region in regions)
            {
                foreach(Mailbox.PlayerMailbox.MessageReceivedChestOpened chestMessage in chestMessages)
                {
                    if(chestMessage.chest.regionId == region.Xmlid)
                    {
                        return region.order - 1;
                    }                  
                }
            }

            return -1;
        }

        /// <summary>
        /// A null region matches only chests whose regionId is null; otherwise the ids must match
        /// the region's Xmlid.
        /// </summary>
        private bool isChestForRegion(ChestInfo ci, Locations.Region region)
        {
            Chest chest = ci.item.Item as Chest;
            if(region == null) {
                return chest.regionId == null;
            } else {
                return chest.regionId == region.Xmlid;
            }
        }

    }
}
