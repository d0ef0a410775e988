/*
 * Asks the server to start one task at one location, sending only the two ids, and passes the
 * reply to the success listener if one is set. Unlike the prize collection request, it dispatches
 * no location event and keeps no reference to the location.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;
using Model;
using Locations;
using Missions;

namespace ClientConnection
{
    public class MessageRequestStartAdventureTask : MessageQuery<StartAdventureTaskRequest, StartAdventureTaskResponse>
    {
        public delegate void OnSuccess(StartAdventureTaskResponse response);
        public static OnSuccess m_successListener = null;

        public MessageRequestStartAdventureTask(Location location, Missions.Task task, OnSuccess successListener) : base(EMessageCode.StartAdventureTaskRequest, EMessageCode.StartAdventureTaskResponse)
        {
            m_successListener = successListener;

            m_data = new StartAdventureTaskRequest();
            m_data.taskId = task.Id;
            m_data.locationId = location.Id;
        }

        protected override void HandleExpectedResponse(StartAdventureTaskResponse msg)
        {
            if (m_successListener != null)
            { 
                m_successListener(msg);
            }
        }
    }
}
