/*
 * A tooltip box: a padded vertical box that wraps around a single label showing text_to_show. Each
 * setter stores its value only when it differs, raises a dirty flag and calls
 * invalidateProperties; commitProperties later clears the flags and copies the text into the
 * label. The label is created in createChildren and takes the text current at that moment, so text
 * set before or after creation both reach it.
 */
using System;
using UnityEngine;

namespace UGUI
{
    public class UGUI_ToolTip : UGUI_VBox
    {
        protected bool m_dirty_tooltip_owner_positioning = false;
        protected bool m_dirty_tooltip_owner_rect = false;
        private bool m_dirty_text_to_show = false;

        public UGUI_Label m_label_tip;

        // indicates how tooltip will be positioned related to his owner
        private TooltipPositioning m_tooltip_owner_positioning = default(TooltipPositioning);
        private Rect m_tooltip_owner_rect = new Rect(0, 0, 0, 0);
        private string m_text_to_show = String.Empty;

        public UGUI_ToolTip()
        {
            // Wrapping in both directions makes the box follow the label's size plus 2 pixels of
            // padding on each side, never below 16 by 16.
            width_mode = ESizeMode.eWrap;
            height_mode = ESizeMode.eWrap;

            min_height = 16;
            min_width = 16;

            padding_bottom = 2;
            padding_left = 2;
            padding_right = 2;
            padding_top = 2;

            // The label is centred horizontally within the box.
            auto_layout = EPositioning.eCenter;
        }

        public TooltipPositioning tooltip_owner_positioning
        {
            get
            {
                return m_tooltip_owner_positioning;
            }
            set
            {
                // Only rule_h, rule_v, offset_h and offset_v are compared; a value equal to the
                // stored one in all four leaves the stored value and flags untouched.
                if (m_tooltip_owner_positioning.rule_h != value.rule_h || m_tooltip_owner_positioning.rule_v != value.rule_v ||
                    m_tooltip_owner_positioning.offset_h != value.offset_h || m_tooltip_owner_positioning.offset_v != value.offset_v)
                {
                    m_tooltip_owner_positioning = value;
                    m_dirty_tooltip_owner_positioning = true;
                    invalidateProperties();
                }
            }
        }

        public Rect tooltip_owner_rect
        {
            get
            {
                return m_tooltip_owner_rect;
            }
            set
            {
                // Rect compares by value, so assigning an equal rectangle does not invalidate.
                if (m_tooltip_owner_rect != value)
                {
                    m_tooltip_owner_rect = value;
                    m_dirty_tooltip_owner_rect = true;
                    invalidateProperties();
                }
            }
        }

        public string text_to_show
        {
            get
            {
                return m_text_to_show;
            }
            set
            {
                if (m_text_to_show != value)
                {
                    m_text_to_show = value;
                    m_dirty_text_to_show = true;
                    invalidateProperties();
                }
            }
        }

        /// <summary>
        /// Create child components
        /// </summary>
        public override void createChildren()
        {
            base.createChildren();

            // Created with the text current at this moment, so text set before createChildren
            // still shows; later changes arrive through commitProperties.
            m_label_tip = new UGUI_Label()
            {
                width_mode = ESizeMode.eWrap,
                height_mode = ESizeMode.eWrap,
                text = m_text_to_show
            };

            addChild(m_label_tip);
            addWeight(m_label_tip);
        }

        /// <summary>
        /// Use this callback to detect and apply property changes
        /// </summary>
        public override void commitProperties()
        {
            base.commitProperties();

            if (m_dirty_text_to_show)
            {
                m_dirty_text_to_show = false;
                // If commitProperties runs before the label exists, the flag is still cleared and
                // the label takes its text in createChildren instead.
                if (null != m_label_tip)
                {
                    m_label_tip.text = text_to_show;
                }
            }

            if (m_dirty_tooltip_owner_positioning)
            {
                m_dirty_tooltip_owner_positioning = false;
            }

            if (m_dirty_tooltip_owner_rect)
            {
                m_dirty_tooltip_owner_rect = false;
            }
        }
    }
}
