/*
 * Displays an item's icon at one of three preset sizes inside a fixed 60 by 60 box, with a tooltip
 * for the item. Setting item or size marks the icon path dirty, and commitProperties then resolves
 * the path from the item for the current size. When an item is set, the tooltip is a
 * UGUI_ViewTooltipItem carrying the item's name and description.
 */
using System;
using UGUI;
using Items;
using UnityEngine;

namespace GameUI {
public class UGUI_ViewItem: UGUI_DelayedIcon
{
    /// <summary>
    /// The box is an explicit 60 by 60 whatever ESize is set. The size enum only chooses which icon
    /// asset is loaded.
    /// </summary>
    public UGUI_ViewItem() {
        width = 60f;
        width_mode = ESizeMode.eExplicit;
        
        height = 60f;
        height_mode = ESizeMode.eExplicit;

        mode = EMode.eOriginal;
        show_tooltip = true;
    }
    
    public enum ESize
    {
        SLOT,
        X50X50,
        X110X100
    }

    private bool m_dirtyPath = false;
    
    private Item m_item = null;
    public Item item {
        get {
            return m_item;
        }
        set {
            if (m_item != value) {
                m_item = value;
                m_dirtyPath = true;
                
                invalidateProperties();
            }
        }
    }

    private ESize m_size;
    public ESize size {
        get {
            return m_size;
        }
        set {
            if (m_size != value) {
                m_size = value;
                m_dirtyPath = true;
                
                invalidateProperties();
            }
            
        }
    }
    
    
    public override void commitProperties() {
        base.commitProperties();
		if (m_dirtyPath)
        {
			// A null item gets an empty asset path, which clears the icon. A size outside the
			// three listed values throws.
			if (m_item != null)
			{
				switch (m_size)
				{
				case ESize.X110X100:
					path = m_item.getPathToIcon110x110();
					break;
				case ESize.X50X50:
					path = m_item.getPathToIcon50x50();
					break;
				case ESize.SLOT:
					path = m_item.getPathToIconSlot();
					break;
				default:
					throw new Exception("Unknown size UGUI_ViewItem.size " + m_size);
				}
			}
			else
			{
				path = new PathInAssetBundle();
			}
			
            // The flag is cleared only after the path is assigned, so if the switch throws, the
            // next commit tries again.
            m_dirtyPath = false;
        }
    }

    public override UGUI_ToolTip BuildTooltipComponent (UGUI_Component.TooltipPositioning positioning)
    {
        if (m_item != null) 
        {
            return new UGUI_ViewTooltipItem()
            {
                topText = m_item.Name
                , bottomText = m_item.Description
                , tooltip_owner_positioning = positioning
            };
        }

        // Without an item, the base class builds its default tooltip.
        return base.BuildTooltipComponent(positioning);
    }
    
    public override void createChildren() {
        base.createChildren();

        // The tooltip is centered horizontally, uses top positioning and has a vertical offset of
        // -20.
        tooltip_positioning = new UGUI_Component.TooltipPositioning
        {
            rule_h = UGUI_Component.EPositioning.eCenter,
            rule_v = UGUI_Component.EPositioning.eTop,
            offset_h = 0f,
            offset_v = -20f
        };
    }
}
}
