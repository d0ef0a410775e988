/*
 * Keeps ranking tabs and their ETab filters mapped both ways, and activating one tab deactivates
 * all the others. The active tab is read from each tab's isActive flag, while activeFilter is
 * updated only by activate.
 */
using System.Collections.Generic;

namespace Gui
{
    public class RankingTabs
    {
        public ViewRanking.ETab? activeFilter = null;
        public Dictionary<RankingTab, ViewRanking.ETab> tabToFilter = new Dictionary<RankingTab, ViewRanking.ETab>();
        public Dictionary<ViewRanking.ETab, RankingTab> filterToTab = new Dictionary<ViewRanking.ETab, RankingTab>();
        
        public void addTab(ViewRanking.ETab filter, RankingTab tab)
        {
            // Adding an existing tab or filter again overwrites the entry for that key.
            this.tabToFilter[tab] = filter;
            this.filterToTab[filter] = tab;
            // New tabs start inactive until activate is called.
            tab.isActive = false;
        }

        public RankingTab getActiveTab()
        {
            foreach (var kvp in this.tabToFilter)
            {
                if (kvp.Key.isActive)
                {
                    return kvp.Key;
                }
            }
            return null;
        }

        /// <summary>
        /// Falls back to MAIN_ANIMALS when no tab is active.
        /// </summary>
        public ViewRanking.ETab getActiveETab()
        {
            ViewRanking.ETab filter = ViewRanking.ETab.MAIN_ANIMALS;
            var tab = getActiveTab();
            if (tab != null)
            {
                this.tabToFilter.TryGetValue(tab, out filter);
            }
            return filter;
        }

        public void activate(RankingTab tab)
        {
            // Clears every other registered tab first, so at most one stays active.
            foreach (var kvp in this.tabToFilter)
            {
                if (kvp.Key != tab)
                {
                    kvp.Key.isActive = false;
                }
            }
            tab.isActive = true;
            this.activeFilter = this.tabToFilter[tab];
        }

        public void activate(ViewRanking.ETab filter)
        {
            var tab = this.filterToTab[filter];
            if (tab == null) Log.Error("Missing tab: " + filter);
            activate(tab);
        }
    }
}
