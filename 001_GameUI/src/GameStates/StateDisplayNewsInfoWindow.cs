/*
 * Shows a news screen whose main header, two subheaders, description and button text all come from
 * the start parameter. The action button only runs the optional m_onClickOK callback and does not
 * close the screen; return runs the base handling first and then the optional m_onClickReturn.
 */
using ClientConnection;
using Gui;
using Missions;
using Model;
using UnityEngine;

namespace GameStates
{
    public class ParameterDisplayNewsInfoWindow : SimpleStateMachine.StartParameter
    {
        public delegate void OnClickCallback();

        public string m_mainHeaderText;
        public string m_header1Text;
        public string m_header2Text;
        public string m_descText;
        public string m_actionButtonText;
        public OnClickCallback m_onClickOK;
        public OnClickCallback m_onClickReturn;
    }

    public class StateDisplayNewsInfoWindow : LetsHuntState
    {
        private ParameterDisplayNewsInfoWindow m_startParameter;
        private ViewChampionshipsNews m_viewStart;

        public StateDisplayNewsInfoWindow()
        {
        }

        #region State

        public override void start(SimpleStateMachine.StartParameter parameter)
        {
            base.start(parameter);
            m_startParameter = parameter as ParameterDisplayNewsInfoWindow;
            createUI();
            showUI();
        }
        public override void finish()
        {
            hideUI();
            destroyUI();
            base.finish();
            // Decrements the shared popup auto-display lock after the base finish; this state
            // never increments it, so the count stays balanced only when the code that pushed this
            // state raised it.
            GameContext.Get.lockPopupsAutoDisplay--;
        }

        public override void hide()
        {
            hideUI();
            base.hide();
        }

        public override void unhide()
        {
            base.unhide();
            showUI();
        }

        public override void update()
        {
            base.update();
        }

        #endregion State

        #region UI

        private void createUI()
        {
            m_viewStart = new ViewChampionshipsNews();
            m_viewStart.mainHeader = m_startParameter.m_mainHeaderText;
            m_viewStart.header1 = m_startParameter.m_header1Text;
            m_viewStart.header2 = m_startParameter.m_header2Text;
            m_viewStart.desc = m_startParameter.m_descText;
            m_viewStart.buttonText = m_startParameter.m_actionButtonText;

            // The callback is read from the parameter at click time, and a null one makes the
            // click do nothing.
            m_viewStart.button.onClick.AddListener(

                () =>
                {
                    if (m_startParameter.m_onClickOK != null)
                        m_startParameter.m_onClickOK();
                }
            );

        }

        private void destroyUI()
        {
            if (m_viewStart != null)
            {
                m_viewStart.dispose();
                m_viewStart = null;
            }
        }

        private void showUI()
        {
            if (m_viewStart != null)
            {
                m_viewStart.visible = true;
            }
        }

        private void hideUI()
        {
            if (m_viewStart != null)
            {
                m_viewStart.visible = false;
            }
        }
        #endregion UI

        /// <summary>
        /// Base return handling runs before the caller's return callback.
        /// </summary>
        protected override void onClickReturn()
        {
            base.onClickReturn();

            if (m_startParameter.m_onClickReturn != null)
                m_startParameter.m_onClickReturn();
        }

    }
}
