/*
 * Shows one reward entry as an icon and a count label. The two setters store their value, mark it
 * dirty and request a commit. commitProperties then pushes only the changed values into the icon
 * path and the count text.
 */
using UnityEngine;

using UGUI;

namespace GameUI
{
    public class UGUI_ViewRewardsTooltipReward : UGUI_RewardsTooltipReward
    {
        private bool m_iconPathDirty = false;
        private PathInAssetBundle m_iconPath;

        private bool m_amountDirty = false;
        private uint m_amount;

        public UGUI_ViewRewardsTooltipReward()
        {
        }

        public PathInAssetBundle iconPath
        {
            get
            {
                return m_iconPath;
            }

            set
            {
                m_iconPath = value;

                m_iconPathDirty = true;

                invalidateProperties();
            }
        }

        public uint amount
        {
            get
            {
                return m_amount;
            }

            // Every assignment marks the amount dirty, even an unchanged one.
            set
            {
                m_amount = value;

                m_amountDirty = true;

                invalidateProperties();
            }
        }

        public override void commitProperties()
        {
            base.commitProperties();

            if (m_iconPathDirty)
            {
                m_iconPathDirty = false;

                m_icon_full.path = iconPath;
            }

            if (m_amountDirty)
            {
                m_amountDirty = false;

                // The count is shown as a plain unsigned number, for example 250 becomes "250".
                m_label_count.text = m_amount.ToString();
            }
        }
    }
}
