/*
 * Models licences with ordered reward levels, a lazily created manager holding licences and player
 * states by id, and per-licence state that computes progress and finds its unlock item.
 * LicenceState reads its licence through the manager, so the manager's licences must be assigned
 * first. The sorted levels, the unlock map and the unlock item are cached on first read and not
 * rebuilt when their sources change.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace Licence
{
    public class Licence : Model.CommonBundle
    {
        public Items.Item pointItem;
        public LicenceLevel[] levels;
        public string color;

        public Model.CommonBundle backgroundBundle;

        private List<LicenceLevel> m_orderedLevels;

        /// <summary>
        /// Sorted copy of levels by ascending order; the levels array stays as given, and List.Sort
        /// is not stable, so levels sharing an order may come out in either sequence.
        /// </summary>
        public List<LicenceLevel> orderedLevels
        {
            get
            {
                if (m_orderedLevels == null)
                {
                    m_orderedLevels = new List<LicenceLevel>(levels);
                    m_orderedLevels.Sort((x, y) =>
                    {
                        return x.order.CompareTo(y.order);
                    });
                }
                return m_orderedLevels;
            }
        }

        /// <summary>
        /// The background asset comes from the separate background bundle, while local path, prefix
        /// and placeholder come from this licence's own bundle data with an Icons subfolder
        /// appended.
        /// </summary>
        public PathInAssetBundle getPathToGUIBackground()
        {
            return new PathInAssetBundle
            {
                m_bundle = backgroundBundle.iconBundleName,
                m_asset = "Background",
                m_localPath = localPath,
                m_localPrefix = localExtraIconSubdir + "Icons/",
                m_placeholder = PlaceholderIcon() + "Icons/"
            };
        }
    }

    public class LicenceLevel
    {
        public int order;
        public int points;
        public Items.ItemRef[] rewards;
    }

    public class LicenceManager
    {
        private static LicenceManager m_instance;
        public Dictionary<int, Licence> licences;
        public Dictionary<int, LicenceState> states;
        private Dictionary<int, StartNewQuest.ReqLicence> m_licenceUnlocks;

        /// <summary>
        /// Created on first access; licences and states start null and are not filled here.
        /// </summary>
        public static LicenceManager Get
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new LicenceManager();
                }
                return m_instance;
            }
        }

        /// <summary>
        /// Maps a licence id to the licence and level order whose reward unlocks it, skipping
        /// unlock ids of zero or less; when several rewards unlock the same licence the last one
        /// visited wins. Example: level order 3 of licence 7 rewarding an item with unlockLicenceId
        /// 12 gives entry 12 with id 7 and level 3.
        /// </summary>
        public Dictionary<int, StartNewQuest.ReqLicence> licenceUnlocks
        {
            get
            {
                if (m_licenceUnlocks == null)
                {
                    m_licenceUnlocks = new Dictionary<int, StartNewQuest.ReqLicence>();
                    foreach (Licence licence in licences.Values)
                    {
                        foreach (LicenceLevel level in licence.orderedLevels)
                        {
                            if (level.rewards != null)
                            {
                                foreach (var reward in level.rewards)
                                {
                                    if (reward.Item is Items.LicenceItem)
                                    {
                                        Items.LicenceItem licenceUnlock = reward.Item as Items.LicenceItem;
                                        if (licenceUnlock.unlockLicenceId > 0)
                                        {
                                            m_licenceUnlocks[licenceUnlock.unlockLicenceId] = new StartNewQuest.ReqLicence
                                            {
                                                level = (uint)level.order,
                                                id = (uint)licence.Id
                                            };
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return m_licenceUnlocks;
            }
        }
    }

    public class LicenceState
    {
        public int id;
        public int level;
        public int points;

        private Licence m_licence;
        private Items.LicenceItem m_unlockItem;

        public Licence licence
        {
            get
            {
                if (m_licence == null)
                {
                    // Throws if the manager has no licence with this id; once found it is kept.
                    m_licence = LicenceManager.Get.licences[id];
                }
                return m_licence;
            }
        }

        /// <summary>
        /// Percent of the way from the current level's point threshold to the next one's. The loop
        /// keeps the points of the last level whose order is at most level and stops at the first
        /// higher one. Example: orders 1, 2, 3 needing 0, 100, 300 points, level 2 and 150 points
        /// give 100 * 50 / 200 = 25. Below the current threshold it returns 0; with no higher
        /// level, a next threshold of 0, or a result of 100 or more, it returns 99.
        /// </summary>
        public int levelProgressPercent
        {
            get
            {
                List<LicenceLevel> orderedLevels = licence.orderedLevels;

                int responseCount = orderedLevels.Count;

                int prevLevelPoints = 0;
                int nextLevelPoints = -1;

                LicenceLevel currentLevel;

                for (int i = 0; i < responseCount; ++i)
                {
                    currentLevel = orderedLevels[i];
                    if (currentLevel.order > level)
                    {
                        nextLevelPoints = currentLevel.points;
                        break;
                    }
                    prevLevelPoints = currentLevel.points;
                }

                if (points < prevLevelPoints)
                {
                    return 0;
                }

                int percent = (nextLevelPoints > 0 ? 100 * (points - prevLevelPoints) / (nextLevelPoints - prevLevelPoints) : 99);

                if (percent >= 100)
                {
                    percent = 99;
                }

                return percent;
            }
        }

        public bool isLocked()
        {
            return level == 0;
        }

        public bool canUnlock()
        {
            return isLocked() && unlockItem != null;
        }

        /// <summary>
        /// Takes the last non-point licence item that unlocks this id. Only a found item is cached,
        /// so when none matches, every read, including each canUnlock call, scans all items again.
        /// </summary>
        public Items.LicenceItem unlockItem
        {
            get
            {
                if (m_unlockItem == null)
                {
                    foreach (Items.Item item in Items.Item.Dictionary.Values)
                    {
                        if (item is Items.LicenceItem)
                        {
                            Items.LicenceItem licenceItem = item as Items.LicenceItem;
                            if (!licenceItem.isPoint &&
                                licenceItem.unlockLicenceId == this.id)
                            {
                                m_unlockItem = licenceItem;
                            }
                        }
                    }
                }
                return m_unlockItem;
            }
        }
    }
}
