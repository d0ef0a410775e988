/*
 * Holds the shared state that tutorial actions are tested against: a string attribute table
 * refreshed from the game model each frame, plus the current tutorial name and its step and action
 * indices. Attribute lookup falls back from the table to quest and task states and then to owned
 * item counts, so tutorial data can query many values by one string name. It also reads action
 * parameters and finds active named UI for the action operators.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using BasicTypes;
using ClientConnection;
using Locations;
using Missions;
using Gui;
using Quest = Missions.Quest;
using Task = Missions.Task;
using EnumTypes = ClientConnection.EnumTypes;


namespace Tutorials
{
    public class TutorialContext
    {
        /// <summary>
        /// Keys listed in updateAttributes are overwritten on every update; the others are written
        /// by startTutorial or through the set and increase methods.
        /// </summary>
        public const string PLAYER_STATE = "player.state";
        public const string PLAYER_LEVEL = "player.level";
        public const string PLAYER_ZOOM = "player.zoom";
        public const string PLAYER_AIM = "player.aim";
        public const string PLAYER_CAMERA_Y = "player.camera.y";
        public const string PLAYER_AMMO_LOADED = "player.ammo.loaded";
        public const string PLAYER_REGION = "player.region";
        public const string PLAYER_LOCATION = "player.location";
        public const string PLAYER_ACQUIRE_REQUEST_ID = "player.acquireRequestId";
        public const string MAP_TAPPED_X = "map.tappedX";
        public const string MAP_TAPPED_Y = "map.tappedY";
        public const string PLAYER_NICKNAME = "player.nickname";
        public const string PLAYER_HUNTED = "player.hunted";
        public const string PLAYER_SHOTS = "player.shots";
        public const string PLAYER_INPUT = "player.input";
        public const string PLAYER_POS_X = "player.posx";
        public const string PLAYER_POS_Y = "player.posy";
        public const string PLAYER_POS_Z = "player.posz";
        public const string PLAYER_ANGLE = "player.angle";
        public const string PLAYER_ACQUIRE_PROGRESS = "player.acquireProgress";
        public const string ANIM_COMPLETED = "anim.complete";
        public const string ANIM_ITEM_ID = "anim.itemid";

        /// <summary>
        /// Values are strings; numbers and flags are stored as decimal text, such as "1" or "0" for
        /// aim.
        /// </summary>
        public Dictionary<string, string> m_attributes = new Dictionary<string, string>();
        /// <summary>
        /// Emptied when a tutorial starts.
        /// </summary>
        public Dictionary<string, string> m_attributesCache = new Dictionary<string, string>();

        /// <summary>
        /// Name of the running tutorial; empty or null means none is running.
        /// </summary>
        public string current = "";

        public int stepIndex = -1;
        public int actionIndex = -1;

        public ClientConnection.TutorialAction action;

        public bool m_pausedBeforeStep;     // only for debug
        public bool m_pausedInStep;         // only for debug
        public string errorStatus;           // debug message

        public TutorialContext()
        {
         }

        /// <summary>
        /// A missing name counts as 0, and text that does not parse also becomes 0 because TryParse
        /// outputs 0 on failure; for example "abc" increased by 2 stores "2".
        /// </summary>
        public void increaseIntAttribute(string name, int value)
        {
            string strValue;
            if (!m_attributes.TryGetValue(name, out strValue)) strValue = "0";
            int intValue;
            int.TryParse(strValue, out intValue);
            intValue = intValue + value;
            m_attributes[name] = intValue.ToString();
        }

        public void setIntAttribute(string name, int value)
        {
            m_attributes[name] = value.ToString();
        }

        public void setAttribute(string name, string value)
        {
            m_attributes[name] = value;
        }

        /// <summary>
        /// errorStatus is cleared after the refresh, so messages added by this frame's action tests
        /// last until the next update.
        /// </summary>
        public void update()
        {
            updateAttributes();
            errorStatus = string.Empty;
        }

        private void updateAttributes()
        {
            m_attributes[PLAYER_STATE] = Model.GameContext.Get.gameStates.getCurrentState().name;
            m_attributes[PLAYER_LEVEL] = Model.PlayerInfo.Get.expLevel.Num.ToString();

            // Without a Player the player attributes fall back to fixed values, camera y to "50"
            // and the rest to "0", so tests still find a value.
            if (Player.Get != null)
            {
                // The cast drops the fraction, so 73.9 percent is stored as "73".
                m_attributes[PLAYER_ZOOM] = ((int)Player.Get.zoomPercent).ToString();
                m_attributes[PLAYER_AIM] = Player.Get.isAiming ? "1" : "0";
                m_attributes[PLAYER_CAMERA_Y] = ((int)Player.Get.mouseLook.getRotationPercent()).ToString();
                m_attributes[PLAYER_AMMO_LOADED] = Player.Get.getWeapon() != null ? Player.Get.getWeapon().AmmoLoaded.ToString() : "0";
            }
            else
            {
                m_attributes[PLAYER_ZOOM] = "0";
                m_attributes[PLAYER_AIM] = "0"; 
                m_attributes[PLAYER_CAMERA_Y] = "50";
                m_attributes[PLAYER_AMMO_LOADED] = "0";
            }

            // An unset region or location is stored as an empty string instead of being removed,
            // so a lookup returns "" rather than falling through to "0".
            if (Model.PlayerInfo.Get.mapNavigation.currentPath.region != null)
            {
                m_attributes[PLAYER_REGION] = Model.PlayerInfo.Get.mapNavigation.currentPath.region.Xmlid;
            }
            else
            {
                m_attributes[PLAYER_REGION] = string.Empty;
            }

            if (Model.PlayerInfo.Get.mapNavigation.currentPath.location != null)
            {
                m_attributes[PLAYER_LOCATION] = Model.PlayerInfo.Get.mapNavigation.currentPath.location.Xmlid;
            }
            else
            {
                m_attributes[PLAYER_LOCATION] = string.Empty;
            }

            m_attributes[PLAYER_NICKNAME] = Model.PlayerInfo.Get.customName;
        }

        public void startTutorial(string name)
        {
            current = name;
            clearCache();
            m_attributes[PLAYER_HUNTED] = "0";
            m_attributes[PLAYER_SHOTS] = "0";
            m_attributes[PLAYER_INPUT] = string.Empty;
            stepIndex = 0;
            actionIndex = 0;
        }

        public void clearCache()
        {
            m_attributesCache.Clear();
        }

        /// <summary>
        /// Resolves a name in a fixed order: the attribute table, then quest and task state for
        /// mission. names, task state for adventure. names, then owned item count for the four
        /// currencies or any dotted name; anything unresolved gives "0". Because mission. names
        /// contain a dot, one matching no quest or task can still return an item count.
        /// </summary>
        public string getAttributeValue(string name)
        {
            string value;
            if (m_attributes.TryGetValue(name, out value))
            {
                return value;
            }
            if (name.StartsWith("mission."))
            {
                if (tryGetQuestState(name, out value)) return value;
                if (tryGetTaskState(name, out value)) return value;
            }
            if (name.StartsWith("adventure."))
            {
                if (tryGetTaskState(name, out value)) return value;
            }
            if (name == "gold" || name == "silver" || name == "energy" || name == "exp" || name.Contains('.'))
            {
                if (tryGetItemAmount(name, out value)) return value;
            }
            return "0";
        }

        /// <summary>
        /// Returns the first match whose GameObject is active in the hierarchy, or null, so hidden
        /// windows with the same name are skipped.
        /// </summary>
        public NamedUI findUIByName(string name)
        {
            var list = NamedUI.findUIByName(name);
            for (var i = 0; i < list.Count; i++)
            {
                if (list[i].gameObject.activeInHierarchy) return list[i];
            }
            return null;
        }

        private bool tryGetItemAmount(string itemName, out string result)
        {
            var item = Items.Item.findItemByXmlid(itemName);
            if (item != null)
            {
                var amount = Model.PlayerInfo.Get.ownedCount(item);
                result = amount.ToString();
                return true;
            }
            result = null;
            return false;
        }

        /// <summary>
        /// A quest or task gives "1" only when ACCOMPLISHED and "0" in every other state.
        /// </summary>
        private bool tryGetQuestState(string questName, out string result)
        {
            var quest = Quest.findByXmlId(questName);
            if (quest != null)
            {
                result = quest.state == EnumTypes.MissionNodeState.ACCOMPLISHED ? "1" : "0";
                return true;
            }
            result = null;
            return false;
        }

        private bool tryGetTaskState(string taskName, out string result)
        {
            var task = Task.getTaskByXMLId(taskName);
            if (task != null)
            {
                result = task.state == EnumTypes.MissionNodeState.ACCOMPLISHED ? "1" : "0";
                return true;
            }
            result = null;
            return false;
        }

        /// <summary>
        /// Returns the value of the first parameter whose key matches exactly, or def when
        /// parameters are null or no key matches; later duplicate keys are ignored.
        /// </summary>
        public string getActionParameter(ClientConnection.TutorialAction action, string name, string def = "")
        {
            if (action.parameters != null)
            {
                for (var i = 0; i < action.parameters.Length; i++)
                {
                    if (action.parameters[i].key == name)
                    {
                        return action.parameters[i].value;
                    }
                }
            }
            return def;
        }

        /// <summary>
        /// Builds a one-line debug text: the action type's enum name followed by each key: value
        /// pair, so type TOOLTIP with key text and value hint gives "TOOLTIP text: hint".
        /// </summary>
        public string describeAction(ClientConnection.TutorialAction action)
        {
            string text = ((ClientConnection.EnumTypes.ETutorialActionType)action.type).ToString();
            if (action.parameters != null)
            {
                for (var i = 0; i < action.parameters.Length; i++)
                {
                    text = text + " " + action.parameters[i].key + ": " + action.parameters[i].value;
                }
            }
            return text;
        }
    }
}
