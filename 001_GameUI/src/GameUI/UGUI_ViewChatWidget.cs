/*
 * Shows the chat panel on the desktop and connects it to the shared Chat object. The single
 * instance is created on first access to Get, anchored 10 units from the left near the bottom, and
 * its constructor installs its handlers for new posts, removed posts and initialization. Each
 * frame it calls Chat update. Once chat is initialized, two tabs are bound to the first two
 * channels and the first tab is selected. Only posts of the selected channel have views, and
 * switching tabs rebuilds them. The panel starts minimized, and the left bar is shown only while
 * it is minimized.
 */
using System.Collections.Generic;
using UnityEngine;
using UGUI;

namespace GameUI
{
    public class UGUI_ViewChatWidget : UGUI_ChatWidget
    {
        public static UGUI_ViewChatWidget Get
        {
            get
            {
                if (singleton == null)
                {
                    singleton = new UGUI_ViewChatWidget();
                    UGUI_Manager.layout_manager.getDesktop().addChild(singleton);
                    UGUI_Manager.layout_manager.getDesktop().addRule(singleton, new UGUI_RelativeLayout.RuleDescription()
                    {
                        h_rule = EPositioning.eLeft,
                        h_param = 10,
                        v_rule = EPositioning.eBottom,
                        v_param = -70,
                    });
                }
                return singleton;
            }
        }

        private static UGUI_ViewChatWidget singleton;
        public ShowPlayerProfile showPlayerProfile;
        public ShowSendGiftToPlayer showSendGiftToPlayer;
        private Chat.ChatChannel currentChannel;
        /// <summary>
        /// Set by the Enter shortcut so the next post on the current channel scrolls the list down
        /// even if the user had scrolled up; it is cleared once used.
        /// </summary>
        private bool m_oneTimeForceScrollDown;
        private Dictionary<UGUI_ViewChatTab, Chat.ChatChannel> tabs = new Dictionary<UGUI_ViewChatTab, Chat.ChatChannel>();
        /// <summary>
        /// The Return key; createChildren registers onEnterPressed for it.
        /// </summary>
        private UGUI_ShortcutsManager.ShortcutInfo shortcutInfo = new UGUI_ShortcutsManager.ShortcutInfo()
        {
            key = KeyCode.Return
        };

        public UGUI_ViewChatWidget()
        {
            zet_order = 3500;
            // Plain assignment replaces any handler previously set on Chat for these events.
            Chat.Chat.Get.onNewPost = new Chat.Chat.OnPostChange(onNewPost);
            Chat.Chat.Get.onRemovePost = new Chat.Chat.OnPostChange(onRemovePost);
            Chat.Chat.Get.onInitialized = new Chat.Chat.OnInitialized(onInitialized);
        }

        public void addShowPlayerProfile(ShowPlayerProfile showPlayerProfile)
        {
            // Handlers accumulate on the multicast delegate with each call.
            this.showPlayerProfile += showPlayerProfile;
        }

        public void addShowSendGiftToPlayerCallback(ShowSendGiftToPlayer showSendGiftToPlayer)
        {
            // Replaces any earlier callback rather than adding to it.
            this.showSendGiftToPlayer = showSendGiftToPlayer;
        }

        public override void createChildren()
        {
            base.createChildren();

            addEventListener(UGUI_Event.EType.eEnterFrame, onEnterFrame);

            m_send_btn.addEventListener(UGUI_Event.EType.eClick, onSend);
            m_posts_wrapper.getClientArea().auto_layout = EPositioning.eLeft;
            m_posts_wrapper.getClientArea().width = 245;
            m_posts_wrapper.getClientArea().gaps = 5;
            m_chat_input.text_horizontal_alignment = EPositioning.eLeft;
            m_chat_input.character_limit = 256;

            // The widget starts minimized.
            hide();

            m_show_btn.addEventListener(UGUI_Event.EType.eClick, onShowBtn);
            m_hide_btn.addEventListener(UGUI_Event.EType.eClick, onHideBtn);

            m_send_btn.text = Model.Common.GetText("chat.send", null);

            UGUI_Manager.instance.m_shortcuts_manager.registerShortcut(onEnterPressed, shortcutInfo);
        }

        private void onEnterFrame(UGUI_Event ugui_event)
        {
            // Chat processing is driven from this widget's enter-frame event.
            Chat.Chat.Get.update();
        }

        private void onSend(UGUI_Event ugui_event)
        {
            // Until onInitialized selects a channel there is nowhere to post, so sending does
            // nothing.
            if (currentChannel == null)
            {
                return;
            }

            string message = m_chat_input.text;
            // Null or empty input is ignored; the input is cleared only after a post is sent.
            if (message != null && message.Length > 0)
            {
                currentChannel.post(message);
                m_chat_input.text = string.Empty;
            }
        }

