/*
 * A tab-style button with an active and an inactive look, a count badge, and a click callback that
 * can be switched off. Both labels carry the same text, so swapping looks keeps the caption.
 */
using UnityEngine;

namespace Gui {
    public class ViewNavigationButton : ViewBase<ViewConnectorNavigationButton>
    {
        public delegate void OnClickAction();
        public OnClickAction onClickAction;

        private bool m_isActive;
        private bool isInteractable = true;

        public ViewNavigationButton(ViewConnectorNavigationButton vc) : base(vc)
        {
            connector.clickHandler.m_clickActionListener = onClick;
            // m_isActive starts as false, so this shows the inactive look from the start.
            setupDisplay();
        }

        public void setInteractable(bool isIneractable)
        {
            // This blocks only the callback; the button's looks stay as they are.
            isInteractable = isIneractable;
        }

        public void setText(string text)
        {
            connector.activeText.text = text;
            connector.inactiveText.text = text;
        }

        public void setNotification(int num)
        {
            // A count of 0 or less hides the badge's parent; the text is written either way.
            connector.notification.transform.parent.gameObject.SetActive(num > 0);
            connector.notification.text = num.ToString();
        }

        public bool isActive
        {
            get
            {
                return m_isActive;
            }
            set
            {
                // Setting the current value again does not redraw.
                if (m_isActive != value)
                {
                    m_isActive = value;
                    setupDisplay();
                }
            }
        }

        public void setupDisplay()
        {
            connector.activeText   .gameObject.SetActive(m_isActive);
            connector.bg           .gameObject.SetActive(m_isActive);
            connector.inactiveText .gameObject.SetActive(!m_isActive);
            connector.bgInactive   .gameObject.SetActive(!m_isActive);
        }
        
        void onClick(Vector2 v)
        {
            if(onClickAction != null && isInteractable)
            {
                onClickAction();
            }
        }
    }
}
