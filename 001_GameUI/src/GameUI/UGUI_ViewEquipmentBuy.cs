using UnityEngine;

using UGUI;
using Items;

namespace GameUI
{
    /// <summary>
    /// Shows a purchase dialog with a single-item offer on the left and an optional package offer
    /// on the right. Each offer has silver and gold price buttons. The singleItem and package
    /// setters mark their side dirty and request a commit. commitProperties then fills the labels
    /// and prices, hides buttons whose price is missing or zero, and resizes the dialog to one or
    /// two columns. A package discount badge is also computed there. A click hides all four buttons
    /// and passes a UserAction naming the currency and side to listenerOnUserAction.
    /// </summary>
    public class UGUI_ViewEquipmentBuy : UGUI_EquipmentBuy
    {
        /// <summary>
        /// Tells the listener which button was pressed and which ShopItem it refers to: the single
        /// item for ITEM_* and the package for PACKAGE_*.
        /// </summary>
        public class UserAction
        {
            public enum EAction
            {
                ITEM_SILVER,
                ITEM_GOLD,
                PACKAGE_SILVER,
                PACKAGE_GOLD,
            }

            public EAction action;
            public Items.ShopItem item_or_package;
        }

        public delegate void OnUserAction(UserAction action);

        /// <summary>
        /// May be null. The click handlers then only hide the buttons and report nothing.
        /// </summary>
        public OnUserAction listenerOnUserAction;

        private ShopItem m_singleItem;
        public ShopItem singleItem
        {
            get
            {
                return m_singleItem;
            }
            set
            {
                m_singleItem = value;
                m_singleItemDirty = true;
                invalidateProperties();
            }
        }

        private ShopItem m_packageItem;
        public ShopItem package
        {
            get
            {
                return m_packageItem;
            }
            set
            {
                m_packageItem = value;
                m_packageDirty = true;
                invalidateProperties();
            }
        }

        /// <summary>
        /// Both flags start true, so the first commit lays out both sides even when no setter has
        /// run yet.
        /// </summary>
        bool m_singleItemDirty = true;
        bool m_packageDirty = true;

        public override void createChildren()
        {
            base.createChildren();

            // These four registrations are paired with the removals in onDestroy. Both use the
            // same method groups, so each handler is removed correctly.
            m_left_btn_silver.addEventListener(UGUI_Event.EType.eClick, leftSilverClick);
            m_left_btn_gold.addEventListener(UGUI_Event.EType.eClick, leftGoldClick);
            m_right_btn_silver.addEventListener(UGUI_Event.EType.eClick, rightSilverClick);
            m_right_btn_gold.addEventListener(UGUI_Event.EType.eClick, rightGoldClick);

            // Both item previews are forced to 110 by 110, matching the X110X100 size chosen in
            // commitProperties.
            m_left_item.m_view_item.width = 110;
            m_left_item.m_view_item.height = 110;
            m_right_item.m_view_item.width = 110;
            m_right_item.m_view_item.height = 110;

            m_singleItemDirty = true;
            m_packageDirty = true;
        }

        public override void onDestroy()
        {
            base.onDestroy();

            m_left_btn_silver.removeEventListener(UGUI_Event.EType.eClick, leftSilverClick);
            m_left_btn_gold.removeEventListener(UGUI_Event.EType.eClick, leftGoldClick);
            m_right_btn_silver.removeEventListener(UGUI_Event.EType.eClick, rightSilverClick);
            m_right_btn_gold.removeEventListener(UGUI_Event.EType.eClick, rightGoldClick);
        }

