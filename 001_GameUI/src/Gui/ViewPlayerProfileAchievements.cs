/*
 * Shows a player's achievements page. The first show without data sends an achievements query,
 * takes a screen snapshot and keeps the page hidden until the response arrives. The response
 * handler then fills the overall bar, the region tabs and the first category, and shows the page
 * if that show is still pending. Selecting a tab fills the achievement wheel, top bar and prizes
 * for its category, and a claimed reward recounts that tab's badge and refills the wheel.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;
using UnityEngine.UI;
using PlayerProfile;

namespace Gui
{
    public class ViewPlayerProfileAchievements : ViewBase<ViewConnectorPlayerProfileAchievements>
    {
        private ViewRegionsScroll regionsSelector;
        private AchievementCategoryDescription currentCategory;
        private ClientSidePlayerProfileResponse m_playerProfile;
        private bool waitingForServerResponse;
        private AchievementsDataForView m_achievementsDataForView;
        private List<AchievementDescription> m_achievementsDesc;

        public ViewPlayerProfileAchievements(string prefabPath, Transform parentTransform, ClientSidePlayerProfileResponse playerProfile) :
            base(prefabPath, GuiUtils.SortLayer.MAIN, parentTransform)
        {
            m_playerProfile = playerProfile;
            regionsSelector = new ViewRegionsScroll(connector.regionsScroll);
            regionsSelector.onCategoryChange = showAchievementCategory;
        }

        public override bool visible
        {
            get
            {
                return base.visible;
            }
            set
            {
                // Only a show request made without data sends the query; once data exists, a show
                // reuses it without asking again.
                if (m_achievementsDataForView == null && value)
                {
                    Network.AskQuery(new ClientConnection.MessageRefreshAchievements(fillAchievementCategories, m_playerProfile.player.PortalId));

                    ViewStateScreenshot.Get.take();
                }

                // Hiding always goes through. A show made before data arrives only records the
                // wait, so the response handler can finish it.
                if (m_achievementsDataForView != null || !value)
                {
                    base.visible = value;
                    waitingForServerResponse = false;
                }
                else
                    waitingForServerResponse = true;
            }
        }

        private void fillAchievementCategories(ClientConnection.RefreshAchievementsResponse response)
        {
            // A null connector drops the response without touching any widget.
            if (connector == null)
                return;

            // hide with current screen with which is behind this one.
            ViewStateScreenshot.Get.hide();

            // refresh games state
            m_achievementsDataForView = AchievementsParser.parseServerData(response);

            setupBottomBar();
            refreshCategoriesSelector();
            // This expects at least one category; the first one becomes the selected tab.
            showAchievementCategory(m_achievementsDataForView.categoriesDescriptions[0]);

            if(waitingForServerResponse)
                visible = true;
        }

        private void setupBottomBar()
        {
            connector.globalProgressText.text = string.Format("{0}/{1}", m_achievementsDataForView.globalDoneTasks, m_achievementsDataForView.globalAllTasks);

            connector.globalProgressBar.textureUBegin = 0;
            connector.globalProgressBar.textureUEnd = 1;

            // For example, 12 of 48 tasks gives 0.25. With 0 tasks, the float division gives NaN
            // instead of throwing.
            float progress = (float)m_achievementsDataForView.globalDoneTasks / m_achievementsDataForView.globalAllTasks;
            connector.globalProgressBar.progress = progress;
        }

        private void refreshCategoriesSelector()
        {
            regionsSelector.clear();

            foreach (var category in m_achievementsDataForView.categoriesDescriptions)
            {
                var regionEnry = new ViewAchievementRegionEntry("GUI/PlayerProfile/achievements/AchievementRegionEntry", GuiUtils.SortLayer.MAIN, regionsSelector.getContentTransform());
                // categoryDesc must be set before addEntry, because addEntry reads its category id
                // as the lookup key.
                regionEnry.categoryDesc = category;
                regionsSelector.addEntry(regionEnry);
            }
        }

        private void showAchievementCategory(AchievementCategoryDescription categoryDesc)
        {
            // If this tab is not already active, the setter calls onCategoryChange, which
            // re-enters this method once. The inner call finds the tab already active, so the
            // wheel and top bar are filled twice.
            regionsSelector.setActiveCategory(categoryDesc.category.Xmlid);

            refreshAchievementsScrollview(categoryDesc.getAchievementsDescriptions());
            setupTopBar(categoryDesc);

            currentCategory = categoryDesc;
        }

        private void onRewardClaimed()
        {
            // Only the active tab's badge and the wheel are refreshed; the top bar and prizes keep
            // their values.
            regionsSelector.activeEntry.setupNotification();
            refreshAchievementsScrollview(currentCategory.getAchievementsDescriptions());
        }

        private void fillSlot(int index, RectTransform slot)
        {
            // The wheel passes an index into m_achievementsDesc, which is kept as a field for
            // these later calls.
            AchievementEntry.fill(slot.GetComponent<ViewConnectorAchievementEntry>(), onRewardClaimed, m_achievementsDesc[index]);
        }

        private void refreshAchievementsScrollview(ReadOnlyCollection<AchievementDescription> achievements)
        {
            m_achievementsDesc = new List<AchievementDescription>(achievements);

            connector.slotsWheel.populateScroll(fillSlot, m_achievementsDesc.Count);
        }

        private void setupTopBar(AchievementCategoryDescription cat)
        {
            connector.locationName.text = cat.name;
            connector.locationProgressText.text = string.Format("{0}/{1}", cat.completedAchievements, cat.maxAchievements);

            connector.locationProgressBar.textureUBegin = 0;
            connector.locationProgressBar.textureUEnd = 1;
            connector.locationProgressBar.progress = cat.completedAchievements / ((float)cat.maxAchievements);

            setupRewards(cat);
        }

        private void setupRewards(AchievementCategoryDescription cat)
        {
            // This fills only as many prizes as both sides have: 5 rewards and 3 slots fill 3
            // prizes, and any extra slots keep their previous content.
            for (int i = 0; i < System.Math.Min(cat.rewards.Count, connector.prizes.Length); i++)
            {
                connector.prizes[i].setItemRef(cat.rewards[i].list[0]);
                // Each prize shows only the first item of its reward and lights up once the
                // completed count reaches its position, for example position 5 with 6 done.
                connector.prizes[i].active = cat.completedAchievements >= cat.rewards[i].position;
            }
        }
    }
}
