/*
 * Builds the entries for a location's game-mode choice and holds client-side session state.
 * GameModeDescription's add methods inspect a Location's lock, adventure and challenge flags and
 * append a description with a state, a progress fraction, a translated label and an icon.
 * VerboseVariables stores named booleans and calls per-name listeners when a value changes.
 * GameModel lazily creates daily quest and gifts state, and its dispose tears those down and
 * empties the static registries of missions, items, locations, texts and more.
 */
using System.Collections.Generic;
using Achievements;
using Animals;
using ClientConnection.EnumTypes;
using DailyQuest;
using Gifts;
using Items;
using Locations;
using Missions;
using UnityEngine;

namespace Model {
	/// <summary>
	/// One row of the mode choice: which mode, its state, progress as progressNominator out of
	/// progressDenominator (0 of 0 where no progress applies), a label and an icon.
	/// </summary>
	public class GameModeDescription {
		public enum EState {
			LOCKED,
			FINISHED,
			ACTIVE,
			SELECTED
		}
		
        public GameMode mode;
        public EState state;
        public int progressNominator;
        public int progressDenominator;
        public string label;
        public Sprite icon;

        /// <summary>
        /// Starts from the list icon. An active adventure switches to the map icon, and only
        /// without one does an available challenge that reports isChallenge switch to the shield
        /// icon. The sprite is loaded through Utils.ResourcesLoad on every call.
        /// </summary>
        public static Sprite getMissionIcon(Location location) {
            string icon = "guiImages/GameModeIcons/icon_list";

            if (location.adventure != null && location.adventure.state == MissionNodeState.ACTIVE) {
                icon = "guiImages/GameModeIcons/icon_map";
            } else {
                if (location.isChallengeAvailable() && location.getChallenge().isChallenge()) {
                    icon = "guiImages/GameModeIcons/icon_shield";
                }
            }

            return Utils.ResourcesLoad<Sprite>(icon);
        }

        /// <summary>
        /// Appends exactly one mission entry. It is locked when all play modes are locked, and
        /// finished when the adventure is done and no challenge remains. Otherwise it is locked or
        /// active according to location.isLocked().
        /// </summary>
        public static void addCurrentMissionModeIfAny(List<GameModeDescription> list, Location location) {
            if (arePlayModesLocked(location)) {
                list.Add(getMissionLockedMode(location));
            } else {
                if (location.isAdventureAccomplished() && !location.isChallengeAvailable()) {
                    list.Add(getMissionAccomplishedMode(location));
                } else {
                    if (location.isLocked()) {
                        list.Add(getMissionLockedMode(location));
                    } else {
                        list.Add(getMissionActiveMode(location));
                    }
                }
            }
        }

        /// <summary>
        /// Same decision chain as addCurrentMissionModeIfAny, and it likewise produces a MISSION
        /// entry.
        /// </summary>
        public static void addCurrentAdventureModeIfAny(List<GameModeDescription> list, Location location) {
            if (arePlayModesLocked(location)) {
                list.Add(getMissionLockedMode(location));
            } else {
                if (location.isAdventureAccomplished() && !location.isChallengeAvailable()) {
                    list.Add(getMissionAccomplishedMode(location));
                } else {
                    if(location.isLocked()) {
                        list.Add(getMissionLockedMode(location));
                    } else {
                        list.Add(getMissionActiveMode(location));
                    }
                }
            }
        }

        public static void addCurrentFreehuntModeIfAny(List<GameModeDescription> list, Location location) {
            // Free hunt shows as locked either when its own flag is locked or when every play mode
            // is locked.
            if (location.isFreeHuntLocked() || arePlayModesLocked(location)) {
                list.Add(getFreehuntLockedMode());
            } else {
                list.Add(getFreehuntActiveMode());
            }
        }

        /// <summary>
        /// Unlike the other add methods, this can append nothing: a locked run hunt is listed only
        /// if the location has run hunt quests.
        /// </summary>
        public static void addCurrentRunhuntModeIfAny(List<GameModeDescription> list, Location location) {
            if(!location.isRunHuntLocked()) {
                list.Add(getRunhuntActiveMode());
            } else if (location.runHuntQuests.Count > 0) {
                list.Add(getRunhuntLockedMode());
            }
        }

        /// <summary>
        /// Callers treat this as an overriding lock: mission entries become locked and free hunt
        /// becomes locked regardless of their own flags.
        /// </summary>
        public static bool arePlayModesLocked(Location location) {
            return location.isRunHuntLocked() && location.isFreeHuntLocked() && !location.isMissionAllowed();
        }

