/*
 * Shows one shop item as an icon, an owned/limit counter and a buy button, and passes button
 * clicks to onBuyItem with the item. Assigning item rebuilds the icon, button and UI name only
 * when the item changes, but always refreshes the counter, so reassigning the same item updates
 * counts after a purchase. The buy button hides once the owned count reaches the shop limit.
 */
using Items;
using Gui;
using UnityEngine;
using UnityEngine.UI;
using static GuiUtils;

namespace Gui {
    public class ViewBuyItem : ViewBase<ViewConnectorBuyItem> {
        public delegate void OnBuyItem(Item item);
        public OnBuyItem onBuyItem;

        Item m_item;
        ViewBuyButton m_buyButton;

        public ViewBuyItem(ViewConnectorBuyItem vcbb) : base(vcbb) {
            connector.tooltip.createTooltip = createTooltip;
        }

        public ViewBuyItem(GameObject prefab) : base(prefab) {
            connector.tooltip.createTooltip = createTooltip;
        }

        public Item item {
            get {
                return m_item;
            }
            set {
                // Reassigning the same item skips rebuild but still reaches refresh.
                if(m_item != value) {
                    m_item = value;
                    rebuild();
                }
                refresh();
            }
        }

        void rebuild() {
            connector.icon.GetComponent<SpriteFromBundleLoader>().bundle = m_item;

            // The button wrapper and its click listener are created once, on the first rebuild, so
            // clicks are never forwarded twice.
            if(m_buyButton == null) {
                m_buyButton = new ViewBuyButton(connector.button.injectedInstance.GetComponent<ViewConnectorButton>());
                m_buyButton.addListener(onClick);
            }

            if(m_item != null) {
                // The custom name is the item's Xmlid; the component is added only if the object
                // lacks one.
                NamedUI namedComp = connector.gameObject.GetComponent<NamedUI>();
                if(namedComp == null) {
                    namedComp = connector.gameObject.AddComponent<NamedUI>();
                }
                namedComp.customName = m_item.Xmlid;
            }
        }

        public void refresh() {
            // With no item the view shows 0/10 and the button stays visible.
            uint ownedCount = (uint)(m_item != null ? Model.PlayerInfo.Get.ownedCount(m_item) : 0);
            uint limit = m_item != null ? ShopItem.findByItem(m_item).limit : 10;

            setupAmount(ownedCount, limit);

            if(m_buyButton != null) {
                // For example, 3 owned with a limit of 3 hides the button and shows the max
                // marker.
                m_buyButton.visible = ownedCount < limit;
            }
        }

        void setupAmount(uint ownedCount, uint limit) {
            connector.amount.text = ownedCount + "/" + limit;
            connector.amount.color = ColorsHelper.amountColor(ownedCount, limit);
            bool full = ownedCount >= limit;
            connector.max.gameObject.SetActive(full);
        }

        void onClick() {
            if(onBuyItem != null) {
                onBuyItem(m_item);
            }
        }

        public override bool visible {
            get {
                return base.visible;
            }
            set {
                base.visible = value;
                // The parent object is toggled too, so the slot holding this view hides along with
                // it.
                connector.gameObject.transform.parent.gameObject.SetActive(value);
            }
        }

        ITooltip createTooltip() {
            // Reads the current item when the tooltip is created, not when the view was built.
            return new ViewTooltipWithDescription(item.Name, item.Description, SortLayer.TOOLTIP, true);
        }
    }
}
