/*
 * Finds the topmost UGUI component at a screen position through the layout manager's top-first
 * search, which calls findWindowCallback for each candidate. The EFilter flags decide which
 * candidates are skipped. The callback records a match and returns false; for a skipped component
 * it returns true. The match is held in m_found_window only for the length of one call.
 */
using UnityEngine;

namespace UGUI
{
    public class UGUI_WindowPicker
    {
        /// <summary>
        /// These are bit flags. eOpaqueAndNamed is 3, and eFromRoot chooses where the search
        /// starts.
        /// </summary>
        public enum EFilter
        {
            eEverything     = 0,
            eOpaqueOnly     = 1 << 0,
            eNamedOnly      = 1 << 1,
            eOpaqueAndNamed = eOpaqueOnly | eNamedOnly,
            eFromRoot       = 1 << 2
        };

        private EFilter m_search_filter;

        private UGUI_Component m_found_window;

        public UGUI_WindowPicker(EFilter search_filter)
        {
            m_search_filter = search_filter;
        }

        public UGUI_Component getWindowAtPosition(Vector2 screen_position)
        {
            m_found_window = null;

            // With eFromRoot the manager's own search is used; otherwise the recursive search
            // starts at the desktop.
            if ((m_search_filter & EFilter.eFromRoot) == EFilter.eFromRoot)
            {
                UGUI_Manager.layout_manager.findWindowAtPositionTopFirst(screen_position,
                                                                         findWindowCallback);
            }
            else
            {
                UGUI_Manager.layout_manager.recursivelyFindWindowAtPositionTopFirst(UGUI_Manager.layout_manager.getDesktop(),
                                                                                    screen_position,
                                                                                    findWindowCallback);
            }

            UGUI_Component component    = m_found_window;

            // The field is cleared after reading it, so the picker keeps no reference between
            // calls. The result is null when nothing matched.
            m_found_window = null;

            return component;
        }

        private bool findWindowCallback(UGUI_Component component)
        {
            // Each filter check that fails returns true and skips this component.
            if (((m_search_filter & EFilter.eOpaqueOnly) == EFilter.eOpaqueOnly) &&
                (false == component.mouse_opaque))
                return true;

            if (((m_search_filter & EFilter.eNamedOnly) == EFilter.eNamedOnly) &&
                (string.IsNullOrEmpty(component.m_name)))
                return true;

            m_found_window  = component;

            return false;
        }
    }
}
