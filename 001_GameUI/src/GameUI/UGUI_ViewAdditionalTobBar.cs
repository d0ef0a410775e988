/*
 * Fills in the extra top bar's texts, player UID box, help and group links once model settings are
 * available. createChildren marks the values dirty, and each commitProperties pass calls
 * refreshValues until it succeeds. Clicks on help or group open the stored URL in a new browser
 * window through injected JavaScript, and repeated clicks within 3 seconds are ignored.
 * onClickAddNotes must be assigned before the first successful refresh, because that is when it is
 * registered on the payments button.
 */
using System;
using System.Collections.Generic;
using SocialConnection;
using UGUI;
using UnityEngine;

namespace GameUI
{
    public class UGUI_ViewAdditionalTobBar : UGUI_AdditionalTobBar
    {

        // fields
        public UGUI_OnEvent onClickAddNotes;
        /// <summary>
        /// Stays true until a refresh finds model settings loaded, so each commitProperties pass
        /// retries until then.
        /// </summary>
        private bool m_dirtyValues;
        private string m_groupUrl;
        private string m_helpUrl;
        // block url open in a row from doubleclick
        private decimal m_groupLastCallTime;
        /// <summary>
        /// Millisecond timestamp of the last help link opening that went through; the group link
        /// keeps its own.
        /// </summary>
        private decimal m_helpLastCallTime;

        private static Dictionary<string, int> kl;
        
        // constructor
        public UGUI_ViewAdditionalTobBar()
        {
        }

        // ovverides
        override public void createChildren()
        {
            base.createChildren();

            // Marks values dirty so the first commitProperties pass after construction fills them
            // in.
            this.m_dirtyValues = true;
        }

        override public void commitProperties()
        {
            base.commitProperties();

            if (this.m_dirtyValues)
            {
                refreshValues();
            }
        }

        // private methods

        private void refreshValues()
        {
            // If model settings are not loaded yet, nothing changes and the dirty flag stays set
            // for a later pass.
            if (Model.ModelSettings.get != null)
            {
                this.m_dirtyValues = false;

                m_payments_button.text = Model.Common.GetText("additional.topbar.payments.button");

                m_help_button.text = Model.Common.GetText("additional.topbar.help.button");
                // The UID box is shown only when the server is enabled and startup info asks for
                // the UID; otherwise the box is hidden.
                if (!StartGame.Get.disableServer && SocialConnection.SocialApi.Instance.startupInfo.showUID)
                {
                    m_uid_number_label.text = SocialConnection.SocialApi.Instance.startupInfo.playerSocialProfile.id;
                }
                else
                {
                    m_uid_box.visible = false;
                }
                this.m_groupUrl = SocialApi.Instance.getGroupUrl();
                this.m_helpUrl = this.getLocalizedHelpLink();
                
                // Delegates are immutable, so this registers whatever onClickAddNotes holds right
                // now; handlers added to the field later do not reach the button.
                m_payments_button.addEventListener(UGUI_Event.EType.eClick, this.onClickAddNotes);
                m_help_button.addEventListener(UGUI_Event.EType.eClick, this.onHelpClick);
                
                setupGroupButton();
            }
        }

        private void setupGroupButton()
        {
            // The button is shown and wired only for a URL that differs from String.Empty;
            // otherwise it is hidden and its handler is removed.
            if(m_groupUrl != String.Empty)
            {
                this.m_group_button.visible = true;
                this.m_group_button.text = Model.Common.GetText("additional.topbar.group.button");
                this.m_group_button.addEventListener(UGUI_Event.EType.eClick, this.onGroupClick);
            }
            else
            {
                this.m_group_button.visible = false;
                this.m_group_button.removeEventListener(UGUI_Event.EType.eClick, this.onGroupClick);
            }
        }
        
        private void onGroupClick(UGUI_Event ev)
        {
            // Ticks are 100 ns, so dividing by 10000 gives milliseconds. With a last call at 0 the
            // first click passes; a second click 1200 ms later fails the 3000 ms check and is
            // ignored.
            decimal timestamp = DateTime.Now.Ticks / new decimal(10000);
            if(timestamp - m_groupLastCallTime >= new decimal(3000))
            {
                m_groupLastCallTime = timestamp;
                Application.ExternalEval(getJSCodeForLink(m_groupUrl));
            }
        }
        
        private void onHelpClick(UGUI_Event ev)
        {
            decimal timestamp = DateTime.Now.Ticks / new decimal(10000);
            if(timestamp - m_helpLastCallTime >= new decimal(3000))
            {
                m_helpLastCallTime = timestamp;
                Application.ExternalEval(getJSCodeForLink(m_helpUrl));
            }
        }
        
        /** Returns link to help page on current lang */
        private string getLocalizedHelpLink()
        {
            // Only "pl" and "ru", compared in lower case, replace the default; any other language,
            // or a disabled server, gives "en".
            string defaultLang = "en";
            string playerLang = defaultLang;
            if (!StartGame.Get.disableServer)
            {
                string serverLang = SocialApi.Instance.startupInfo.lang.ToLower();
                switch (serverLang)
                {
                    case "pl":
                    case "ru":
                        playerLang = serverLang;
                        break;
                }
            }
            // The "[lang]" placeholder in the helpUrlBase setting is replaced with the chosen
            // language.
            string helpUrl = Model.ModelSettings.get.getString("helpUrlBase", string.Empty).Replace("[lang]", playerLang);
            
            if (SocialApi.Instance.startupInfo.showUID)
            {
                // With the server disabled, the fixed "local.user" is used in place of the social
                // profile id.
                string playerUid = StartGame.Get.disableServer ? "local.user" : SocialApi.Instance.startupInfo.playerSocialProfile.id;
                helpUrl += "?" + "playerUid=" + playerUid;
            }

            return helpUrl;
        }
        
        private string getJSCodeForLink(string link)
        {
            // Backslashes are doubled before quotes are escaped, so the backslash added before a
            // quote is not doubled again. For example a'b becomes a\'b inside the single-quoted JS
            // string, and a null link becomes empty.
            string safeLink = (link ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
            return "window.open('" + safeLink + "','_blank')";
        }

    }
}
