/*
 * Gives GetStringView its behaviour. The constructor opens the view as a window. OK sends the text
 * field's contents to the callback and closes the window, while close only closes it.
 */
using UGUI;
using UnityEngine;

namespace GUIEditor
{
    public class GetStringController : GetStringView
    {
        public delegate void onString(string str);

        private onString m_callback;
        
        public GetStringController(onString callback)
        {
            m_callback = callback;
            UGUI_Manager.layout_manager.addWindow(this);
        }

        protected override void onClickOk(UGUI_Event ugui_event)
        {
            // The callback is called without a null check, so it must be non-null.
            m_callback(m_text.text);
            UGUI_Manager.layout_manager.removeWindow(this);
        }

        protected override void onClickClose(UGUI_Event ugui_event)
        {
            UGUI_Manager.layout_manager.removeWindow(this);
        }
    }
}
