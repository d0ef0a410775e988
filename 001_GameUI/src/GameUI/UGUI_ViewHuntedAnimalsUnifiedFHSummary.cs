/*
 * Lists hunted animals as scrollable rows and reports clicks on a row's info button to registered
 * listeners. Assigning title or animals only raises a dirty flag and invalidates. commitProperties
 * then writes the title or rebuilds every row through refreshAnimals. Each row is a
 * UGUI_ViewHuntedAnimalRecord filled from an AnimalDescription by setupUIRecord, and its info
 * button is mapped back to that description. onClickInfo uses this map to resolve the clicked
 * button into a UserAction carrying the description.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using UGUI;

using Model;
using Animals;
using ClientConnection;
using EnumTypes = ClientConnection.EnumTypes;
using Common = Model.Common;
using Animal = Animals.Animal;

namespace GameUI
{
    public class UGUI_ViewHuntedAnimalsUnifiedFHSummary : UGUI_WindowAnimalUnifiedFHFinished
    {
        /// <summary>
        /// Event passed to listeners. INFO is the only action, and description holds the row that
        /// was clicked.
        /// </summary>
        public class UserAction
        {
            public enum EAction
            {
                INFO
            }
            public EAction action;
            public AnimalDescription description;

            public UserAction(EAction action)
            {
                this.action = action;
            }
        }
        /// <summary>
        /// Row data whose text fields are already formatted by the caller and shown as given.
        /// badge, recordMonth and hunted are forwarded to the row for its badge labels and points
        /// tooltip.
        /// </summary>
        public class AnimalDescription
        {
            public Animal animal;
            public bool   isBoss;
            public String points;
            public String exp;
            public String coins;
            public String weight;
            public String distance;
            public String damage;
            public EnumTypes.ShootingTarget  target;
            public EBadge?         badge;
            public uint            recordMonth;
            public HuntingInfo.HuntedAnimalInfo  hunted;
        }
        
        /// <summary>
        /// Listeners are combined into one multicast delegate, which is null while none is
        /// registered. onClickInfo checks for that null.
        /// </summary>
        public delegate void OnUserAction(UserAction action);

        //****************************
        const float SINGLE_ELEMENT_HEIGHT = 165.0f; // px
        const float SCROLL_STEP           = 5.0f;   // px

        //****************************
        String m_title = String.Empty;
        bool                             m_dirtyTitle;

        List<AnimalDescription>          m_animals         = new List<AnimalDescription>();
        bool                             m_dirtyAnimals;
        /// <summary>
        /// Maps each row's info button to its description, so that a click event can be resolved
        /// back to its animal. The map is rebuilt together with the rows.
        /// </summary>
        Dictionary<UGUI_Button, AnimalDescription> m_uiToAnimal     = new Dictionary<UGUI_Button, AnimalDescription>();
        OnUserAction                     m_listenerOnUserAction;

        UGUI_VBox                        m_vboxAnimals;
        //****************************
        public void addUserActionListener(OnUserAction listener)
        {
            m_listenerOnUserAction += listener;
        }

        public void removeUserActionListener(OnUserAction listener)
        {
            m_listenerOnUserAction -= listener;
        }
        //****************************
        public String title
        {
            set
            {
                // Assigning the same text is ignored, so the label is rewritten only on a real
                // change.
                if (m_title != value)
                {
                    m_title = value;
                    m_dirtyTitle = true;
                    invalidateProperties();
                }
            }
            get
            {
                return m_title;
            }
        }

        public List<AnimalDescription> animals
        {
            set
            {
                // The items are copied into the internal list. Later edits to the caller's list do
                // not reach the display until animals is assigned again.
                m_animals.Clear();
                m_animals.AddRange(value);

                m_dirtyAnimals = true;
                invalidateProperties();
            }
            get
            {
                return m_animals;
            }
        }
        //****************************
        public override void createChildren()
        {
            base.createChildren();

            // The box wraps its content, so its height grows with the number of rows inside the
            // scroll view.
            m_vboxAnimals               = new UGUI_VBox()
            {
                width_mode       = UGUI_Component.ESizeMode.eWrap,
                height_mode      = UGUI_Component.ESizeMode.eWrap,
                auto_layout      = UGUI_Component.EPositioning.eLeft
            };
            m_scrollview_records.getClientArea().addChild(m_vboxAnimals);

            m_scrollview_records.scroll_step = UGUI_ViewHuntedAnimalsUnifiedFHSummary.SCROLL_STEP;
        }

        public override void commitProperties()
        {
            base.commitProperties();

            if (m_dirtyTitle)
            {
                m_dirtyTitle    = false;
                m_label_title.text = title;
            }

            if (m_dirtyAnimals)
            {
                m_dirtyAnimals = false;
                refreshAnimals();
            }
        }

        //****************************
        void refreshAnimals()
        {
            // The map is cleared together with the rows because the old info buttons are
            // discarded. Keeping them would leave entries for rows that no longer exist.
            m_uiToAnimal.Clear();
            m_vboxAnimals.clearChildren();

            // Rows are added in list order, so the first description becomes the top row.
            foreach (var animalDesc in animals)
            {
                UGUI_ViewHuntedAnimalRecord uiRecord = new UGUI_ViewHuntedAnimalRecord();

                m_vboxAnimals.addChild(uiRecord);

                setupUIRecord(uiRecord, animalDesc);
            }
        }

        void setupUIRecord(UGUI_ViewHuntedAnimalRecord uiRecord, AnimalDescription description)
        {
            uiRecord.m_label_animal_name.text = description.animal.Name;

            // Any gender value other than MALE is shown as female.
            if (description.animal.Gender == EnumTypes.Gender.MALE)
            {
                uiRecord.m_label_animal_gender.text = Common.GetText("male");
                uiRecord.m_icon_animal_gender.icon_data = UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/common_new/symbol_male");
            }
            else
            {
                uiRecord.m_label_animal_gender.text = Common.GetText("female");
                uiRecord.m_icon_animal_gender.icon_data = UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/common_new/symbol_female");
            }

            uiRecord.m_label_coins.text = description.coins;
            uiRecord.m_label_exp.text = description.exp;
            uiRecord.m_label_points.text = description.points;

            uiRecord.m_label_detail_weight.text = description.weight;
            uiRecord.m_label_detail_distance.text = description.distance;
            uiRecord.m_label_detail_damage.text = description.damage;

            uiRecord.m_icon_animal.path = description.animal.getPathToIcon();
            uiRecord.m_icon_animal_crown.visible = description.isBoss;

            uiRecord.m_icon_organs.path = description.animal.getPathToInternalIconBackground();
            uiRecord.m_icon_organs_fg.path = description.animal.getPathToInternalIconForeground(description.target);
            uiRecord.m_label_organs.text = AnimalsUtils.getHitOrganString(description.target);

            // Each star is full when Stars reaches its position. For Stars 2, stars one and two
            // are full and the third is empty. Stars 0 leaves all three empty.
            uiRecord.m_icon_animal_star1.icon_data = (description.animal.Stars >= 1) ? UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/common_new/star_small") : UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/common_new/star_empty_small");
            uiRecord.m_icon_animal_star2.icon_data = (description.animal.Stars >= 2) ? UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/common_new/star_small") : UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/common_new/star_empty_small");
            uiRecord.m_icon_animal_star3.icon_data = (description.animal.Stars >= 3) ? UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/common_new/star_small") : UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/common_new/star_empty_small");
            
            // Assigning badge marks the row's badge dirty and invalidates it. recordMonth and
            // hunted are plain fields, read whenever that badge refresh or the points tooltip
            // runs.
            uiRecord.badge                   = description.badge;
            uiRecord.recordMonth             = description.recordMonth;
            uiRecord.hunted                  = description.hunted;

            // The handler is the same method for every row. The button that was clicked, not a
            // captured value, tells the rows apart.
            uiRecord.m_button_info.addEventListener(UGUI_Event.EType.eClick, onClickInfo);
            
            // Each row creates its own button and the map is cleared before a rebuild, so keys do
            // not repeat within one rebuild.
            m_uiToAnimal.Add(uiRecord.m_button_info, description);
        }
        //****************************
        void onClickInfo(UGUI_Event ev)
        {
            // The click is stopped here so that it does not propagate further.
            ev.stop_propagation = true;

            AnimalDescription desc;
            // Nothing is reported when no listener is registered or when the instigator is not a
            // mapped info button.
            if (m_listenerOnUserAction != null && m_uiToAnimal.TryGetValue(ev.instigator as UGUI_Button, out desc))
            {
                m_listenerOnUserAction(new UserAction(UserAction.EAction.INFO)
                {
                    description = desc
                });
            }
        }
    }
}
