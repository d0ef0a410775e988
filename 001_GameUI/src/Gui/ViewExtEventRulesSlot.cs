/*
 * Builds one row of an event's rules list from a Task: the points it awards, its colored name, and
 * either a success counter against its limit or an infinity mark. The constructor fills the static
 * text, then calls updateLimit with the player's stored score for the task, and updateLimit is
 * public so the row can be refreshed later.
 */
using Model;
using Missions;
using UnityEngine;
using UnityEngine.UI;
using ExtEvents;

#pragma warning disable 109
namespace Gui {
    /// <summary>
    /// prefabs\GUI\ExtEvents\extEventRulesSlot.prefab
    /// </summary>
    public class ViewExtEventRulesSlot : ViewBase<ConnectorExtEventRulesSlot> {
        private uint? limit;
        public Task task;

        public ViewExtEventRulesSlot(RectTransform parent, Task task, uint successCounter, int eventId) : base("GUI/ExtEvents/extEventRulesSlot", GuiUtils.SortLayer.MAIN, parent ) {
            // Tasks scored from animal scores start at "0" and get the stored score in
            // updateLimit; otherwise points come from extEventPts, or from a tournament or
            // championship place range, with the tournament place taking precedence.
            if (task.ptsFromAnimalScore) {
                connector.score.text = "0";
                connector.score.color = Color.white;
            } else {
                if (task.tournamentPlace == null && task.championshipPlace == null) {
                    connector.score.text = task.extEventPts.Value.ToString();
                } else {
                    Missions.RankingPoints place = task.tournamentPlace == null ? task.championshipPlace : task.tournamentPlace;
                    if (place.startPlace == place.endPlace)
                        connector.score.text = place.startPts.ToString();
                    else
                        connector.score.text = place.startPts.ToString() + " - " + place.endPts.ToString();
                }
            }
            connector.description.text = task.ColoredName;
            limit = task.limit;

            this.task = task;

            ExtEventState eventState = GameContext.Get.extEventsManager.getState(eventId);
            updateLimit(successCounter, eventState==null ? null : (uint?)eventState.taskIdToScore[task.Id]);
        }


        public void updateLimit(uint successCounter, uint? taskScore)
        {
            if(taskScore != null && task.ptsFromAnimalScore){
                connector.score.text = taskScore.Value.ToString();
            }
             // A null or zero limit counts as unlimited and shows the infinity mark; limit 5 with
             // 2 successes shows "2/5".
             if(limit != null && limit.Value !=0)
             {
                connector.limit.text = successCounter.ToString() + "/" + limit.ToString();
                connector.infinity.SetActive(false);
             }
             else
                connector.infinity.SetActive(true);
        }
    }
}
#pragma warning restore 109
