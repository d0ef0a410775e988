/*
 * Loads the text table. The reply replaces every entry in Model.Common.Texts, and each text is
 * checked for balanced braces and angle brackets; an unbalanced text logs a warning naming its id.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;
using Model;
using ClientConnection.Extensions;

namespace ClientConnection
{
    public class MessageTexts : MessageQuery<TextsRequest, TextsResponse>
    {
        public MessageTexts() : base(EMessageCode.TextsRequest, EMessageCode.TextsResponse)
        {
            m_data = new TextsRequest();
        }

        protected override void HandleExpectedResponse(TextsResponse msg)
        {
            ObjectDumper.log(msg);
            // The table is cleared before filling, so ids missing from the new reply disappear. A
            // null texts array leaves the table empty, and a repeated id keeps its last value.
            Model.Common.Texts.Clear();
            if (msg.texts != null)
            {
                foreach (TextsResponse.Text text in msg.texts)
                {
                    Model.Common.Texts[text.id] = text.value;
                    checkTextCorrectness(text.id, text.value);
                }
            }
        }

        /// <summary>
        /// Counts openings minus closings per kind. "{0} &lt;b&gt;x&lt;/b&gt;" ends at zero for
        /// both, while "Hi {name" leaves braceCnt at 1 and logs the brace warning.
        /// </summary>
        private void checkTextCorrectness(string id, string text)
        {
            int braceCnt = 0;
            int bracketCnt = 0;
            for (int i = 0; i < text.Length; ++i)
            {
                switch(text[i])
                {
                // The pipe case does nothing, so a pipe counts like any other character.
                case '|':
                    break;
                case '{':
                    ++braceCnt;
                    break;
                case '}':
                    --braceCnt;
                    break;
                case '<':
                    ++bracketCnt;
                    break;
                case '>':
                    --bracketCnt;
                    break;
                }
            }
            if (braceCnt != 0)
            {
                Log.Warning("Invalid braces count in translations.xml, id: " + id);
            }
            if (bracketCnt != 0)
            {
                Log.Warning("Invalid bracket count in translations.xml, id: " + id);
            }
        }
    }
}
