/*
 * Shows a popup telling the player a weapon is missing, with one next button. The caller supplies
 * gotoNext in the start parameter; next closes the popup and then runs that callback, while return
 * only closes it.
 */
namespace GameStates
{
    using Gui;

    public class StartParameterDisplayMissingWeaponPopup : SimpleStateMachine.StartParameter
    {
        public delegate void OnPopupGotoNext();

        public OnPopupGotoNext gotoNext;
    }

    public class StateDisplayMissingWeaponPopup : LetsHuntState
    {
        private StartParameterDisplayMissingWeaponPopup m_startParameter;
        private ViewMissingWeaponPopup m_view;

        public StateDisplayMissingWeaponPopup()
        {
            background = Gui.EGuiBackground.FALLBACK;
        }

        public override void start(SimpleStateMachine.StartParameter parameter)
        {
            base.start(parameter);

            m_startParameter = parameter as StartParameterDisplayMissingWeaponPopup;

            createUI();
        }

        public override void update()
        {
            base.update();
        }

        public override void finish()
        {
            destroyUI();
            base.finish();
        }

        /// <summary>
        /// hide and unhide only toggle the view's visibility; the view itself lives until finish
        /// disposes it.
        /// </summary>
        public override void hide()
        {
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

        private void destroyUI()
        {
            if (m_view != null)
            {
                m_view.dispose();
                m_view = null;
            }
        }

        private void createUI()
        {
            m_view = new ViewMissingWeaponPopup();
            m_view.addButtonListener(onClickNext);
        }

        protected override void onClickReturn() { popCurrentState(); }

        /// <summary>
        /// The popup pops itself before invoking gotoNext, so a state the callback pushes is not
        /// stacked on this popup. A missing callback only logs a warning.
        /// </summary>
        private void onClickNext()
        {
            popCurrentState();

            if (m_startParameter.gotoNext != null)
            {
                m_startParameter.gotoNext();
            }
            else
            {
                Log.Warning("somehow displayMissingWeaponPopup is missing delegate!?!");
            }
        }
    }
}
