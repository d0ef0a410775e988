/*
 * Drives the multi-friend selection window on top of the UGUI_MultiFriendSelector layout. The
 * constructor stores the mode, texts and listener; createChildren applies them to the button and
 * tooltip and adds the header that matches the mode. Setting friends, selectFriends and
 * deselectFriends only record a request, set a dirty flag and invalidate properties.
 * commitProperties then rebuilds the checkbox grid, applies the bulk selection and recomputes the
 * button, the tooltip and the listener notification, in that order. Checkbox clicks feed the same
 * last step, and the send button reports a SEND action to the listener.
 */
using System;
using UGUI;
using UnityEngine;
using System.Collections.Generic;
using SocialConnection;

namespace GameUI
{
	public class UGUI_ViewMultiFriendSelector : UGUI_MultiFriendSelector 
    {
        public enum EMode
        {
            INVITE,
            GIFT,
            REQUEST
        }

        /// <summary>
        /// Receives SELECTION each time the checked set is recomputed and SEND when the send button
        /// is clicked.
        /// </summary>
        public delegate void OnUserAction(UserAction action);

        public class UserAction
        {
            public enum EAction
            {
                SELECTION,
                SEND
            }

            public EAction action;

            /// <summary>
            /// Filled only for SELECTION; SEND actions leave it null.
            /// </summary>
            public List<SocialProfile> selection;
        }

        /// <summary>
        /// Stores the values only; createChildren and addModeUI apply them.
        /// </summary>
        public UGUI_ViewMultiFriendSelector(EMode mode, string title, string description, string button, OnUserAction listenerOnUserAction)
		{
            m_mode = mode;
            m_textButton = button;
            m_textDescription = description;
            m_textTitle = title;
            m_listenerOnUserAction = listenerOnUserAction;
        }

        // MODEL

        private EMode m_mode;

        private string m_textTitle;

        private string m_textDescription;

        private string m_textButton;

        private OnUserAction m_listenerOnUserAction;

        /// <summary>
        /// Owned friend list; the setter copies into it instead of keeping the caller's list.
        /// </summary>
        private List<SocialProfile> m_friends = new List<SocialProfile>();

        public List<SocialProfile> friends
        {
            get
            {
                return this.m_friends;
            }

            set
            {
                // Cleared before copying; a null value makes AddRange throw after the list has
                // already been emptied.
                this.m_friends.Clear();
                this.m_friends.AddRange(value);
                this.m_dirtyFriends = true;
                this.invalidateProperties();
            }
        }

        /// <summary>
        /// Requests that the first number friends, in list order, be checked after all boxes are
        /// cleared. A negative number checks every box and 0 checks none. The request is applied in
        /// the next commitProperties.
        /// </summary>
        public void selectFriends(int number)
        {
            this.m_dirtySelectAll = true;
            this.m_multiSelectionValue = true;
            this.m_numberFriendsToSelect = number;
            this.invalidateProperties();
        }

        /// <summary>
        /// applyMultiSelection clears every box and re-checks only when selecting, so this unchecks
        /// all boxes whatever number is passed.
        /// </summary>
        public void deselectFriends(int number)
        {
            this.m_dirtySelectAll = true;
            this.m_multiSelectionValue = false;
            this.m_numberFriendsToSelect = number;
            this.invalidateProperties();
        }

        /// <summary>
        /// Builds a new list of the profiles whose boxes are checked, in grid order; it is empty
        /// when nothing is checked or there are no friends.
        /// </summary>
        public List<SocialProfile> getSelection()
        {
            List<SocialProfile> selection = new List<SocialProfile>(0);
            for (int i = 0; i < this.m_friendsCheckboxes.Count; ++ i)
            {
                if (this.m_friendsCheckboxes[i].current_value)
                {
                    selection.Add(this.m_friendsCheckboxes[i].socialProfile);
                }
            }
            return selection;
        }

        /// <summary>
        /// Parallel to friends: refreshFriends appends one checkbox per friend in the same order,
        /// which the first-N selection relies on.
        /// </summary>
        private List<UGUI_ViewMFriendCheckbox> m_friendsCheckboxes = new List<UGUI_ViewMFriendCheckbox>();

