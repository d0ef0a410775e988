/*
 * Fills in the back-to-game button's localized caption once the base class has built its children,
 * and lets callers attach a mouse-down handler to that button.
 */
using GenUI;
using UnityEngine;

namespace GameUI
{
    class OptionsMidBarGUI : UGUI_OptionsMidBar
    {        
        override public void createChildren()
        {
            base.createChildren();
			
            {
				m_btnBackToGame.text = Model.Common.GetText("btn.back.to.game");
            }
        }

        public void addBackToGameClickListener(UGUI.UGUI_OnEvent event_callback)
        {
            m_btnBackToGame.addEventListener(UGUI.UGUI_Event.EType.eMouseDown, event_callback);
        }
    }
}
