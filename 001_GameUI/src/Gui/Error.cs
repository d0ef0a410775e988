/*
 * Builds the resource-loaded error popup and its reconnect variant. ErrorView instantiates the
 * gui/Error prefab on the popup layer and makes it active. Its setters look up the Title,
 * Description and Button/Label children by name on every assignment. ReconnectView fills those
 * three texts as soon as it is constructed. It uses localised keys once the game model is
 * initialised and fixed English strings before that.
 */
using UnityEngine;
using Model;
using static GuiUtils;
using UnityEngine.UI;

namespace Gui
{
    public class ErrorView
    {
        GameObject m_view;
        public ErrorView()
        {
            m_view = GameContext.Get.guiPrefabsManager.instantiateGuiFromResources("gui/Error",null, SortLayer.POPUP);
            m_view.SetActive(true);
        }

        public string titleText
        {
            set
            {
                // The lookup runs on every set, so the prefab must keep a child named Title that
                // carries a Text component.
                m_view.FindInChildren("Title").GetComponent<Text>().text = value;
            }
        }

        public string descriptionText
        {
            set
            {
                m_view.FindInChildren("Description").GetComponent<Text>().text = value;
            }
        }

        public string buttonText
        {
            set { m_view.FindInChildren("Button").FindInChildren("Label").GetComponent<Text>().text = value; }
        }

        /// <summary>
        /// The setters all read m_view, so they belong before this call.
        /// </summary>
        public void destroy()
        {
            Utils.destroySmart(ref m_view);
        }
    }

    public class ReconnectView : ErrorView
    {
        public ReconnectView()
        {
            // Each getter checks gameModelInitialized separately, so all three texts switch
            // between localised and fallback text together.
            titleText = getTitle();
            descriptionText = getDescription();
            buttonText = getRefreshText();
        }

        private string getTitle()
        {
            if (GameContext.Get.gameModelInitialized)
            {
                return Common.GetText("game.reconnect.window.title");
            }
            return "YOU'VE BEEN DISCONNECTED";
        }

        private string getDescription()
        {
            if (GameContext.Get.gameModelInitialized)
            {
                return Common.GetText("game.reconnect.window.desc.generic");
            }
            return "You've been logged out due to a temporary connection error.\nRefresh the game to keep on playing.";
        }

        private string getRefreshText()
        {
            if (GameContext.Get.gameModelInitialized)
            {
                return Common.GetText("refresh.button");
            }
            return "REFRESH GAME";
        }
    }
}
