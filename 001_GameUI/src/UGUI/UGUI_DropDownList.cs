/*
 * A select control: a read-only text field with an expand button, above a hidden list of item
 * buttons, one per registered (id, name) pair. addEnum and clearEnums only mark the list dirty.
 * commitProperties rebuilds the items, keeps the current value if its id is still present or
 * otherwise falls back to the first id, and shows the matching name. Picking an item sets
 * enum_value, which dispatches a value event and hides the list; setEnumValue changes the value
 * without that event.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UGUI
{
  public class UGUI_DropDownList : UGUI_VBox
  {
    private class UGUI_DropDownItem : UGUI_Button
    { 
      public int m_item_value;
      
      public UGUI_DropDownItem()
      {
        // These flags make the click search stop at the item, so onClickItem receives it as the
        // instigator.
        mouse_opaque = true;
        generate_click = true;
      }
    }

    /// <summary>
    /// Duplicate ids are allowed, and lookups take the first match.
    /// </summary>
    private List<BasicTypes.Pair<int, string> > m_enums = new List<BasicTypes.Pair<int, string> >();
    
    private bool m_enums_list_dirty = false;
    private bool m_enum_dirty = false;
    /// <summary>
    /// -1 until a value is set or the first enum is chosen during commit.
    /// </summary>
    private int m_enum_value = -1;
    
    private UGUI_HBox m_hbox_value_button;
    private UGUI_TextField m_text_value;
    private UGUI_Button m_button_expand;
    private UGUI_VBox m_vbox_drop_list;

    public UGUI_DropDownList()
    {
    }

    public void addEnum(int id, string name)
    {
      m_enums.Add(new BasicTypes.Pair<int, string>(id, name));
      m_enums_list_dirty = true;
      invalidateProperties();
    }

    public void clearEnums()
    {
      m_enums.Clear();
      m_enums_list_dirty = true;
      invalidateProperties();
    }
    
    public int enum_value
    {
      get { return m_enum_value; }
      // The value event is dispatched at once, before commitProperties updates the shown text.
      set { if (m_enum_value != value) { m_enum_value = value; m_enum_dirty = true; invalidateProperties(); dispatchEvent(new UGUI_EventValueInt(this, m_enum_value)); } }
    }

    public void setEnumValue(int value)
    {
      if (m_enum_value != value)
      {
        m_enum_value = value;
        m_enum_dirty = true;
        invalidateProperties();
      }
    }

    public override void createChildren()
    {
      base.createChildren();
      m_hbox_value_button = new UGUI_HBox()
      {
        percent_width = 100.0f,
        height = 25.0f
      };
      addChild(m_hbox_value_button);
      m_text_value = new UGUI_TextField()
      {
        percent_width = 100.0f,
        height = 20.0f,
        read_only = true
      };
      m_hbox_value_button.addChild(m_text_value);
      m_button_expand = new UGUI_Button()
      {
        width = 20.0f,
        height = 20.0f,
        text = "+"
      };
      m_hbox_value_button.addChild(m_button_expand);
      m_button_expand.addEventListener(UGUI_Event.EType.eClick, new UGUI_OnEvent(onClickExpand));
      m_vbox_drop_list = new UGUI_VBox()
      {
        m_name = "m_vbox_drop_list",
        visible = false,
        percent_width = 100.0f,
        height_mode = ESizeMode.eWrap
      };
      addChild(m_vbox_drop_list);
    }

    private void onClickExpand(UGUI_Event ugui_event)
    {
      m_vbox_drop_list.visible = !m_vbox_drop_list.visible;
    }

    private void onClickItem(UGUI_Event ugui_event)
    {
      ugui_event.stop_propagation = true;
      // The instigator is the item the listener was attached to in commitProperties.
      enum_value = (ugui_event.instigator as UGUI_DropDownItem).m_item_value;
      m_vbox_drop_list.visible = false;
    }

    public override void commitProperties()
    {
      base.commitProperties();
      if (m_enums_list_dirty)
      {
        m_enums_list_dirty = false;
        // The item buttons are rebuilt from scratch, and a fresh click listener is added to each.
        m_vbox_drop_list.clearChildren();
        foreach (BasicTypes.Pair<int, string> e in m_enums)
        {
          UGUI_DropDownItem item = new UGUI_DropDownItem() { text = e.second, m_item_value = e.first, percent_width = 100.0f, height = 20.0f };
          m_vbox_drop_list.addChild(item);
          item.addEventListener(UGUI_Event.EType.eClick, new UGUI_OnEvent(onClickItem));
        }
        if (0 < m_enums.Count)
        {
          int found_index = -1;
          for (int i = 0; i < m_enums.Count; i++)
          {
            if (m_enums[i].first == enum_value)
            {
              found_index = i;
              break;
            }
          }
          // Example: enums (5,"A") and (7,"B") with value 9 switch to 5 through the property. That
          // dispatches a value event and sets m_enum_dirty, which the block below handles in the
          // same pass. An empty list keeps the value unchanged.
          if (found_index == -1)
          {
            enum_value = m_enums[0].first;
          }
          else
          {
            // Forces the text refresh below, even though the value is unchanged, because the list
            // contents may have changed.
            m_enum_dirty = true;
          }
        }
      }
      if (m_enum_dirty)
      {
        m_enum_dirty = false;
        int found_index = -1;
        for (int i = 0; i < m_enums.Count; i++)
        {
          if (m_enums[i].first == m_enum_value)
          {
            found_index = i;
            break;
          }
        }
        // When no id matches, for example with an empty list, the text field keeps its previous
        // text.
        if (found_index != -1)
        {
          m_text_value.text = m_enums[found_index].second;
        }
      }
    }
  }
}
