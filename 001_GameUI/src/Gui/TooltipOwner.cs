using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace Gui
{
    /// <summary>
    /// Receives clicks and long press events; a click invokes <c>onClick</c>,
    /// holding the pointer down shows the tooltip created by <c>createTooltip</c>.
    /// </summary>
    public class TooltipOwner : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
    {
        [System.Serializable]
        public class TooltipOwnerClickedEvent : UnityEvent { }

        public bool disableLongClick = true;
        public bool interactable = true;
        // Use longClickTimeInSeconds time to detect click
        public float longClickTimeInSeconds = 0.5f; 
        // Use this time to determine when the tooltip is shown
        public float showTooltipAfterTimeInSeconds = 0.1f;

        private TooltipOwnerClickedEvent m_OnClick = new TooltipOwnerClickedEvent();
        private ITooltip m_tooltip;
        private float m_pointerDownTime;
        private bool m_pointerDown;

        // create tooltip object
        public delegate ITooltip CreateTooltip(); // function should create and return tooltip to be displayed

        public TooltipOwnerClickedEvent onClick
        {
            get { return m_OnClick; }
            set { m_OnClick = value; }
        }

        public CreateTooltip createTooltip;

        #region events overriden   

        /// <summary>
        /// Releasing the pointer always disposes a shown tooltip, so it lives only while the
        /// pointer is held.
        /// </summary>
        public virtual void OnPointerUp(PointerEventData eventData)
        {
            if (interactable)
            {
                if (m_tooltip != null)
                {
                    m_tooltip.dispose();
                    m_tooltip = null;
                }
                m_pointerDown = false;
            }
        }

        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if (interactable)
            {
                // The press time is realtime, so the long-press timing keeps working when
                // Time.timeScale is 0.
                m_pointerDownTime = Time.realtimeSinceStartup;
                m_pointerDown = true;
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (interactable == false)
                return;

            // A press held longer than longClickTimeInSeconds is a long click and fires no
            // onClick. With the defaults, the tooltip appears after 0.1 s but the click is only
            // dropped after 0.5 s.
            if (m_pointerDownTime + longClickTimeInSeconds < Time.realtimeSinceStartup)
                return; // long click happen

            // Only the left button or a touch counts as a click.
            if (eventData.button != PointerEventData.InputButton.Left)
                return; // other button pressed 

            // do the click event
            Press();
        }
        #endregion

        public void Start()
        {
        }

        /// <summary>
        /// The tooltip is created once per press: m_tooltip stays non-null until pointer up. A
        /// createTooltip that returns null is called again every frame while held.
        /// </summary>
        public void Update()
        {
            if (interactable && m_pointerDown && 
                m_tooltip == null && 
                m_pointerDownTime + showTooltipAfterTimeInSeconds < Time.realtimeSinceStartup && 
                createTooltip != null)
            {
                m_tooltip = createTooltip();
                if (m_tooltip != null)
                {
                    // The position is set only at creation and does not follow the target if it
                    // moves afterwards.
                    TooltipManager.Get.refreshTooltipPosition(gameObject, m_tooltip);
                }
            }

        }

        void Press()
        {
            if (!interactable)
                return;
            m_OnClick.Invoke();
        }
    }
}
