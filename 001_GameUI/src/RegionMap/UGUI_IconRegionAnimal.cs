/*
 * Shows one species of a region as a 74 pixel square icon in an item list, with a small info badge
 * and a tooltip. Content arrives through RefreshContent or the specimentDescription setter, which
 * only store the value, mark it dirty and call invalidateProperties. commitProperties later copies
 * the icon path and the tooltip text. The showAnimalTooltip flag decides in BuildTooltipComponent
 * whether a UGUI_AnimalsTooltip or the base tooltip is built. onShowTooltip then gives an animals
 * tooltip the description's animals each time it is shown.
 */
using UnityEngine;
using GameUI;
using UGUI;
namespace RegionMap
{
    public class UGUI_IconRegionAnimal : UGUI_DelayedIcon, ItemListEntry<SpeciesOnRegionDescription>, ITypedRefreshable<SpeciesOnRegionDescription>
    {
        const float ICON_SIZE = 74f;
        private bool m_showAnimalTooltip;
        bool m_dirtyShowAnimalTooltip;
        /// <summary>
        /// The setter invalidates only when the value actually changes. The flag itself is read
        /// directly by BuildTooltipComponent and onShowTooltip, so commitProperties just clears its
        /// dirty mark.
        /// </summary>
        public bool showAnimalTooltip
        {
            get { return m_showAnimalTooltip; }
            set
            {
                if (m_showAnimalTooltip != value)
                {
                    this.m_showAnimalTooltip = value;
                    m_dirtyShowAnimalTooltip = true;
                    invalidateProperties();
                }
            }
        }
        private SpeciesOnRegionDescription m_specimentDescription;
        private bool m_dirtySpecimentDescription;

        /// <summary>
        /// Unlike showAnimalTooltip, this setter marks dirty on every assignment, even of the same
        /// object, so re-assigning forces a refresh on the next commit. A null value would throw in
        /// commitProperties when it reads iconPath and tooltip.
        /// </summary>
        public SpeciesOnRegionDescription specimentDescription
        {
            get { return m_specimentDescription; }
            set
            {
                this.m_specimentDescription = value;
                m_dirtySpecimentDescription = true;
                invalidateProperties();
            }
        }

        public void RefreshContent(SpeciesOnRegionDescription specimentDescription)
        {
            this.specimentDescription = specimentDescription;
        }

        /// <summary>
        /// The fixed width reported to the list. It equals ICON_SIZE, the width set in the
        /// constructor.
        /// </summary>
        public float ConstantWidth
        {
            get { return ICON_SIZE; }
        }

        private UGUI_Icon m_iconInfo;

        public UGUI_IconRegionAnimal()
            : base()
        {
            this.width = ICON_SIZE;
            this.height = ICON_SIZE;
            mode = UGUI_Icon.EMode.eOriginal;
            generate_click = true;
            mouse_opaque = true;
        }

        public override void createChildren()
        {
            base.createChildren();
            // The 17 by 17 badge at x 54, y 54 ends at 71, which leaves 3 pixels before the 74
            // pixel edge.
            m_iconInfo = new UGUI_Icon()
            {
                width = 17f,
                height = 17f,
                mode = UGUI_Icon.EMode.eStretch,
                icon_data = UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/mapa/region_info_animal_info"),
                x = 54,
                y = 54
            };
            addChild(m_iconInfo);            
            decorateMe();
            // Registers onShowTooltip so the animals list is filled in whenever a tooltip is
            // shown.
            addEventListener(UGUI_Event.EType.eTooltipShow, new UGUI_OnEvent(onShowTooltip));
        }

        private void decorateMe()
        {
            // Slot background cut from a 45 by 45 source with 5 pixel corner slices, stretched by
            // percentage to the icon size.
            this.addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/backpack/backpack_slot_small"),
                m_rectangle = new Rect(0, 0, 45, 45),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eCenter,
                const_left = 5,
                const_right = 5,
                const_top = 5,
                const_bottom = 5,
                m_width_mode = UGUI_Component.ESizeMode.ePercentage,
                m_height_mode = UGUI_Component.ESizeMode.ePercentage,
                horizontal_tiling = false,
                vertical_tiling = false
            });
        }

        public override void commitProperties()
        {
            base.commitProperties();
                      
            // Applies a pending description: it sets the icon path, enables the tooltip with
            // centred horizontal placement and a -13 offset on the eTop vertical rule, and copies
            // the description's tooltip text.
            if(m_dirtySpecimentDescription)
            {
                m_dirtySpecimentDescription = false;
                refreshSpeciment();
                show_tooltip = true;
                this.tooltip_positioning = new UGUI_Component.TooltipPositioning()
                {
                    rule_h = UGUI_Component.EPositioning.eCenter,
                    offset_h = 0,
                    rule_v = UGUI_Component.EPositioning.eTop,
                    offset_v = -13
                };
                this.tooltip_text = specimentDescription.tooltip;
            }

            if(m_dirtyShowAnimalTooltip)
            {
                m_dirtyShowAnimalTooltip = false;
            }
        }

        private void refreshSpeciment()
        {
            path = m_specimentDescription.iconPath;
        }

        public override UGUI_ToolTip BuildTooltipComponent(UGUI_Component.TooltipPositioning positioning)
        {
            // The flag is read at build time, so changing it affects only tooltips built
            // afterwards.
            if (m_showAnimalTooltip)
            {
                return new UGUI_AnimalsTooltip()
                {
                    tooltip_owner_positioning = positioning
                };
            }

            else
            {
                return base.BuildTooltipComponent(positioning);
            }
        }

        private void onShowTooltip(UGUI_Event ev)
        {
            if(showAnimalTooltip)
            {
                UGUI_EventTooltip tooltipEvent = ev as UGUI_EventTooltip;
                // The cast gives null when the base class built the tooltip, so animals are
                // assigned only to an animals tooltip.
                UGUI_AnimalsTooltip tooltip = tooltipEvent.tooltip as UGUI_AnimalsTooltip;

                if(tooltip != null)
                {
                    tooltip.animals = specimentDescription.animals;
                }
            }
        }

    }
}
