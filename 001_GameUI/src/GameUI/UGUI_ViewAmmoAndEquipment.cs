/*
 * Builds a bottom bar that lists ammo slots, optionally next to an equipment buff panel, and
 * tracks which ammo is selected. setAmmo rebuilds the ammo slots from a list sorted by order.
 * Choosing a slot sets currentAmmo, and commitProperties then notifies the listener and recolors
 * the selection rings. Buy clicks from ammo and buff slots are wrapped in UserAction objects and
 * passed to the listener given to the constructor. Setters only raise dirty flags and call
 * invalidateProperties, so the visible work happens in commitProperties.
 */
using System;
using System.Collections.Generic;
using Items;
using UGUI;
using UnityEngine;

namespace GameUI
{
public class UGUI_ViewAmmoAndEquipment: UGUI_AmmoAndEquipment
{
    /// <summary>
    /// Payload sent to the listener. item is filled only for BUY_ITEM.
    /// </summary>
    public class UserAction
    {
        public enum EAction
        {
            BUY_ITEM,
            CURRENT_AMMO_CHANGED
        }

        public EAction action;
        public Item item;
    }

    public delegate void OnUserAction (UserAction action);

    private OnUserAction m_actionListener;
    
    private List<UGUI_ViewAmmo> m_ammoGuis = new List<UGUI_ViewAmmo>();
    private List<UGUI_ViewEquipmentBuff> m_buffGuis = new List<UGUI_ViewEquipmentBuff>();
    
    public UGUI_ViewAmmoAndEquipment (OnUserAction actionListener)
    {
        m_actionListener = actionListener;
    }

    private bool m_dirtyCurrentAmmo = false;
    private Ammo m_currentAmmo = null;

    private bool m_dirtyAmmoRings = false;

    public bool showAmmoWithRequirements = false;

    public Ammo currentAmmo
    {
        get { return m_currentAmmo; }
        set
        {
            if (m_currentAmmo != value)
            {
                m_currentAmmo = value;
                
                m_dirtyCurrentAmmo = true;
                invalidateProperties();
            }
        }
    }

    /// <summary>
    /// Linear search that compares each slot's ammo by reference and returns -1 when no slot holds
    /// it.
    /// </summary>
    int indexOfAmmo (Ammo ammo)
    {
        for (int i = 0; i < m_ammoGuis.Count; i++)
        {
            if (m_ammoGuis[i].ammo == ammo) { return i; }
        }
        return -1;
    }
    
    public int currentAmmoIndex
    {
        get { return indexOfAmmo(m_currentAmmo); }
        set
        {
            // An index out of range is ignored and the selection stays as it was.
            if (value >= 0 && value < m_ammoGuis.Count)
            {
                currentAmmo = m_ammoGuis[value].ammo;
            }
        }
    }

    public void attachToWindow (UGUI_RelativeLayout window)
    {
        window.addChild(this);
        // Anchors the bar centered at the bottom of the window, then adds the bar's height to the
        // window's height so the window makes room for it.
        window.addRule(this, new UGUI_RelativeLayout.RuleDescription
        {
            h_rule = UGUI_RelativeLayout.EPositioning.eCenter
            , h_param = 0f
            , v_rule = UGUI_RelativeLayout.EPositioning.eBottom
            , v_param = 0f
        });

        window.height = window.getExplicitOrMeasuredHeight() + getExplicitOrMeasuredHeight();

        // Forces the next commit to apply the buff panel's visibility and widths even if
        // showEquipmentBuffs was never changed.
        m_dirtyShowEquipmentBuffs = true;
        invalidateProperties();
    }

    private bool m_showEquipmentBuffs = false;
    private bool m_dirtyShowEquipmentBuffs = false;

    public bool showEquipmentBuffs
    {
        get { return m_showEquipmentBuffs; }
        set
        {
            if (m_showEquipmentBuffs != value)
            {
                m_showEquipmentBuffs = value;

                m_dirtyShowEquipmentBuffs = true;
                invalidateProperties();
            }
        }
    }
    
    public override void commitProperties()
    {
        base.commitProperties();

        if (m_dirtyShowEquipmentBuffs)
        {
            m_dirtyShowEquipmentBuffs = false;

            m_equipment_panel.visible = m_showEquipmentBuffs;
            // With buffs shown, the two panels split the width evenly, and the buff slots are
            // rebuilt from the item dictionary each time.
            if (m_showEquipmentBuffs)
            {
                m_ammo_panel.percent_width = 50f;
                fillEquipmentBuffs();
            }
            else
            {
                m_ammo_panel.percent_width = 100f;
            }
        }
        
        // The listener is only told that the selection changed and reads currentAmmo itself.
        // Raising the ring flag here lets the check below redraw the rings in this same pass.
        if (m_dirtyCurrentAmmo)
        {
            m_dirtyCurrentAmmo = false;

            m_actionListener(new UserAction
                             {
                                 action = UserAction.EAction.CURRENT_AMMO_CHANGED
                             });
            
            m_dirtyAmmoRings = true;
            invalidateProperties();
        }

        if (m_dirtyAmmoRings)
        {
            m_dirtyAmmoRings = false;

            updateAmmoRings();
        }
    }
    
