/*
 * Builds a horizontal panel for a free-hunt start location: a framed location picture, then a
 * localized heading above two icon rows, one for unlocked species and one for the bosses list.
 * createChildren builds the fixed widgets once. The three public setters only store data, set a
 * dirty flag and call invalidateProperties. commitProperties later applies each flagged change,
 * rebuilding only the affected part. createChildren must have run before commitProperties sees a
 * dirty flag, because the widget fields it uses are only created there.
 */
using UGUI;
using System.Collections.Generic;
using UnityEngine;

namespace GameUI
{
    using RegionMap;
    using Model;

    public class UGUI_FHStartLocationInfo : UGUI.UGUI_HBox
    {
        private PathInAssetBundle m_location_path = new PathInAssetBundle();
        public PathInAssetBundle location_path
        {
            get { return m_location_path; }
            // Replaces the path reference and marks it dirty; the delayed icon only receives the
            // new path in the next commitProperties, not here.
            set
            {
                m_location_path = value;
                m_dirty_location_path = true;
                invalidateProperties();
            }
        }

        /// <summary>
        /// Backing list for the bosses property; it holds every entry shown in the bosses row, not
        /// only the ones flagged isBoss.
        /// </summary>
        private List<SpeciesOnRegionDescription> m_animals = new List<SpeciesOnRegionDescription>();
        public List<SpeciesOnRegionDescription> bosses
        {
            // Returns the live list; editing it through the getter sets no dirty flag, so the row
            // is only rebuilt after the setter runs again.
            get { return m_animals; }
            set
            {
                // Copies the items into the existing list instead of keeping the caller's list, so
                // later edits to the caller's list are not seen; a null value makes AddRange throw
                // after the list has already been cleared.
                m_animals.Clear();
                m_animals.AddRange(value);
                m_dirty_bosses = true;
                invalidateProperties();
            }
        }

        private List<SpeciesOnRegionDescription> m_unlockedSpeciments = new List<SpeciesOnRegionDescription>();
        public List<SpeciesOnRegionDescription> unlockedSpeciments
        {
            get { return m_unlockedSpeciments; }
            set
            {
                // Same copy-then-flag pattern as bosses; the species row is rebuilt from this list
                // on the next commitProperties.
                m_unlockedSpeciments.Clear();
                m_unlockedSpeciments.AddRange(value);
                m_dirtyUnlockedSpeciments = true;
                invalidateProperties();
            }
        }

        /// <summary>
        /// Set by the location_path setter and cleared in commitProperties once the icon has been
        /// given the new path.
        /// </summary>
        private bool m_dirty_location_path = false;

        public override void createChildren()
        {
            base.createChildren();

            mouse_opaque = true;
            // PROPERTIES
            width_mode = ESizeMode.eWrap;

            height_mode = ESizeMode.eWrap;


            // Horizontal spacing of 15 between the location picture and the text column.
            gaps = 15;
            
            #region ICON FOR LOCATION
            // A 152 by 100 icon whose frame bitmap below uses the same 152 by 100 rectangle,
            // centred, so frame and picture share their bounds.
            m_icon_location = new UGUI_DelayedIcon()
            {
                m_name = "m_icon_location",
                width = 152,
                height = 100,
                mode = UGUI_Icon.EMode.eZoom,
            };
            m_icon_location.addDisplayElement(new UGUI_DisplayElementBitmap()
            {
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/location_frame"),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eCenter,
                m_rectangle = new Rect(0, 0, 152, 100),
            }, false);
            addChild(m_icon_location);
            #endregion

            #region BOSSES
            // Column that stacks the heading label above the group holding both icon rows.
            m_vbox_text_animals = new UGUI_VBox()
            {
                m_name = "m_vbox_text_animals",
                width_mode = ESizeMode.eWrap,
                height_mode = ESizeMode.eWrap,
                gaps = 10f,
            };
            addChild(m_vbox_text_animals);

            m_label_animals = new UGUI_Label()
            {
                m_name = "m_label_animals",
                font_name = "bebasneue",
                font_size = 24,
                text = Common.GetText("free.hunt.start.location.label.animals"),
                rich_text = true,
            };
            m_vbox_text_animals.addChild(m_label_animals);
            
            m_hbox_group_animals = new UGUI_HBox()
            {
                m_name = "m_hbox_group_animals",
                height_mode = ESizeMode.eWrap,
                width_mode = ESizeMode.eWrap,
                gaps = 10f,
            };
            m_vbox_text_animals.addChild(m_hbox_group_animals);

            // The species row is added to the group before the bosses row, so unlocked species
            // come first in the horizontal order.
            m_hbox_species = new UGUI_HBox()
            {
                m_name = "m_hbox_species",
                height_mode = ESizeMode.eWrap,
                width_mode = ESizeMode.eWrap,
                gaps = 10f,
            };
            m_hbox_group_animals.addChild(m_hbox_species);
            
            m_hbox_bosses = new UGUI_HBox()
            {
                m_name = "m_hbox_bosses",
                height_mode = ESizeMode.eWrap,
                width_mode = ESizeMode.eWrap,
                gaps = 10f,
            };
            m_hbox_group_animals.addChild(m_hbox_bosses);
            #endregion
        }
        /// <summary>
        /// Dirty flags for the two icon rows; each is cleared at the start of its commitProperties
        /// block, so one change causes one rebuild.
        /// </summary>
        private bool m_dirty_bosses = false;
        private bool m_dirtyUnlockedSpeciments = false;
        private UGUI_DelayedIcon m_icon_location;
        private UGUI_VBox m_vbox_text_animals;
        private UGUI_Label m_label_animals;
        private UGUI_HBox m_hbox_group_animals;
        private UGUI_HBox m_hbox_species;
        private UGUI_HBox m_hbox_bosses;

