/*
 * Tells the server that a mission ran out of time, along with the task source and the average
 * frame rate. It writes the missions state the server returns into the model before dispatching a
 * location-changed event. Offline, an empty missions state follows the same path.
 */
using UnityEngine;
using ClientConnection;
using ProtoBuf;
using Model;
using ClientConnection.Extensions;
using GameStates;

namespace ClientConnection
{
    public class MessageQuestTimeLimitExceededRequest : MessageQuery<QuestTimeLimitExceededRequest, MissionsStateMessage>
    {
        private Missions.Mission m_mission;

        public MessageQuestTimeLimitExceededRequest(Missions.Mission mission, EnumTypes.ETaskSource taskSource) : 
			base(EnumTypes.EMessageCode.QuestTimeLimitExceededRequest, EnumTypes.EMessageCode.MissionsStateMessage)
        {
            m_mission = mission;            
			// A null mission is sent as id 0; averageFps is sampled when this object is built, not
			// when it is sent.
			m_data = new QuestTimeLimitExceededRequest {
				idMission = (m_mission!=null) ? m_mission.Id : 0,
				averageFps = AbstractPlayLocationState.averageFps,
				taskSource = (int)taskSource
			};

			if(StartGame.Get.disableServer)
			{
				var respone = new MissionsStateMessage();
				
				HandleExpectedResponse(respone);
			}
        }

        override protected void HandleExpectedResponse(MissionsStateMessage response)
        {
            response.ToModel();
            GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_LocationStateChanged());
        }
    }
}
