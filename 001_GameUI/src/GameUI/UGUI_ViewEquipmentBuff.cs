/*
 * Shows one equipment buff slot: its icon, the owned count against the shop limit, and a buy
 * button that is hidden once the limit is reached. Assigning equipmentBuff marks it dirty, and
 * commitProperties later loads the icon and the counts. A buy click passes the buff to the onBuy
 * delegate, which the owner has to set.
 */
using Items;

using UGUI;

using UnityEngine;

using Color = UnityEngine.Color;

namespace  GameUI
{
public class UGUI_ViewEquipmentBuff: UGUI_EquipmentBuff
{
    public delegate void OnEquipmentBuffAction (EquipmentBuff equipmentBuff);
    public OnEquipmentBuffAction onBuy;

    private bool m_dirtyEquipmentBuff = false;
    private EquipmentBuff m_equipmentBuff = null;
    
    public EquipmentBuff equipmentBuff {
        get {
            return m_equipmentBuff;
        }
        set {
            if (m_equipmentBuff != value) 
            {
                m_equipmentBuff = value;
                m_dirtyEquipmentBuff = true;
                
                invalidateProperties();
            }
        }
    }
    
    public override void commitProperties() {
        base.commitProperties();
        
        if (m_dirtyEquipmentBuff) 
        {
            m_dirtyEquipmentBuff = false;
            
            m_icon.item = equipmentBuff;
            
            // With no buff, the count is set to zero without any inventory or shop lookup.
            if (equipmentBuff != null) 
            {
                refreshOwnedCount();
            }
            else 
            {
                m_ownCount.count = 0;
            }
        }
    }
    
    public override void  createChildren() 
    {
        base.createChildren();
        
        m_icon.size = UGUI_ViewItem.ESize.X50X50;
        
        setupButton();
    }

    private void onBuyClick (UGUI_Event ev)
    {
        onBuy (equipmentBuff);
        ev.stop_propagation = true;
    }
    
    public void refreshOwnedCount()
    {
        m_ownCount.count = (uint)Model.PlayerInfo.Get.ownedCount(equipmentBuff);
        
        var shopItem = ShopItem.ByItem(equipmentBuff);
        m_ownCount.limit = shopItem.limit;
        
        setupButton();
    }
    
    void setupButton()
    {
        // The handler is detached first and re-attached only in the buyable branch, so a hidden,
        // capped button also stops reacting.
        m_buttonBuy.removeEventListener(UGUI_Event.EType.eClick
                                        , new UGUI_OnEvent(onBuyClick));
        
        // A limit of zero means unlimited. For example, count 4 with limit 5 keeps the button,
        // while count 5 with limit 5 hides it.
        if ((m_ownCount.limit == 0 || m_ownCount.count < m_ownCount.limit))
        {
            m_buttonBuy.addEventListener(UGUI_Event.EType.eClick
                                         , new UGUI_OnEvent(onBuyClick));

            m_buttonBuy.visible = true;
        }
        else 
        {
            m_buttonBuy.visible = false;
        }
    }
}
}
