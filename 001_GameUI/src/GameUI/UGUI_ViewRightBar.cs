/*
 * A right-hand bar created lazily as one shared instance on the desktop. It sits 20 units in from
 * the right edge and is vertically centered. createChildren adds the starter pack button, whose
 * clicks are raised as STARTER_PACK actions to every listener added with addListener. Setting
 * buttonsToShow hides every button registered in m_buttons on the next commit, then pokes the
 * starter pack button when that button is requested.
 */
using System;
using System.Collections.Generic;
using Model;
using UnityEngine;
using UGUI;

namespace GameUI
{
    public class UGUI_ViewRightBar : UGUI_RelativeLayout
    {
        public enum EButton
        {
            GOTO_LINK,
            STARTER_PACK
        }

        public class Action
        {
            public EButton button;

            public Action(EButton button)
            {
                this.button = button;
            }
        }

        public delegate void OnAction(Action action);

        /// <summary>
        /// Set on the first read of Get and returned by every later read.
        /// </summary>
        private static UGUI_ViewRightBar singleton;

        private UGUI_ViewRightBar.OnAction actionListener;

        public void addListener(UGUI_ViewRightBar.OnAction listener)
        {
            // Delegate combination keeps a multicast list. Adding the same listener twice makes it
            // run twice per action, and each removeListener call removes one copy.
            actionListener += listener;
        }

        public void removeListener(UGUI_ViewRightBar.OnAction listener)
        {
            actionListener -= listener;
        }

        public UGUI_ViewRightBar()
        {
            // Width wraps to the buttons while height takes 100 percent of the parent.
            width_mode = ESizeMode.eWrap;
            height_mode = ESizeMode.ePercentage;
            percent_height = 100;
            zet_order = 3500;
        }

        public static UGUI_ViewRightBar Get
        {
            get
            {
                if (singleton == null)
                {
                    // The first access constructs the bar, attaches it to the desktop and adds its
                    // layout rule in one step, so the bar is placed before any caller receives it.
                    singleton = new UGUI_ViewRightBar();
                    UGUI_Manager.layout_manager.getDesktop().addChild(singleton);
                    UGUI_Manager.layout_manager.getDesktop().addRule(singleton, new UGUI_RelativeLayout.RuleDescription{h_rule = EPositioning.eRight, h_param = -20, v_rule = EPositioning.eCenter, v_param = 0});
                }

                return singleton;
            }
        }

        private Dictionary<EButton, UGUI_Button> m_buttons = new Dictionary<EButton, UGUI_Button>();

        public void hideAllButtons()
        {
            foreach (KeyValuePair<EButton, UGUI_Button> pair in m_buttons)
            {
                pair.Value.visible = false;
            }
        }

        private List<EButton> m_buttonsToShow = new List<EButton>();

        private bool m_dirtyButtonsToShow = false;

        public List<EButton> buttonsToShow
        {
            get { return m_buttonsToShow; }
            set
            {
                m_buttonsToShow.Clear();
                m_buttonsToShow.AddRange(value);
                m_dirtyButtonsToShow = true;
                invalidateProperties();
            }
        }

        public bool isButtonVisible(EButton button)
        {
            UGUI_Button buttonComponent;
            // Buttons absent from m_buttons report false rather than throwing.
            if (m_buttons.TryGetValue(button, out buttonComponent))
            {
                return buttonComponent.visible;
            }

            return false;
        }

        public void setButtonVisible(EButton button, bool visible)
        {
            UGUI_Button buttonComponent;
            // A button absent from m_buttons is ignored without error.
            if (m_buttons.TryGetValue(button, out buttonComponent))
            {
                buttonComponent.visible = visible;
            }
        }

        public override void createChildren()
        {
            base.createChildren();

            addButtonStarterPack();
        }

        private UGUI_RightBarButtonDisplayStarterPack buttonStaterPack;
        
        private void addButtonStarterPack()
        {
            // Refreshes the manager before its starterPacks count is read below, so the initial
            // visibility uses the current list.
            GameContext.Get.starterPacksManager.update();
            
            buttonStaterPack = new UGUI_RightBarButtonDisplayStarterPack{visible = false};
            addChild(buttonStaterPack);

            buttonStaterPack.tooltip_text = Common.GetText("starter.pack.icon.tooltip");
            buttonStaterPack.tooltip_positioning = new UGUI_Component.TooltipPositioning
                {rule_h = EPositioning.eCenter, offset_h = 0, rule_v = EPositioning.eTop, offset_v = 0};
            buttonStaterPack.show_tooltip = true;
            
            // Visibility is first set from the list count alone. poke at the end then narrows it:
            // a non-empty list whose first pack has no time left still ends up hidden.
            buttonStaterPack.visible = GameContext.Get.starterPacksManager.starterPacks.Count > 0;
            // Centers the starter pack button horizontally, 80 units up from the bottom anchor.
            addRule(buttonStaterPack, new UGUI_RelativeLayout.RuleDescription{h_rule = EPositioning.eCenter, h_param = 0, v_rule = EPositioning.eBottom, v_param = -80});
            buttonStaterPack.addEventListener(UGUI_Event.EType.eClick, onClickDisplayStarterPack);

            buttonStaterPack.poke();
        }

        public override void commitProperties()
        {
            base.commitProperties();

            if (m_dirtyButtonsToShow)
            {
                m_dirtyButtonsToShow = false;

                hideAllButtons();
                
                // Only STARTER_PACK has a case. A requested GOTO_LINK stays hidden by
                // hideAllButtons, and STARTER_PACK only becomes visible if poke finds a pack with
                // time left.
                for (int i = 0; i < buttonsToShow.Count; i++)
                {
                    EButton button = buttonsToShow[i];
                    switch (button)
                    {
                        case EButton.STARTER_PACK:
                            buttonStaterPack.poke();
                            break;
                    }
                }
            }
        }

        private void onClickDisplayStarterPack(UGUI_Event ev)
        {
            // Stops the click from propagating further, then notifies listeners only when at least
            // one is registered.
            ev.stop_propagation = true;
            if (actionListener != null)
            {
                actionListener(new Action(EButton.STARTER_PACK));
            }
        }
    }
}
