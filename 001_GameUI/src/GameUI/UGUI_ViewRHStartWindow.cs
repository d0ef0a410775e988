/*
 * A hunt start window that fills its child widgets from plain properties and reports every user
 * interaction through one callback passed to the constructor. Each property setter stores its
 * value, raises a dirty flag and calls invalidateProperties. commitProperties then pushes only the
 * dirty values into the icons, label, animals list and weapon display. Actions from the animals
 * list and the weapon display are translated into this window's own UserAction. defaultWeapon is
 * written straight to the weapon display when it exists; otherwise createChildren applies it.
 */
using System.Collections.Generic;
using GameUI;
using Model;
using Items;
using RegionMap;
using Animals;
using UnityEngine;
using UGUI;

namespace GameUI
{
    public class UGUI_ViewRHStartWindow : UGUI_NewFHStartWindow
    {
        /// <summary>
        /// Holds the action kind plus a payload that depends on it. newWeapon is set only for
        /// WEAPON_CHANGED_INTERNALLY, and clickedSpecies only for CLICK_SPECIES.
        /// </summary>
        public class UserAction
        {
            public enum EAction
            {
                CLICK_SPECIES,
                CHOOSE_WEAPON,
                HUNT,
                WEAPON_CHANGED_INTERNALLY
            }

            public EAction action;
            public Weapon newWeapon;
            public Species clickedSpecies;

            public UserAction(EAction action)
            {
                this.action = action;
            }
        }

        public delegate void OnUserAction(UserAction action);

        /// <summary>
        /// May be null. Every handler except onChooseWeaponAction checks it before calling.
        /// </summary>
        private OnUserAction m_onUserAction;

        public UGUI_ViewRHStartWindow(OnUserAction onUserAction)
        {
            m_onUserAction = onUserAction;
        }

        private PathInAssetBundle m_pathToLeftIcon = new PathInAssetBundle();

        private bool m_dirtyPathToLeftIcon = false;

        public PathInAssetBundle pathToLeftIcon
        {
            get { return m_pathToLeftIcon; }
            // The icon path setters mark themselves dirty even when given the same value, unlike
            // locationName and freeHuntIcon, which skip equal values.
            set
            {
                m_pathToLeftIcon = value;
                m_dirtyPathToLeftIcon = true;
                invalidateProperties();
            }
        }

        private PathInAssetBundle m_pathToRightIcon = new PathInAssetBundle();

        private bool m_dirtyPathToRightIcon = false;

        public PathInAssetBundle pathToRightIcon
        {
            get { return m_pathToRightIcon; }
            set
            {
                m_pathToRightIcon = value;
                m_dirtyPathToRightIcon = true;
                invalidateProperties();
            }
        }

        private string m_locationName = string.Empty;

        private bool m_dirtyLocationName = false;

        public string locationName
        {
            get { return m_locationName; }
            set
            {
                if (m_locationName != value)
                {
                    m_locationName = value;
                    m_dirtyLocationName = true;
                    invalidateProperties();
                }
            }
        }

        private List<SpeciesOnRegionDescription> m_animals = new List<SpeciesOnRegionDescription>();

        private bool m_dirtyAnimals = false;

        public List<SpeciesOnRegionDescription> animals
        {
            get { return m_animals; }
            // Copies the items into the window's own list, so later changes to the caller's list
            // do not reach the window. A null value makes AddRange throw ArgumentNullException
            // after the list has already been cleared.
            set
            {
                m_animals.Clear();
                m_animals.AddRange(value);
                m_dirtyAnimals = true;
                invalidateProperties();
            }
        }
        
        private string m_freeHuntIcon = string.Empty;

        private bool m_dirtyFreeHuntIcon = false;

        public string freeHuntIcon
        {
            get { return m_freeHuntIcon; }
            set
            {
                if (m_freeHuntIcon != value)
                {
                    m_freeHuntIcon = value;
                    m_dirtyFreeHuntIcon = true;
                    invalidateProperties();
                }
            }
        }

        private List<Weapon> m_weaponsList = new List<Weapon>();

        private bool m_dirtyWeaponList = false;

        public List<Weapon> weaponsList
        {
            get { return m_weaponsList; }
            set
            {
                // Uses the same copy-into-own-list pattern as animals, with the same null
                // behavior.
                m_dirtyWeaponList = true;
                m_weaponsList.Clear();
                m_weaponsList.AddRange(value);
                invalidateProperties();
            }
        }

        /// <summary>
        /// ------------------------------------ ANIMALS
        /// LIST ---------------------------------------
        /// </summary>
        private UGUI_ViewAnimalsList m_viewAnimalsList;

        public override void createChildren()
        {
            // m_layout_weapon is not created in this class, so base.createChildren must run before
            // the lines below use it.
            base.createChildren();

            m_viewAnimalsList = new UGUI_ViewAnimalsList();
            addChild(m_viewAnimalsList);
            // Places the animals list horizontally centered, 50 units from the top.
            addRule(m_viewAnimalsList,
                new UGUI_RelativeLayout.RuleDescription
                {
                    h_rule = EPositioning.eCenter, h_param = 0, v_rule = EPositioning.eTop, v_param = 50
                });
            m_viewAnimalsList.addActionListener(onAnimalsListAction);

            m_layout_weapon.onUserAction = onUserActionInWeaponDisplay;

            // Applies a defaultWeapon that was set before the weapon display existed, which the
            // setter could not forward.
            m_layout_weapon.defaultWeapon = m_defaultWeapon;
        }

