/*
 * Holds one full-width, 96 px top bar, created on the first access to Get and pinned to the top
 * centre of the desktop. createChildren stacks the additional top bar and the main top bar. Their
 * click events are turned into Action values and passed to the single actionListener. Properties
 * set on this view are cached with dirty flags and pushed to the main bar in commitProperties, so
 * they may be set before the main bar exists.
 */
using System;
using SimpleGraphics;
using UGUI;
using RuleDescription = UGUI.UGUI_RelativeLayout.RuleDescription;
using UnityEngine;

namespace GameUI
{
    public class UGUI_ViewNewTopBar : UGUI_VBox
    {

        /// <summary>
        /// Created lazily by Get, which also adds it to the desktop with a top-centre rule; until
        /// then nothing constructs or attaches it.
        /// </summary>
        private static UGUI_ViewNewTopBar m_singleton;
        public static UGUI_ViewNewTopBar Get
        {
            get 
            {
                if (m_singleton == null)
                {
                    m_singleton = new UGUI_ViewNewTopBar();
                    UGUI_Manager.layout_manager.getDesktop().addChild(m_singleton);
                    UGUI_Manager.layout_manager.getDesktop().addRule(m_singleton, new RuleDescription()
                    {
                        h_rule = EPositioning.eCenter,
                        h_param = 0,
                        v_rule = EPositioning.eTop,
                        v_param = 0,
                    });
                }

                return m_singleton;
            }
        }

        /// <summary>
        /// Wraps which top-bar button was clicked, so a listener can switch on a single value.
        /// </summary>
        public class Action
        {
            public enum EAction {BACK, ADD_NOTES, ADD_ENERGY, FULLSCREEN, OPTIONS };

            public Action(EAction action)
            {
                this.action = action;
            }

            public EAction action;
        }
        public delegate void OnAction(Action action);
        /// <summary>
        /// Only one listener is meant to be assigned; every click handler below checks it for null
        /// and drops the click if it is unset.
        /// </summary>
        public OnAction actionListener;



        
        private bool m_enabledButtonReturn;

        // if the value is changed then set it into topbar, then invalidate to dispatch it into 
        private bool m_dirtyEnabledButtonReturn;

        /// <summary>
        /// Setting the same value does nothing; a change sets the dirty flag and calls
        /// invalidateProperties so commitProperties forwards it.
        /// </summary>
        public bool enabledButtonReturn
        {
            get
            {
                return m_enabledButtonReturn;
            }
            set
            {
                if (m_enabledButtonReturn != value)
                {
                    m_enabledButtonReturn = value;
                    m_dirtyEnabledButtonReturn = true;
                    invalidateProperties();
                }
            }
        }


        
        /// <summary>
        /// Starts empty; like the other properties it is forwarded to the main bar only after it
        /// changes.
        /// </summary>
        private string m_localizedPhraseForReturnButton = string.Empty;

        private bool m_dirtyLocalizedPhraseForReturnButton;

        public string localizedPhraseForReturnButton
        {
            get
            {
                return m_localizedPhraseForReturnButton;
            }
            set
            {
                if (m_localizedPhraseForReturnButton != value)
                {
                    m_localizedPhraseForReturnButton = value;
                    m_dirtyLocalizedPhraseForReturnButton = true;
                    invalidateProperties();
                }
            }
        }
        
        
        private bool m_showOptionsTooltip;

        private bool m_dirtyShowOptionsTooltip;

        public bool showOptionsTooltip
        {
            get
            {
                return m_showOptionsTooltip;
            }
            set
            {
                if (m_showOptionsTooltip != value)
                {
                    m_showOptionsTooltip = value;
                    m_dirtyShowOptionsTooltip = true;
                    invalidateProperties();
                }
            }
        }




        /// <summary>
        /// Starts hidden with z order 3500; Get does not make it visible, so callers must set
        /// visible themselves.
        /// </summary>
        public UGUI_ViewNewTopBar()
        {
            this.percent_width = 100;
            this.height = 96;
            zet_order = 3500;
            this.visible = false;



        }

