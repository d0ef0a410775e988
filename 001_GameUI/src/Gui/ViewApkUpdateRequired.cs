/*
 * Popup telling the player the installed app must be updated. The constructor fills three
 * per-language tables for title, description and button, then sets each label for the device's
 * system language. A missing language falls back to English, and to "?" if English is missing too.
 * The button opens the app's Android market listing.
 */
using System.Collections.Generic;
using ClientConnection;

namespace Gui
{
    public class ViewApkUpdateRequired : ViewBase<ViewConnectorApkUpdateRequired>
    {
        /// <summary>
        /// The three tables are keyed by the same languages so the labels stay in one language.
        /// </summary>
        private Dictionary<UnityEngine.SystemLanguage, string> m_textsTitle = new Dictionary<UnityEngine.SystemLanguage, string>();
        private Dictionary<UnityEngine.SystemLanguage, string> m_textsDescription = new Dictionary<UnityEngine.SystemLanguage, string>();
        private Dictionary<UnityEngine.SystemLanguage, string> m_textsButton = new Dictionary<UnityEngine.SystemLanguage, string>();

        public ViewApkUpdateRequired() : base("gui/ApkUpdateRequired/ApkUpdateRequired", GuiUtils.SortLayer.POPUP) 
        {
            // Must run before the lookups below, and only once per instance, because
            // Dictionary.Add throws on a duplicate key.
            buildTranslations();
            connector.title.text = getTranslationFromDictionary(m_textsTitle, UnityEngine.Application.systemLanguage);
            connector.description.text = getTranslationFromDictionary(m_textsDescription, UnityEngine.Application.systemLanguage);
            connector.buttonText.text = getTranslationFromDictionary(m_textsButton, UnityEngine.Application.systemLanguage);

            connector.button.onClick.AddListener(buttonClick);
        }

        /// <summary>
        /// Each language adds one entry to each of the three tables.
        /// </summary>
        private void buildTranslations()
        {
            m_textsTitle.Add(UnityEngine.SystemLanguage.English, "Update required");
            m_textsDescription.Add(UnityEngine.SystemLanguage.English, "You need to update the game.");
            m_textsButton.Add(UnityEngine.SystemLanguage.English, "Update");

            m_textsTitle.Add(UnityEngine.SystemLanguage.Spanish, "Se requiere actualización");
            m_textsDescription.Add(UnityEngine.SystemLanguage.Spanish, "Se requiere una actualización del juego.");
            m_textsButton.Add(UnityEngine.SystemLanguage.Spanish, "Actualizar");

            m_textsTitle.Add(UnityEngine.SystemLanguage.Polish, "Wymagana jest aktualizacja");
            m_textsDescription.Add(UnityEngine.SystemLanguage.Polish, "Wymagana jest aktualizacja gry.");
            m_textsButton.Add(UnityEngine.SystemLanguage.Polish, "Aktualizuj");

            m_textsTitle.Add(UnityEngine.SystemLanguage.German, "Aktualisierung erforderlich");
            m_textsDescription.Add(UnityEngine.SystemLanguage.German, "Es ist eine Aktualisierung des Spiels notwendig.");
            m_textsButton.Add(UnityEngine.SystemLanguage.German, "Aktualisieren");

            m_textsTitle.Add(UnityEngine.SystemLanguage.French, "Une actualisation est nécessaire");
            m_textsDescription.Add(UnityEngine.SystemLanguage.French, "Le jeu doit être actualisé.");
            m_textsButton.Add(UnityEngine.SystemLanguage.French, "Actualiser");

            m_textsTitle.Add(UnityEngine.SystemLanguage.Portuguese, "Precisa atualização");
            m_textsDescription.Add(UnityEngine.SystemLanguage.Portuguese, "A atualização do jogo é obrigatória.");
            m_textsButton.Add(UnityEngine.SystemLanguage.Portuguese, "Atualizar");

            m_textsTitle.Add(UnityEngine.SystemLanguage.Italian, "È richiesto l'aggiornamento");
            m_textsDescription.Add(UnityEngine.SystemLanguage.Italian, "Bisogna attualizzare il gioco.");
            m_textsButton.Add(UnityEngine.SystemLanguage.Italian, "Aggiorna");

            m_textsTitle.Add(UnityEngine.SystemLanguage.Russian, "Требуется обновление");
            m_textsDescription.Add(UnityEngine.SystemLanguage.Russian, "Требуется обновление игры.");
            m_textsButton.Add(UnityEngine.SystemLanguage.Russian, "Обновление");
        }

        /// <summary>
        /// For example, a Japanese device has no entry here and gets the English text.
        /// </summary>
        private string getTranslationFromDictionary(Dictionary<UnityEngine.SystemLanguage, string> dict, UnityEngine.SystemLanguage lang)
        {
            string text;
            if(!dict.TryGetValue(lang, out text))
            {
                if(!dict.TryGetValue(UnityEngine.SystemLanguage.English, out text))
                {
                    // Reached only if English is also absent from the table.
                    text = "?";
                }
            }

            return text;
        }

        private void buttonClick()
        {
            // A market: URI is handed to the OS, which opens the store app rather than a browser.
            UnityEngine.Application.OpenURL("market://details?id=com.dorvoro.huntmobile");
        }
    }
}
