/*
 * A window that shows a starter pack offer: header texts, the price with an optional discount,
 * three item icons (first item, gold, silver) and a countdown. Assigning starterPack only sets a
 * dirty flag. commitProperties then runs setupTexts, setupPrices, setupItems and setupClock in
 * that order and clears the flag. An enter-frame listener refreshes the countdown on every frame
 * and hides the window once the starter pack manager has no packs. A click on the buy button is
 * forwarded to the constructor's callback as a BUY_STARTER_PACK UserEvent.
 */
using UnityEngine;
using System;

using UGUI;
using Model;

namespace StarterPacks
{
    // Okno s displayem nabidky pro novacky (obsahuje weapon, gold a silver icony)
    public class UGUI_ViewStarterPackDisplay : GameUI.UGUI_StarterPackDisplayWindow
    {
        /// <summary>
        /// The callback may be null. onPurchaseWeaponGold checks for it before calling.
        /// </summary>
        public UGUI_ViewStarterPackDisplay(OnUserEvent callbackOnUserEvent)
        {
            m_callbackOnUserEvent = callbackOnUserEvent;
        }
        
        //
        // Events
        //
        
        #region USER EVENTS
        
        public delegate void OnUserEvent(UserEvent ev);
        
        public class UserEvent
        {
            public enum EType
            {
                BUY_STARTER_PACK,
            }
            
            public EType type;
        }
        #endregion
        
        /// <summary>
        /// The setter uses !=, so assigning the value already held leaves the dirty flag unchanged
        /// and the view is not rebuilt.
        /// </summary>
        public StarterPack starterPack
        {
            get
            {
                return m_starterPack;
            }
            
            set
            {
                if (m_starterPack != value)
                {
                    m_starterPack = value;
                    m_starterPackDirty = true;
                }
            }
        }
        
        #region UGUI
        
        public override void createChildren()
        {
            base.createChildren();

            // The enter-frame handler drives the countdown and the auto-hide. Both depend on
            // starterPack and on the manager, not on the dirty flag.
            addEventListener(UGUI_Event.EType.eEnterFrame, onUpdate);

			// show tooltips
			m_items_display.m_weapon_icon.show_tooltip = true;
			// All three tooltips are centred horizontally and placed at the top. The weapon icon's
			// tooltip gets a vertical offset of 60 and the gold and silver tooltips get 0.
			m_items_display.m_weapon_icon.tooltip_positioning = new UGUI.UGUI_Component.TooltipPositioning(){ rule_h = UGUI_Component.EPositioning.eCenter, offset_h = 0f, rule_v = UGUI_Component.EPositioning.eTop, offset_v = 60f };
			m_items_display.m_gold_icon.show_tooltip = true;
			m_items_display.m_gold_icon.tooltip_positioning = new UGUI.UGUI_Component.TooltipPositioning(){ rule_h = UGUI_Component.EPositioning.eCenter, offset_h = 0f, rule_v = UGUI_Component.EPositioning.eTop, offset_v = 0f };
			m_items_display.m_silver_icon.show_tooltip = true;
			m_items_display.m_silver_icon.tooltip_positioning = new UGUI.UGUI_Component.TooltipPositioning(){ rule_h = UGUI_Component.EPositioning.eCenter, offset_h = 0f, rule_v = UGUI_Component.EPositioning.eTop, offset_v = 0f };

            m_buy_btn.addEventListener(UGUI_Event.EType.eClick, onPurchaseWeaponGold);
        }
        
        public override void commitProperties()
        {
            base.commitProperties();

            // The rebuild runs only after starterPack changed. setupClock is passed the current
            // remaining time so the timer is filled at once instead of on the next frame.
            if (m_starterPackDirty)
            {
                setupTexts();
                setupPrices();
                setupItems();
                setupClock(timeLeft());
                
                m_starterPackDirty = false;
            }
        }
        
        #endregion
        
        // starter pack
        private OnUserEvent 	m_callbackOnUserEvent;
        private StarterPack        		m_starterPack;
        private bool               		m_starterPackDirty;
        
        // recent seconds left
        private int m_recentSecondsLeft = -1;
        