        private void onEnterPressed(UGUI_ShortcutsManager.ShortcutInfo shortcut)
        {
            // Sends only when the panel is open and the focused IMGUI control is the one named
            // "m_chat_input".
            if (visible && !isMinimized && GUI.GetNameOfFocusedControl().CompareTo("m_chat_input") == 0)
            {
                m_oneTimeForceScrollDown = true;
                onSend(null);
            }
        }

        private void onNewPost(Chat.ChatChannel channel, Chat.ChatPost post)
        {
            if (channel == currentChannel)
            {
                // The list keeps following new posts only if it was already at the bottom, or
                // after the user sent with Enter.
                if (m_posts_wrapper.isScrolledToBottom() || m_oneTimeForceScrollDown)
                {
                    m_oneTimeForceScrollDown = false;
                    m_posts_wrapper.forceAutoscroll(EPositioning.eBottom);
                }
                addPost(post);
            }
        }

        private void onRemovePost(Chat.ChatChannel channel, Chat.ChatPost post)
        {
            // Posts from other channels have no view here, so they are skipped.
            if (channel == currentChannel && posts.ContainsKey(post))
            {
                var p = posts[post];
                m_posts_wrapper.getClientArea().detachChild(p);
                UGUI_Manager.instance.removeWindow(p);
                posts.Remove(post);
            }
        }

        /// <summary>
        /// Maps each shown chat post to its view; it holds entries only for the current channel.
        /// </summary>
        private Dictionary<Chat.ChatPost, UGUI_ViewChatPost> posts = new Dictionary<Chat.ChatPost, UGUI_ViewChatPost>();
        private void addPost(Chat.ChatPost post)
        {
            UGUI_ViewChatPost p = new UGUI_ViewChatPost();
            // The gift button is shown only on posts from players other than the local profile.
            p.m_show_send_gift_btn = post.player.PortalId != Model.PlayerInfo.Get.profile.PortalId;
            p.chatPost = post;
            m_posts_wrapper.getClientArea().addChild(p);

            // The post's timestamp is passed as its layout weight.
            m_posts_wrapper.getClientArea().addWeight(p, post.timestamp);
            posts.Add(post, p);
        }

        private void onInitialized()
        {
            // This local array shadows the tabs field, and this.tabs is the tab-to-channel map.
            // The loop expects at least two channels and gives tab i channel i. For example, a
            // channel named "news" takes its label from "chat.channel.news".
            var tabs = new UGUI_ViewChatTab[2] { m_task1, m_task2 };
            for (int i = 0; i < 2; i++)
            {
                Chat.ChatChannel c = Chat.Chat.Get.channels[i];
                tabs[i].m_label.text = Model.Common.GetText("chat.channel." + c.channelName, null);
                this.tabs.Add(tabs[i], c);
                tabs[i].addEventListener(UGUI_Event.EType.eClick, onTabClick);
            }

            selectChannel(m_task1);
        }

        private void onTabClick(UGUI_Event ugui_event)
        {
            selectChannel(ugui_event.current_instigator as UGUI_ViewChatTab);
        }

        private void selectChannel(UGUI_ViewChatTab tab)
        {
            // Clicking the tab that is already selected leaves the list and its scroll position
            // alone.
            if (currentChannel == tabs[tab])
            {
                return;
            }

            foreach (var x in tabs.Keys)
            {
                x.isActive = false;
            }

            tab.isActive = true;
            currentChannel = tabs[tab];

            // All post views are dropped and rebuilt from the channel's stored posts, then the
            // list is scrolled to the bottom.
            m_posts_wrapper.getClientArea().clearChildren();
            posts.Clear();

            foreach (var post in currentChannel.posts)
            {
                addPost(post);
            }

            m_posts_wrapper.forceAutoscroll(EPositioning.eBottom);
        }

        void show()
        {
            m_content.visible = true;
            m_header.visible = true;
            m_minimized.visible = false;

            // Opening the panel hides the left bar, and hide shows it again.
            UGUI_ViewLeftBar.Get.visible = false;

            m_posts_wrapper.forceAutoscroll(EPositioning.eBottom);
        }

        void hide()
        {
            m_content.visible = false;
            m_header.visible = false;
            m_minimized.visible = true;

            UGUI_ViewLeftBar.Get.visible = true;
        }

        public bool isMinimized
        {
            get
            {
                // The minimized state is read from the visibility of the minimized element, which
                // show and hide set.
                return m_minimized.visible;
            }
        }

        void onShowBtn(UGUI_Event ugui_event)
        {
            show();
        }

        void onHideBtn(UGUI_Event ugui_event)
        {
            hide();
        }

        public delegate void ShowPlayerProfile(string playerId);

        public delegate void ShowSendGiftToPlayer(Model.Profile playerObject);
    }
}