        private Weapon m_defaultWeapon = null;

        public Weapon defaultWeapon
        {
            get { return m_defaultWeapon; }
            set
            {
                if (m_defaultWeapon != value)
                {
                    m_defaultWeapon = value;
                    // The null check covers the setter being called before createChildren. In that
                    // case only the field is stored and createChildren applies it later.
                    if (m_layout_weapon != null)
                    {
                        m_layout_weapon.defaultWeapon = m_defaultWeapon;
                    }
                }
            }
        }

        public override void commitProperties()
        {
            // m_viewAnimalsList is created in createChildren, so a dirty animals list can only be
            // committed after children exist. Each flag is cleared before its value is applied, so
            // each change is pushed once.
            base.commitProperties();

            if (m_dirtyPathToLeftIcon)
            {
                m_dirtyPathToLeftIcon = false;
                m_icon_landscape_left.path = pathToLeftIcon;
            }

            if (m_dirtyPathToRightIcon)
            {
                m_dirtyPathToRightIcon = false;
                m_icon_landscape_right.path = pathToRightIcon;
            }

            if (m_dirtyLocationName)
            {
                m_dirtyLocationName = false;
                m_label_location_name.text = locationName;
            }

            if (m_dirtyAnimals)
            {
                m_dirtyAnimals = false;
                m_viewAnimalsList.animals = animals;
            }

            if (m_dirtyFreeHuntIcon)
            {
                m_dirtyFreeHuntIcon = false;
                refreshFreeHuntIcon();
            }
            
            if (m_dirtyWeaponList)
            {
                m_dirtyWeaponList = false;
                m_layout_weapon.weaponsList = m_weaponsList;
            }
        }

        private const string FREE_HUNT_ICON_GOLD = "gold";
        private const string FREE_HUNT_ICON_SILVER = "silver";
        private const string FREE_HUNT_ICON_BRONZE = "bronze";
        
        /// <summary>
        /// Gold and silver match exactly. Any other value, including the initial one, falls through
        /// to the bronze texture and tooltip. In all three branches the tooltip is switched on.
        /// </summary>
        private void refreshFreeHuntIcon()
        {
            if (freeHuntIcon == FREE_HUNT_ICON_GOLD)
            {
                m_icon_free_hunt.icon_data =
                    UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/freehunt/event_gold");
                m_icon_free_hunt.show_tooltip = true;
                m_icon_free_hunt.tooltip_text = Common.GetText("free.hunt.start.unlocked.gold");
            }
            else if (freeHuntIcon == FREE_HUNT_ICON_SILVER)
            {
                m_icon_free_hunt.icon_data =
                    UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/freehunt/event_silver");
                m_icon_free_hunt.show_tooltip = true;
                m_icon_free_hunt.tooltip_text = Common.GetText("free.hunt.start.unlocked.silver");
            }
            else
            {
                m_icon_free_hunt.icon_data =
                    UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/freehunt/event_bronze");
                m_icon_free_hunt.show_tooltip = true;
                m_icon_free_hunt.tooltip_text = Common.GetText("free.hunt.start.unlocked.bronze");
            }
        }

        /// <summary>
        /// ------------------------------------ WEAPON
        /// LIST ---------------------------------------
        /// </summary>
        private void onUserActionInWeaponDisplay(UGUI_ViewWeaponDisplayWithArrows.UserAction action)
        {
            // Only two weapon display actions are translated; any other kind is ignored. Opening
            // the upgrade window is reported upward as CHOOSE_WEAPON.
            switch (action.action)
            {
                case UGUI_ViewWeaponDisplayWithArrows.UserAction.EAction.OPEN_UPGRADE_WEAPON_WINDOW:
                    if (m_onUserAction != null)
                    {
                        m_onUserAction(new UserAction(UserAction.EAction.CHOOSE_WEAPON));
                    }

                    break;
                case UGUI_ViewWeaponDisplayWithArrows.UserAction.EAction.WEAPON_CHANGED_INTERNALLY:
                    if (m_onUserAction != null)
                    {
                        // An internal weapon change is forwarded only when it carries a weapon. A
                        // null newWeapon is dropped.
                        if (action.newWeapon != null)
                        {
                            m_onUserAction(new UserAction(UserAction.EAction.WEAPON_CHANGED_INTERNALLY)
                                { newWeapon = action.newWeapon });
                        }
                    }

                    break;
            }
        }

        private void onAnimalsListAction(UGUI_ViewAnimalsList.UserAction action)
        {
            if (m_onUserAction != null)
            {
                // Passes through the species from the list action unchanged.
                m_onUserAction(new UserAction(UserAction.EAction.CLICK_SPECIES) {clickedSpecies = action.species});
            }
        }

        private void onChooseWeaponAction(UGUI_ViewChooseWeapon.UserAction action)
        {
            // A CHANGE_WEAPON action from the choose-weapon view is reported as CHOOSE_WEAPON,
            // without a weapon payload.
            if (action.action == UGUI_ViewChooseWeapon.UserAction.EAction.CHANGE_WEAPON)
            {
                m_onUserAction(new UserAction(UserAction.EAction.CHOOSE_WEAPON));
            }
        }

        /// <summary>
        /// Reports a HUNT action and ignores the event details.
        /// </summary>
        private void onClickHunt(UGUI_Event ev)
        {
            if (m_onUserAction != null)
            {
                m_onUserAction(new UserAction(UserAction.EAction.HUNT));
            }
        }
    }
}
