/*
 * Dialog layout, 300 by 180 with a box, made of a dropdown, three labelled text fields (class
 * name, member name, parent), an OK button and a close button. All children are built in
 * createChildren. Most of them are placed with fixed x/y offsets, while the close button is placed
 * by a layout rule. Clicks on OK and close are sent to the virtual onClickOk and onClickClose,
 * which do nothing here, so a subclass has to override them to make the dialog act.
 */
using UGUI;
using UnityEngine;

namespace GUIEditor
{
    public class GUIPrefabsView : UGUI_RelativeLayout
    {
        public UGUI_DropDownList m_dropdown;
        public UGUI_TextField m_class_name_text;
        public UGUI_TextField m_member_name_text_area;
        public UGUI_TextField m_parent_text_area;

        public UGUI_Label m_class_name_label;
        public UGUI_Label m_member_name_label;
        public UGUI_Label m_parent_label;

        public UGUI_Button m_ok_button;
        public UGUI_Button m_close_button;

        public GUIPrefabsView()
        {
            width = 300;
            height = 180;
            show_box = true;
            // Same zet_order of 1000 that GetStringView uses.
            zet_order = 1000;
        }

        public override void createChildren()
        {
            base.createChildren();

            decorateMe();

            // The dropdown spans 90 percent of the dialog width, starting 7 in from the left, and
            // takes the height of its content.
            m_dropdown = new UGUI_DropDownList();
            this.addChild(m_dropdown);
            m_dropdown.x = 7;
            m_dropdown.y = 18;
            m_dropdown.percent_width = 90;
            m_dropdown.height_mode = ESizeMode.eWrap;
            m_dropdown.zet_order = 1;

            // The three text fields sit about 30 apart vertically (57, 88, 118), each 60 percent
            // wide and 25 high, starting at x 105 or 106 so they clear the labels on their left.
            m_class_name_text = new UGUI_TextField();
            addChild(m_class_name_text);
            m_class_name_text.x = 105;
            m_class_name_text.y = 57;
            m_class_name_text.percent_width = 60;
            m_class_name_text.height = 25;

            m_member_name_text_area = new UGUI_TextField();
            addChild(m_member_name_text_area);
            m_member_name_text_area.x = 106;
            m_member_name_text_area.y = 88;
            m_member_name_text_area.percent_width = 60;
            m_member_name_text_area.height = 25;

            m_parent_text_area = new UGUI_TextField();
            addChild(m_parent_text_area);
            m_parent_text_area.x = 106;
            m_parent_text_area.y = 118;
            m_parent_text_area.percent_width = 60;
            m_parent_text_area.height = 25;

            // The labels are wrap-sized and placed about 3 below the top of the field they name
            // (60 against 57, 91 against 88, 120 against 118).
            m_class_name_label = new UGUI_Label();
            addChild(m_class_name_label);
            m_class_name_label.x = -1;
            m_class_name_label.y = 60;
            m_class_name_label.width_mode = ESizeMode.eWrap;
            m_class_name_label.height_mode = ESizeMode.eWrap;
            m_class_name_label.text = "Class Name";

            m_member_name_label = new UGUI_Label();
            addChild(m_member_name_label);
            m_member_name_label.x = 1;
            m_member_name_label.y = 91;
            m_member_name_label.width_mode = ESizeMode.eWrap;
            m_member_name_label.height_mode = ESizeMode.eWrap;
            m_member_name_label.text = "Member name";

            m_parent_label = new UGUI_Label();
            addChild(m_parent_label);
            m_parent_label.x = 2;
            m_parent_label.y = 120;
            m_parent_label.width_mode = ESizeMode.eWrap;
            m_parent_label.height_mode = ESizeMode.eWrap;
            m_parent_label.text = "Parent";

            m_ok_button = new UGUI_Button();
            addChild(m_ok_button);
            m_ok_button.x = 118;
            m_ok_button.y = 145;
            m_ok_button.width = 50;
            m_ok_button.height = 30;
            m_ok_button.text = "OK";
            // The delegate forwards the click to the virtual handler, so a subclass override
            // receives it.
            m_ok_button.addEventListener(UGUI_Event.EType.eClick, delegate(UGUI_Event ev) { onClickOk(ev); });

            m_close_button = new UGUI_Button();
            addChild(m_close_button);
            m_close_button.width_mode = ESizeMode.eWrap;
            m_close_button.height_mode = ESizeMode.eWrap;
            m_close_button.text = "X";
            m_close_button.addEventListener(UGUI_Event.EType.eClick, delegate(UGUI_Event ev) { onClickClose(ev); });

            // The close button is placed by the rule instead of x/y: horizontal rule eRight with
            // offset -2 and vertical rule eLeft with offset 2.
            addRule(m_close_button, new UGUI_RelativeLayout.RuleDescription()
            {
                h_rule = EPositioning.eRight,
                v_rule = EPositioning.eLeft,
                h_param = -2,
                v_param = 2
            });
            // This runs only if the view is already attached to a relative layout when
            // createChildren runs. The view is then pinned to the parent's right side with a -100
            // horizontal offset and centred vertically. Under any other parent it keeps its
            // default position.
            if (m_parent as UGUI_RelativeLayout != null)
            {
                (m_parent as UGUI_RelativeLayout).addRule(this, new UGUI_RelativeLayout.RuleDescription()
                {
                    h_rule = EPositioning.eRight,
                    v_rule = EPositioning.eCenter,
                    h_param = -100,
                    v_param = 0
                });
            }
        }

        /// <summary>
        /// Empty hook, called after the base children exist and before this dialog's own children
        /// are added.
        /// </summary>
        private void decorateMe()
        {
            
        }

        /// <summary>
        /// No behaviour in this class; subclasses supply what OK does.
        /// </summary>
        protected virtual void onClickOk(UGUI_Event ugui_event)
        {
            
        }

        /// <summary>
        /// No behaviour in this class; subclasses supply what closing does.
        /// </summary>
        protected virtual void onClickClose(UGUI_Event ugui_event)
        {
            
        }
    }
}