        override public void commitProperties()
        {
            base.commitProperties();
            // Each flag is cleared only when the main bar exists, so a value set before
            // createChildren is forwarded on a later pass.
            if (this.m_dirtyLocalizedPhraseForReturnButton && m_mainTopBar != null)
            {
                this.m_dirtyLocalizedPhraseForReturnButton = false;
                this.m_mainTopBar.localizedPhraseForReturnButton = localizedPhraseForReturnButton;
            }
            if (this.m_dirtyEnabledButtonReturn && m_mainTopBar != null)
            {
                this.m_dirtyEnabledButtonReturn = false;
                this.m_mainTopBar.enabledButtonReturn = enabledButtonReturn;
            }

            if (this.m_dirtyShowOptionsTooltip && m_mainTopBar != null)
            {
                this.m_dirtyShowOptionsTooltip = false;
                this.m_mainTopBar.showOptionsTooltip = this.showOptionsTooltip;
            }
        }

        override public void createChildren()
        {
            // The additional bar is added before the main bar, so it comes first in the VBox.
            base.createChildren();

            createAdditionalTopBar();
            createMainTopBar();
        }

        private UGUI_ViewAdditionalTobBar m_additionalTopBar;
        private void createAdditionalTopBar()
        {
            m_additionalTopBar = new UGUI_ViewAdditionalTobBar();
            m_additionalTopBar.x = 0;
            m_additionalTopBar.y = 0;
            // Add-notes clicks from both bars map to the same ADD_NOTES action; this subscription
            // has to happen before that bar's first refresh registers the delegate.
            m_additionalTopBar.onClickAddNotes += this.onClickAddNotes;
            this.addChild(m_additionalTopBar);
        }

        private UGUI_MainTopBar m_mainTopBar;
        private void createMainTopBar()
        {
            m_mainTopBar = new UGUI_MainTopBar();
            m_mainTopBar.x = 0;
            m_mainTopBar.y = 0;
            
            m_mainTopBar.onClickReturn += this.onClickReturn;
            m_mainTopBar.onClickAddEnergy += this.onClickAddEnergy;
            m_mainTopBar.onClickAddNotes += this.onClickAddNotes;
            m_mainTopBar.onClickFullscreen += this.onClickFullscreen;
            m_mainTopBar.onClickOptions += this.onClickOptions;

            this.addChild(m_mainTopBar);
        }


        /// <summary>
        /// Each click handler ignores the event data and sends a new Action holding only its
        /// button's kind.
        /// </summary>
        private void onClickReturn(UGUI_Event ev)
        {
            if (this.actionListener != null)
            {
                this.actionListener.Invoke(new Action(Action.EAction.BACK));
            }
        }

        private void onClickAddEnergy(UGUI_Event ev)
        {
            if (this.actionListener != null)
            {
                this.actionListener.Invoke(new Action(Action.EAction.ADD_ENERGY));
            }
        }
        
        private void onClickAddNotes(UGUI_Event ev)
        {
            if (this.actionListener != null)
            {
                this.actionListener.Invoke(new Action(Action.EAction.ADD_NOTES));
            }
        }

        private void onClickFullscreen(UGUI_Event ev)
        {
            if (this.actionListener != null)
            {
                this.actionListener.Invoke(new Action(Action.EAction.FULLSCREEN));
            }
        }

        private void onClickOptions(UGUI_Event ev)
        {
            if (this.actionListener != null)
            {
                this.actionListener.Invoke(new Action(Action.EAction.OPTIONS));
            }
        }




        /// <summary>
        /// Overrides visible only to pass reads and writes straight to the base property.
        /// </summary>
        override public bool visible
        {
            get
            {
                return base.visible;
            }
            set
            {
                base.visible = value;
            }
        }

    }
}