        public override void commitProperties()
        {
            base.commitProperties();

            #region LOCATION PATTH
            // The path is only pushed to the icon when it changed, so commits triggered by the
            // icon lists leave the icon alone.
            if (m_dirty_location_path)
            {
                m_dirty_location_path = false;
                m_icon_location.path = location_path;
            }
            #endregion
            // Declared outside the loops and reassigned per entry; each panel created is kept
            // alive by being a child of the bosses row.
            UGUI_RelativeLayout panelBoss;
            UGUI_DelayedIcon icon;
            UGUI_RelativeLayout panelFrameBoss;
            #region BOSSES
            if (m_dirty_bosses)
            {
                m_dirty_bosses = false;
                
                // The row is emptied and rebuilt from the whole list; with an empty list it simply
                // stays empty.
                m_hbox_bosses.clearChildren();
                foreach (SpeciesOnRegionDescription description in bosses)
                {
                    // Each entry gets a 64 by 64 panel carrying its own tooltip, a centred 64 by
                    // 64 background bitmap, and its icon centred on top.
                    panelBoss = new UGUI_RelativeLayout()
                    {
                        width = 64f, 
                        height = 64f,
                        show_tooltip = true,
                        tooltip_text = description.tooltip,
                    };
                    panelBoss.addDisplayElement(new UGUI_DisplayElementBitmap()
                        {
                            icon_data = UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/freehunt/summary/summary_event_prize_bg"),
                            m_rule_h = UGUI_Component.EPositioning.eCenter,
                            m_rule_v = UGUI_Component.EPositioning.eCenter,
                            m_rectangle = new Rect(0, 0, 64, 64),
                        }, false);
                    m_hbox_bosses.addChild(panelBoss);
                    icon = new UGUI_DelayedIcon(){width=64f, height=64f, mode=UGUI_Icon.EMode.eOriginal, path=description.iconPath};
                    panelBoss.addChild(icon);
                    panelBoss.addRule(icon, new UGUI_RelativeLayout.RuleDescription() { 
                        h_rule = UGUI_Component.EPositioning.eCenter, 
                        h_param = 0f, 
                        v_rule = UGUI_Component.EPositioning.eCenter, 
                        v_param = 0f,
                    });
                    // Only entries flagged isBoss get a second 64 by 64 layer whose frame bitmap
                    // rectangle is 84 by 76, larger than the panel; centred as set, it reaches
                    // (84-64)/2 = 10 past each side and (76-64)/2 = 6 past top and bottom.
                    if (description.isBoss == true)
                    {
                        panelFrameBoss = new UGUI_RelativeLayout()
                        {
                            width = 64f, 
                            height = 64f
                        };
                        panelFrameBoss.addDisplayElement(new UGUI_DisplayElementBitmap()
                        {
                            icon_data = UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/freehunt/boss_frame"),
                            m_rule_h = UGUI_Component.EPositioning.eCenter,
                            m_rule_v = UGUI_Component.EPositioning.eCenter,
                            m_rectangle = new Rect(0, 0, 84, 76),
                        }, false);
                        panelBoss.addChild(panelFrameBoss);
                        panelBoss.addRule(panelFrameBoss, new UGUI_RelativeLayout.RuleDescription() { 
                            h_rule = UGUI_Component.EPositioning.eCenter, 
                            h_param = 0f, 
                            v_rule = UGUI_Component.EPositioning.eCenter,
                            v_param = 0f,
                        });
                    }
                }
            }
            #endregion
            #region UNLOCKED SPECIMENTS
            if( m_dirtyUnlockedSpeciments == true )
            {
                m_dirtyUnlockedSpeciments = false;

                // Rebuilt the same way as the bosses row: cleared, then one UGUI_IconRegionAnimal
                // per description, each with its tooltip switched on.
                m_hbox_species.clearChildren();
                foreach(SpeciesOnRegionDescription description in unlockedSpeciments)
                {
                    UGUI_IconRegionAnimal animal = new UGUI_IconRegionAnimal();
                    m_hbox_species.addChild(animal); 
                    animal.specimentDescription = description;
                    animal.showAnimalTooltip = true;
                }
            }   
            #endregion
        }
    }
}