		/// <summary>
		/// Reads location.mission directly, so the location must have one. Progress is accomplished
		/// quests out of questsInOrder.
		/// </summary>
		static GameModeDescription getMissionAccomplishedMode(Location location) {
			GameModeDescription mode = new GameModeDescription();
			mode.mode = GameMode.MISSION;
			mode.state = EState.FINISHED;
			mode.progressNominator = (int)location.mission.questsAccomplished;
			mode.progressDenominator = location.mission.questsInOrder.Count;
			mode.label = Common.GetText("window.enter.location.mode.qh.finished");
			mode.icon = getMissionIcon(location);
			return mode;
		}

        /// <summary>
        /// Unlike the other mission builders, this tolerates a missing mission and reports 0 of 0
        /// progress.
        /// </summary>
        public static GameModeDescription getMissionLockedMode(Location location) {
            GameModeDescription mode = new GameModeDescription();
            mode.mode = GameMode.MISSION;
            mode.state = EState.LOCKED;
            mode.progressNominator = (int)(location.mission != null ? location.mission.questsAccomplished : 0);
            mode.progressDenominator = (location.mission != null ? location.mission.questsInOrder.Count : 0);
            mode.label = Common.GetText("window.enter.location.mode.qh.locked");
            mode.icon = getMissionIcon(location);
            return mode;
        }

        static GameModeDescription getMissionActiveMode(Location location) {
            // When the adventure is done and a challenge is still available, progress counts the
            // challenge's accomplished tasks against its task array length, e.g. 2 of 5. The label
            // key switches when getChallenge().isChallenge() is true. Otherwise progress comes
            // from the mission, as in the finished case.
            if (location.isAdventureAccomplished() && location.isChallengeAvailable()) {
                string text = "window.enter.location.mode.challenge.active";
                if(location.getChallenge().isChallenge()) {
                    text = "window.enter.location.mode.prechallenge.active";
                }
                GameModeDescription mode = new GameModeDescription();
                mode.mode = GameMode.MISSION;
                mode.state = EState.ACTIVE;
                mode.progressNominator = location.getChallenge().numAccomplishedTasks();
                mode.progressDenominator = location.getChallenge().tasks.Length;
                mode.label = Common.GetText(text);
                mode.icon = getMissionIcon(location);
                return mode;
            }
            else {
                GameModeDescription mode = new GameModeDescription();
                mode.mode = GameMode.MISSION;
                mode.state = EState.ACTIVE;
                mode.progressNominator = (int)location.mission.questsAccomplished;
                mode.progressDenominator = location.mission.questsInOrder.Count;
                mode.label = Common.GetText("window.enter.location.mode.qh.active");
                mode.icon = getMissionIcon(location);
                return mode;
            }
        }

        /// <summary>
        /// Free hunt and run hunt entries carry no progress, so both fields stay 0, and they use a
        /// fixed icon instead of getMissionIcon.
        /// </summary>
        static GameModeDescription getFreehuntLockedMode() {
            GameModeDescription mode = new GameModeDescription();
            mode.mode = GameMode.FREEHUNT;
            mode.state = EState.LOCKED;
            mode.progressNominator = 0;
            mode.progressDenominator = 0;
			mode.label = Common.GetText("window.enter.location.mode.fh.locked");
            mode.icon = Utils.ResourcesLoad<Sprite>("guiImages/GameModeIcons/icon_fh");
            return mode;
        }

        static GameModeDescription getFreehuntActiveMode() {
            GameModeDescription mode = new GameModeDescription();
            mode.mode = GameMode.FREEHUNT;
            mode.state = EState.ACTIVE;
            mode.progressNominator = 0;
            mode.progressDenominator = 0;
			mode.label = Common.GetText("window.enter.location.mode.fh.active");
            mode.icon = Utils.ResourcesLoad<Sprite>("guiImages/GameModeIcons/icon_fh");
            return mode;
        }

        static GameModeDescription getRunhuntActiveMode() {
            GameModeDescription mode = new GameModeDescription();
            mode.mode = GameMode.RUNHUNT;
            mode.state = EState.ACTIVE;
            mode.progressNominator = 0;
            mode.progressDenominator = 0;
			mode.label = Common.GetText("window.enter.location.mode.rh.active");
            mode.icon = Utils.ResourcesLoad<Sprite>("guiImages/GameModeIcons/icon_rh");
            return mode;
        }

        static GameModeDescription getRunhuntLockedMode() {
            GameModeDescription mode = new GameModeDescription();
            mode.mode = GameMode.RUNHUNT;
            mode.state = EState.LOCKED;
            mode.progressNominator = 0;
            mode.progressDenominator = 0;
			mode.label = Common.GetText("window.enter.location.mode.rh.active");
            mode.icon = Utils.ResourcesLoad<Sprite>("guiImages/GameModeIcons/icon_rh");
            return mode;
        }
    }


