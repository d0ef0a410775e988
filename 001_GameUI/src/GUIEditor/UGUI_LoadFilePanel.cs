/*
 * Shared panel for both file dialogs, 350 by 400, with a box, 5 padding on every side and 5 gaps.
 * It stacks a full-width name field, a Load button and a clipping scroll view. The dialogs relabel
 * the button, listen to the field and fill m_vbox_names with name buttons.
 */
using UGUI;
using UnityEngine;

namespace GUIEditor
{
    public class UGUI_LoadFilePanel : UGUI_VBox
    {
        public UGUI_TextField m_edit_name;
        public UGUI_VBox m_vbox_names;
        public UGUI_Button m_button_load;
        public UGUI_ScrollView m_scroll_names;

        public UGUI_LoadFilePanel()
        {
            width = 350;
            height = 400;
            padding_left = 5;
            padding_right = 5;
            padding_top = 5;
            padding_bottom = 5;
            gaps = 5;
            show_box = true;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();

            m_edit_name = new UGUI_TextField();
            addChild(m_edit_name);
            m_edit_name.percent_width = 100;
            m_edit_name.height = 30;

            m_button_load = new UGUI_Button();
            addChild(m_button_load);
            m_button_load.width = 90;
            m_button_load.height = 30;
            m_button_load.text = "Load";

            // The scroll view fills the remaining height and clips its content.
            m_scroll_names = new UGUI_ScrollView(){ percent_width = 100, percent_height = 100, clip_children = true};
            addChild(m_scroll_names);

            // The inner box takes the height of its content and grows with the number of name
            // buttons, while the scroll view keeps it within the panel.
            m_vbox_names = new UGUI_VBox(){ percent_width = 100, height_mode = ESizeMode.eWrap};
            m_scroll_names.getClientArea().addChild(m_vbox_names);
        }

        private void decorateMe()
        {
            
        }

    }
}
