/*
 * Tab checkbox that tracks a chosen state, a label text and an alert icon. Each setter stores its
 * value, raises its own dirty flag and invalidates, and commitProperties then applies only the
 * flagged parts to the widgets. Being chosen sets the base checkbox value, tints the label and
 * clears a pending alert. showAlert is the only public member that raises the alert, whose icon
 * pulses once created.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
    public class UGUI_ViewCheckboxProfileTab : UGUI_CheckboxProfileTab
    {
        public UGUI_ViewCheckboxProfileTab()
        {
        }

        public bool choosen
        {
            get
            {
                return m_choosen;
            }
            set
            {
                m_choosen = value;
                m_choosenDirty = true;
                invalidateProperties();
            }
        }

        public string labelText
        {
            get
            {
                return m_labelText;
            }
            set
            {
                m_labelText = value;
                m_labelTextDirty = true;
                invalidateProperties();
            }
        }

        bool alertIconVisible
        {
            get
            {
                return m_alertIconVisible;
            }
            set
            {
                m_alertIconVisible = value;
                m_alertIconDirty = true;
                invalidateProperties();
            }
        }

        public void showAlert()
        {
            alertIconVisible = true;
        }

        public override void createChildren()
        {
            base.createChildren();

            // The icon's alpha ping-pongs between 0.5 and 1.0 with a 0.3 second duration; the icon
            // starts hidden until an alert is committed.
            m_alert_icon.enqueuePropertyAnimator("color", new UGUI.Animations.UGUI_ColorAnimator()
            {
                looped = UGUI.Animations.UGUI_Animator.ELoop.PING_PONG,
                m_from = new Color(1.0f, 1.0f, 1.0f, 0.5f),
                m_to = new Color(1.0f, 1.0f, 1.0f, 1.0f),
                m_duration = 0.3f
            }, false);

            m_alert_icon.visible = false;
        }

        public override void commitProperties()
        {
            base.commitProperties();

            if (m_choosenDirty)
            {
                m_choosenDirty = false;
                base.current_value = choosen;

                // Choosing the tab consumes the alert: this setter raises m_alertIconDirty, and
                // the alert block below runs later in this same pass, so the icon hides at once.
                if (alertIconVisible && choosen)
                    alertIconVisible = false;

                // Chosen labels use RGB 233,231,25 at full alpha; unchosen labels use plain white.
                if (choosen)
                    m_label.color = new Color32(233, 231, 25, 255);
                else
                    m_label.color = new Color32(255, 255, 255, 255);
            }

            if (m_alertIconDirty)
            {
                m_alertIconDirty = false;
                m_alert_icon.visible = m_alertIconVisible;
            }

            if (m_labelTextDirty)
            {
                m_labelTextDirty = false;
                m_label.text = m_labelText;
            }
        }

        bool m_choosenDirty;
        bool m_choosen;

        bool m_labelTextDirty;
        string m_labelText;

        bool m_alertIconDirty;
        bool m_alertIconVisible;
    }
}
