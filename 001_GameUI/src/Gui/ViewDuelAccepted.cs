/*
 * Manages a single, lazily created duel-accepted window through the static Get, showWindow,
 * hideWindow, isWindowVisible and destroyWindow. Hiding fires the slideOut animator trigger
 * instead of hiding at once. When the animation reports "finish" through the connector callback,
 * the window is hidden and disposed, and the shared instance is cleared. The next Get then builds
 * a fresh window. The setters write player names, Elo, avatars, flags and the location into the
 * connector.
 */
using UnityEngine;

namespace Gui
{
	public class ViewDuelAccepted : ViewBase<ConnectorDuelAccepted>
	{
        /// <summary>
        /// The shared instance is null until Get is first read, and null again after disposal.
        /// </summary>
        private static ViewDuelAccepted m_view;

		public ViewDuelAccepted():
            base ("GUI/Duels/DuelAccepted", GuiUtils.SortLayer.OVER_MAIN)
        {
            // Hooks the slide-out animation's end so the window can dispose itself when it
            // receives "finish".
            this.connector.onAnimationSlideOut.callback = this.slideOutAnimationFinished;
        }

        public static ViewDuelAccepted Get
        {
            get
            {
                if (m_view == null)
                {
                    m_view = new ViewDuelAccepted();
                    // A newly created window starts hidden; showWindow makes it visible.
                    m_view.visible = false;
                }
                return m_view;
            }
        }

        public string nameLeftPlayer
        {
            set { this.connector.textLeftName .text = value; }
        }

        public string eloLeftPlayer
        {
            set { this.connector.textLeftElo.text = value; }
        }

        public string nameRightPlayer
        {
            set { this.connector.textRightName.text = value; }
        }

        public string eloRightPlayer
        {
            set { this.connector.textRightElo.text = value; }
        }

        public string nameLocation
        {
            set { this.connector.textLocationName.text = value; }
        }

        public Locations.Location location
        {
            set
            {
                // A null location or a missing icon loader leaves the icon unchanged.
                if (value != null && this.connector.iconLocation != null)
                    this.connector.iconLocation.path = value.getPathToMainIcon();
            }
        }

        public Sprite iconLeftAvatar
        {
            set { this.connector.iconLeftAvatar.sprite = value; }
        }

        public Sprite iconRightAvatar
        {
            set { this.connector.iconRightAvatar.sprite = value; }
        }

        public Sprite iconLeftFlag
        {
            set { this.connector.iconLeftFlag.sprite = value; }
        }

        public Sprite iconRightFlag
        {
            set { this.connector.iconRightFlag.sprite = value; }
        }

        private void show()
        {
            visible = true;
            // Clears any pending slideOut trigger so the window does not slide straight back out
            // after being shown.
            connector.animator.ResetTrigger("slideOut");
        }

        public static void showWindow()
        {
            Get.show();
        }

        public static void hideWindow()
        {
            // Calling this when no window exists does nothing.
            if (null != m_view)
                m_view.hide();
        }

        public static bool isWindowVisible()
        {
            if (null != m_view)
                return m_view.visible;
            return false;
        }

        public static void destroyWindow()
        {
            if (null != m_view)
            {
                //prevent destroy without animation
                if (m_view.visible)
                    hideWindow();
                else
                {
                    // A window that is already hidden needs no animation, so it is disposed and
                    // cleared immediately.
                    m_view.dispose();
                    m_view = null;
                }
            }
        }

        private void hide()
        {
            // Only a visible window gets the trigger; a hidden window stays as it is.
            if (visible)
                connector.animator.SetTrigger("slideOut");
        }

        private void slideOutAnimationFinished(string param)
        {
            // Animation events with any other parameter are ignored.
            if (param == "finish")
            {
                visible = false;
                // Disposes and clears the shared instance so the next Get creates a new window.
                m_view.dispose();
                m_view = null;
            }
        }
	}
}
