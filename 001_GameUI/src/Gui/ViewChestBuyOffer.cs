/*
 * Drives one chest offer card in the shop: it builds reward tiles from the chest's per-color
 * counts, picks a title background from the region order, and shows either a gold buy button or an
 * open button. The choice depends on how many bought chests are still waiting to be opened.
 * Setting shopItem and setting numAwaitingChests both re-run refreshButtons, and no button appears
 * until a chest has been set. Button clicks become UserAction objects that carry this view as
 * caller and go to the owner's onUserAction delegate.
 */
using Items;
using UnityEngine;
using UnityEngine.UI;
using Model;
using Locations;

namespace Gui {
    public class ViewChestBuyOffer : ViewBase<ViewConnectorChestBuyOffer> {

        private ViewChestReward[] cards;
        private ShopItem m_shopItem;
        private Chest m_chest;
        /// <summary>
        /// Count of purchased but unopened chests of this kind; any value above zero swaps the buy
        /// buttons for the open button.
        /// </summary>
        private int m_numAwaitingChests = 0;

        public OnUserAction onUserAction;
        public delegate void OnUserAction(UserAction action);

        public ViewChestBuyOffer(ViewConnectorChestBuyOffer vc, OnUserAction onUserAction, Locations.Region region) : base(vc)
        {
            this.onUserAction = onUserAction;
            // One ViewChestReward wrapper is built per connector card slot, in the same index
            // order, so cards[i] always drives connector.cards[i].
            cards = new ViewChestReward[connector.cards.Length];
            for (int i = 0; i < cards.Length; i++)
            {
                cards[i] = new ViewChestReward(connector.cards[i].injectedInstance.GetComponent<ViewConnectorChestReward>());
            }
            
            connector.goldButton.onClick.AddListener(onGoldButtonClick);
            connector.silverButton.onClick.AddListener(onSilverButtonClick);
            connector.buttonOpen.onClick.AddListener(onClickButtonOpen);

            if (region != null)
            {
                // Region order is 1-based. Order 2 selects titleBlends[1], and an order with no
                // matching entry keeps the default title sprite.
                for (int i = 0; i < connector.titleBlends.Length; i++)
                {
                    if (region.order == i + 1)
                    {
                        connector.titleBg.sprite = connector.titleBlends[i];
                        break;
                    }
                }
            }
        }

        public ShopItem shopItem {
            set {
                m_shopItem = value;
                // The shop item must wrap a Chest, because the title and counts below read from
                // the cast result.
                m_chest = m_shopItem.Item as Chest;         
                connector.title.text = m_chest.Name;
                // Only colors with a nonzero count take a card, packed from index 0. For example,
                // green=2 and gold=1 with the rest zero fill two cards, and the loop further down
                // hides the remaining slots.
                System.Collections.Generic.Dictionary<ViewChestReward.Color, uint> cols = new System.Collections.Generic.Dictionary<ViewChestReward.Color, uint>();
                cols.Add(ViewChestReward.Color.RANDOM, m_chest.random);
                cols.Add(ViewChestReward.Color.GREEN, m_chest.green);
                cols.Add(ViewChestReward.Color.BLUE, m_chest.blue);
                cols.Add(ViewChestReward.Color.GOLD, m_chest.gold);
                cols.Add(ViewChestReward.Color.PURPLE, m_chest.purple);
                int index = 0;
                foreach (var col in cols) {
                    if (col.Value > 0)
                    {
                        cards[index].setColorAndAmount(col.Key, col.Value);
                        connector.cards[index].gameObject.SetActive(true);
                        index++;
                        // Once every slot is used, the remaining colors are dropped instead of
                        // overflowing the array.
                        if (index >= connector.cards.Length) break;
                    }
                }

                // Hides every slot left over after the packing above.
                for (; index < cards.Length; index++) {
                    connector.cards[index].gameObject.SetActive(false);
                }

                // The main icon is loaded by giving the chest's icon path to the
                // SpriteFromBundleLoader on the icon object.
                SpriteFromBundleLoader connIcon = connector.icon.GetComponent<SpriteFromBundleLoader>();
                connIcon.path = m_chest.getPathToMainIcon();
                refreshButtons();
            }
        }

