/*
 * Models an adventure mission node that holds an ordered list of tasks and a by-id task map. A
 * static registry keyed by int id feeds a lazily built index by xml id. Progress properties scan
 * tasksInOrder in order, and updateFromServer applies adventure and task states from a server
 * message.
 */
using ClientConnection;
using Locations;
using Model;
using System.Collections.Generic;
using EnumTypes = ClientConnection.EnumTypes;

namespace Missions
{
    public class Adventure : MissionNode
    {
        public static Dictionary<int, Adventure> Dictionary = new Dictionary<int, Adventure>();
        public Locations.Location parent;
        public Dictionary<int, Task> Tasks = new Dictionary<int, Task>();
        public List<Task> tasksInOrder = new List<Task>();
        /// <summary>
        /// Built from Dictionary only when empty or when a rebuild is forced, so adventures
        /// registered later are found only after a forced rebuild.
        /// </summary>
        private static Dictionary<string, Adventure> xmlToAdventure = new Dictionary<string, Adventure>();

        private static void rebuildXMLToAdventure(bool forceRebuild)
        {
            if (xmlToAdventure.Count == 0 || forceRebuild)
            {
                xmlToAdventure.Clear();
                foreach (var adv in Dictionary.Values)
                {
                    xmlToAdventure.Add(adv.Xmlid, adv);
                }
            }
       }

        public static Adventure findByXmlId(string xmlid)
        {
            rebuildXMLToAdventure(false);
            Adventure result;
            // Returns null when no adventure has the given xml id.
            xmlToAdventure.TryGetValue(xmlid, out result);
            return result;
        }

        public int tasksAccomplished
        {
            get
            {
                int result = 0;
                // Counts every accomplished task, wherever it sits in the order.
                foreach (Task task in tasksInOrder)
                {
                    if (task.state == EnumTypes.MissionNodeState.ACCOMPLISHED)
                        result++;
                }
                return result;
            }
        }

        public Task activeTask
        {
            get
            {
                // Returns the first ACTIVE task in order, or null if none is active.
                foreach (Task task in tasksInOrder)
                {
                    if (task.state == EnumTypes.MissionNodeState.ACTIVE)
                        return task;
                }

                return null;
            }
        }

        public Task firstUnaccomplishedTask
        {
            get
            {
                foreach (Task task in tasksInOrder)
                {
                    // Returns the first task whose state is not ACCOMPLISHED.
                    if (task.state != EnumTypes.MissionNodeState.ACCOMPLISHED)
                        return task;
                }

                return null;
            }
        }

        /// <summary>
        /// Returns the last task in the leading run of accomplished tasks; with states
        /// [ACCOMPLISHED, ACCOMPLISHED, ACTIVE, ACCOMPLISHED] it gives the second task and ignores
        /// the fourth.
        /// </summary>
        public Task lastAccomplishedTask
        {
            get
            {
                Task lastAccomplished = null;
                foreach (Task task in tasksInOrder)
                {
                    if (task.state != EnumTypes.MissionNodeState.ACCOMPLISHED)
                        return lastAccomplished;

                    lastAccomplished = task;
                }
                return lastAccomplished;
            }
        }

        private EnumTypes.MissionNodeState m_state;
        public override EnumTypes.MissionNodeState state
        {
            get { return m_state; }
            set { m_state = value; }
        }

        public bool hasPrizesToCollect;

        public void updateFromServer(AdventureStateMessage asm)
        {
            // A null message leaves the adventure unchanged.
            if (asm == null)
                return;
            state = ((EnumTypes.MissionNodeState)asm.state);
            hasPrizesToCollect = asm.prizesToCollect;
            // Exposes the prize flag to tutorials as 1 or 0 under the key
            // "<Xmlid>.has.prizes.to.collect".
            GameContext.Get.tutorials.setIntAttribute(Xmlid + ".has.prizes.to.collect", hasPrizesToCollect ? 1 : 0);
            foreach (var taskState in asm.taskStates)
            {
                Task task;
                if (Tasks.TryGetValue(taskState.idTask, out task))
                {
                    task.state = (EnumTypes.MissionNodeState)taskState.state;
                    task.ActionsAccomplished = taskState.actionsAccomplished;
                }
                else
                {
                    // Task states with an unknown id are logged and skipped; the remaining ones
                    // are still applied.
                    Log.Warning("AdventureStateMessage returned state of unknown task: " + taskState.idTask);
                }
            }
        }

        /// <summary>
        /// Lazily walks every region, then each of its locations, yielding the tasks of each
        /// location that has an adventure; callers advance it with MoveNext and Current.
        /// </summary>
        public static System.Collections.Generic.IEnumerator<Task> allAdventureTasks()
        {
            foreach (var region in Locations.Region.Dictionary.Values)
            {
                foreach (var location in region.Locations.Values)
                {
                    if (location.adventure != null)
                    {
                        foreach (var task in location.adventure.Tasks.Values)
                        {
                            yield return task;
                        }
                    }
                }
            }
        }
    }
}
