/*
 * Builds a 300 by 220 dialog containing a dropdown, a PrefabName label beside a text field, an OK
 * button and an X close button. The dropdown, label and field are placed by absolute x and y. The
 * two buttons are placed by relative rules held by the dialog itself. When the dialog's parent is
 * a UGUI_RelativeLayout, the dialog also adds a rule to that parent anchoring itself on the right
 * with a -100 horizontal offset. The OK and close handlers are empty virtual hooks.
 */
namespace GUIEditor
{
    using UGUI;
    using UnityEngine;

    public class GUIPrefabAddView : UGUI_RelativeLayout
    {
        public UGUI_DropDownList m_dropdown;

        public UGUI_TextField m_prefab_name_text_area;

        public UGUI_Label m_prefab_name_label;

        public UGUI_Button m_ok_button;

        public UGUI_Button m_close_button;

        public GUIPrefabAddView ()
        {
            width = 300;

            height = 220;

            show_box = true;
        }

        public override void createChildren ()
        {
            base.createChildren ();

            decorateMe ();

            m_dropdown = new UGUI_DropDownList ();

            addChild (m_dropdown);

            m_dropdown.x = 7;

            m_dropdown.y = 26;

            m_dropdown.percent_width = 90;

            m_dropdown.height_mode = ESizeMode.eWrap;

            m_dropdown.zet_order = 1;

            m_prefab_name_text_area = new UGUI_TextField ();

            addChild (m_prefab_name_text_area);

            // The field sits at x 104, y 55 and the label at x -1, y 60, so the field starts to
            // the right of the label and 5 units higher.
            m_prefab_name_text_area.x = 104;

            m_prefab_name_text_area.y = 55;

            m_prefab_name_text_area.percent_width = 60;

            m_prefab_name_text_area.height = 25;

            m_prefab_name_label = new UGUI_Label ();

            addChild (m_prefab_name_label);

            m_prefab_name_label.x = -1;

            m_prefab_name_label.y = 60;

            m_prefab_name_label.width_mode = ESizeMode.eWrap;

            m_prefab_name_label.height_mode = ESizeMode.eWrap;

            m_prefab_name_label.text = "PrefabName";

            m_ok_button = new UGUI_Button ();

            addChild (m_ok_button);

            m_ok_button.width = 50;

            m_ok_button.height = 30;

            m_ok_button.text = "OK";

            m_ok_button.addEventListener (UGUI_Event.EType.eClick,
                (UGUI_Event ev) =>
                {
                    onClickOk (ev);
                });

            // OK is anchored with eCenter horizontally and eRight vertically, with a vertical
            // offset of -5 and no horizontal offset.
            addRule (m_ok_button,
                new RuleDescription () {
                    h_rule = EPositioning.eCenter, v_rule = EPositioning.eRight, h_param = 0f, v_param = -5f
                });

            m_close_button = new UGUI_Button ();

            addChild (m_close_button);

            // Wrap modes size the close button to its X text. Its rule anchors it with eRight
            // horizontally and eLeft vertically, with offsets of -2 and 2.
            m_close_button.width_mode = ESizeMode.eWrap;

            m_close_button.height_mode = ESizeMode.eWrap;

            m_close_button.text = "X";
            
            m_close_button.addEventListener (UGUI_Event.EType.eClick,
                (UGUI_Event ev) =>
                {
                    onClickClose (ev);
                });

            addRule (m_close_button,
                new RuleDescription () {
                    h_rule = EPositioning.eRight, v_rule = EPositioning.eLeft, h_param = -2, v_param = 2
                });

            // m_parent is read at this point, so the self-placement rule is added only when the
            // dialog already has a UGUI_RelativeLayout parent as createChildren runs.
            UGUI_RelativeLayout parent_layout = m_parent as UGUI_RelativeLayout;

            if (parent_layout != null)
            {
                parent_layout.addRule (
                    this,
                    new RuleDescription () {
                        h_rule = EPositioning.eRight, v_rule = EPositioning.eCenter, h_param = -100f, v_param = 0f
                    });
            }
        }

        private void decorateMe ()
        {
        }

        protected virtual void onClickOk (UGUI_Event ugui_event)
        {
        }

        protected virtual void onClickClose (UGUI_Event ugui_event)
        {
        }
    }
}