    public void setAmmo(List<Ammo> ammoList, Ammo infinite)
    {
        List<Ammo> tmp = new List<Ammo>(ammoList);
        // Sorts a copy by ascending order, so the caller's list is left as it was. For example,
        // orders 3 and 1 put the order-1 ammo first.
        tmp.Sort((x, y) => (int)(x.order-y.order));
        
        m_ammo_wrapper.clearChildren();

        m_ammoGuis.Clear();
        foreach (var a in tmp)
        {
            if (shouldAmmoBeShown(a))
            {
                createAmmoSlot(a, infinite);
            }
        }

		// The selection is the first sorted ammo even when shouldAmmoBeShown filtered it out. In
		// that case it has no slot, and currentAmmoIndex returns -1.
		if (tmp.Count != 0)
		{
			currentAmmo = tmp[0];
		}
		else
		{
			currentAmmo = null;
		}

        m_dirtyAmmoRings = true;
        invalidateProperties();
    }

    private bool shouldAmmoBeShown(Ammo a)
    {
        // Ammo with requirements stays hidden unless showAmmoWithRequirements is set before
        // setAmmo runs.
        if (showAmmoWithRequirements)
        {
            return true;
        }
        else
        {
            return a.requirements == null;
        }
    }

    void createAmmoSlot(Ammo a, Ammo infinite)
    {
        // A slot is marked infinite when it holds the same ammo object that was passed as infinite
        // to setAmmo.
        var uguiAmmo = new UGUI_ViewAmmo
        {
            ammo = a
            , onBuy = onBuyAmmo
            , infinite = a == infinite
            , onChoose = onChooseAmmo
        };

        m_ammo_wrapper.addChild(uguiAmmo);
            
        m_ammoGuis.Add(uguiAmmo);
    }
    
    void onBuyAmmo (Ammo ammo)
    {
        m_actionListener(new UserAction
                         {
                             action = UserAction.EAction.BUY_ITEM
                             , item = ammo
                         });
    }

    void onChooseAmmo(Ammo ammo)
    {
        currentAmmo = ammo;
    }
    
    void updateAmmoRings()
    {
        foreach (var a in m_ammoGuis)
        {
            // Only the selected slot gets a ring: green when the player owns at least one, red
            // when they own none. Every other slot has both rings hidden.
            var owned = Model.PlayerInfo.Get.ownedCount(a.ammo) >= 1;
            a.m_ringGreen.visible = (a.ammo == m_currentAmmo) && owned;
            a.m_ringRed.visible = (a.ammo == m_currentAmmo) && !owned;
        }
    }

    /// <summary>
    /// Call this after the inventory changes. Each slot re-reads its count and buy state, and the
    /// rings are redone because ownership decides their color.
    /// </summary>
    public void refreshOwnedCount()
    {
        foreach (var a in m_ammoGuis)
        {
            a.refreshOwnedCount();
        }

        foreach (var b in m_buffGuis)
        {
            b.refreshOwnedCount();
        }
        
        m_dirtyAmmoRings = true;
        invalidateProperties();
    }

    private void fillEquipmentBuffs()
    {
        m_buffGuis.Clear();
        m_equipment_wrapper.clearChildren();

        var equipmentBuffs = new List<EquipmentBuff>();
        // Every EquipmentBuff definition in the item dictionary gets a slot, sorted by ascending
        // order. Unlike ammo, buffs are not filtered by requirements.
        foreach (var itemDef in Item.Dictionary.Values)
        {
            if (itemDef is EquipmentBuff)
            {
                equipmentBuffs.Add(itemDef as EquipmentBuff);
            }
        }

        equipmentBuffs.Sort((x, y) => (int)(x.order-y.order));

        foreach (var itemDef in equipmentBuffs)
        {
            var buff = new UGUI_ViewEquipmentBuff()
            {
                equipmentBuff = itemDef,
                onBuy = onBuyEquipmentBuff,
            };

            m_equipment_wrapper.addChild(buff);
            
            m_buffGuis.Add(buff);
        }
    }

    void onBuyEquipmentBuff  (EquipmentBuff eqBuff)
    {
        m_actionListener(new UserAction
                         {
                             action = UserAction.EAction.BUY_ITEM
                             , item = eqBuff
                         });
    }

}
}