        public override void commitProperties()
        {
            base.commitProperties();

            // The flags are not reset in this method, so once set, every later commit repeats this
            // block and re-shows any buttons with nonzero prices.
            if (m_singleItemDirty && m_singleItem != null)
            {
                m_header.text = m_singleItem.Item.Name;

                m_left_offer_label.text = Model.Common.GetText("shop.single.item");

                // For each currency, a missing price hides that button, and a price of zero also
                // hides it after its text is set.
                if (m_singleItem.Price(Model.SpecialType.GOLD) != null)
                {
                    uint value = (uint)m_singleItem.Price(Model.SpecialType.GOLD).Amount;
                    m_left_btn_gold.m_price.text = value.ToString();
                    m_left_btn_gold.visible = value != 0;
                }
                else
                {
                    m_left_btn_gold.visible = false;
                }

                // The single-item gold button never shows a crossed-out old price; only the
                // package side can.
                m_left_btn_gold.m_old_price.visible = false;

                if (m_singleItem.Price(Model.SpecialType.SILVER) != null)
                {
                    uint value = (uint)m_singleItem.Price(Model.SpecialType.SILVER).Amount;
                    m_left_btn_silver.m_price.text = value.ToString();
                    m_left_btn_silver.visible = value != 0;
                }
				else
                {
                    m_left_btn_silver.visible = false;
                }

                m_left_item.item = m_singleItem.Item;
                m_left_item.size = UGUI_ViewItem.ESize.X110X100;
                m_left_item.amount = 1;
            }

            if (m_packageDirty)
            {
                // A package switches the dialog to two 50% columns at width 930. Without one, it
                // falls back to a single full-width column at 475.
                if (m_packageItem != null)
                {
                    width = 930;

                    m_right_offer.visible = true;

                    // The promo badge is hidden here and shown again below only when the package
                    // is cheaper than buying the items one by one.
                    m_promo.visible = false;

                    m_separator.visible = true;

                    m_left_offer.percent_width = 50;

                    // The package size comes from the first entry of the package contents. It
                    // drives the label text, the old-price math and the preview amount.
                    uint count = (uint)m_packageItem.Item.Package[0].Amount;

                    // The localized template's {count} is filled with the number. {quantity} is
                    // filled with a count-dependent word form chosen from the same number.
                    m_right_offer_label.text = Model.Common.GetText("shop.multiple.items").Replace("{count}", count.ToString()).Replace("{quantity}", Missions.TaskNamesGenerator.WordDictionary.getCountDependedName("shop.multiple.items.quantity", count));
                    
                    if (m_packageItem.Price(Model.SpecialType.GOLD) != null)
                    {
                        uint packageOldPrice = 0;

                        if(m_singleItem.Price(Model.SpecialType.GOLD) != null)
                        {
                            // The old price is the single item's gold price times the package
                            // count. For example, 10 gold × 5 = 50. It stays 0 when the single
                            // item has no gold price, so no discount is shown then.
                            packageOldPrice = (uint)m_singleItem.Price(Model.SpecialType.GOLD).Amount * count;
                        }

                        uint packagePrice = (uint)m_packageItem.Price(Model.SpecialType.GOLD).Amount;

                        // Because packagePrice is unsigned, this test also ensures packageOldPrice
                        // is above zero before it is used as a divisor.
                        if (packagePrice < packageOldPrice)
                        {
                            // The discount percent is rounded up. For example, an old price of 50
                            // and a package price of 40 give ceil(100 × 10 / 50) = 20, shown as
                            // "-20" followed by a smaller "%" through rich-text size markup.
                            m_promo.text = "-" + System.Math.Ceiling(100.0 * (packageOldPrice - packagePrice) / packageOldPrice) + "<size=16>%</size>";

                            m_promo.visible = true;

                            m_right_btn_gold.m_old_price.text = packageOldPrice.ToString();
                            m_right_btn_gold.m_old_price.visible = true;
                        }
                        else
                        {
                            m_right_btn_gold.m_old_price.visible = false;
                        }

                        m_right_btn_gold.m_price.text = packagePrice.ToString();
                        m_right_btn_gold.visible = packagePrice != 0;
                    }
                    else
                    {
                        m_right_btn_gold.visible = false;
                    }
                    
                    if (m_packageItem.Price(Model.SpecialType.SILVER) != null)
                    {
                        uint value = (uint)m_packageItem.Price(Model.SpecialType.SILVER).Amount;
                        m_right_btn_silver.m_price.text = value.ToString();
                        m_right_btn_silver.visible = value != 0;
                    }
                    else
                    {
                        m_right_btn_silver.visible = false;
                    }

                    m_right_item.item = m_packageItem.Item;
                    m_right_item.size = UGUI_ViewItem.ESize.X110X100;
                    // The right preview shows the package count as its amount, with max set.
                    m_right_item.amount = count;
                    m_right_item.max = true;

                }
                else
                {
                    width = 475;

                    m_right_offer.visible = false;

                    m_separator.visible = false;

                    m_left_offer.percent_width = 100;
                }
            }
        }

        void leftSilverClick(UGUI_Event ev)
        {
            // All four buttons are hidden before the listener runs, so no further price button can
            // be clicked until a later commit sets their visibility again.
            hideButtons();

            if (listenerOnUserAction != null)
            {
                UserAction action = new UserAction();
                action.action = UserAction.EAction.ITEM_SILVER;
                action.item_or_package = m_singleItem;
                listenerOnUserAction(action);
            }
        }

        void leftGoldClick(UGUI_Event ev)
        {
            hideButtons();

            if (listenerOnUserAction != null)
            {
                UserAction action = new UserAction();
                action.action = UserAction.EAction.ITEM_GOLD;
                action.item_or_package = m_singleItem;
                listenerOnUserAction(action);
            }
        }

        void rightSilverClick(UGUI_Event ev)
        {
            hideButtons();

            if (listenerOnUserAction != null)
            {
                UserAction action = new UserAction();
                action.action = UserAction.EAction.PACKAGE_SILVER;
                action.item_or_package = m_packageItem;
                listenerOnUserAction(action);
            }
        }

        void rightGoldClick(UGUI_Event ev)
        {
            hideButtons();

            if (listenerOnUserAction != null)
            {
                UserAction action = new UserAction();
                action.action = UserAction.EAction.PACKAGE_GOLD;
                action.item_or_package = m_packageItem;
                listenerOnUserAction(action);
            }
        }

        /// <summary>
        /// Public, so other code can also hide every purchase button, for example while a purchase
        /// is pending.
        /// </summary>
        public void hideButtons()
        {
            m_left_btn_gold.visible = false;
            m_left_btn_silver.visible = false;
            m_right_btn_gold.visible = false;
            m_right_btn_silver.visible = false;
        }
    }
}
