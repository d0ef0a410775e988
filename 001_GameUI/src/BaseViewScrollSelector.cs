/*
 * Keeps an ordered list of entry views under a scroll view's content, placing each at the end of
 * the sibling order and disposing all of them on clear.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BaseViewConnectorScrollSelector : Gui.ViewConnectorBase
{
    public GameObject content;
    public ScrollRect scrollRect;
}

public class BaseViewScrollSelector<ScrollConnectorType, ScrollEntryType, ScrollEntryConnectorType> : Gui.ViewBase<ScrollConnectorType> 
    where ScrollConnectorType : BaseViewConnectorScrollSelector
    where ScrollEntryType : Gui.BaseViewScrollSelectorEntry<ScrollEntryConnectorType>
    where ScrollEntryConnectorType : Gui.ViewConnectorBase 
{
    private List<ScrollEntryType> m_entriesList = new List<ScrollEntryType>();

    public BaseViewScrollSelector(ScrollConnectorType vct) : base(vct)
    {
    }

    public virtual void addEntry(ScrollEntryType entry)
    {
        // The count before Add becomes the index, so entries show in the order added: 0, 1, 2.
        entry.setSiblingIndex(m_entriesList.Count);
        m_entriesList.Add(entry);
    }

    public virtual void clear()
    {
        foreach (var entry in m_entriesList)
            entry.dispose();
        m_entriesList.Clear();
    }

    public void toBegin()
    {
        // In a Unity ScrollRect, 1 is the top of the vertical scroll range.
        connector.scrollRect.verticalNormalizedPosition = 1f;
    }

    public Transform getContentTransform() { return connector.content.transform; }
    public List<ScrollEntryType> entriesList { get { return m_entriesList; } }
}
