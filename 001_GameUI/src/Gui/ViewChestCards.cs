/*
 * Plays the chest prize reveal in batches of up to three cards. Each batch starts when the first
 * card's animator enters "hidden", the Continue button appears after "cardpopupleft" finishes, and
 * pressing it triggers "hideCard" on all cards, which loops back to the next batch. The
 * constructor records how many of each perk or weapon part the player already owns. Each revealed
 * card updates that count to decide whether to show duplicate compensation. After the last prize,
 * the next "hidden" start calls OnFinished. Animation callbacks are registered the first time the
 * view becomes visible.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Items;

namespace Gui {
    public class ViewChestCards : ViewBase<ViewConnectorChestCards> {

        public delegate void OnFinished();
        private OnFinished cb;
        private ViewChestCard[] cards;
        private List<ItemRef> prizes;
        /// <summary>
        /// Index of the next prize to reveal; each card shown advances it by one.
        /// </summary>
        private int prizesIdx = 0;
        /// <summary>
        /// Running count per perk or weapon part, starting from what is already owned; other item
        /// kinds are never entered.
        /// </summary>
        private Dictionary<Item,int> currentPrizeCount;
        private bool m_callbacksInitialized = false;

        public ViewChestCards(List<ItemRef> prizes, OnFinished cb) :
            base("GUI/Chests/Cards/Main", GuiUtils.SortLayer.MAIN, null) 
        {     
            this.cb = cb;

            cards = new ViewChestCard[connector.cards.Length];
            currentPrizeCount = new Dictionary<Item, int>();
            for (int i = 0; i < connector.cards.Length; i++) {                
                // Each slot starts with its perk, weapon-part and item displays hidden until a
                // prize is assigned to it.
                cards[i] = new ViewChestCard(connector.cards[i].injectedInstance);
                cards[i].perkSlot.gameObject.SetActive(false);
                cards[i].weaponPartSlot.gameObject.SetActive(false);
                cards[i].itemSlot.SetActive(false);
            }

            this.prizes = prizes;
            foreach (ItemRef pir in prizes) {
                Item item = pir.Item;
                if (item is Perk) {
                    Perk p = item as Perk;
                    // Only the first occurrence is seeded, so repeated copies of one perk in a
                    // chest keep adding to the same owned-based count.
                    if (!currentPrizeCount.ContainsKey(item)) currentPrizeCount[item] = p.countOwned();
                }else if(item is WeaponPart) {
                    WeaponPart wp = item as WeaponPart;
                    if (!currentPrizeCount.ContainsKey(item)) { 
                        // A part counts as owned if it or its whole weapon is owned, so the value
                        // is only ever 0 or 1.
                        bool owned = wp.owned || wp.weapon.owned;
                        currentPrizeCount[item] = owned ? 1 : 0;
                    }
                }
            }
            
            connector.continueBtn.onClick.AddListener(onContinue);
            connector.continueBtn.gameObject.SetActive(false);
        }

        void createAnimationCallbacks()
        {
            // Guards against registering the callbacks again each time the view is shown.
            if(!m_callbacksInitialized)
            {
                m_callbacksInitialized = true;
                // All four callbacks hang on card 0's animator, so that card's states pace the
                // whole batch.
                AnimationsHelper.addAnimationCallback(cards[0].animator, 
                                                      new EnhancedAnimationController.AnimationCallback("hidden", 
                                                                                                       EnhancedAnimationController.AnimationPoint.START, 
                                                                                                       onHiddenStart));

                AnimationsHelper.addAnimationCallback(cards[0].animator, 
                                                      new EnhancedAnimationController.AnimationCallback("cardpopupleft", 
                                                                                                       EnhancedAnimationController.AnimationPoint.FINISH, 
                                                                                                       onPopupEnd));

                AnimationsHelper.addAnimationCallback(cards[0].animator, 
                                                      new EnhancedAnimationController.AnimationCallback("idle", 
                                                                                                       EnhancedAnimationController.AnimationPoint.START, 
                                                                                                       showBGs));

                AnimationsHelper.addAnimationCallback(cards[0].animator, 
                                                      new EnhancedAnimationController.AnimationCallback("idle", 
                                                                                                       EnhancedAnimationController.AnimationPoint.FINISH, 
                                                                                                       hideBGs));
            }
        }

        void onContinue()
        {
            // The button is hidden at once so it cannot be pressed again while the cards are
            // hiding.
            connector.continueBtn.gameObject.SetActive(false);     
            foreach(ViewChestCard card in cards)
			{
				card.animator.SetTrigger("hideCard");
			}
        }

        void onHiddenStart()
        {
            if(prizesIdx >= prizes.Count)
            {
                cb();
                return;
            }
            
            // With 7 prizes the batches are 3, 3 and 1; the last batch activates only slot 0 with
            // "showCardLeft".
            int animCount = Math.Min(3, prizes.Count - prizesIdx);
            for(int i=0; i<animCount; i++)
            { 
                connector.cards[i].gameObject.SetActive(true); 
                switch(i) 
                {
                    case 0:
                        cards[i].animator.SetTrigger("showCardLeft");   
                        break;
                    case 1:
                        cards[i].animator.SetTrigger("showCard");   
                        break;
                    case 2:
                        cards[i].animator.SetTrigger("showCardRight");   
                        break;
                }
                Item currentItem = prizes[prizesIdx].Item;
                ConnectorPerkSlot ps = cards[i].perkSlot;
                ConnectorWeaponPart ws = cards[i].weaponPartSlot;
                GameObject item = cards[i].itemSlot;

                if (currentItem is Perk) {
                    ps.gameObject.SetActive(true);
                    ws.gameObject.SetActive(false);
                    item.SetActive(false);
                    Perk p = currentItem as Perk;
                    int lastUpgrade = PerksManager.numPerksToLastUpgrade(p);
                    int currentAmount = System.Convert.ToInt32(p.countOwned());
                    // The displayed amount is capped at lastUpgrade+1.
                    currentAmount = Math.Min(currentAmount, lastUpgrade+1);
                    ps.fill(p, currentAmount, true);
                    currentPrizeCount[currentItem] = currentPrizeCount[currentItem] + 1;
                    // Compensation is shown once the running count exceeds lastUpgrade+1. With
                    // lastUpgrade=2 and 3 owned, the count becomes 4 and compensation shows; with
                    // 1 owned it becomes 2 and none shows.
                    if ((lastUpgrade+1) < currentPrizeCount[currentItem])
                    { // compensation needed
                        cards[i].duplicate = p.getCompensation();
                    } else {
                        cards[i].duplicate = null;
                    }
                    
                    switch(p.getColor())
                    {
                        case EPerkColor.blue:                          
                            cards[i].bgColor = ViewChestCard.BackgroundColor.BLUE;
                            break;
                        case EPerkColor.green:
                            cards[i].bgColor = ViewChestCard.BackgroundColor.GREEN;
                            break;
                        case EPerkColor.gold:
                            cards[i].bgColor = ViewChestCard.BackgroundColor.GOLD;
                            break;
                    }

                } else if (currentItem is WeaponPart) {
                    ps.gameObject.SetActive(false);
                    ws.gameObject.SetActive(true);
                    item.SetActive(false);                
                     
                    WeaponPart wp = currentItem as WeaponPart;                    
                    ws.fill(wp, null, true);
                    // A count of 1 means the part is already owned, so gold compensation from the
                    // region settings is shown. Otherwise the part is marked owned, so a second
                    // copy in this chest gets compensation.
                    if (currentPrizeCount[currentItem] == 1) {
                        ItemRef comp = new ItemRef(Item.Special[Model.SpecialType.GOLD], wp.weapon.region.regionSettings.getInt("weaponPartDuplicateCompensation"));
                        cards[i].duplicate = comp;
                    } else {
                        currentPrizeCount[currentItem] = 1;
                        cards[i].duplicate = null; 
                    }

                    cards[i].bgColor = ViewChestCard.BackgroundColor.PURPLE;
                } else {
                    ps.gameObject.SetActive(false);
                    ws.gameObject.SetActive(false);
                    item.SetActive(true);
                    // Any other prize uses the generic item slot with its amount and a white
                    // background.
                    cards[i].item = prizes[prizesIdx];
                    cards[i].duplicate = null; 
                    cards[i].bgColor = ViewChestCard.BackgroundColor.WHITE;
                }
                
                // Advances per card, so the next batch continues where this one stopped.
                prizesIdx++;
            }            
        }

        void onPopupEnd()
        {
            connector.continueBtn.gameObject.SetActive(true);
        }

        void showBGs()
        {
            foreach(ViewChestCard card in cards)
            {
                card.showBG();
            }
        }

        void hideBGs()
        {
            foreach(ViewChestCard card in cards)
            {
                card.hideBG();
            }
        }

        public override bool visible
        {
            // Only the setter is overridden. The first time the view is set visible,
            // createAnimationCallbacks registers its callbacks.
            set
            {
                base.visible = value;

                if (visible)
                {
                    createAnimationCallbacks();
                }
            }
        }
    }
}
