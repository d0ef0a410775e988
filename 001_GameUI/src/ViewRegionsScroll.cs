/*
 * Region tab list for the achievements page. It keeps a lookup from category id to tab, hooks each
 * tab's click, and makes at most one tab active, reporting each change through onCategoryChange.
 */
using System.Collections.Generic;

public class ViewRegionsScroll : BaseViewScrollSelector<BaseViewConnectorScrollSelector, Gui.ViewAchievementRegionEntry, Gui.ViewConnectorAchievementRegionEntry>
{
    public delegate void OnCategoryChange(Gui.AchievementCategoryDescription categoryDesc);

    public OnCategoryChange onCategoryChange;

    private Gui.ViewAchievementRegionEntry m_activeEntry;
    // locationId -> entry
    private Dictionary<string, Gui.ViewAchievementRegionEntry> m_locationToEntry = new Dictionary<string, Gui.ViewAchievementRegionEntry>();

    public ViewRegionsScroll(BaseViewConnectorScrollSelector vct) : base(vct)
    {
    }

    public override void addEntry(Gui.ViewAchievementRegionEntry entry)
    {
        entry.onClickAction = onEntryClick;
        // A second entry with the same id replaces the first in the lookup, though both stay in
        // the list.
        m_locationToEntry[entry.categoryDesc.category.Xmlid] = entry;
        base.addEntry(entry);
    }

    public override void clear()
    {
        // Clears the lookup and drops the active tab reference.
        m_locationToEntry.Clear();
        // Dropping the active reference lets the next selection count as a change and raise
        // onCategoryChange.
        m_activeEntry = null;
        base.clear();
    }

    public Gui.ViewAchievementRegionEntry activeEntry
    {
        get
        {
            return m_activeEntry;
        }
        set
        {
            if (m_activeEntry != value)
            {
                // The old tab is dimmed before the new one is lit, and the callback fires only on
                // an actual change.
                if (m_activeEntry != null)
                    m_activeEntry.state = Gui.ViewAchievementRegionEntry.EState.INACTIVE;

                m_activeEntry = value;
                m_activeEntry.state = Gui.ViewAchievementRegionEntry.EState.ACTIVE;

                if (onCategoryChange != null)
                    onCategoryChange(m_activeEntry.categoryDesc);
            }
        }
    }

    public void setActiveCategory(string categoryXmlId)
    {
        Gui.ViewAchievementRegionEntry regEntry;
        // Unknown ids are ignored and leave the current tab unchanged.
        if(m_locationToEntry.TryGetValue(categoryXmlId, out regEntry))
            activeEntry = regEntry;
    }

    private void onEntryClick(Gui.ViewAchievementRegionEntry entry)
    {
        setActiveCategory(entry.categoryDesc.category.Xmlid);
    }
}
