/*
 * Plays GUI sounds for UGUI events. The constructor registers global listeners for mouse down,
 * click and drag continue, then fills two tables that map component types to sounds. When an event
 * arrives, the instigating component is tested against each type in its table, and the first match
 * plays through the SoundsManager.
 */
using UGUI;
using GameUI;
using System;
using System.Collections.Generic;

namespace Sounds
{
    class GUIEventSounds
    {
        internal GUIEventSounds(SoundsManager manager)
        {
            m_manager = manager;
            UGUI_Manager.instance.m_events_manager.addGlobalEventListener(UGUI_Event.EType.eMouseDown, onButtonDown);
            UGUI_Manager.instance.m_events_manager.addGlobalEventListener(UGUI_Event.EType.eClick, onClick);
            // Drag-continue events use the click table, so they trigger the same buy sounds as
            // clicks.
            UGUI_Manager.instance.m_events_manager.addGlobalEventListener(UGUI_Event.EType.eDragContinue, onClick);
            populateDictionaries();
        }

        private void populateDictionaries()
        {
            // An interface type matches every component that implements it, because the check is
            // IsInstanceOfType.
            m_mouseDownSound.Add(typeof(UGUI_ISoundButton), GUISound.BUTTON_DOWN);
            m_mouseDownSound.Add(typeof(GameUI.UGUI_TabButtonLeftmost), GUISound.BUTTON_DOWN);
            m_mouseDownSound.Add(typeof(GameUI.UGUI_TabButtonMiddle), GUISound.BUTTON_DOWN);
            m_mouseDownSound.Add(typeof(UGUI_Checkbox), GUISound.BUTTON_DOWN);
            m_mouseDownSound.Add(typeof(UGUI_ProgressBar), GUISound.BUTTON_DOWN);
            m_mouseDownSound.Add(typeof(UGUI_DropList), GUISound.BUTTON_DOWN);

            m_clickSound.Add(typeof(UGUI_ButtonBuyItemBySilver), GUISound.USE_SILVER);
            m_clickSound.Add(typeof(UGUI_ButtonBuyItemByGold), GUISound.USE_GOLD);
        }

        void onButtonDown(UGUI_Event ev)
        {
            tryToPlay(ev, m_mouseDownSound);
        }

        void onClick(UGUI_Event ev)
        {
            tryToPlay(ev, m_clickSound);
        }

        void tryToPlay(UGUI_Event ev, Dictionary<Type, GUISound> dictionary)
        {
            UGUI_Component component = ev.instigator;
            // Dictionary enumeration order is not guaranteed. When several types match, which one
            // wins is not fixed, though all mouse-down entries share one sound.
            foreach (var kvp in dictionary)
            {
                if (kvp.Key.IsInstanceOfType(component))
                {
                    m_manager.playGUISound(kvp.Value);
                    // At most one sound plays per event. A component that matches no type plays
                    // nothing.
                    break;
                }
            }
        }

        SoundsManager m_manager;
        Dictionary<Type, GUISound> m_mouseDownSound = new Dictionary<Type, GUISound>();
        Dictionary<Type, GUISound> m_clickSound = new Dictionary<Type, GUISound>();
    }
}
