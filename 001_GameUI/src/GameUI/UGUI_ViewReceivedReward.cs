/*
 * Extends a received-reward view with three deferred display properties and a tooltip built from
 * an attached cup or item. Each setter stores its value, raises a dirty flag and calls
 * invalidateProperties. commitProperties later pushes every flagged value to the inherited
 * multiplier icon, amount label and icon, clearing the flag. createChildren writes the current
 * values directly. The amount is animated through CommonAnimations during commit but set as plain
 * text in createChildren.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
    public class UGUI_ViewReceivedReward : UGUI_ReceivedReward
    {
        private bool m_showMultiplier;
        private bool m_dirtyShowMultiplier;
        private int m_amountItems;
        private bool m_dirtyAmountItems;
        private bool m_dirtyPathToIcon;
        /// <summary>
        /// Starts as a new instance, so createChildren has a path to assign even if no caller set
        /// one.
        /// </summary>
        private PathInAssetBundle m_pathToIcon = new PathInAssetBundle();
        public Items.Item item;
        public PlayerProfile.ClientSideOwnedCup cup;

        public UGUI_ViewReceivedReward()
        {
        }

        public bool showMultiplier
        {
            set
            {
                // An unchanged value is ignored, so assigning the same flag again does not request
                // another commit.
                if (m_showMultiplier != value)
                {
                    m_showMultiplier = value;
                    m_dirtyShowMultiplier = true;
                    invalidateProperties();
                }
            }
            get
            {
                return m_showMultiplier;
            }
        }

        public int amountItems
        {
            set
            {
                // Same guard as showMultiplier; only a changed amount sets the flag that leads to
                // the counter animation.
                if (m_amountItems != value)
                {
                    m_amountItems = value;
                    m_dirtyAmountItems = true;
                    invalidateProperties();
                }
            }
            get
            {
                return m_amountItems;
            }
        }

        public PathInAssetBundle pathToIcon
        {
            get
            {
                return m_pathToIcon;
            }
            // No equality check: every assignment, even of the same path, marks the icon dirty and
            // reassigns it on commit.
            set
            {
                m_pathToIcon = value;
                m_dirtyPathToIcon = true;
                invalidateProperties();
            }
        }

        public override UGUI_ToolTip BuildTooltipComponent(UGUI_Component.TooltipPositioning positioning)
        {
            // Returns no tooltip when neither source is attached. When both are set, the cup takes
            // precedence over the item.
            if (item == null && cup == null)
            {
                return null;
            }
            string topText = string.Empty;
            string bottomText = string.Empty;
            if (cup != null)
            {
                topText = cup.name;
                bottomText = cup.description;
            }
            else if (item != null)
            {
                topText = item.Name;
                bottomText = item.Description;
            }
            // A description equal to the name is dropped so the tooltip does not show the same
            // text twice. For example, a name and description both "Gold" leave only the top line.
            if (bottomText == topText)
            {
                bottomText = null;
            }
            return new UGUI_ViewTooltipItem
            {
                topText = topText,
                bottomText = bottomText,
                tooltip_owner_positioning = positioning
            };
        }

        public override void createChildren()
        {
            base.createChildren();
            // The dirty flags are not cleared here. A value set before createChildren is therefore
            // applied again at the next commit, where the amount goes through the counter
            // animation.
            m_icon_x.visible = showMultiplier;
            m_label_amount.text = amountItems.ToString();
            m_icon.path = pathToIcon;
        }

        public override void commitProperties()
        {
            base.commitProperties();
            if (m_dirtyShowMultiplier)
            {
                m_dirtyShowMultiplier = false;
                m_icon_x.visible = showMultiplier;
            }
            if (m_dirtyAmountItems)
            {
                m_dirtyAmountItems = false;
                CommonAnimations.get.numberCounter(m_label_amount, amountItems, null);
            }
            if (m_dirtyPathToIcon)
            {
                m_dirtyPathToIcon = false;
                m_icon.path = pathToIcon;
            }
        }
    }
}
