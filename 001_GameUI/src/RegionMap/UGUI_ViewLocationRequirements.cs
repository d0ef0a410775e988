/*
 * Shows a title label above a row of widgets, one per entry in a list of SingleRequirement, and
 * turns clicks on buy and bribe buttons into UserAction objects for the callback given to the
 * constructor. Assigning requirements copies the entries, raises m_dirtyRequirements and calls
 * invalidateProperties. commitProperties then clears that flag and runs refreshRequirements, which
 * empties m_hboxItems and builds a new widget for each entry according to its type. createChildren
 * has to run before the first rebuild, because m_hboxItems is created there.
 */
using UnityEngine;

namespace RegionMap
{
                                  
public class UGUI_ViewLocationRequirements : UGUI.UGUI_VBox 
{
    /// <summary>
    /// May be null; both click handlers check it before calling, so a null callback makes the
    /// buttons do nothing.
    /// </summary>
    private OnUserAction    m_callbackOnUserAction;
    /// <summary>
    /// Raised by the requirements setter and cleared in commitProperties just before the row is
    /// rebuilt, so several assignments between commits cause only one rebuild.
    /// </summary>
    private bool            m_dirtyRequirements;
    private UGUI.UGUI_Label m_labelDescription;
    private UGUI.UGUI_HBox  m_hboxItems;
    /// <summary>
    /// The view owns this list: the setter copies the caller's entries into it. Changing the list
    /// through the getter does not raise the dirty flag, so such edits appear only at the next
    /// assignment.
    /// </summary>
    private System.Collections.Generic.List<SingleRequirement> m_requirements = new System.Collections.Generic.List<SingleRequirement>();
    

    public delegate void OnUserAction (UserAction action);
    
    public UGUI_ViewLocationRequirements(OnUserAction callbackOnUserAction)
    {
        m_callbackOnUserAction = callbackOnUserAction;            
        percent_width = 100;
        percent_height = 100;
    }

    public System.Collections.Generic.List<SingleRequirement> requirements
    {
        get
        {
            return m_requirements;
        }
        set
        {
            // The list is cleared before AddRange, so a null value throws from AddRange after the
            // old entries are already gone.
            m_requirements.Clear();            
            m_requirements.AddRange(value);       
            m_dirtyRequirements = true;
            // There is no equality check, so every assignment rebuilds the whole row, even with
            // identical contents.
            invalidateProperties();
        }
    }
    
    public override void createChildren()
    {
        base.createChildren();

        auto_layout = EPositioning.eLeft;
        padding_top = 2;

        m_labelDescription = new UGUI.UGUI_Label()
        {
        	m_name = "ViewLocationRequirements.m_labelDescription",
        	width_mode = ESizeMode.eWrap,
        	height_mode = ESizeMode.eWrap,
        	content_color = Color.white,
        	font_name = "Arial_Bold",
        	font_size = 14,
        	shadow_color = Color.black,
        	shadow_offset = new Vector2(1f, 1f),
        	show_text_shadow = true,
        	text_horizontal_alignment = EPositioning.eLeft,
        	text = Model.Common.GetText("location.info.requirements.title"),
        	padding_left = 0f,
        	padding_right = 0f,
        };
        addChild(m_labelDescription);

        m_hboxItems = new UGUI.UGUI_HBox()
        {
            percent_width = 100,
            percent_height = 100,
        	auto_layout = EPositioning.eBottom,
        	gaps = 5f,
        };
        addChild(m_hboxItems);
    }

