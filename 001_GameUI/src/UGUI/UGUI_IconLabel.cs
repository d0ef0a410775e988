/*
 * Lays out an 80-by-80 icon followed by a label that sizes itself to its text, inside a horizontal
 * box. The setters store the text and the icon's clickability, and commitProperties pushes them to
 * the children, because the children only exist once createChildren has run. createChildren also
 * copies the current values into the new children, so values set before creation still apply.
 */
using UnityEngine;

namespace UGUI
{
    internal class UGUI_IconLabel : UGUI_HBox
    {
        public UGUI_Icon m_icon;
        public UGUI_Label m_label;
        private string m_text_label = string.Empty;
        private bool m_dirty_text_label;
		private bool m_icon_is_button;
		/// <summary>
		/// Set by the button setter and cleared once generate_click has been copied onto the icon.
		/// </summary>
		private bool m_icon_is_dirty;

        // ----------------------------------------------
        public UGUI_IconLabel()
        {   
			mouse_opaque = true;
        }
        // ----------------------------------------------
        public string text_label
        {
            get { return m_text_label; }
            set
            {
                if (m_text_label != value)
                {
                    m_dirty_text_label = true;
                    m_text_label = value;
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
            // The icon takes the value icon_is_button has at creation. Later changes reach the
            // icon through commitProperties.
            m_icon = new UGUI_Icon()
            {
                width = 80,
                height = 80,
				generate_click = icon_is_button,
				mouse_opaque = true
            };
            addChild(m_icon);

            m_label = new UGUI_Label()
            {
                width_mode = UGUI_Component.ESizeMode.eWrap,
                height_mode = UGUI_Component.ESizeMode.eWrap,
                text = text_label
            };
            addChild(m_label);
        }
        // ----------------------------------------------
        public override void commitProperties()
        {
            base.commitProperties();
            // m_label and m_icon are used without null checks, so this relies on createChildren
            // having run first.
            if (m_dirty_text_label)
            {
                m_dirty_text_label = false;
                m_label.text = text_label;
            }
			if (m_icon_is_dirty)
			{
				m_icon_is_dirty = false;
				m_icon.generate_click = m_icon_is_button;
			}
        }
    };
};
