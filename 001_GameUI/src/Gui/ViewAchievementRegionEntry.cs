/*
 * Renders one region tab in the achievements list. It shows the category's name, icon,
 * completed/max count and an unclaimed-reward badge, and it swaps between an active and an
 * inactive look. A click on an inactive tab that has a category is passed to onClickAction, which
 * the owning scroll uses to make that tab the active one.
 */
using UnityEngine;

namespace Gui
{
    public class ViewAchievementRegionEntry : BaseViewScrollSelectorEntry<ViewConnectorAchievementRegionEntry>
    {
        public delegate void OnClickAction(ViewAchievementRegionEntry entry);

        public enum EState
        {
            ACTIVE,
            INACTIVE
        }

        public OnClickAction onClickAction;
        private AchievementCategoryDescription m_categoryDesc;
        private EState m_state = EState.INACTIVE;

        public ViewAchievementRegionEntry(string prefabPath, GuiUtils.SortLayer sortLayer = GuiUtils.SortLayer.MAIN, Transform parentTransform = null) : base(prefabPath, sortLayer, parentTransform)
        {
            // m_state already starts as INACTIVE, so this assignment changes nothing; the explicit
            // updateGui call is what brings the widgets in line with that state.
            connector.clickHandler.m_clickActionListener = onClick;
            state = EState.INACTIVE;
            updateGui();
        }

        private void onClick(Vector2 v)
        {
            // The active tab ignores clicks, so clicking the category already shown does no work.
            if (state == EState.INACTIVE && onClickAction != null && m_categoryDesc != null)
                onClickAction.Invoke(this);
        }

        public AchievementCategoryDescription categoryDesc
        {
            get
            {
                return m_categoryDesc;
            }
            set
            {
                // This is a reference comparison, so assigning the same description again skips
                // the redraw.
                if (m_categoryDesc != value)
                {
                    m_categoryDesc = value;
                    setuptCategory();
                    setupNotification();
                }
            }
        }

        public void setupNotification()
        {
            int rewardCount = m_categoryDesc.category.countRewards();

            // The badge's parent object is hidden when the count is 0, but the text is still
            // written.
            connector.notification.transform.parent.gameObject.SetActive(rewardCount > 0);
            connector.notification.text = rewardCount.ToString();
        }

        private void setuptCategory()
        {
            connector.nameActiveText.text = m_categoryDesc.name;
            connector.nameInactiveText.text = m_categoryDesc.name;
            connector.regionIcon.path = m_categoryDesc.GetPathToIcon();
            // For example, 4 of 10 achievements gives "4/10".
            connector.progressText.text = string.Format("{0}/{1}", m_categoryDesc.completedAchievements, m_categoryDesc.maxAchievements);
        }

        public EState state
        {
            get
            {
                return m_state;
            }
            set
            {
                if (m_state != value)
                {
                    m_state = value;
                    updateGui();
                }
            }
        }

        private void updateGui()
        {
            connector.bgActive.SetActive(m_state == EState.ACTIVE);
            connector.nameActiveText.gameObject.SetActive(m_state == EState.ACTIVE);
            connector.bgInactive.SetActive(m_state == EState.INACTIVE);
            connector.nameInactiveText.gameObject.SetActive(m_state == EState.INACTIVE);
        }
    }
        
}
