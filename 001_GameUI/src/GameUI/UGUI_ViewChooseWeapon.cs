/*
 * Wraps a weapon choice slot. The weaponItem property shows a weapon's slot-size icon with a
 * tooltip, and a click on the change button reaches every registered listener as a CHANGE_WEAPON
 * action.
 */
using UnityEngine;
using GameUI;
using UGUI;

namespace GameUI
{
public class UGUI_ViewChooseWeapon : UGUI_ChooseWeapon
{
    /// <summary>
    /// A multicast delegate built up by addActionListener and removeActionListener; it is null
    /// while no listener is registered.
    /// </summary>
    private UGUI_ViewChooseWeapon.OnUserAction m_actionListener;

    public class UserAction
    {
        public enum EAction
        {
            CHANGE_WEAPON,
        }

        public EAction action;

        public UserAction(EAction action)
        {
            this.action = action;
        }
    }

    public delegate void OnUserAction(UserAction action);

    public void addActionListener(OnUserAction listener)
    {
        this.m_actionListener += listener;
    }

    public void removeActionListener(OnUserAction listener)
    {
        this.m_actionListener -= listener;
    }

    private Items.Item m_weaponItem;

    public Items.Item weaponItem {
        get {
            return m_weaponItem;
        }
        // Only an Items.Weapon gets an icon and tooltip. Null or any other item turns the tooltip
        // off and gives the icon an empty path.
        set {
            m_weaponItem = value;
            if(m_weaponItem != null && m_weaponItem is Items.Weapon){
                m_icon_weapon.show_tooltip = true;
                m_icon_weapon.setWeapon(m_weaponItem as Items.Weapon, UGUI_DelayedWeaponIcon.IconSize.SLOT);
            }else{
                m_icon_weapon.show_tooltip = false;
                m_icon_weapon.path = new PathInAssetBundle();//empty path
            }
        }
    }


    public override void createChildren()
    {
        base.createChildren();
        m_button_change.addEventListener( UGUI_Event.EType.eClick , onChooseWeapon );
		m_icon_weapon.show_tooltip = true;
		m_icon_weapon.mouse_opaque = true;
        m_icon_weapon.tooltip_positioning = new UGUI_Component.TooltipPositioning
        {
            rule_h = UGUI_Component.EPositioning.eCenter,
            rule_v = UGUI_Component.EPositioning.eTop,
            offset_v = -15.0f
        };
    }

    private void onChooseWeapon(UGUI_Event ev)
    {
        // The null check skips the call when no listener is registered.
        if (this.m_actionListener != null)
            this.m_actionListener(new UserAction(UserAction.EAction.CHANGE_WEAPON));
    }
}
}
