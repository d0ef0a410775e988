/*
 * Moves the player to a task at a given location. The server replies with the missions state,
 * which is written into the model; after that a location-changed event is dispatched and the
 * callback receives the raw reply. Offline, an empty missions state goes through the same path.
 */
using UnityEngine;
using ClientConnection;
using ProtoBuf;
using Model;
using ClientConnection.Extensions;

namespace ClientConnection
{
    public class MessageMoveToQuest : MessageQuery<MoveToQuestRequest, MissionsStateMessage>
    {
        public delegate void OnResponse(MissionsStateMessage response);

        #region Protected interface

        private OnResponse m_callbackOnResponse;

        public MessageMoveToQuest(Locations.Location location, Missions.Task task, OnResponse callback)
            : base(EnumTypes.EMessageCode.MoveToQuestRequest, EnumTypes.EMessageCode.MissionsStateMessage)
        {
            m_callbackOnResponse = callback;

            Log.Info("MoveToQuestRequest, location " + location.Xmlid + ", task: " + task.Xmlid, Log.ECategory.DEFAULT);

            m_data = new MoveToQuestRequest
            {
                idLocation = location.Id,
                idTask = task.Id
            };

            if (StartGame.Get.disableServer)
            {
                var respone = new MissionsStateMessage();

                HandleExpectedResponse(respone);
            }
        }

        override protected void HandleExpectedResponse(MissionsStateMessage response)
        {
            // The model is updated first so that event listeners and the callback see the new
            // mission state; the event here carries no changed-location map.
            response.ToModel();
            GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_LocationStateChanged());
            if (m_callbackOnResponse != null)
            {
                m_callbackOnResponse(response);
            }
        }

        #endregion
    }
}
