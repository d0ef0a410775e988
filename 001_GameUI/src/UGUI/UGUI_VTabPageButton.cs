/*
 * Renders one tab button as a relative layout holding two centred icons that stretch to fill it,
 * one for the active state and one for the inactive state. The button's window_state chooses which
 * icon is visible: "active" shows the first, and any other state shows the second. Setting an icon
 * only records it and marks it dirty; commitProperties later copies its texture and UV onto the
 * matching icon component. The icon components are created in createChildren, so commitProperties
 * relies on them existing.
 */
using UnityEngine;

namespace UGUI
{
    public class UGUI_VTabPageButton :
        UGUI_RelativeLayout
    {
        /// <summary>
        /// Stays -1 until the owner sets it. UGUI_VTabLayout sets it to the tab's index.
        /// </summary>
        public int page_number          = -1;

        private string m_title          = string.Empty;

        /// <summary>
        /// Both icon fields start as empty IconData objects, so createChildren can read m_texture
        /// and m_uv before any icon is assigned.
        /// </summary>
        private SimpleGraphics.IconData m_active_icon        = new SimpleGraphics.IconData();
        private bool m_dirty_active_icon                     = false;
        public UGUI_Icon m_icon_active_component;

        private SimpleGraphics.IconData m_inactive_icon      = new SimpleGraphics.IconData();
        private bool m_dirty_inactive_icon                   = false;
        public UGUI_Icon m_icon_inactive_component;

        public UGUI_VTabPageButton()
        {
            this.mouse_opaque   = true;
            this.generate_click = true;
        }

        public string title
        {
            set
            {
                if (m_title != value)
                {
                    m_title = value;
                    invalidateProperties();
                }
            }
            get
            {
                return m_title;
            }
        }

        public SimpleGraphics.IconData active_icon
        {
            set
            {
                if (m_active_icon != value)
                {
                    m_active_icon           = value;
                    m_dirty_active_icon     = true;
                    invalidateProperties();
                }
            }
            get
            {
                return m_active_icon;
            }
        }

        public SimpleGraphics.IconData inactive_icon
        {
            set
            {
                if (m_inactive_icon != value)
                {
                    m_inactive_icon = value;
                    m_dirty_inactive_icon = true;
                    invalidateProperties();
                }
            }
            get
            {
                return m_inactive_icon;
            }
        }

        public override void createChildren()
        {
            base.createChildren();

            // The initial visibility comes from window_state at creation time. A button created as
            // "inactive" shows the inactive icon.
            m_icon_active_component = new UGUI_Icon
            {
                texture = active_icon.m_texture,
                texture_uv = active_icon.m_uv,
                percent_height = 100,
                percent_width = 100,
                mode = UGUI_Icon.EMode.eStretch,
                visible = (this.window_state == "active")
            };

            this.addChild(m_icon_active_component);
            this.addRule(m_icon_active_component,
                         new RuleDescription
                         {
                             h_rule = EPositioning.eCenter,
                             h_param = 0,
                             v_rule = EPositioning.eCenter,
                             v_param = 0
                         });

            m_icon_inactive_component = new UGUI_Icon
            {
                texture = inactive_icon.m_texture,
                texture_uv = inactive_icon.m_uv,
                percent_height = 100,
                percent_width = 100,
                mode = UGUI_Icon.EMode.eStretch,

                visible = (this.window_state != "active")
            };

            this.addChild(m_icon_inactive_component);
            this.addRule(m_icon_inactive_component,
                         new RuleDescription
                         {
                             h_rule = EPositioning.eCenter,
                             h_param = 0,
                             v_rule = EPositioning.eCenter,
                             v_param = 0
                         });
        }

        public override void commitProperties()
        {
            // This uses the inherited window-state flag and runs before base.commitProperties. Any
            // state other than "active", such as "inactive", shows the inactive icon.
            if (m_dirty_window_state == true)
            {
                if (window_state == "active")
                {
                    m_icon_active_component.visible = true;
                    m_icon_inactive_component.visible = false;
                }
                else
                {
                    m_icon_active_component.visible = false;
                    m_icon_inactive_component.visible = true;
                }
            }
            base.commitProperties();

            // Only the texture and UV are copied. The icon components were already laid out in
            // createChildren.
            if (m_dirty_active_icon == true)
            {
                m_dirty_active_icon = false;
                m_icon_active_component.texture = active_icon.m_texture;
                m_icon_active_component.texture_uv = active_icon.m_uv;
            }
            if (m_dirty_inactive_icon == true)
            {
                m_dirty_inactive_icon = false;
                m_icon_inactive_component.texture = inactive_icon.m_texture;
                m_icon_inactive_component.texture_uv = inactive_icon.m_uv;
            }
        }
    }
}
