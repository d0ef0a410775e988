/*
 * Shows one miniature per region plus a world miniature, and tracks which one is selected. The
 * constructor sorts regions by order and builds their miniatures into the connector's slots by
 * index. Regions without an unlocked licence are shown locked. Each miniature also gets a count of
 * pending chest-opened mailbox messages for its region. changeRegion resets every miniature, then
 * activates the one picked and reports the region through the callback.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Locations;
using Model;
using Mailbox;
using Gui;
using static GuiUtils;

namespace Gui
{
    public class ViewChestPanelRegions : ViewBase<ViewConnectorChestPanelRegions>
    {
        private List<ViewChestMiniRegion> regionsMiniatures = new List<ViewChestMiniRegion>();
        private List<Region> m_regions = new List<Region>();
        Action<Region> onRegionChange;
        ViewChestMiniRegion worldMiniature;


        public ViewChestPanelRegions(Action<Region> onRegionChange)
            : base("GUI/Chests/PanelRegions", SortLayer.MAIN, null)
        {
            this.onRegionChange = onRegionChange;
            // sort regions by their order
            m_regions = Enumerable.ToList(Region.Dictionary.Values);
            // Ascending by order, e.g. orders 3, 1, 2 become 1, 2, 3, so list index i matches the
            // i-th miniature slot.
            m_regions.Sort((x, y) => x.order - y.order);
            refreshRegions();
        }

        private void refreshRegions()
        {
            // Disposes the previous miniatures first, so a rebuild does not leave old views
            // behind.
            for (int i = 0; i < regionsMiniatures.Count; i++)
            {
                regionsMiniatures[i].dispose();
            }

            regionsMiniatures.Clear();
            if (worldMiniature != null)
            {
                worldMiniature.dispose();
                worldMiniature = null;
            }

            int maxOrder = 0;
            for (int i = 0; i < m_regions.Count; i++)
            {
                // The connector must offer at least as many slots as there are regions, or this
                // index throws.
                ViewChestMiniRegion miniature = new ViewChestMiniRegion(connector.chestMiniRegions[i], changeRegion);
                regionsMiniatures.Add(miniature);
                miniature.order = m_regions[i].order;
                // Position in the sorted list, which changeRegion uses to find the region again.
                miniature.regionIdx = i;
                miniature.active = false;
                miniature.regionName = m_regions[i].Name;
                miniature.setupRegionTexture();

                if (maxOrder < m_regions[i].order)
                    maxOrder = m_regions[i].order;

                // A region with no licence state is shown locked, just like one whose licence
                // reports locked.
                if (m_regions[i].licenceState == null || m_regions[i].licenceState.isLocked())
                {
                    miniature.setRegionLocked();
                }
            }

            worldMiniature = new ViewChestMiniRegion(connector.chestMiniWorld, changeRegion);
            worldMiniature.regionName = Common.GetText("chest.buy.popup.world");
            // Placed after every region, e.g. region orders up to 3 give the world miniature order
            // 4.
            worldMiniature.order = maxOrder + 1;

            refreshChestsToOpen();
        }

        public void refreshChestsToOpen()
        {
            var chests = GameContext.Get.mailbox.getMessagesOfType<PlayerMailbox.MessageReceivedChestOpened>();
            int chestsStored;
            for (int i = 0; i < m_regions.Count; i++)
            {
                var miniature = regionsMiniatures[i];
                chestsStored = 0;
                foreach (var m in chests)
                {
                    // Counts messages by region id, e.g. two chests carrying region A's id give A
                    // a count of 2.
                    if (m.chest.regionId == m_regions[i].Xmlid)
                    {
                        chestsStored++;
                    }
                }

                miniature.chestsToOpen = chestsStored;
            }

            chestsStored = 0;
            foreach (var m in chests)
            {
                // Chests with no region id are counted for the world miniature.
                if (m.chest.regionId == null)
                {
                    chestsStored++;
                }
            }
            worldMiniature.chestsToOpen = chestsStored;
        }

        public void changeRegion(int regionIdx)
        {
            foreach (var region in regionsMiniatures)
            {
                region.active = false;

                // Clearing active state can drop the locked look, so locked regions are marked
                // again.
                if (m_regions[region.regionIdx].isLocked())
                    region.setRegionLocked();
            }

            worldMiniature.active = false;

            if (regionIdx >= 0 && m_regions.Count > regionIdx)
            {
                // A region with no licence state marks the world miniature active and does not
                // call onRegionChange.
                if (m_regions[regionIdx].licenceState == null)
                {
                    worldMiniature.active = true;
                }
                else if (m_regions[regionIdx].licenceState.isLocked())
                {
                    regionsMiniatures[regionIdx].setRegionLocked();
                    onRegionChange(m_regions[regionIdx]);
                    worldMiniature.active = false;
                }
                else
                {
                    onRegionChange(m_regions[regionIdx]);
                    regionsMiniatures[regionIdx].active = true;
                }
            }
            else
            {
                // A negative or out-of-range index, e.g. -1, selects the world: null is reported
                // and the world miniature becomes active.
                onRegionChange(null);
                worldMiniature.active = true;
            }
        }
    }
}
