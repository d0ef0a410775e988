/*
 * Shows one ammo slot: an icon, the owned count against a shop limit, and one of a buy button, a
 * max marker or an infinity marker. Setting ammo or infinite only marks the slot dirty.
 * commitProperties later loads the icon and the owned count, and refreshOwnedCount then decides
 * which marker to show. Clicks on the ring and on the buy button go to the onChoose and onBuy
 * delegates with the current ammo, so the owner has to assign both.
 */
using Items;
using UGUI;

namespace GameUI
{
public class UGUI_ViewAmmo: UGUI_Ammo
{
    public delegate void OnAmmoAction (Ammo ammo);
    public OnAmmoAction onBuy;
    public OnAmmoAction onChoose;

    private bool m_dirtyAmmo = false;
    private Ammo m_ammo = null;

    private bool m_infinite = false;
    
    public Ammo ammo {
        get {
            return m_ammo;
        }
        set {
            if (m_ammo != value) {
                m_ammo = value;

                m_dirtyAmmo = true;
                invalidateProperties();
            }
        }
    }
    
    public bool infinite {
        get {
            return m_infinite;
        }
        set {
            if (m_infinite != value) {
                m_infinite = value;
                // Changing infinite reuses the ammo flag, because it changes which markers
                // setupButton shows when the count is refreshed.
                m_dirtyAmmo = true;
                
                invalidateProperties();
            }
        }
    }
    
    public override void commitProperties() {
        base.commitProperties();

        if (m_dirtyAmmo) {
            m_dirtyAmmo = false;

            m_icon.item = ammo;
            
            // With no ammo there is nothing to look up in the inventory or the shop, so the count
            // just reads zero.
            if (ammo != null) {
                refreshOwnedCount();
            }
            else {
                m_ownCount.count = 0;
            }
        }
    }
    
    public override void  createChildren() {
        base.createChildren();

        m_icon.size  = UGUI_ViewItem.ESize.X50X50;

        // The ring is made clickable so that clicking it selects this slot. onChooseClick stops
        // propagation so parent containers do not also handle the click.
        m_ring.generate_click = true;
        m_ring.mouse_opaque = true;
        m_ring.addEventListener(UGUI_Event.EType.eClick
                                , new UGUI_OnEvent(onChooseClick));

        setupButton();
    }

    private void onBuyClick(UGUI_Event ev)
    {
        onBuy(ammo);
        ev.stop_propagation = true;
    }

    private void onChooseClick(UGUI_Event ev)
    {
        onChoose(ammo);
        ev.stop_propagation = true;
    }
    
    public void refreshOwnedCount()
    {
        m_ownCount.count = (uint)Model.PlayerInfo.Get.ownedCount(ammo);
        
        var shopItem = ShopItem.ByItem(ammo);
        m_ownCount.limit = shopItem.limit;

        setupButton();
    }

    void setupButton()
    {
        // The handler is detached first and re-attached only in the buyable branch, so a capped or
        // infinite slot's button no longer reacts.
        m_buyButton.removeEventListener(UGUI_Event.EType.eClick
                                                   , new UGUI_OnEvent(onBuyClick));
        // Infinite ammo never needs buying, so only the infinity marker shows, whatever the counts
        // are.
        if (m_infinite)
        {
            m_buyButton.visible = false;
            m_ownCount.visible = false;
            m_infinity.visible = true;
            m_maxText.visible = false;
            return;
        }
        
        // A limit of zero means unlimited. For example, count 2 with limit 3 shows the buy button,
        // while count 3 with limit 3 hides it and shows the max text.
        if ((m_ownCount.limit == 0 || m_ownCount.count < m_ownCount.limit))
        {
            m_buyButton.addEventListener(UGUI_Event.EType.eClick
                                         , new UGUI_OnEvent(onBuyClick));
            m_buyButton.visible = true;
            m_ownCount.visible = true;
            m_infinity.visible = false;
            m_maxText.visible = false;
        }
        else
        {
            m_buyButton.visible = false;
            m_ownCount.visible = true;
            m_infinity.visible = false;
            m_maxText.visible = true;
        }
    }
}
}
