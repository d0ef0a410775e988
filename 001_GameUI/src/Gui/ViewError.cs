/*
 * Views for the connector-based error and reconnect popups. ViewError loads GUI/Error/Error on the
 * main layer and lets a caller set the title, the description and one button handler.
 * ViewReconnect loads GUI/Error/Reconnect above everything else and sends clicks on both its
 * button and its background to the caller's action. It also records itself in a static field, so
 * the static reconnected() can later switch the most recently created instance to its back-to-game
 * label. Texts use localised keys once the game model is initialised and English fallbacks
 * otherwise.
 */
using System;
using UnityEngine;
using Model;
using static GuiUtils;
using UnityEngine.UI;
using UnityEngine.Events;

namespace Gui
{
    public class ViewError : ViewBase<ViewConnectorError>
    {
        public ViewError()
            : base("GUI/Error/Error", SortLayer.MAIN)
        {
        }

        public void addButtonListener(UnityAction listener)
        {
            // This replaces any existing handler instead of adding to it, so calling the method
            // twice leaves only the second listener.
            connector.buttonRefresh.onClick.RemoveAllListeners();
            connector.buttonRefresh.onClick.AddListener(listener);
        }

        public string titleText
        {
            set
            {
                connector.title.text = value;
            }
        }

        public string descriptionText
        {
            set
            {
                connector.description.text = value;
            }
        }
    }

    public class ViewReconnect : ViewBase<ViewConnectorReconnect>
    {
        /// <summary>
        /// Holds the last constructed instance. A newer ViewReconnect overwrites it, and
        /// reconnected() no longer reaches the older one.
        /// </summary>
        private static ViewReconnect m_singleton;
        private Action m_onClick;
        public ViewReconnect(Action onClick)
            : base("GUI/Error/Reconnect", SortLayer.ABOVE_ALL_ELSE)
        {
            titleText = getTitle();
            descriptionText = getDescription();
            buttonText = getButtonText();

            m_onClick = onClick;
            // Both click targets call the same stored action through these lambdas.
            connector.button.onClick.AddListener(() => {
                m_onClick();
            });

            connector.bg.onClick.AddListener(() => {
                m_onClick();
            });

            connector.buttonText.color = new Color(1, 1, 1);
            m_singleton = this;
        }

        /// <summary>
        /// Does nothing when no reconnect view exists or its connector is null. Otherwise it makes
        /// both click targets interactable, sets the label colour to white and swaps in the
        /// reconnected button text.
        /// </summary>
        public static void reconnected()
        {
            if (m_singleton != null && m_singleton.connector != null)
            {
                m_singleton.connector.button.interactable = true;
                m_singleton.connector.bg.interactable = true;
                m_singleton.connector.buttonText.color = new Color(1, 1, 1);
                m_singleton.buttonText = getButtonTextReconnected();
            }
        }

        public string titleText
        {
            set
            {
                connector.title.text = value;
            }
        }

        public string descriptionText
        {
            set
            {
                connector.description.text = value;
            }
        }

        public string buttonText
        {
            set
            {
                // The null check lets this setter be called on a view whose connector is gone
                // without throwing.
                if (connector != null)
                {
                    connector.buttonText.text = value;
                }
            }
        }

        private static string getTitle()
        {
            if (GameContext.Get.gameModelInitialized)
            {
                return Common.GetText("game.reconnect.window.title");
            }
            return "RECONNECTING!";
        }

        private static string getDescription()
        {
            if (GameContext.Get.gameModelInitialized)
            {
                return Common.GetText("game.reconnect.window.desc");
            }
            return "Connection to server lost.\nAttempting to reconnect.";
        }

        private static string getButtonText()
        {
            if (GameContext.Get.gameModelInitialized)
            {
                return Common.GetText("game.reconnect.window.button");
            }
            return "RECONNECTING...";
        }

        private static string getButtonTextReconnected()
        {
            if (GameContext.Get.gameModelInitialized)
            {
                return Common.GetText("game.reconnect.window.button.reconnected");
            }
            return "BACK TO GAME";
        }
    }
}
