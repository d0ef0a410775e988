/*
 * Builds the adventure screen: a horizontal scroll of task views, a header naming the current
 * location, and a footer with a progress bar, chest markers and a final icon. The constructor
 * creates one task view per task in order, marks the task chosen by pickMainTask as main and
 * scrolls to it. refreshTasks repeats that choice after task states change. Each task view reports
 * when its animation ends; once that count reaches the task total, the doneAnimating action runs.
 */
using Missions;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Gui {

    public class ViewAdventure : ViewBase<ViewConnectorAdventure> {
        private Adventure adventure;
        private ViewAdventureTask[] tasks;
        private Action doneAnimating;
        private Locations.Location nextLocation;
        /// <summary>
        /// refreshTasks resets this count so that a new round of animations can trigger
        /// doneAnimating again.
        /// </summary>
        private int m_tasksDoneAnimatingCount;

        private List<ViewAdventurePrizeOnBar> prizes = new List<ViewAdventurePrizeOnBar>();


        public ViewAdventure(Adventure adventure, Locations.Location nextLocation, ViewAdventureTask.OnClick onClick, Action doneAnimating)
            : base("GUI/Adventures/Adventure", GuiUtils.SortLayer.MAIN, null) {
            this.adventure = adventure;
            this.doneAnimating = doneAnimating;
            this.nextLocation = nextLocation;

            int targetTask = pickMainTask();

            List<RectTransform> taskRTransform = new List<RectTransform>();
            tasks = new ViewAdventureTask[adventure.tasksInOrder.Count];

            for (int i = 0; i < adventure.tasksInOrder.Count; i++) {
                // The lambda reads hasPrizesToCollect each time it is called, so task views see
                // the current value, not a snapshot.
                tasks[i] = new ViewAdventureTask(connector.tasksScrollContent, () => { return adventure.hasPrizesToCollect; }, onClick, taskDoneAnimating);
                // Every task except the last is given its successor and refreshTasks through
                // createDebugListener.
                if (i + 1 != adventure.tasksInOrder.Count) {
                    tasks[i].createDebugListener(adventure.parent, adventure.tasksInOrder[i + 1], refreshTasks);
                }
                tasks[i].main = i == targetTask;
                tasks[i].task = adventure.tasksInOrder[i];
                taskRTransform.Add(tasks[i].rectTransform);
            }

            connector.tasksScroll.screens = adventure.tasksInOrder.Count;
            connector.tasksScroll.children = taskRTransform;
            connector.tasksScroll.refresh();
            // The scroll starts on the main task. With the tutorial on, scrolling is disabled, so
            // the player stays there.
            connector.tasksScroll.goToTargetH(targetTask);
            if (Model.GameContext.Get.isTutorialOn()) {
                connector.tasksScroll.GetComponent<UnityEngine.UI.ScrollRect>().enabled = false;
            }
            connector.header.text = adventure.Name;
            connector.currentLocationIcon.bundle = adventure.parent;
            connector.currentLocationName.text = adventure.parent.Name;
            fillFooter();
        }

        public void refreshTasks() {
            m_tasksDoneAnimatingCount = 0;

            int targetTask = pickMainTask();

            for (int i = 0; i < adventure.tasksInOrder.Count; i++) {
                tasks[i].main = i == targetTask;
                tasks[i].task = adventure.tasksInOrder[i];
            }
            connector.tasksScroll.goToTargetH(targetTask);
        }

        private void taskDoneAnimating() {
            // Because the test is >=, any further reports after the total also call doneAnimating
            // until refreshTasks resets the count.
            if(++m_tasksDoneAnimatingCount >= adventure.tasksInOrder.Count) {
                if(doneAnimating != null) {
                    doneAnimating();
                }
            }
        }
        
        /// <summary>
        /// With prizes to collect, the result is the index before the first locked task, or the
        /// last index if none is locked. Without prizes, it is the first active task, or the first
        /// locked task that comes first or follows an accomplished task. Otherwise the result is
        /// -1. Example: for states ACCOMPLISHED, ACCOMPLISHED, LOCKED, LOCKED the result is 2
        /// without prizes and 1 with prizes. If the first task is locked and prizes are pending,
        /// the result is -1.
        /// </summary>
        private int pickMainTask() {
            Task lastTask = null;
            Task task = null;
            for (int i = 0; i < adventure.tasksInOrder.Count; i++) {
                task = adventure.tasksInOrder[i];
                if (adventure.hasPrizesToCollect) {
                    if (task.state == ClientConnection.EnumTypes.MissionNodeState.LOCKED) {
                        return i - 1;
                    } else if (i == adventure.tasksInOrder.Count - 1) {
                        return i;
                    }
                } else {
                    if (task.state == ClientConnection.EnumTypes.MissionNodeState.ACTIVE) {
                        return i;
                    } else if (task.state == ClientConnection.EnumTypes.MissionNodeState.LOCKED) {
                        if (lastTask == null || lastTask.state == ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED) {
                            return i;
                        }
                    }
                }
                lastTask = task;
            }
            return -1;
        }

        public void fillFooter() {
            // tasksAccomplishedCount includes reward tasks; the two mission counters leave them
            // out.
            var tasksAccomplishedCount = 0;
            var missionTasksAccomplishedCount = 0;
            var missionTasksInOrder = 0;

            // Each reward task is keyed by the number of mission tasks before it. Two reward tasks
            // with no mission task between them share a key.
            var chestTasks = new List<KeyValuePair<int, Task>>();

            Task lastTask = null;
            for(int i = 0; i < adventure.tasksInOrder.Count; i++) {
                Task task = adventure.tasksInOrder[i];

                if (task.state == ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED) {
                    tasksAccomplishedCount++;
                    if (task.taskMode != ClientConnection.EnumTypes.ETaskMode.REWARD) {
                        missionTasksAccomplishedCount++;
                    }
                    // After the loop, lastTask is the last accomplished task in order, or null if
                    // none is accomplished.
                    lastTask = task;
                }
                if (task.taskMode == ClientConnection.EnumTypes.ETaskMode.REWARD) {
                    chestTasks.Add(new KeyValuePair<int, Task>(missionTasksInOrder, task));
                } else {
                    missionTasksInOrder++;
                }
            }

            connector.taskCount.text = tasksAccomplishedCount.ToString() + "/";
            connector.taskTotal.text = adventure.tasksInOrder.Count.ToString();
            // Only mission tasks move the bar: 2 of 3 accomplished gives about 0.67.
            connector.progressBar.progress = (float)missionTasksAccomplishedCount / missionTasksInOrder;

            foreach (var o in prizes) {
                o.dispose();
            }
            prizes.Clear();

            float width = connector.prizesContainer.GetComponent<RectTransform>().GetWidth();
            // xPos is the bar width for each mission task. A chest keyed 2 on a bar 300 wide with
            // 3 mission tasks is placed at offset 200.
            float xPos = width / missionTasksInOrder;
          
            foreach (var o in chestTasks) {
                Items.Chest chestReward = findChestInRewards(o.Value.rewards);
                // Reward tasks whose rewards hold no chest get no marker.
                if (chestReward != null) {
                    var p = new ViewAdventurePrizeOnBar(connector.prizesContainer);
                    // A marker shows as done when its task is accomplished, except for the most
                    // recently accomplished task while its prize is still to collect. The skipped
                    // state is never used here.
                    p.setDone(lastTask == o.Value && !adventure.hasPrizesToCollect || lastTask != o.Value && o.Value.state == ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED, false);
                    p.setChestIcon(chestReward);
                    p.xOffset = o.Key * xPos;
                }
            }

            fillFinalIcon();
        }

        /// <summary>
        /// Returns the first reward whose item is a Chest, or null if there is none.
        /// </summary>
        private Items.Chest findChestInRewards(List<Items.ItemRef> rewards) {
            for (int i = 0; i < rewards.Count; i++) {
                Items.Chest chestReward = rewards[i].Item as Items.Chest;
                if (chestReward != null) {
                    return chestReward;
                }
            }
            return null; 
        }


        private void fillFinalIcon() {
            // The final slot shows the last task's chest if it has one, otherwise the next
            // location, otherwise nothing, with the icon and the name's parent hidden.
            Task lastTask = adventure.tasksInOrder.Count > 0 ? adventure.tasksInOrder[adventure.tasksInOrder.Count - 1] : null;
            Items.Chest chestReward = lastTask != null ? findChestInRewards(lastTask.rewards) : null;

            if (chestReward != null) {
                connector.nextLocationIcon.path = chestReward.getPathToMainIcon() ;
                connector.nextLocationName.text = Model.Common.GetText("equipment.title");
            }
            else if (nextLocation != null) {
                connector.nextLocationIcon.bundle = nextLocation;
                connector.nextLocationName.text = nextLocation.Name;
            } else {
                connector.nextLocationIcon.gameObject.SetActive(false);
                connector.nextLocationName.transform.parent.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Showing the view resets every task animator; hiding it does not.
        /// </summary>
        public override bool visible {
            get { return base.visible; }
            set {
                base.visible = value;
                if(value == true) {
                    foreach(var task in tasks) {
                        task.resetAnimator();
                    }
                }
            }
        }
    }
}
