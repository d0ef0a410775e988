/*
 * Shows a free-hunt event's medal icon and one circle per animal, using deferred updates. Setters
 * store the value, raise a dirty flag and call invalidateProperties; commitProperties later clears
 * each flag and applies the change. createChildren sets the icon once from the current name, while
 * animals appear only after a commit.
 */
using System.Collections.Generic;
using UnityEngine;
using UGUI;

namespace GameUI
{
    public class UGUI_ViewFHEventStart : UGUI_FHEventStart
    {
        public class AnimalDescription
        {
            public PathInAssetBundle iconPath;
            public uint stars = 0;
            public string counter;
        }

        private bool m_dirtyFHEventIcon = false;
        private bool m_dirtyAnimalDescriptions = false;
        private string m_fhEventIcon = "brown";  //by dafault start with bronze event, with medal "brown"
        private List<AnimalDescription> m_animalDescriptions = new List<AnimalDescription>();

        public UGUI_ViewFHEventStart()
            : base()
        {
        }

        public string fhEventIcon {
            get {
                return this.m_fhEventIcon;
            }
            set {
                // Assigning the name it already holds is ignored, so it causes no invalidation.
                if (this.m_fhEventIcon != value)
                {
                    this.m_fhEventIcon = value;
                    this.m_dirtyFHEventIcon = true;
                    invalidateProperties();
                }
            }
        }

        public List<AnimalDescription> animalDescriptions {
            get {
                return this.m_animalDescriptions;
            }
            // Copies the items into the internal list, so later changes to the caller's list have
            // no effect. Edits made through the getter raise no flag and show only after the next
            // assignment. A null value empties the list before AddRange throws.
            set {
                this.m_animalDescriptions.Clear();
                this.m_animalDescriptions.AddRange(value);
                this.m_dirtyAnimalDescriptions = true;
                invalidateProperties();
            }
        }


        public override void createChildren()
        {
            base.createChildren();
            setEventIcon();
        }

        public override void commitProperties()
        {
            base.commitProperties();

            if (this.m_dirtyFHEventIcon)
            {
                this.m_dirtyFHEventIcon = false;
                setEventIcon();
            }

            if (this.m_dirtyAnimalDescriptions)
            {
                this.m_dirtyAnimalDescriptions = false;
                // The row is rebuilt from scratch on each change: all old circles are removed
                // first.
                this.m_hbox_animals.clearChildren();

                foreach (AnimalDescription animalDesc in m_animalDescriptions)
                {
                    var child = new UGUI_FHEventAnimalCircle();
                    this.m_hbox_animals.addChild(child);

                    child.m_icon_animal.path = animalDesc.iconPath;
                    // Stars light in order: 0 shows none, 1 the first, 2 the first two, and 3 or
                    // more all three. For example, with stars 2, star_0 and star_1 are visible and
                    // star_2 is hidden.
                    child.m_icon_star_0.visible = (animalDesc.stars != 0);
                    child.m_icon_star_1.visible = (animalDesc.stars > 1);
                    child.m_icon_star_2.visible = (animalDesc.stars > 2);

                    child.m_label_counter.text = animalDesc.counter;
                }
            }
        }

        private void setEventIcon()
        {
            m_icon_symbol.icon_data = findEventIconData(this.fhEventIcon);
        }

        /// <summary>
        /// Maps "brown" to the bronze icon and "silver" to the silver icon; any other name,
        /// including null, falls through to gold.
        /// </summary>
        private SimpleGraphics.IconData findEventIconData(string icon)
        {
            if (icon == "brown") {
                return UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/freehunt/start_event/event_icon_bronze");
            }else if(icon == "silver"){
                return UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/freehunt/start_event/event_icon_silver");
            }else{
                return UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/freehunt/start_event/event_icon_gold");
            }
            
        }

    }
}