        /// <summary>
        /// Header texts are looked up by the item pack id.
        /// </summary>
        private void setupTexts()
        {
            if( starterPack == null )
                return;
            
			// The localisation keys are built from the pack id: for example, id "x" reads "x.name"
			// and "x.desc".
			m_heder_label.text 			= Model.Common.GetText(starterPack.itemPackId + ".name");
			m_heder2_label.text			= Model.Common.GetText(starterPack.itemPackId + ".desc");
        }
        /// <summary>
        /// Reads the price of the item pack and fills the price and discount displays.
        /// </summary>
        private void setupPrices() {
            if( starterPack == null )
                return;
            // The price and discount come from the gold pack model's entry that has the same item
            // pack id.
            var item = GoldPacks.GoldPacksModel.Get.findItemPack(starterPack.itemPackId);

			// The price is portalMoney and currency joined by one space, and both banknote icons
			// are hidden.
			string price = item.portalMoney + " " + item.currency;
			m_buy_btn.m_price_label.text = price;
			m_buy_btn.m_banknotes_icon.visible = false;
			
			m_banknotes_icon.visible = false;
			
            // With no discount, the promo badge and every original-price element are hidden.
            // Otherwise they are shown and filled in.
            if( item.percentOff == 0 ) {
				m_promo_badge.visible      = false;
				m_value_number_label.visible = false;
				m_value_exprice_box.visible = false;
				m_value_text_label.visible = false;
           	}
            else {
				m_promo_badge.visible      = true;
                
				// get original price from actual price and discount
				var originalPrice = (Convert.ToSingle(item.portalMoney) * 100) / (100 - item.percentOff);
				// display discount
				var formatedOriginalPrice = originalPrice + " " + item.currency;
				
				// The "{value}" placeholder in the discount text gets percentOff formatted with no
				// decimals.
				m_promo_badge.m_number_label.text = Model.Common.GetText( "starter.pack.window.discount.percentage" )
					.Replace( "{value}", item.percentOff.ToString( "0" ) );
				
			    m_value_number_label.text = formatedOriginalPrice;
				m_value_number_label.visible = true;
				m_value_text_label.visible = true;
				m_value_exprice_box.visible = true;
           }
            
            // When the badge has no text label content, the number label is centred in the badge
            // with a vertical offset of 2.
            if (m_promo_badge.m_text_label.text == string.Empty)
            {
                m_promo_badge.addRule(m_promo_badge.m_number_label, new UGUI.UGUI_RelativeLayout.RuleDescription(){ h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 2f });
            }
        }
        /// <summary>
        /// Buy button callback. Resends the click as a user event.
        /// </summary>
        /// <param name="ev">Ev.</param>
        private void onPurchaseWeaponGold(UGUI_Event ev)
        {
            // Stopping propagation keeps the click from reaching parent components.
            ev.stop_propagation = true;

            if (m_callbackOnUserEvent != null)
            {
                m_callbackOnUserEvent(new UserEvent() { type= UserEvent.EType.BUY_STARTER_PACK });
            }
        }
        /// <summary>
        /// Fills the item icons. The first item is shown as a weapon when it is one, otherwise by its icon and name.
        /// The gold and silver icons get their amounts and tooltips created from the items.
        /// </summary>
        private void setupItems()
        {
            if (starterPack == null)
                return;
            // Package must hold at least three entries: index 0 is the main item, 1 the gold and 2
            // the silver. Fewer entries make the indexing throw.
            if ((starterPack.item.Package[0].Item is Items.Weapon))
            {
                // A weapon uses the HUGE weapon icon. Any other item sets the huge slot icon path
                // and uses the item name as its tooltip text.
                m_items_display.m_weapon_icon.setWeapon(starterPack.item.Package[0].Item as Items.Weapon, GameUI.UGUI_DelayedWeaponIcon.IconSize.HUGE);
            }
            else
            {
                m_items_display.m_weapon_icon.path = starterPack.item.Package[0].Item.getPathToIconSlotHuge();
                m_items_display.m_weapon_icon.tooltip_text = starterPack.item.Package[0].Item.Name;
            }
           
            m_items_display.m_gold_icon.path = starterPack.item.Package[1].Item.getPathToIconSlot();
            m_items_display.m_gold_amount_label.text = starterPack.item.Package[1].Amount.ToString();

			// The lambda reads starterPack when the tooltip is created and not when it is
			// assigned, so it always shows the item of the current pack.
			m_items_display.m_gold_icon.callback_on_create_tooltip= (positioning) => {
                return onCreateItemTooltip(positioning, starterPack.item.Package[1].Item);
			};

            m_items_display.m_silver_icon.path = starterPack.item.Package[2].Item.getPathToIconSlot();
            m_items_display.m_silver_amount_label.text = starterPack.item.Package[2].Amount.ToString();
			
			
			m_items_display.m_silver_icon.callback_on_create_tooltip= (positioning) => {
                return onCreateItemTooltip(positioning, starterPack.item.Package[2].Item);
			};
        }
        /// <summary>
        /// Creates the item tooltip.
        /// </summary>
        /// <returns>The item tooltip.</returns>
        /// <param name="positioning">Positioning.</param>
        /// <param name="item">Item.</param>
        private UGUI.UGUI_ToolTip onCreateItemTooltip(UGUI.UGUI_Component.TooltipPositioning positioning, Items.Item item)
        {
            // The tooltip shows the item's name on top and its description below, positioned
            // according to the owner icon.
            return new GameUI.UGUI_ViewTooltipItem() { topText = item.Name, bottomText = item.Description, tooltip_owner_positioning = positioning };
        }
        /// <summary>
        /// Updates the clock. Hides the view if there are no starter packs.
        /// </summary>
        /// <param name="ev">Ev.</param>
        private void onUpdate(UGUI_Event ev)
        {
            // This runs every frame, but setupClock returns early while the whole-second value is
            // unchanged, so the labels change about once per second.
            setupClock(timeLeft());

            if (visible)
            {
                // Nothing in this class makes the window visible again after this hides it.
                if (GameContext.Get.starterPacksManager.starterPacks.Count == 0)
                    visible = false;
            }
        }
        /// <summary>
        /// Remaining seconds.
        /// </summary>
        /// <returns>The left.</returns>
        private int timeLeft()
        {
            // With no pack the result is 0, so the clock shows zero time.
            if( starterPack != null) 
                return starterPack.getTimeLeft(BasicTypes.TimeStamp.getNowUTS() );
            return 0;
        }
        //
        // Clock
        //
        private void setupClock(int secondsLeft)
        {
            // Times that have already passed show as zero instead of negative numbers.
            if (secondsLeft < 0)
                secondsLeft = 0;
            
            if (m_recentSecondsLeft == secondsLeft)
                return;
            
            m_recentSecondsLeft = secondsLeft;
            
            var ts = TimeSpan.FromSeconds(secondsLeft);
            // With a day or more the labels show days, hours and minutes; otherwise they show
            // hours, minutes and seconds. Example: 93784 s gives 1 day, 2 hours, "03" minutes, and
            // 3725 s gives 1 hour, "02" minutes, "05" seconds.
            if (ts.Days > 0)
            {
				m_timer.m_timer_first_number_label.text = ts.Days.ToString();
				m_timer.m_timer_first_unit_label.text = Model.Common.GetText("time.days");
                
				m_timer.m_timer_second_number_label.text = ts.Hours.ToString();
				m_timer.m_timer_second_unit_label.text = Model.Common.GetText("time.hours");
                
				m_timer.m_timer_third_number_label.text = ts.Minutes.ToString("00");
				m_timer.m_timer_third_unit_label.text = Model.Common.GetText("time.minutes");
            }
            else
            {
                m_timer.m_timer_first_number_label.text = ts.Hours.ToString();
                m_timer.m_timer_first_unit_label.text = Model.Common.GetText("time.hours");
               
                m_timer.m_timer_second_number_label.text = ts.Minutes.ToString("00");
                m_timer.m_timer_second_unit_label.text = Model.Common.GetText("time.minutes");
               
                m_timer.m_timer_third_number_label.text = ts.Seconds.ToString("00");
                m_timer.m_timer_third_unit_label.text = Model.Common.GetText("time.seconds");
            }
        }
    }
}
