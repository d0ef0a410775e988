/*
 * Holds the client-side model of quests and their tasks: static lookup tables by numeric id and
 * XML id, progress from per-task action counts, and matching of hunt and notice game events
 * against a task's condition sets. A Quest keeps its tasks in order in tasksInOrder; the first
 * task that is not accomplished counts as current, and task action counts add up to quest
 * progress. Each Task derives its names, icon and representative animal from its hunted-animal
 * conditions and its mode. TaskList adds limit and completion queries over an ordered list of
 * tasks, and QuestState and RankingPoints only carry data.
 */
using Animals;
using Items;
using Locations;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Missions {
    public class Quest : MissionNode {
        public static Dictionary<int, Quest> Dictionary = new Dictionary<int, Quest>();
        static Dictionary<string, Quest> xmlToQuest = new Dictionary<string, Quest>();
        public class UnlockingDescription {
            public class SpeciesReference {
                public Species species;
                public uint? stars;
                public ClientConnection.EnumTypes.AnimalColor? color;
                public ClientConnection.EnumTypes.Gender? gender;
            }
            public Animal unlockedAnimal;
            public SpeciesReference unlockedSpecies;
        }
	
        /// <summary>
        /// Builds the XML id map from Dictionary only when the map is empty or a rebuild is forced,
        /// and Add throws if two quests share an Xmlid. findByXmlId never forces a rebuild, so
        /// quests added to Dictionary after the first build are not found through it.
        /// </summary>
        static void rebuildXMLToQuest(bool forceRebuild) {
            if(xmlToQuest.Count == 0 || forceRebuild){
                xmlToQuest.Clear();
                foreach(var q in Dictionary.Values){
                    xmlToQuest.Add(q.Xmlid, q);
                }
            }
        }

        /// <summary>
        /// Returns null when no quest has that XML id.
        /// </summary>
        public static Quest findByXmlId(string xmlid)
        {
            rebuildXMLToQuest(false);
            Quest result = null;
            xmlToQuest.TryGetValue(xmlid, out result);
            return result;
        }

        public Mission Parent;
        public Item helperItem = null;
        public List<ItemRef> rewards = new List<ItemRef>();
        public StartNewQuest.Requirements requirements = null;
        public uint timeLimit;
        public uint energyNeededToEnter;

        public TaskList tasksInOrder = new TaskList();
        public Dictionary<int, Task> Tasks = new Dictionary<int, Task>();
        public List<UnlockingDescription> unlockedAnimals = new List<UnlockingDescription>();

        public bool showRankingOnFinish = false;
        public int playerPositionIndex;

        #region MissionNode implementation
        private ClientConnection.EnumTypes.MissionNodeState m_state;

        public override ClientConnection.EnumTypes.MissionNodeState state {
            get { return m_state; }
            set { m_state = value; }
        }
        #endregion

        /// <summary>
        /// Returns the position of the first task in order that is not ACCOMPLISHED, so states
        /// [ACCOMPLISHED, ACTIVE, ACTIVE] give 1. Returns -1 when the list is empty or every task
        /// is accomplished.
        /// </summary>
        public int indexOfCurrentTask() {
            for(int i = 0; i < this.tasksInOrder.Count; ++i) {
                if(this.tasksInOrder[i].state != ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Counts actions rather than tasks: tasks at 3 of 5 and 2 of 2 give 5 accomplished of 7
        /// total.
        /// </summary>
        public void calculateProgress(out int accomplishedTasks, out int totalTasks) {
            accomplishedTasks = 0;
            totalTasks = 0;

            for (int i = 0; i < this.tasksInOrder.Count; ++i) {
                accomplishedTasks += (int)this.tasksInOrder [i].ActionsAccomplished;
                totalTasks += (int)this.tasksInOrder [i].ActionsRequired;
            }
        }

        /// <summary>
        /// Returns a new list in the order of tasksInOrder, so callers can change it without
        /// affecting the quest.
        /// </summary>
        public TaskList getActiveTasks()
        {
            var activeTasks = new TaskList();
            for(int i = 0; i < tasksInOrder.Count; ++i) {
                var task = tasksInOrder[i];
                if(task.state == ClientConnection.EnumTypes.MissionNodeState.ACTIVE) {
                    activeTasks.Add(task);
                }
            }
            return activeTasks;
        }
    }

    public class Task : MissionNode {
		/// <summary>
		/// Treats tasks as equal by Id alone and uses Id as the hash, for hashed collections and
		/// LINQ set operations.
		/// </summary>
		public class EqualityComparer : IEqualityComparer<Task>
		{
			public bool Equals(Task x, Task y)
			{
				return x.Id == y.Id;
			}

			public int GetHashCode(Task obj)
			{
				return obj.Id;
			}
		}
        public class TaskDuel
        {
            public int elo;
            public bool consecutive;
            public bool play;
            public bool win;
            public Location location;

            /// <summary>
            /// Converts the server duel description, turning missing optional fields into false or
            /// 0; a null input gives an all-default duel with no location. An unknown location id
            /// leaves location null, because TryGetValue writes the default.
            /// </summary>
            public static TaskDuel fromServer(ClientConnection.Task.TaskDuel td)
            {
                TaskDuel result = new TaskDuel();
                if(td != null)
                {
                    result.play = td.play.HasValue ? td.play.Value : false;
                    result.win = td.win.HasValue ? td.win.Value : false;
                    result.elo = td.elo.HasValue ? td.elo.Value : 0;
                    result.consecutive = td.consecutive.HasValue ? td.consecutive.Value : false;
                    if(td.idLocation != null)
                    {
                        Location.Dictionary.TryGetValue(td.idLocation.Value, out result.location);
                    }
                }
                return result;
            }
        }

        public class TaskCommission {
            public Region region = null;

            public static TaskCommission fromServer(ClientConnection.Task.TaskCommission tc) {
                var result = new TaskCommission();
                if(tc != null) {
                    // An empty region XML id means no region.
                    result.region = tc.regionXmlId != string.Empty ? Region.findByXMLID(tc.regionXmlId) : null;
                }
                return result;
            }
        }

        public static Dictionary<int, Task> allTasks = new Dictionary<int, Task>();
        public static Dictionary<string, Task> tasksXMLId = new Dictionary<string, Task>();

        /// <summary>
        /// Clears both static maps together so they stay in step.
        /// </summary>
        public static void clearAllTasks() {
            tasksXMLId.Clear();
            allTasks.Clear();
        }

        /// <summary>
        /// A duplicate Id makes allTasks.Add throw before the XML map is touched. A duplicate Xmlid
        /// is logged, and then tasksXMLId.Add throws, leaving the task in allTasks but not in
        /// tasksXMLId.
        /// </summary>
        public static void addNewTask(Task task) {
            allTasks.Add(task.Id, task);
            if(tasksXMLId.ContainsKey(task.Xmlid)) {
                Log.Error("Duplicated xml id: " + task.Xmlid);
            }
            tasksXMLId.Add(task.Xmlid, task);
        }

        public static Task getTaskByXMLId(String xmlId)
        {
            Task task;
            if (tasksXMLId.TryGetValue(xmlId, out task))
            {
                return task;
            }
            return null;
        }
        
        public Quest Parent;
        public List<ItemRef> rewards = new List<ItemRef>();
        public List<RandomReward> randomRewards = new List<RandomReward>();

        public bool showRankingAtFinish = true;
        public uint ActionsRequired;
        public uint ActionsAccomplished;
        public bool sessionOnly;
        public bool uninterrupted;
        /// <summary>
        /// Per-task time limit; TaskList.findLowestLimit takes the smallest of these across a list.
        /// </summary>
        public uint? m_timeLimit;
        public uint? m_hornPoints = null;

        public string m_icon;
        public float m_freezeDuration = 0f;
        public int order;

        public uint? extEventPts = null;

        public bool ptsFromAnimalScore = false;

        public uint? limit;
        public string regionXmlId = null;
        public RankingPoints tournamentPlace = null;
        public RankingPoints championshipPlace = null;

        public bool dailyQuest;
        public bool preChallenge;
        public bool challenge;

        public int ammoColor;

        private TaskTutorialState m_taskTutorialState;

        /// <summary>
        /// Resolved from m_taskTutorialMode on first read and then cached. Once a non-null state is
        /// cached, later changes to the mode are not seen.
        /// </summary>
        public TaskTutorialState taskTutorialState {
            get {
                if(this.m_taskTutorialState == null) {
                    this.m_taskTutorialState = TaskTutorialState.GetFromMode(this.m_taskTutorialMode);
                }

                return this.m_taskTutorialState;
            }
        }
        public TaskTutorialMode? m_taskTutorialMode = null;
        public StartNewQuest.Requirements requirements = null;
        public TaskDuel taskDuel = null;
        public TaskCommission taskCommission = null;

        #region Name generating
            private string m_generatedName;
            private string m_generatedColoredName;

            /// <summary>
            /// Generated from the base name template on first read and cached. An empty generated
            /// name is regenerated on the next read. ColoredName works the same way with
            /// highlighting turned on and is cached separately.
            /// </summary>
            public override String Name {
                get {
                    // lazy load
                    if(string.IsNullOrEmpty(m_generatedName)){
                        m_generatedName = Missions.TaskNamesGenerator.TaskNamesGenerator.generate(this, base.Name, false);
                    }
                    return m_generatedName;
                }
            }

            public String ColoredName
            {
                get
                {
                    // lazy load
                    if (string.IsNullOrEmpty(m_generatedColoredName))
                    {
                        m_generatedColoredName = Missions.TaskNamesGenerator.TaskNamesGenerator.generate(this, base.Name, true);
                    }
                    return m_generatedColoredName;
                }
            }

            public string ShortName
            {
                get
                {
                    // A text entry under Xmlid + ".short.name" takes priority over the choice by
                    // mode.
                    if(Model.Common.hasText(Xmlid + ".short.name")){
                        return Model.Common.GetText(Xmlid + ".short.name");
                    }
                    switch(taskMode)
                    {
                    case ClientConnection.EnumTypes.ETaskMode.FREEHUNT:
                    case ClientConnection.EnumTypes.ETaskMode.RUNHUNT:
                    case ClientConnection.EnumTypes.ETaskMode.ENCOUNTER:
                    case ClientConnection.EnumTypes.ETaskMode.BOSS:
                        // Hunting modes use the representative animal's species name, and fall
                        // back to a generic animal text when no animal can be picked.
                        if(this.getRepresentativeAnimal() != null){
                            return this.getRepresentativeAnimal().Species.Name;
                        }
                        else{
                            return Model.Common.GetText("task.short.name.animal");
                        }
                    case ClientConnection.EnumTypes.ETaskMode.REWARD:
                        return Model.Common.GetText("task.short.name.reward");
                    case ClientConnection.EnumTypes.ETaskMode.SHOP:
                        return Model.Common.GetText("task.short.name.shop");
                    case ClientConnection.EnumTypes.ETaskMode.LICENCE:
                        return Model.Common.GetText("task.short.name.licence");
                    default:
                        return Model.Common.GetText("task.short.name.default");
                    }
                }
            }

            protected override string nameFallback() {
                    return Model.Common.GetText("default.task.name");
            }

        #endregion

        public ClientConnection.EnumTypes.ETaskMode taskMode;
        public HuntedAnimalConditions huntedAnimalConditions;
        public LocationConditions locationConditions;
        public HuntConditions huntConditions;
        public NoticeConditions noticeConditions;
        public UsedItemConditions usedItemConditions;

        #region MissionNode implementation

        private ClientConnection.EnumTypes.MissionNodeState m_state;

        /// <summary>
        /// Only hunted and notice events can match. An event is considered only if the task has the
        /// condition set of its kind: huntedAnimalConditions for a hunt, noticeConditions for a
        /// notice.
        /// </summary>
        public bool handleEvent(GameEvent ev) {
            AnimalBehaviour ab = null;
            Location loc = null;
            List<HuntData> hd = null;
            NoticeData nd = null;
            UsedItemData uid = null;

            // shoot
            bool consider = false;
            if(ev is GameEvent_AnimalHunted) {
                consider = huntedAnimalConditions != null;
                var aev = (ev as GameEvent_AnimalHunted);
                ab = aev.animalBehaviour;
                loc = aev.location;
                hd = aev.hunt;
                uid = aev.usedItem;
            }

            // notice
            if(ev is GameEvent_AnimalNotice) {
                consider = noticeConditions != null;
                var aev = (ev as GameEvent_AnimalNotice);
                ab = aev.animalBehaviour;
                loc = aev.location;
                nd = aev.notice;
                uid = aev.usedItem;
            }

            // Every other condition set must then verify, but a set whose data is null in this
            // event is skipped rather than failing; for example, huntConditions is never tested on
            // a notice event.
            if(consider) {
                if(usedItemConditions != null && uid != null && !usedItemConditions.verify(uid)) return false;
                if(huntedAnimalConditions != null && ab != null && !huntedAnimalConditions.verify(ab)) return false;
                if(locationConditions != null && loc != null && !locationConditions.verify(loc)) return false;
                if(huntConditions != null && hd != null && !huntConditions.verify(hd)) return false;
                if(noticeConditions != null && nd != null && !noticeConditions.verify(nd)) return false;
                return true;
            }
            return false;
        }

        public override ClientConnection.EnumTypes.MissionNodeState state {
            get { return m_state; }
            // Setting ACCOMPLISHED also raises ActionsAccomplished to ActionsRequired, so progress
            // reads as complete even if not every action was counted.
            set {
                m_state = value;
                if (m_state == ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED) {
                    this.ActionsAccomplished = this.ActionsRequired;
                }
            }
        }
        #endregion

        /// <summary>
        /// A star range in the conditions takes priority and its minimum is returned. Otherwise the
        /// stars of the first matching animal from the animals list are used, and 0 when neither
        /// applies.
        /// </summary>
        public uint getHuntSummaryStars() {
            if (this.huntedAnimalConditions != null) {
                if(this.huntedAnimalConditions.stars != null){
                    return this.huntedAnimalConditions.stars.Value.Min;
                }
                else if(this.huntedAnimalConditions.animals != null) {
                    var animal = Task.findAnimal(this.huntedAnimalConditions.animals, this.huntedAnimalConditions);
                    return animal != null ? animal.Stars : 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// With exactly one species, the result is that species' representative even when it is
        /// null. The animals list is consulted only when species is null or does not have exactly
        /// one entry.
        /// </summary>
        public Animals.Animal getRepresentativeAnimal() {
            if(this.huntedAnimalConditions != null) {
                if(this.huntedAnimalConditions.species != null && this.huntedAnimalConditions.species.Count == 1) {
                    return this.huntedAnimalConditions.species[0].findRepresentative(this.huntedAnimalConditions);
                }
                else if(this.huntedAnimalConditions.animals != null) {
                    return Task.findAnimal(this.huntedAnimalConditions.animals, this.huntedAnimalConditions);
                }
            }
            return null;
        }

        public PathInAssetBundle getHuntSummaryIcon() {
            var animal = this.getRepresentativeAnimal();
            return animal != null ? animal.getPathToIcon88x88() : Task.getPlaceholderIconAssetBundle();
        }

        /// <summary>
        /// Unlike getRepresentativeAnimal, a single species without a representative falls through
        /// to the animals list before the placeholder is used.
        /// </summary>
        public PathInAssetBundle getIcon() {
            if(this.huntedAnimalConditions != null) {
                if(this.huntedAnimalConditions.species != null && this.huntedAnimalConditions.species.Count == 1) {
                    var animal = this.huntedAnimalConditions.species[0].findRepresentative(this.huntedAnimalConditions);
                    if(animal != null) {
                        return animal.getPathToIcon44x44();
                    }
                }
                if(this.huntedAnimalConditions.animals != null) {
                    var animal = Task.findAnimal(this.huntedAnimalConditions.animals, this.huntedAnimalConditions);
                    if(animal != null) {
                        return animal.getPathToIcon44x44();
                    }
                }
            }

            // provide a placeholder for each non-animal icon
            return Task.getPlaceholderIconAssetBundle();
        }

        /// <summary>
        /// Creates a new path object on each call.
        /// </summary>
        private static PathInAssetBundle getPlaceholderIconAssetBundle() {
            return new PathInAssetBundle() { m_asset = "GUI_Elements/missions/missions_mission_quest_active", m_placeholder = string.Empty };
        }

        /// <summary>
        /// Returns the first animal in list order that the conditions accept, or null; the list
        /// must not be null.
        /// </summary>
        public static Animal findAnimal(List<Animal> animalsList, HuntedAnimalConditions conditions) {
            foreach(var a in animalsList) {
                if(conditions.verify(a)) {
                    return a;
                }
            }
            return null;
        }

        /// <summary>
        /// Same figures as the quest's progress, but for this task alone.
        /// </summary>
        public void calculateProgress(out int accomplished, out int total) {
            accomplished = (int)this.ActionsAccomplished;
            total = (int)this.ActionsRequired;
        }

        /// <summary>
        /// Appends only the condition sets that exist and render non-empty text, in a fixed order
        /// after the name and state.
        /// </summary>
        public override string ToString() {
            string result = Name + " (" + state + ")";
            if(huntedAnimalConditions != null){
                string animalConds = huntedAnimalConditions.ToString();
                if(!string.IsNullOrEmpty(animalConds)){
                    result += " Hunted Animal Conditions: " + animalConds;
                }
            }
            if(locationConditions != null){
                string locationConds = locationConditions.ToString();
                if(!string.IsNullOrEmpty(locationConds)){
                    result += " Location Conditions: " + locationConds;
                }
            }
            if(huntConditions != null){
                string huntConds = huntConditions.ToString();
                if(!string.IsNullOrEmpty(huntConds)){
                    result += " Hunt Conditions: " + huntConds;
                }
            }
            if(noticeConditions != null){
                string noticeConds = noticeConditions.ToString();
                if(!string.IsNullOrEmpty(noticeConds)){
                    result += " Notice Conditions: " + noticeConds;
                }
            }
            if(usedItemConditions != null){
                string usedItemConds = usedItemConditions.ToString();
                if(!string.IsNullOrEmpty(usedItemConds)){
                    result += " Used Item Conditions: " + usedItemConds;
                }
            }
            return result;
        }

        /// <summary>
        /// Replaces the contents of descriptions and ignores a null list. Each counter starts at "0
        /// / " whatever ActionsAccomplished is.
        /// </summary>
        public void collectFHAnimalDescriptions(List<Gui.ViewFHTask.AnimalDescription> descriptions){
            if(descriptions != null){
                descriptions.Clear();
                if(huntedAnimalConditions != null){
                    if(huntedAnimalConditions.species != null){
                        foreach(var species in huntedAnimalConditions.species){
                            var representative = species.findRepresentative(huntedAnimalConditions);
                            if(representative != null){
                                // The required count is split over the species with integer
                                // division, so 10 actions over 3 species shows "0 / 3" each. A
                                // species without a representative adds no entry but still counts
                                // in the divisor.
                                descriptions.Add(new Gui.ViewFHTask.AnimalDescription() {
                                    bundle = representative,
                                    stars = (int)representative.Stars,
                                    counter = "0 / " + (ActionsRequired / (ulong)huntedAnimalConditions.species.Count).ToString()
                                });
                            }
                        }
                    }
                    else if(huntedAnimalConditions.animals != null){
                        // The animals list is used only when no species list is set, and it yields
                        // at most one entry.
                        Animals.Animal singleAnimal = Task.findAnimal(huntedAnimalConditions.animals, huntedAnimalConditions);
                        if(singleAnimal != null){
                            descriptions.Add(new Gui.ViewFHTask.AnimalDescription() {
                                bundle = singleAnimal,
                                stars = (int)singleAnimal.Stars,
                                counter = "0 / " + ActionsRequired.ToString()
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Free-hunt, encounter and boss tasks apply only to free-hunt game mode, and run-hunt
        /// tasks only to run-hunt. Reward, shop, licence, duel and any other mode apply to no game
        /// mode.
        /// </summary>
        public static bool doesTaskApplyToGameMode(Task task, ClientConnection.EnumTypes.GameMode gameMode) {
            switch(task.taskMode) {
                case ClientConnection.EnumTypes.ETaskMode.FREEHUNT :
                case ClientConnection.EnumTypes.ETaskMode.ENCOUNTER :
                case ClientConnection.EnumTypes.ETaskMode.BOSS :
                    return gameMode == ClientConnection.EnumTypes.GameMode.FREEHUNT;
                case ClientConnection.EnumTypes.ETaskMode.RUNHUNT :
                    return gameMode == ClientConnection.EnumTypes.GameMode.RUNHUNT;
                case ClientConnection.EnumTypes.ETaskMode.REWARD :
                case ClientConnection.EnumTypes.ETaskMode.SHOP :
                case ClientConnection.EnumTypes.ETaskMode.LICENCE :
                case ClientConnection.EnumTypes.ETaskMode.DUEL :
                default :
                    // not applicable
                    return false;
            }
        }
    }
    
    #region Misc classes

    public class TaskList : List<Task> {

        /// <summary>
        /// Returns null for an empty list instead of throwing.
        /// </summary>
        public Task getLast() {
            return this.Count > 0 ? this.ElementAt(this.Count - 1) : null;
        }

        /// <summary>
        /// Returns the smallest m_timeLimit among the tasks that have one, or null when none do.
        /// Example: limits [none, 90, 60] give 60.
        /// </summary>
        public uint? findLowestLimit() {
            uint? limit = null;
            for(int i = 0; i < this.Count; ++i) {
                if(this[i].m_timeLimit != null) {
                    if(limit == null || limit.Value > this[i].m_timeLimit.Value) {
                        limit = this[i].m_timeLimit.Value;
                    }
                }
            }
            return limit;
        }

        /// <summary>
        /// Ignores order and uses List.Contains, so it relies on Task's default Equals rather than
        /// EqualityComparer. Only the count and membership are checked, so [a, a] equals [a, b].
        /// </summary>
        public bool equals(TaskList second) {
            if(this.Count != second.Count) return false;
            for(int i = 0; i < this.Count; ++i) {
                if(!second.Contains(this[i])) return false;
            }
            return true;
        }


        /// <summary>
        /// Compares by reference. A null ignoreTask means every task must be accomplished, and an
        /// empty list returns true.
        /// </summary>
        public bool allAccomplishedExcept(Task ignoreTask) {
            foreach(var task in this){
                if(task != ignoreTask){
                    if(task.state != ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED){
                        return false;
                    }
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Snapshot of a quest, its state and the states of its tasks.
    /// </summary>
    public class QuestState {
        public Quest quest;
        public ClientConnection.EnumTypes.MissionNodeState state;
        public List<TaskState> tasks = new List<TaskState>();
    }

    /// <summary>
    /// Start and end place and points, with no behavior of its own.
    /// </summary>
    public class RankingPoints {
        public uint startPlace;
        public uint startPts;
        public uint endPlace;
        public uint endPts;
    }

    #endregion
}
