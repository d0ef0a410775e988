/*
 * Covers the screen with a mouse-blocking overlay over a reconnect message and a refresh button
 * that asks the social API to reload the page. Texts are localized once the game model is
 * initialized and fall back to fixed English strings before that.
 */
using UGUI; using UnityEngine;

namespace GameUI
{
    public class UGUI_ViewReconnecting : UGUI_Crash
    {
        public bool timeoutOccured;

        public UGUI_ViewReconnecting()
        {
            this.mouse_opaque = true;
            // Order 5000 and mouse_opaque keep the overlay above other views and stop clicks from
            // reaching views below.
            this.zet_order = 5000;
        }

        public override void createChildren()
        {
            base.createChildren();

            // The background is white at 80% opacity, so the game stays faintly visible behind it.
            this.m_background.color = new Color(1, 1, 1, 0.8f);
            
            // The texts are chosen once, when the children are created, so a later change in model
            // state does not change them.
            this.m_window_crash.m_label_title.text = getTitle();
            this.m_window_crash.m_label_description.text = getDescription();
            this.m_window_crash.m_refresh_button.text = getRefreshText();
            this.m_window_crash.m_refresh_button.addEventListener(UGUI_Event.EType.eClick, new UGUI_OnEvent(onRefreshButtonClicked)); 
        }

        /// <summary>
        /// After asking for the page reload, the handler detaches itself from the button.
        /// </summary>
        void onRefreshButtonClicked(UGUI_Event ev)
        {
            global::SocialConnection.SocialApi.Instance.refreshPage();
            this.m_window_crash.m_refresh_button.removeEventListener(UGUI_Event.EType.eClick, new UGUI_OnEvent(onRefreshButtonClicked));
        }

        string getTitle()
        {
            if (Model.GameContext.Get.gameModelInitialized)
            {
                return Model.Common.GetText("game.reconnect.window.title");
            }

            return "RECONNECTING!";
        }

        string getDescription()
        {
            if (Model.GameContext.Get.gameModelInitialized)
            {
                return Model.Common.GetText("game.reconnect.window.desc.generic");
            }

            return "Connection to server lost.\nAttempting to reconnect.";
        }

        string getRefreshText()
        {
            if (Model.GameContext.Get.gameModelInitialized)
            {
                return Model.Common.GetText("refresh.button");
            }

            return "RESTART";
        }
    }
}
