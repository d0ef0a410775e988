/*
 * Extends the quest start window with data and events for the hunt quest start screen. Quest,
 * location, quest index and weapon requirements are stored with dirty flags and pushed into the
 * description and requirements widgets during commitProperties. The default weapon and the weapon
 * list go straight to the weapon display. Events from the weapon display and from the requirements
 * widget are turned into one UserAction type and passed to onUserAction when a listener is set.
 */
using System.Collections.Generic;
using UGUI;

namespace GameUI {
    public class UGUI_ViewQuestHuntStartWindow : UGUI_QuestStartWindow {

        /// <summary>
        /// requiredField is set only for UPGRADE_WEAPON, and it is null when the request came from
        /// the weapon display; newWeapon is set only for WEAPON_CHANGED_INTERNALLY.
        /// </summary>
        public class UserAction {
            public enum EAction {
                UPGRADE_WEAPON,
                WEAPON_CHANGED_INTERNALLY
            }
            public EAction action;
            public StartNewQuest.ReqField requiredField;
            public Items.Weapon newWeapon;
            public UserAction(EAction action)
            {
                this.action = action;
            }
        };

        public delegate void OnUserAction(UserAction action);
        public OnUserAction onUserAction;

        private List<StartNewQuest.RequirementsMet> m_weaponRequirements = new List<StartNewQuest.RequirementsMet>();
        private Items.Weapon m_defaultWeapon;
        private Missions.Quest m_quest;
        private bool m_questDirty;
        private Locations.Location m_location;
        private bool m_locationDirty;

        private bool m_weaponRequirementsDirty;

        private int m_questIndex;
        private bool m_questIndexDirty;

        public UGUI_ViewQuestHuntStartWindow()
        {
        }

        public override void createChildren()
        {
            base.createChildren();
            // This needs base.createChildren to have created m_weapon_display first. The stored
            // default weapon is forwarded here, so a value set before creation is not lost.
            m_weapon_display.onUserAction = onUserActionInWeaponDisplay;
            m_weapon_display.defaultWeapon = m_defaultWeapon;
        }

        public Items.Weapon defaultWeapon
        {
            set
            {
                if (m_defaultWeapon != value)
                {
                    m_defaultWeapon = value;
                    // Before createChildren the display does not exist yet; the value is kept and
                    // handed over in createChildren.
                    if (m_weapon_display != null)
                    {
                        m_weapon_display.defaultWeapon = m_defaultWeapon;
                    }
                }
            }
            get { return m_defaultWeapon; }
        }

        private void onUserActionInWeaponDisplay(UGUI_ViewWeaponDisplayWithArrows.UserAction action)
        {
            switch (action.action)
            {
                case UGUI_ViewWeaponDisplayWithArrows.UserAction.EAction.OPEN_UPGRADE_WEAPON_WINDOW:
                    // An upgrade requested from the weapon display names no specific requirement,
                    // so the field passed on is null.
                    onClickUpgradeWeapon(null);
                    break;
                case UGUI_ViewWeaponDisplayWithArrows.UserAction.EAction.WEAPON_CHANGED_INTERNALLY:
                    // A change that carries a null weapon is dropped, and action kinds other than
                    // these two are ignored.
                    if (action.newWeapon != null)
                        onWeaponChangedInternally(action.newWeapon);
                    break;
            }
        }

        private void onClickUpgradeWeapon(StartNewQuest.ReqField field)
        {
            if (onUserAction != null)
                onUserAction(new UserAction(UserAction.EAction.UPGRADE_WEAPON) { requiredField = field });
        }

        private void onWeaponChangedInternally(Items.Weapon weapon)
        {
            if (onUserAction != null)
                onUserAction(new UserAction(UserAction.EAction.WEAPON_CHANGED_INTERNALLY) { newWeapon = weapon });
        }

        public Missions.Quest quest {
            set
            {
                if (m_quest != value)
                {
                    m_quest = value;
                    m_questDirty = true;
                    invalidateProperties();
                }
            }
            get { return this.m_quest; }
        }

        public Locations.Location location
        {
            set
            {
                if (m_location != value)
                {
                    m_location = value;
                    m_locationDirty = true;
                    invalidateProperties();
                }
            }
            get { return this.m_location; }
        }

        public List<StartNewQuest.RequirementsMet> weaponRequirements
        {
            get { return this.m_weaponRequirements; }
            // Every assignment copies into the owned list and marks it dirty, even if the contents
            // are unchanged; value must not be null, since AddRange reads it.
            set
            {
                m_weaponRequirements.Clear();
                m_weaponRequirements.AddRange(value);
                m_weaponRequirementsDirty = true;
                invalidateProperties();
            }
        }

        /// <summary>
        /// This forwards directly to the weapon display with no dirty flag, so it only works after
        /// createChildren has created m_weapon_display.
        /// </summary>
        public List<Items.Weapon> weaponsList
        {
            get { return this.m_weapon_display.weaponsList; }
            set { this.m_weapon_display.weaponsList = value; }
        }

        public int questIndex {
            // There is no equality check, so every assignment pushes the index again on the next
            // commit.
            set {
                m_questIndex = value;
                m_questIndexDirty = true;
                invalidateProperties();
            }
            get { return m_questIndex; }
        }

        public override void commitProperties()
        {
            base.commitProperties();
            // Within one commit the description widget receives the index, then the quest, then
            // the location.
            if (m_questIndexDirty) {
                m_questIndexDirty = false;
                this.m_quest_desc.questIndex = this.questIndex;
            }

            if (m_questDirty)
            {
                m_questDirty = false;
                this.m_quest_desc.quest = m_quest;
            }

            if (m_locationDirty)
            {
                m_locationDirty = false;
                this.m_quest_desc.location = m_location;
            }

            if (m_weaponRequirementsDirty)
            {
                m_weaponRequirementsDirty = false;
                // The upgrade callback is set before the list is assigned, so the widget already
                // has it when it gets the requirements. This path passes the requirement's own
                // field, unlike the weapon display path.
                this.m_requirements_widget.setOnClickUpgradeWeaponCallback(onClickUpgradeWeapon);
                this.m_requirements_widget.weaponRequirements = this.m_weaponRequirements;
            }
        }

    }
}
