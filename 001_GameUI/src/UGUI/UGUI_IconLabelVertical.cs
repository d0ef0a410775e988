/*
 * Stacks an 80-by-80 icon above a label that sizes itself to its text, inside a vertical box. The
 * title and the icon's clickability are stored by their setters, flagged dirty and pushed to the
 * children in commitProperties. createChildren copies their current values into the new children,
 * so values set before creation still apply. Unlike UGUI_IconLabel, only the container is made
 * mouse_opaque, not the icon.
 */
using UnityEngine;

namespace UGUI
{
    internal class UGUI_IconLabelVertical : UGUI_VBox
    {
        public UGUI_Icon m_icon;
        public UGUI_Label m_label;
        private string m_title = string.Empty;
        /// <summary>
        /// Raised by the title setter only on a real change, and cleared once the label text has
        /// been updated.
        /// </summary>
        private bool m_dirtyTitle;
        private bool m_icon_is_button;
        private bool m_icon_is_dirty;

        // ----------------------------------------------
        public UGUI_IconLabelVertical()
        {
            mouse_opaque = true;
        }
        // ----------------------------------------------
        public string title
        {
            get { return m_title; }
            set
            {
                if (m_title != value)
                {
                    m_title = value;
                    m_dirtyTitle = true;
                    invalidateProperties();
                }
            }
        }
        // ----------------------------------------------
        public bool icon_is_button
        {
            get { return m_icon_is_button; }
            set
            {
                if (m_icon_is_button != value)
                {
                    m_icon_is_button = value;
                    m_icon_is_dirty = true;
                    invalidateProperties();
                }
            }
        }
        // ----------------------------------------------
        public override void createChildren()
        {
            m_icon = new UGUI_Icon()
            {
                width = 80,
                height = 80,
                generate_click = icon_is_button
            };
            addChild(m_icon);

            m_label = new UGUI_Label()
            {
                width_mode = UGUI_Component.ESizeMode.eWrap,
                height_mode = UGUI_Component.ESizeMode.eWrap,
                text = title
            };
            addChild(m_label);
        }
        // ----------------------------------------------
        public override void commitProperties()
        {
            base.commitProperties();
            // m_label and m_icon are used without null checks, so this relies on createChildren
            // having run before the first commit.
            if (m_dirtyTitle)
            {
                m_dirtyTitle = false;
                m_label.text = title;
            }
            if (m_icon_is_dirty)
            {
                m_icon_is_dirty = false;
                m_icon.generate_click = m_icon_is_button;
            }
        }
    };
};
