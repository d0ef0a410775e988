/*
 * Wraps a rewards tooltip body inside a tooltip frame and feeds it a top text, a bottom text and a
 * rewards list. Each setter stores its value, marks it dirty and requests a commit.
 * commitProperties copies the dirty values into the inner body's labels and rebuilds the reward
 * row. The row holds one reward view per entry, with a vertical separator between each pair of
 * neighbors.
 */
using UnityEngine;

using UGUI;

namespace GameUI
{
    public class UGUI_ViewRewardsTooltip : UGUI_TooltipLH
    {
        /// <summary>
        /// Created in createChildren and used by commitProperties, so values set before the
        /// children exist are applied on the first commit after creation.
        /// </summary>
        private UGUI_RewardsTooltip m_inside;

        private bool m_topTextDirty = false;
        private string m_topText = null;

        private bool m_bottomTextDirty = false;
        private string m_bottomText = null;

        private bool m_rewardsDirty = false;
        private Items.Rewards m_rewards = null;

        public UGUI_ViewRewardsTooltip()
        {
        }

        public override void createChildren()
        {
            base.createChildren();

            m_inside = new UGUI_RewardsTooltip();
            addChild(m_inside);

            addWeight(m_inside, 1);
        }

        public string topText
        {
            get
            {
                return m_topText;
            }

            set
            {
                // The setter always marks the text dirty, even when the value is unchanged, so
                // every assignment causes a relabel.
                m_topText = value;

                m_topTextDirty = true;

                invalidateProperties();
            }
        }

        public string bottomText
        {
            get
            {
                return m_bottomText;
            }

            set
            {
                m_bottomText = value;

                m_bottomTextDirty = true;

                invalidateProperties();
            }
        }

        public Items.Rewards rewards
        {
            get
            {
                return m_rewards;
            }

            set
            {
                m_rewards = value;

                m_rewardsDirty = true;

                invalidateProperties();
            }
        }

        public override void commitProperties()
        {
            base.commitProperties();

            // Each flag is cleared before its update, so a value is pushed to the inner body once
            // per change.
            if (m_topTextDirty)
            {
                m_topTextDirty = false;

                m_inside.m_label_top.text = m_topText;
            }

            if (m_bottomTextDirty)
            {
                m_bottomTextDirty = false;

                m_inside.m_label_bottom.text = m_bottomText;
            }

            if (m_rewardsDirty)
            {
                m_rewardsDirty = false;

                refreshRewards();
            }
        }

        private void refreshRewards()
        {
            // The row is emptied first, so assigning new rewards replaces the old entries instead
            // of appending to them.
            m_inside.m_rewards_hbox.clearChildren();

            for (int i = 0; i < m_rewards.list.Count; i++)
            {
                // Separators go only before the second and later rewards. Three rewards give
                // reward, separator, reward, separator, reward.
                if (i > 0)
                {
                    UGUI_Icon separator = new UGUI_Icon();
                    separator.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator");
                    separator.mode = UGUI_Icon.EMode.eStretch;
                    separator.width_mode = UGUI_Component.ESizeMode.eExplicit;
                    separator.height_mode = UGUI_Component.ESizeMode.eExplicit;
                    separator.width = 2;
                    separator.height = 60;
                    m_inside.m_rewards_hbox.addChild(separator);
                }

                Items.ItemRef item = m_rewards.list[i];

                UGUI_ViewRewardsTooltipReward reward = new UGUI_ViewRewardsTooltipReward();
                reward.iconPath = item.Item.getPathToIconSlot();
                // The reward amount is cast to uint for display.
                reward.amount = (uint)item.Amount;

                m_inside.m_rewards_hbox.addChild(reward);
            }
        }

    }
}