        private bool m_dirtyFriends;

        private bool m_dirtySelectAll;

        private bool m_multiSelectionValue;

        private int m_numberFriendsToSelect;

        /// <summary>
        /// Set by checkbox clicks and by bulk selection; makes commitProperties refresh the button,
        /// tooltip and listener.
        /// </summary>
        private bool m_dirtyCheckboxValues;

        // VIEW

        public override void createChildren()
        {
            base.createChildren();

            // Runs after base.createChildren, which creates the scroll view, button and tooltip
            // box configured here.
            this.m_scrollview_friends.padding_right = 10;
            this.m_scrollview_friends.getClientArea().gaps = 7;
            this.m_scrollview_friends.getClientArea().auto_layout = UGUI.UGUI_Component.EPositioning.eLeft;
            this.m_button_send.text = this.m_textButton;
            // Starts disabled because nothing is selected; the tooltip stays hidden until a
            // selection update shows it.
            this.m_button_send.enabled = false;
            this.m_hbox_button_tooltip.show_tooltip = false;
            this.m_hbox_button_tooltip.tooltip_text = Model.Common.GetText("ask.button.none.chosen");
            this.m_button_send.addEventListener(UGUI_Event.EType.eClick, onClickSend);
            this.addModeUI();
        }

        private void addModeUI()
        {
            // Picks the header class for the mode. Each header is placed top-centre and receives
            // the constructor's title and description. A value outside the three cases adds no
            // header.
            switch (this.m_mode)
            {
                case EMode.GIFT:
                    {
                        UGUI_MFriendsHeaderGift header = new UGUI_MFriendsHeaderGift();
                        this.addChild(header);
                        this.addRule(header, new RuleDescription()
                        {
                            h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
                            h_param = 0,
                            v_rule = UGUI.UGUI_Component.EPositioning.eTop,
                            v_param = 0
                        });
                        header.m_label_title.text = this.m_textTitle;
                        header.m_label_description.text = this.m_textDescription;
                    }
                    break;
                case EMode.INVITE:
                    {
                        UGUI_MFriendsHeaderInvite header = new UGUI_MFriendsHeaderInvite();
                        this.addChild(header);
                        this.addRule(header, new RuleDescription()
                        {
                            h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
                            h_param = 0,
                            v_rule = UGUI.UGUI_Component.EPositioning.eTop,
                            v_param = 0
                        });
                        header.m_label_title.text = this.m_textTitle;
                        header.m_label_description.text = this.m_textDescription;
                    }
                    break;
                case EMode.REQUEST:
                    {
                        UGUI_MFriendsHeaderRequest header = new UGUI_MFriendsHeaderRequest();
                        this.addChild(header);
                        this.addRule(header, new RuleDescription()
                        {
                            h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
                            h_param = 0,
                            v_rule = UGUI.UGUI_Component.EPositioning.eTop,
                            v_param = 0
                        });
                        header.m_label_title.text = this.m_textTitle;
                        header.m_label_description.text = this.m_textDescription;
                    }
                    break;
            }
        }

		public override void commitProperties()
        {
            base.commitProperties();
            // The grid is rebuilt first so that a pending bulk selection applies to the new
            // checkboxes.
            if (this.m_dirtyFriends)
            {
                this.m_dirtyFriends = false;
                this.refreshFriends();
            }
            if (this.m_dirtySelectAll)
            {
                this.m_dirtySelectAll = false;
                this.applyMultiSelection();
                // A programmatic selection must also refresh the button and notify the listener,
                // so it feeds the next step.
                this.m_dirtyCheckboxValues = true;
            }
            if (this.m_dirtyCheckboxValues)
            {
                this.m_dirtyCheckboxValues = false;
                List<SocialProfile> selection = this.getSelection();
                // Example: with 3 boxes checked the tooltip hides and the button is enabled; with
                // 0 checked the tooltip shows and the button is disabled.
                bool anySelected = selection.Count > 0;
                this.m_hbox_button_tooltip.show_tooltip = !anySelected;
                this.m_button_send.enabled = anySelected;
                // The listener is optional; without it only the button and tooltip change.
                if (this.m_listenerOnUserAction != null)
                {
                    this.m_listenerOnUserAction(new UserAction()
                    {
                        action = UserAction.EAction.SELECTION,
                        selection = selection
                    });
                }
            }
        }