        public int numAwaitingChests {
            get { return m_numAwaitingChests; }
            set { m_numAwaitingChests = value; refreshButtons(); }
        }

        /// <summary>
        /// When chests are waiting, shows the open button with the waiting count. Otherwise the
        /// gold button appears only when a gold price exists and is above zero, and its text shows
        /// whenever a gold price exists. The silver button is hidden in every branch here.
        /// </summary>
        void refreshButtons()
        {
            if (m_chest != null)
            {   
                if (numAwaitingChests > 0)
                {
                    connector.goldButton.gameObject.SetActive(false);
                    connector.silverButton.gameObject.SetActive(false);
                    
                    connector.buttonOpen.gameObject.SetActive(true);
                    connector.textChestsAmount.text = numAwaitingChests.ToString();
                }
                else 
                {                    
                    connector.buttonOpen.gameObject.SetActive(false);
                    
                    ShopItem shopItem = m_shopItem;
                    if (shopItem.Price(SpecialType.GOLD) != null)
                    {
                        int chestPrice = shopItem.Price(SpecialType.GOLD).Amount;
                        connector.goldButtonAmount.text = chestPrice.ToString();
                        connector.goldButton.gameObject.SetActive(chestPrice > 0);
                        connector.goldButtonText.gameObject.SetActive(true);
                    }
                    else {
                        connector.goldButton.gameObject.SetActive(false);
                        connector.goldButtonText.gameObject.SetActive(false);
                    }

                    connector.silverButton.gameObject.SetActive(false);
                }
            }
            else
            {
                connector.goldButton.gameObject.SetActive(false);
                connector.silverButton.gameObject.SetActive(false);
                connector.buttonOpen.gameObject.SetActive(false);
            }          
        }

        /// <summary>
        /// Toggles the Button components' enabled flag rather than the objects' active state, so
        /// visibility set by refreshButtons is unchanged.
        /// </summary>
        public void enableBuyButtons()
        {
            connector.silverButton.enabled = true;
            connector.goldButton.enabled = true;
        }

        public void disableBuyButtons()
        {
            connector.silverButton.enabled = false;
            connector.goldButton.enabled = false;
        }

        public Animator animator {
            get {
                return connector.animator;
            }
        }

        /// <summary>
        /// Forwards the burn effect to every reward card.
        /// </summary>
        public void burn() {
            foreach(var card in cards) {
                card.burn();
            }
        }
        
        /// <summary>
        /// Payload for onUserAction. The caller field lets the popup reach this offer's animator
        /// after a click.
        /// </summary>
        public class UserAction {
            public EAction action;
            public ShopItem item;
            public Items.Item currency;
            public ViewChestBuyOffer caller;

            public enum EAction {
                BUY,
                OPEN,
                BUY_LICENCE
            }
        }

        /// <summary>
        /// Requests a purchase of this chest paid in gold.
        /// </summary>
        void onGoldButtonClick()
        {
            if (onUserAction != null) {
                onUserAction(new UserAction()
                {
                    action = UserAction.EAction.BUY,
                    item = m_shopItem,
                    currency = Item.Special[SpecialType.GOLD],
                    caller = this
                });
            }
        }

        /// <summary>
        /// Same as the gold click but names silver as the currency.
        /// </summary>
        void onSilverButtonClick()
        {
            if (onUserAction != null) {
                onUserAction(new UserAction()
                {
                    action = UserAction.EAction.BUY,
                    item = m_shopItem,
                    currency = Item.Special[SpecialType.SILVER],
                    caller = this
                });
            }
        }

        /// <summary>
        /// OPEN carries no currency, because it opens an already bought chest instead of buying
        /// one.
        /// </summary>
        void onClickButtonOpen()
        {            
            if (onUserAction != null) {
                onUserAction(new UserAction()
                             {
                                 action = UserAction.EAction.OPEN,
                                 item = m_shopItem,
                                 currency = null,
                                 caller = this
                             });
            }
        }

        void onClickLockedRegion()
        {
            if (onUserAction != null) {
                onUserAction(new UserAction()
                             {
                                 action = UserAction.EAction.BUY_LICENCE,
                             });
            }
        }
    }
}
