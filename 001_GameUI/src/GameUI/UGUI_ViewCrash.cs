/*
 * Shows a crash overlay over the game: a mouse-opaque, high-z view with a translucent white
 * background, a title, a description and a refresh button whose click calls SocialApi to refresh
 * the page. timeoutOccured chooses between the timeout and generic texts. Whether the game model
 * is initialized chooses between a GetText lookup and a fixed English fallback. timeoutOccured has
 * to be set before createChildren runs, since the texts are read only there.
 */
using UnityEngine;
using UGUI;
using Model;
using SocialConnection;

namespace GameUI {
    public class UGUI_ViewCrash : UGUI_Crash {

        public bool timeoutOccured = false;

        public UGUI_ViewCrash() {
            //this --> *this*
            mouse_opaque = true;
            // At 5000 the overlay sits above the other z orders seen in this UI, such as 2200 for
            // the animal pointers.
            zet_order = 5000;
        }

        public override void createChildren() {
            base.createChildren();
            
            //m_background --> *m_background*
            m_background.color = new Color(1f, 1f, 1f, 0.8f);
            
            //m_window_crash --> *m_window_crash*
            m_window_crash.m_label_title.text = getTitle();
            m_window_crash.m_label_description.text = getDescription();
            m_window_crash.m_refresh_button.text = getRefreshText();
            m_window_crash.m_refresh_button.addEventListener(UGUI_Event.EType.eClick, onRefreshButtonClicked);
        }
        
        private void onRefreshButtonClicked(UGUI_Event ev) {
            SocialApi.Instance.refreshPage();
            // The listener is removed after the first click, so later clicks do not call
            // refreshPage again.
            m_window_crash.m_refresh_button.removeEventListener(UGUI_Event.EType.eClick, onRefreshButtonClicked);
        }
        
        private string getTitle() {
            if(timeoutOccured) {
                return getTimeoutTitle();
            } else {
                return getGenericTitle();
            }
        }
        
        private string getGenericTitle() {
            // Before the game model is initialized, the fixed English title is returned instead of
            // a GetText lookup; the other text getters follow the same pattern.
            if (GameContext.Get.gameModelInitialized) {
                return Common.GetText("game.crashed.window.title.generic", null);
            }
            return "AN ERROR OCCURED!";
        }
        
        private string getTimeoutTitle() {
            if (GameContext.Get.gameModelInitialized) {
                return Common.GetText("game.crashed.window.title.timeout", null);
            }
            return "YOU'VE BEEN DISCONNECTED";
        }

        private string getDescription() {
            if (timeoutOccured) {
                return getTimeoutDescription();
            } else {
                return getGenericDescription();
            }
        }

        private string getGenericDescription() {
            if (GameContext.Get.gameModelInitialized) {
                return Common.GetText("game.crashed.window.desc.generic", null);
            }
            // The fallback is three lines joined with newline characters.
            return "We\'re sorry but an unexpected error occurred.\n" +
                "Refresh the page to play the game.\n" +
                "Have fun hunting!";
        }
        
        private string getTimeoutDescription() {
            if (GameContext.Get.gameModelInitialized) {
                return Common.GetText("game.crashed.window.desc.timeout", null);
            }
            return "You\'ve been disconnected due to long inactivity.\n" +
                "Restart the game to play.";
        }
        
        private string getRefreshText() {
            if (GameContext.Get.gameModelInitialized) {
                return Common.GetText("refresh.button", null);
            }
            // Unlike the other fallbacks, this one does not depend on timeoutOccured; both crash
            // kinds use the same button text.
            return "RESTART";
        }
    }
}
