/*
 * A collapsible section: a full-width, 20-pixel-high title button above a client VBox that
 * clicking the title shows or hides. The title and expanded state are stored with dirty flags, and
 * commitProperties pushes them to the button and the client area. Content must go through
 * getClientArea, since addChild throws.
 */
using System;
using UnityEngine;

namespace UGUI
{
    public class UGUI_VRollout : UGUI_VBox
    {
        private bool m_dirtyTitle = false;
		public UGUI_Button m_button_title;
        protected UGUI_VBox m_vbox_client_area;

        private string m_title = String.Empty;
        private bool m_dirty_is_rollout_expanded = false;
        private bool m_is_rollout_expanded = false;


        #region properties

        public string title
        {
            get
            {
                return m_title;
            }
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

        public bool is_rollout_expanded
        {
            get
            {
                return m_is_rollout_expanded;
            }
            set
            {
                if (m_is_rollout_expanded != value)
                {
                    m_is_rollout_expanded = value;
                    m_dirty_is_rollout_expanded = true;
                    invalidateProperties();
                }
            }
        }

        public UGUI_Group getClientArea()
        {
            return m_vbox_client_area;
        }

        #endregion

        public override void addChild(UGUI_Component child)
        {
            throw new Exception("You must add child to VRollout by getClientArea().addChild() only!");
        }


        /// <summary>
        /// Create child components
        /// </summary>
        public override void createChildren()
        {
            base.createChildren();

            m_button_title = new UGUI_Button()
            {
                text = title,
                width_mode = ESizeMode.ePercentage,
                percent_width = 100,
                height = 20
            };
            // base.addChild is used for both children because this class's own addChild throws.
            base.addChild(m_button_title);
            m_button_title.addEventListener(UGUI_Event.EType.eClick, onTitleClicked);

            m_vbox_client_area = new UGUI_VBox()
            {
                width_mode = ESizeMode.ePercentage,
                percent_width = 100,
                height_mode = ESizeMode.eWrap,
                visible = m_is_rollout_expanded
            };
            base.addChild(m_vbox_client_area);
        }

        /// <summary>
        /// Use this callback to detect and apply property changes
        /// </summary>
        public override void commitProperties()
        {
            // Children are updated before base.commitProperties runs.
            if (m_dirtyTitle)
            {
                m_dirtyTitle = false;
                m_button_title.text = title;
            }

            if(m_dirty_is_rollout_expanded)
            {
                m_dirty_is_rollout_expanded = false;
                // VBox measuring and layout skip hidden children, so collapsing leaves a
                // wrap-height rollout only as tall as its title.
                m_vbox_client_area.visible = is_rollout_expanded;
            }

            base.commitProperties();
        }

        private void onTitleClicked(UGUI_Event ugui_event)
        {
            // Going through the property raises the dirty flag, so the client area changes at the
            // next commitProperties.
            is_rollout_expanded = !is_rollout_expanded;

            ugui_event.stop_propagation = true;
        }
    }
}
