/*
 * Horizontal box that holds one selected integer for its radio-button children. A radio child
 * added through addChild reports its bool change to the group. The group then takes that button's
 * enum_value and dispatches an int value event. On commit, each radio child is checked only if its
 * enum_value matches the group's value.
 */
using UnityEngine;

namespace UGUI
{
    public class UGUI_RadioGroup : UGUI_HBox
    {
        private int m_enum_value = 0;
        private bool m_dirty_enum_value = false;

        public UGUI_RadioGroup()
        {
            width_mode = ESizeMode.eWrap;
            height_mode = ESizeMode.eWrap;
        }

        public int enum_value
        {
            get { return m_enum_value; }
            set
            {
                // There is no equality check, so assigning the same value still refreshes every
                // radio child.
                m_enum_value = value;
                m_dirty_enum_value = true;
                invalidateProperties();
            }
        }

        public override void addChild(UGUI_Component child)
        {
            base.addChild(child);
            if (child is UGUI_RadioButton)
            {
                UGUI_RadioButton rb = child as UGUI_RadioButton;
                rb.addEventListener(UGUI_Event.EType.eValueBool, onButtonValueChanged);
            }
        }

        private void onButtonValueChanged(UGUI_Event ev)
        {
            // Stops the child's bool event here; the group raises its own int event in its place.
            ev.stop_propagation = true;
            if (ev.instigator is UGUI_RadioButton)
            {
                UGUI_RadioButton rb = ev.instigator as UGUI_RadioButton;
                this.enum_value = rb.enum_value;
                dispatchEvent(new UGUI_EventValueInt(this, this.enum_value));
            }
        }

        public override void commitProperties()
        {
            base.commitProperties();
            if (m_dirty_enum_value)
            {
                m_dirty_enum_value = false;
                refreshRadios();
            }
        }

        private void refreshRadios()
        {
            // Radio children with duplicate enum values are all checked together.
            for (int i = 0; i < m_children.Count; ++i)
            {
                if (m_children[i] is UGUI_RadioButton)
                {
                    UGUI_RadioButton rbutton = m_children[i] as UGUI_RadioButton;
                    rbutton.current_value = (enum_value == rbutton.enum_value);
                }
            }
        }

    }
}
