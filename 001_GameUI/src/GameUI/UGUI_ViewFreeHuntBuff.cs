/*
 * Shows one free hunt buff at a time and lets the player step through a sorted list with the left
 * and right arrows. The cycle includes an empty no-buff position. Setting currentFreeHuntBuff
 * notifies actionListener at once and redraws the slot directly, without waiting for
 * commitProperties. refreshOwnedCount fills in the count, limit, rings, buy button and max label
 * from inventory and shop data. actionListener has to be assigned before the selection changes or
 * a buy is clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Items;
using UGUI;
using UnityEngine;

namespace GameUI
{
public class UGUI_ViewFreeHuntBuff: UGUI_FreeHuntBuffSingle
{
    public class UserAction
    {
        public enum EAction
        {
            BUY_ITEM,
            CURRENT_FREE_HUNT_BUFF_CHANGED
        }

        public EAction action;
        public Item item;
    }

    public delegate void OnUserAction (UserAction action);
    
    public OnUserAction actionListener;

    private Items.FreeHuntBuff m_currentFreeHuntBuff = null;
    public Items.FreeHuntBuff currentFreeHuntBuff
    {
        get { return m_currentFreeHuntBuff; }
        set
        {
            if (m_currentFreeHuntBuff != value)
            {
                m_currentFreeHuntBuff = value;
                actionListener(new UserAction
                               {
                                   action = UserAction.EAction.CURRENT_FREE_HUNT_BUFF_CHANGED
                               });
                
                updateCurrentFreeBuff();
            }
        }
    }

    /// <summary>
    /// Position of the current buff in m_buffs, or -1 when nothing is selected.
    /// </summary>
    int currentFreeHuntBuffIndex
    {
        get { return m_buffs.IndexOf(m_currentFreeHuntBuff); }
    }

    void updateCurrentFreeBuff()
    {
        // The icon and the buy button are hidden at the empty position. The icon keeps its
        // previous item but is not visible.
        m_buff1.m_icon.visible = m_currentFreeHuntBuff != null;
        m_buff1.m_buttonBuy.visible = m_currentFreeHuntBuff != null;
        if (m_currentFreeHuntBuff != null)
        {
            m_buff1.m_icon.item = m_currentFreeHuntBuff;
        }

        refreshOwnedCount();
    }

    private List<FreeHuntBuff> m_buffs = new List<FreeHuntBuff>();
    public void refreshOwnedCount()
    {
        if (m_currentFreeHuntBuff != null)
        {
            var owned = Model.PlayerInfo.Get.ownedCount(m_currentFreeHuntBuff);
            var owned1 = owned >= 1;

            var limit = ShopItem.ByItem(m_currentFreeHuntBuff).limit;

            m_buff1.m_ownCount.visible = true;
            m_buff1.m_ownCount.count = (uint)owned;
            m_buff1.m_ownCount.limit = limit;
            
            // Green ring when at least one is owned, red ring when none is.
            m_buff1.m_ringGreen.visible = owned1;
            m_buff1.m_ringRed.visible = !owned1;

            // A limit of zero or less means unlimited. For example, owned 2 with limit 2 hides buy
            // and shows the max label. The max label always shows when the buy button is hidden
            // and hides when it shows.
            m_buff1.m_buttonBuy.visible = limit <= 0 || owned < limit;
            m_buff1.m_maxLabel.visible = !m_buff1.m_buttonBuy.visible;
        }
        else{
            m_buff1.m_ownCount.visible = false;
            m_buff1.m_ringGreen.visible = false;
            m_buff1.m_ringRed.visible = false;
            m_buff1.m_buttonBuy.visible = false;
            m_buff1.m_maxLabel.visible = false;
            
        }

        // The thin ring and the no-buff placeholder swap places depending only on whether a buff
        // is selected.
        m_buff1.m_ringThin.visible = (m_currentFreeHuntBuff != null);
        m_buff1.m_noBuffContainer.visible = (m_currentFreeHuntBuff == null);

    }
    
    public void setFreeHuntBuffs(List<FreeHuntBuff> buffList)
    {
		m_buffs = new List<FreeHuntBuff>(buffList);
		// Sorts a copy by ascending order and resets the selection to the empty position. If the
		// selection was already null, the setter does nothing, so there is no notification or
		// redraw.
		m_buffs.Sort((x, y) => (int)(x.order-y.order));
		currentFreeHuntBuff = null;
    }

    public override void createChildren()
    {
        base.createChildren();

        m_rightArrow.addEventListener(UGUI_Event.EType.eClick
                                      , new UGUI_OnEvent(onClickNext));

        m_leftArrow.addEventListener(UGUI_Event.EType.eClick
                                     , new UGUI_OnEvent(onClickPrevious));

        m_buff1.m_icon.size = UGUI_ViewItem.ESize.SLOT;
        m_buff1.m_buffEventQuality.visible = false;
        m_buff1.m_buttonBuy.addEventListener(UGUI_Event.EType.eClick
                                             , new UGUI_OnEvent (onBuyClick));

        // Draws the initial empty state directly, since the setter has not run yet.
        updateCurrentFreeBuff();
    }

    /// <summary>
    /// Unlike the arrow handlers, this handler does not stop propagation.
    /// </summary>
    private void onBuyClick(UGUI_Event ev)
    {
        actionListener(new UserAction
                   {
                       action = UserAction.EAction.BUY_ITEM
                       , item = currentFreeHuntBuff
                   });
    }

    void onClickNext(UGUI_Event ev)
    {
        ev.stop_propagation = true;

        // Cycles forward through the empty position. With three buffs, null (-1) goes to index 0,
        // then 1 and 2, and from 2 back to null.
        int next = currentFreeHuntBuffIndex + 1;
        if (next >= m_buffs.Count)
        {
			currentFreeHuntBuff = null;
        }
        else{
            currentFreeHuntBuff = m_buffs[next];
        }
    }

    void onClickPrevious(UGUI_Event ev)
    {
        ev.stop_propagation = true;

        // From the empty position, -1 - 1 = -2 wraps to the last buff, or null if the list is
        // empty. From index 0 it moves to the empty position, and from any other index it steps
        // back one.
        int prev = currentFreeHuntBuffIndex - 1;
        if (prev < -1)
        {
            currentFreeHuntBuff = m_buffs.LastOrDefault();
        }
        else if (prev == -1)
        {
            currentFreeHuntBuff = null;
        }
        else
        {
            currentFreeHuntBuff = m_buffs[prev];
        }
    }

}
}