    public override void commitProperties ()
    {
        base.commitProperties();    
        if (m_dirtyRequirements)
        {
            m_dirtyRequirements = false;
            refreshRequirements();
        }
    }
    
    
    private void refreshRequirements()
    {     
        // All old widgets are removed first, so repeated commits replace the row instead of adding
        // to it.
        m_hboxItems.clearChildren();
        
        // Widgets are added in list order, so the on-screen order follows the order of
        // requirements.
        for (int i = 0; i < requirements.Count; ++i)
        {
            switch (requirements[i].m_type)
            {
            case SingleRequirement.EType.LOCATION:
                {
                    UGUI_LocationRequirementLocation item = new UGUI_LocationRequirementLocation()
                    {
                        show_tooltip = true, tooltip_positioning = new UGUI.UGUI_Component.TooltipPositioning() { rule_h = EPositioning.eCenter, offset_h = 0f, rule_v = EPositioning.eTop, offset_v = 0f }, tooltip_text = requirements[i].tooltip,
                    };
                    m_hboxItems.addChild(item);
                    // The confirm mark shows only for fulfilled requirements; the other fields of
                    // this entry are not used for a LOCATION widget.
                    item.m_icon_confirm.visible = requirements[i].m_fulfilled;
                }
                break;

            case SingleRequirement.EType.LEVEL:
                {
                    UGUI_LocationRequirementLevel item = new UGUI_LocationRequirementLevel()
                    {
                        show_tooltip = true, tooltip_positioning = new UGUI.UGUI_Component.TooltipPositioning() { rule_h = EPositioning.eCenter, offset_h = 0f, rule_v = EPositioning.eTop, offset_v = 0f }, tooltip_text = requirements[i].tooltip,
                    };
                    m_hboxItems.addChild(item);
                    item.m_label_level.text = requirements[i].m_level.ToString();
                    item.m_icon_confirm.visible = requirements[i].m_fulfilled;
                }
                break;

            case SingleRequirement.EType.FRIENDS:
                {
                    UGUI_LocationRequirementFriends item = new UGUI_LocationRequirementFriends()
                    {
                        show_tooltip = true, tooltip_positioning = new UGUI.UGUI_Component.TooltipPositioning() { rule_h = EPositioning.eCenter, offset_h = 0f, rule_v = EPositioning.eTop, offset_v = 0f }, tooltip_text = requirements[i].tooltip,
                    };
                    m_hboxItems.addChild(item);
                    item.m_label_friends.text = requirements[i].m_friends.ToString();
                    item.m_icon_confirm.visible = requirements[i].m_fulfilled;
                }
                break;

            case SingleRequirement.EType.ITEM:
                {
                    // An ITEM entry is wrapped in its own box so that an optional unlock button
                    // can sit next to the item icon.
                    UGUI.UGUI_HBox holder = new UGUI.UGUI_HBox()
                    {
                        width_mode = ESizeMode.eWrap,
                        height_mode = ESizeMode.eWrap,
                        auto_layout = EPositioning.eTop,
                    };
                    m_hboxItems.addChild(holder);
                    
                    UGUI_LocationRequirementItem item = new UGUI_LocationRequirementItem();
                    holder.addChild(item);
                    item.m_icon_item.path = requirements[i].m_shopItem.Item.getPathToIcon50x50();
                    item.m_icon_confirm.visible = requirements[i].m_fulfilled;
                    
                    // The buy button is added only when the player owns none of the item; owning
                    // one or more shows just the icon and its confirm mark.
                    if (Model.PlayerInfo.Get.ownedCount(requirements[i].m_shopItem.Item) == 0)
                    {
                        // The gap is set only here, because a holder with a single child needs
                        // none.
                        holder.gaps = 5f;                        
                        UGUI_ViewButtonUnlockItem buy = new UGUI_ViewButtonUnlockItem()
                        {
                            m_shopItem = requirements[i].m_shopItem,
                        };
                        holder.addChild(buy);                        
                        buy.text = Model.Common.GetText("location.info.requirements.item");
                        // The counter shows m_bribe, not m_numItems, for item requirements as
                        // well.
                        buy.m_label_counter.text = requirements[i].m_bribe.ToString();
                        // Every buy button shares onClickBuy, which finds the item through the
                        // event's instigator, so each button carries its own m_shopItem.
                        buy.addEventListener(UGUI.UGUI_Event.EType.eClick, onClickBuy);
                    }
                }
                break;
                
            case SingleRequirement.EType.BRIBE:
                {
                    // A BRIBE entry gets no confirm mark and no tooltip, unlike the other types.
                    UGUI.UGUI_HBox holder = new UGUI.UGUI_HBox()
                    {
                        width_mode = ESizeMode.eWrap,
                        percent_height = 100,
                        auto_layout = EPositioning.eBottom,
                    };
                    m_hboxItems.addChild(holder);
                    
                    UGUI_ButtonUnlockLocation bribe = new UGUI_ButtonUnlockLocation();
                    holder.addChild(bribe);
                    bribe.text = Model.Common.GetText("location.info.requirements.bribe");
                    bribe.m_label_counter.text = requirements[i].m_bribe.ToString();
                    bribe.addEventListener(UGUI.UGUI_Event.EType.eClick, onClickBribe);
                }
                break;
            }
        }
    }
        
    /// <summary>
    /// The BRIBE action carries no item, so m_shopItem stays null.
    /// </summary>
    private void onClickBribe(UGUI.UGUI_Event ev)
    {
        if (m_callbackOnUserAction != null)
        {            
            m_callbackOnUserAction(new UserAction()
            {
                m_type = UserAction.EType.BRIBE,
            });
        }
    }
    
    private void onClickBuy(UGUI.UGUI_Event ev)
    {
        if (m_callbackOnUserAction != null)
        {                   
            m_callbackOnUserAction(new UserAction()
            { 
                m_type = UserAction.EType.BUY,
                m_shopItem = ((UGUI_ViewButtonUnlockItem)ev.instigator).m_shopItem,
            });
        }
    }
            
            
    #region Nested Types

    // SingleRequirement -----------------------------
    public class SingleRequirement
    {
        /// <summary>
        /// The type decides which fields refreshRequirements reads: LEVEL reads m_level, FRIENDS
        /// reads m_friends, ITEM reads m_shopItem and m_bribe, BRIBE reads m_bribe, and all except
        /// BRIBE read m_fulfilled and tooltip.
        /// </summary>
        public enum EType
        {
            LOCATION,
            LEVEL,
            FRIENDS,
            ITEM,
            BRIBE,
        }

        public EType m_type;
        public bool m_fulfilled;
        public string m_locationName = null;
        public Items.ShopItem m_shopItem = null;
        /// <summary>
        /// Not read by this view; item counters display m_bribe instead.
        /// </summary>
        public uint m_numItems = 0;
        public uint m_level = 0;
        public uint m_friends = 0;
        public uint m_bribe = 0;
        
        public string tooltip;
    }
    
    // UserAction ------------------------------------
    public class UserAction
    {
        /// <summary>
        /// BUY comes with the shop item of the clicked button, and BRIBE comes with no item.
        /// </summary>
        public enum EType
        {
            BUY,
            BRIBE,
        }

        public EType m_type;
        public Items.ShopItem m_shopItem = null;
    }
    #endregion
}
} // namespace RegionMap
