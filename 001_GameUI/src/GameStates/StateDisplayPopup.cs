/*
 * Shows a popup whose title, text, icon and three buttons (green, gold, red) come from a
 * StartParameterDisplayPopup, each button with its own label and visibility. start takes the
 * parameter and builds a ViewPopup from it; hide and unhide only switch that view's visibility,
 * and finish disposes it. A click on any button first passes the inherited input gate, then pops
 * this state, then calls the matching delegate from the parameter. Return pops the popup without
 * calling any delegate.
 */
using Model;
using Gui;
using ClientConnection;
using UnityEngine;

namespace GameStates
{
    /// <summary>
    /// A state for displaying panel with text and three buttons.
    /// </summary>
    public class StateDisplayPopup : LetsHuntState
    {
        private StartParameterDisplayPopup m_startParameter;

        private Gui.ViewPopup m_view;

        public StateDisplayPopup() : base()
        {
            this.background = Gui.EGuiBackground.FALLBACK;
        }

        protected override bool isTopbarOn()
        {
            return false;
        }

        public override void start(SimpleStateMachine.StartParameter parameter)
        {
            base.start(parameter);

            // An `as` cast gives null for a parameter of another type, and createUI reads
            // m_startParameter right away, so the caller must pass a StartParameterDisplayPopup.
            m_startParameter = parameter as StartParameterDisplayPopup;

            createUI();
        }

        public override void update()
        {
            base.update();
        }

        public override void finish()
        {
            // The view is disposed and the field cleared before base.finish, so any later hide or
            // unhide finds null and skips it.
            destroyUI();
            base.finish();
        }
        #region HIDE UNHIDE
        public override void hide()
        {
            // The null check covers hide or unhide arriving before createUI or after destroyUI.
            if (m_view != null)
            {
                m_view.visible = false;
            }
            base.hide();
        }

        public override void unhide()
        {
            if (m_view != null)
            {
                m_view.visible = true;
            }
            base.unhide();
        }
        #endregion

        private void destroyUI()
        {
            if (m_view != null)
            {
                m_view.dispose();
                // Clearing the field lets destroyUI run twice without disposing the same view
                // again.
                m_view = null;
            }
        }

        private void createUI()
        {
            m_view = new Gui.ViewPopup();
            m_view.title = m_startParameter.header;
            m_view.description = m_startParameter.label;
            m_view.textOnButtonGreen = m_startParameter.labelButtonGreen;
            m_view.textOnButtonGold = m_startParameter.labelButtonGold;
            m_view.textOnButtonRed = m_startParameter.labelButtonRed;
            m_view.setIconType(m_startParameter.iconType);

            m_view.visibleButtonGold = m_startParameter.showButtonGold;
            m_view.visibleButtonGreen = m_startParameter.showButtonGreen;
            m_view.visibleButtonRed = m_startParameter.showButtonRed;

            // Listeners go on all three buttons, hidden ones included; visibility alone decides
            // which ones the player can press.
            m_view.addListenerButtonGreen(onClickGreen);
            m_view.addListenerButtonRed(onClickRed);
            m_view.addListenerButtonGold(onClickGold);
        }
        
        protected override void onClickReturn()
        {
            this.popCurrentState(false);
        }

        private void onClickGreen()
        {
            // A click the inherited gate rejects does nothing at all; an accepted one records its
            // timestamp before the popup closes.
            if (!ShouldAcceptInput())
            {
                return;
            }
            UpdateLastInputTimestamp();

            // The popup is popped before the delegate runs; m_startParameter is still set, so the
            // delegate can be read after the pop.
            popCurrentState(false);

            if(m_startParameter.onPressGreen != null){
                m_startParameter.onPressGreen();
            } else {
                // With no delegate the popup is still closed, and only a warning is logged.
                Log.Warning("somehow displayPopupGoto is missing delegate!?!");   
            }
        }

        private void onClickRed()
        {
            if (!ShouldAcceptInput())
            {
                return;
            }
            UpdateLastInputTimestamp();

            // Same order as the green button: gate, timestamp, pop, then the red delegate.
            popCurrentState(false);

            if (m_startParameter.onPressRed != null)
            {
                m_startParameter.onPressRed();
            }
            else
            {
                Log.Warning("somehow displayPopupGoto is missing delegate onClickRed !");   
            }
        }

        private void onClickGold()
        {
            if (!ShouldAcceptInput())
            {
                return;
            }
            UpdateLastInputTimestamp();

            // Same order as the other buttons, with the gold delegate.
            popCurrentState(false);

            if (m_startParameter.onPressGold != null)
            {
                m_startParameter.onPressGold();
            } else {
                Log.Warning("somehow displayPopupGoto is missing delegate onClickGold !");   
            }
        }
    }
}
