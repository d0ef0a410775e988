/*
 * Debug overlay that follows the mouse. Each frame it picks the component under the cursor with a
 * filtered window picker and outlines it with a rectangle frame. It also shows a centred label
 * with the component's type, name and rectangle. The frame and label live in the layout manager's
 * tooltips layer rather than under the spy. That is why onDestroy removes them through the layout
 * manager.
 */
using UnityEngine;

namespace UGUI
{
    public class UGUI_Spy : UGUI_Component
    {
        private UGUI_WindowPicker m_picker = null;

        private UGUI_RelativeLayout m_selected_frame = null;
        private UGUI_Label m_label_name = null;

        public UGUI_Spy(UGUI_WindowPicker.EFilter filter)
        {
            m_picker = new UGUI_WindowPicker(filter);
        }

        public override void onDestroy()
        {
            base.onDestroy();

            if (m_label_name != null)
            {
                m_layout_manager.removeWindow(m_label_name);
                m_label_name = null;
            }
            if (m_selected_frame != null)
            {
                m_layout_manager.removeWindow(m_selected_frame);
                m_selected_frame = null;
            }
        }

        public override void createChildren()
        {
            base.createChildren();

            // Starts hidden at zero size; it is repositioned and resized on every hit.
            m_selected_frame = new UGUI_RelativeLayout()
            {
                width = 0,
                height = 0,
                x = 0,
                y = 0,
                visible = false
            };
            m_layout_manager.getTooltips().addChild(m_selected_frame);
            m_selected_frame.addDisplayElement(new UGUI_DisplayElementRectangle()
            {
                m_visible = true
            }, false);

            m_label_name = new UGUI_Label()
            {
                text = string.Empty,
                width_mode = ESizeMode.eWrap,
                height_mode = ESizeMode.eWrap,
                visible = false
            };
            m_layout_manager.getTooltips().addChild(m_label_name);
            // The label is centred in the tooltips layer, not near the cursor.
            m_layout_manager.getTooltips().addRule(m_label_name, new UGUI_RelativeLayout.RuleDescription()
            {
                h_rule = EPositioning.eCenter,
                h_param = 0,
                v_rule = EPositioning.eCenter,
                v_param = 0
            });

            this.addEventListener(UGUI_Event.EType.eEnterFrame, onUpdateFrame);
        }

        private void onUpdateFrame(UGUI_Event ugui_event)
        {
            Vector2 mouse_pos = m_layout_manager.getMousePosition();
            UGUI_Component target = m_picker.getWindowAtPosition(mouse_pos);

            // The desktop itself is never highlighted; hovering it hides the overlay.
            if (target != null && UGUI_Manager.layout_manager.getDesktop() != target)
            {
                // Converts the target's local origin to desktop coordinates, so the frame sits
                // over it.
                Vector2 selected_pos = target.transformWindowToDesktop(new Vector2(0, 0));
                m_selected_frame.x = selected_pos.x;
                m_selected_frame.y = selected_pos.y;
                m_selected_frame.width = target.rectangle.width;
                m_selected_frame.height = target.rectangle.height;
                m_selected_frame.visible = true;

                // Builds text such as "UGUI_Label-title rect " followed by the rectangle; an
                // unnamed target shows "NoName" in place of the name.
                string text = target.GetType().Name + "-";
                if (string.IsNullOrEmpty(target.m_name))
                {
                    text += "NoName";
                }
                else
                {
                    text += target.m_name;
                }

                text += " rect " + target.rectangle.ToString();

                m_label_name.text = text;
                m_label_name.visible = true;

            }
            else
            {
                m_selected_frame.visible = false;
                m_label_name.text = string.Empty;
                m_label_name.visible = false;
            }
        }


    }
}
