/*
 * Reports a change to one tutorial: its name, the kind of update as the integer value of
 * ETutorialUpdate, and a step that defaults to 0. The okay reply needs no handling.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace ClientConnection
{
    public class MessageRequestUpdateTutorial : MessageQuery<RequestUpdateTutorial, OkayResponse>
    {
        public MessageRequestUpdateTutorial(string tutorialName, ETutorialUpdate tutorialUpdate, int step = 0) : base(EMessageCode.RequestUpdateTutorial, EMessageCode.OkayResponse)
        {
            m_data = new RequestUpdateTutorial();

            m_data.name = tutorialName;
            m_data.update = (int)tutorialUpdate;
            m_data.step = step;
        }

        protected override void HandleExpectedResponse(OkayResponse msg)
        {
            // OK
        }
    }
}