        private void applyMultiSelection()
        {
            // Every box is cleared first, so deselection needs no loop of its own.
            for (int i = 0; i < this.m_friendsCheckboxes.Count; ++ i)
            {
                this.m_friendsCheckboxes[i].current_value = false;
            }
            if (this.m_multiSelectionValue)
            {
                int count = 0;
                for (int i = 0; i < this.m_friendsCheckboxes.Count; ++i)
                {
                    // A negative limit means select all; otherwise boxes are checked in order
                    // until count reaches the limit. Example: with 14 boxes and a limit of 6,
                    // indexes 0 to 5 are checked and the loop breaks at 6.
                    if (this.m_numberFriendsToSelect < 0)
                    {
                        this.m_friendsCheckboxes[i].current_value = true;
                    }
                    else if (count < this.m_numberFriendsToSelect)
                    {
                        this.m_friendsCheckboxes[i].current_value = true;
                        ++ count;
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }

        private void onCheckboxValueChange(UGUI_Event ev)
        {
            // Stops the value event here and defers the work to commitProperties rather than
            // recomputing the selection inside the handler.
            ev.stop_propagation = true;
            this.m_dirtyCheckboxValues = true;
            this.invalidateProperties();
        }

        private void refreshFriends()
        {
            // Old checkboxes and rows are discarded, so any previous selection is lost.
            this.m_friendsCheckboxes.Clear();
            this.m_scrollview_friends.getClientArea().clearChildren();
            const int friendsPerRow = 6;
            // The row count rounds up. For 14 friends, 14/6 = 2, plus 1 for the remainder of 2,
            // gives 3 rows; 12 friends give exactly 2 rows; 0 friends give no rows.
            int friendsTableMaxHeight = (this.friends.Count/friendsPerRow) + ((this.friends.Count%friendsPerRow) > 0 ? 1 : 0);
            for (int i = 0; i < friendsTableMaxHeight; ++ i)
            {
                UGUI.UGUI_HBox containerRow = new UGUI.UGUI_HBox();
                containerRow.gaps = 5;
                containerRow.auto_layout = UGUI.UGUI_Component.EPositioning.eCenter;
                containerRow.width_mode = UGUI_Component.ESizeMode.eWrap;
                containerRow.height_mode = UGUI_Component.ESizeMode.eWrap;
                this.m_scrollview_friends.getClientArea().addChild(containerRow);
                int begin = i * friendsPerRow;
                // Clamps the last row: for row 2 of 14 friends, begin is 12 and end is 14, so the
                // row holds two boxes.
                int end = ((begin + friendsPerRow) < this.friends.Count) ? (begin + friendsPerRow) : this.friends.Count;
                for (int j = begin; j < end; ++j)
                {
                    UGUI_ViewMFriendCheckbox checkbox = new UGUI_ViewMFriendCheckbox();
                    // Setting the profile only marks the checkbox dirty; the checkbox picks up the
                    // name and picture in its own commitProperties.
                    checkbox.socialProfile = this.friends[j];
                    containerRow.addChild(checkbox);
                    // The boolean value event routes each click to onCheckboxValueChange.
                    checkbox.addEventListener(UGUI_Event.EType.eValueBool, this.onCheckboxValueChange);
                    this.m_friendsCheckboxes.Add(checkbox);
                }
            }
        }

        private void onClickSend(UGUI_Event ev)
        {
            ev.stop_propagation = true;
            // The listener calls getSelection to learn what to send.
            if (this.m_listenerOnUserAction != null)
            {
                this.m_listenerOnUserAction(new UserAction()
                {
                    action = UserAction.EAction.SEND
                });
            }
        }
    }
}