    /// <summary>
    /// Named boolean flags with change listeners keyed by the same name. A listener fires on the
    /// first set of a name, even to false, and on each later change, but not when the value is
    /// unchanged.
    /// </summary>
    public class VerboseVariables {
        public delegate void OnChangeValue(string name, bool val);

        public void setBool(string name, bool newValue) {
            bool curValue;
            if (m_booleanVariables.TryGetValue(name, out curValue)) {
                if (curValue == newValue) {
                    return;
                }
                m_booleanVariables[name] = newValue;
            }
            else {
                m_booleanVariables.Add(name, newValue);
            }
            // The listener is looked up after the value is stored, so a callback that calls
            // getBool sees the new value.
            OnChangeValue listener;
            if (m_listeners.TryGetValue(name, out listener)) {
                if (listener != null) {
                    listener(name, newValue);
                }
            }
        }

        /// <summary>
        /// Reading an unknown name stores it as false through setBool, which also notifies any
        /// listener already registered for that name.
        /// </summary>
        public bool getBool(string name) {
            bool result;
            if (!m_booleanVariables.TryGetValue(name, out result)) {
                setBool(name, false);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// A second listener on the same name is combined into a multicast delegate, so all
        /// registered listeners run in order of addition on each change. Null listeners are
        /// ignored.
        /// </summary>
        public void addListener(string name, OnChangeValue listener) {
            if (listener != null) {
                OnChangeValue val;
                if (!m_listeners.TryGetValue(name, out val)) {
                    m_listeners.Add(name, listener);
                }
                else {
                    val += listener;
                    m_listeners[name] = val;
                }
            }
        }

        /// <summary>
        /// Removing the last delegate for a name deletes the dictionary entry, so addListener
        /// starts afresh next time. Removing a listener that was never added leaves the stored
        /// delegate unchanged.
        /// </summary>
        public void removeListener(string name, OnChangeValue listener) {
            OnChangeValue val;
            if (listener != null && m_listeners.TryGetValue(name, out val) && val != null) {
                val -= listener;
                if (val != null) {
                    m_listeners[name] = val;
                }
                else {
                    m_listeners.Remove(name);
                }
            }
        }

        /// <summary>
        /// Clears values and listeners without notifying anyone.
        /// </summary>
        public void dispose() {
            m_listeners.Clear();
            m_booleanVariables.Clear();
        }

        Dictionary<string, OnChangeValue> m_listeners = new Dictionary<string, OnChangeValue>();
        Dictionary<string, bool> m_booleanVariables = new Dictionary<string, bool>();
    }



    /// <summary>
    /// Owns session state: daily quest and gifts state are created on first access and dropped by
    /// dispose.
    /// </summary>
    public class GameModel {
        DailyQuestState m_dailyQuestState;
		/// <summary>
		/// Reading this public field directly bypasses the lazy getter and may give null, whereas
		/// the giftsState property always returns an instance.
		/// </summary>
		public GiftsState m_giftsState;

		public DailyQuestState dailyQuestState {
            get {
                if (m_dailyQuestState == null) {
                    m_dailyQuestState = new DailyQuestState();
                }
                return m_dailyQuestState;
            }
        }
        
        public GiftsState giftsState {
            get {
                if (m_giftsState == null) {
                    m_giftsState = new GiftsState();
                }
                return m_giftsState;
            }
        }

        /// <summary>
        /// Disposes and nulls the lazy states so the next property access builds new ones. It then
        /// resets map navigation when PlayerInfo exists and empties the static dictionaries and
        /// text tables shared across the game.
        /// </summary>
        public void dispose() {
            if (m_dailyQuestState != null) {
                m_dailyQuestState.dispose();
                m_dailyQuestState = null;
            }
            if (m_giftsState != null) {
                m_giftsState.dispose();
                m_giftsState = null;
            }
            if (PlayerInfo.Get != null) {
                PlayerInfo.Get.mapNavigation.reset();
            }
            Profile.Friends.Clear();
            Mission.Dictionary.Clear();
            Quest.Dictionary.Clear();
            Task.clearAllTasks();
            Adventure.Dictionary.Clear();

            Animal.Dictionary.Clear();
            Species.Dictionary.Clear();

            Category.Dictionary.Clear();
            Item.Special.Clear();
            Item.Dictionary.Clear();
            ShopItem.Dictionary.Clear();

            AchievementCategory.Dictionary.Clear();

            Location.Dictionary.Clear();
            Region.Dictionary.Clear();
            // initialRegion is a separate static reference, cleared along with the region registry
            // so it cannot keep pointing at a dropped Region.
            Region.initialRegion = null;

            Common.Texts.Clear();
            Common.MissingTranslations.Clear();
        }
    }
    

}
