/*
 * Declares the event types sent through the local game event hub that GameContext subscribes to.
 * Each event is a plain data object: the sender fills its public fields, and listeners pick out
 * the events they handle by testing the runtime type, as GameContext.onGameEvent does. Sound
 * events derive from the same GameEvent base, so they travel on the same channel as gameplay and
 * notification events. Because the type carries the meaning, a listener that tests for a base type
 * also receives all of its subtypes.
 */
using System.Collections.Generic;
using Items;
using Missions;
using UnityEngine;
using ClientConnection;
using HuntingInfo;
using Locations;
using Gui;
using EnumTypes = ClientConnection.EnumTypes;
using HuntedAnimalForSummary = HuntingInfo.HuntedAnimalForSummary;
using Item = Items.Item;
using ItemRef = Items.ItemRef;
using Quest = Missions.Quest;
using QuestRewardWithType = Items.QuestRewardWithType;

namespace Model
{
    /// <summary>
    /// Abstract, with a protected constructor, so only the concrete subclasses can be created and
    /// sent.
    /// </summary>
    public abstract class GameEvent
    {
        protected GameEvent()
        {
        }
    }

    public class GameEvent_GamePaused : GameEvent
    {
        public GameEvent_GamePaused()
        {
        }
    }

    public class GameEvent_GameUnpaused : GameEvent
    {
        public GameEvent_GameUnpaused()
        {
        }
    }

    public class GameEvent_EnterLocation : GameEvent
    {
        /// <summary>
        /// Keeps its default enum value unless the sender assigns it.
        /// </summary>
        public EnumTypes.GameMode gameMode;
        public GameEvent_EnterLocation()
        {
        }
    }

    public class GameEvent_LeaveLocation : GameEvent
    {
        public GameEvent_LeaveLocation()
        {
        }
    }

    public class GameEvent_FieldOfViewChanged : GameEvent
    {
        /// <summary>
        /// Both the previous and the new value travel with the event, so listeners can compare them
        /// without keeping their own copy; the volume event does the same.
        /// </summary>
        public float lastValue;
        public float currentValue;

        public GameEvent_FieldOfViewChanged()
        {
        }
    }

    public class GameEvent_VolumeSettingChanged : GameEvent
    {
        public float lastValue;
        public float currentValue;

        public GameEvent_VolumeSettingChanged()
        {
        }
    }

    public class GameEvent_ViewTimeProgressAlmostExpired : GameEvent
    {
        public GameEvent_ViewTimeProgressAlmostExpired()
        {
        }
    }

    public class GameEvent_LocationStateChanged : GameEvent
    {
        /// <summary>
        /// Changed locations keyed by an int; each event starts with its own empty dictionary, so
        /// listeners never find null here.
        /// </summary>
        public Dictionary<int, Location> m_changedLocations = new Dictionary<int, Location>();
        public GameEvent_LocationStateChanged()
        {
        }
    }

    public class GameEvent_OwnedItemsChanged : GameEvent
    {
        public GameEvent_OwnedItemsChanged()
        {
        }
    }

    public class GameEvent_LocationRecordsReceived : GameEvent
    {
        public LocationRecords records;
        public GameEvent_LocationRecordsReceived()
        {
        }
    }
    /////////////////////////////////////
    /// sound events
    /////////////////////////////////////
    //BASIC
    public class SoundEvent_LocationInstantiated : GameEvent
    {
        public EnumTypes.GameMode gameMode;
        public SoundEvent_LocationInstantiated()
        {
        }
    }
    //FREEHUNT
    public class SoundEvent_DisplayedFreehuntTaskStart : GameEvent
    {
        /// <summary>
        /// Starts as an empty string rather than null, so readers can use it without a null check.
        /// </summary>
        public string icon = string.Empty;
        public SoundEvent_DisplayedFreehuntTaskStart()
        {
        }
    }

    public class SoundEvent_DisplayedFreehuntTaskSucceed : GameEvent
    {
        public SoundEvent_DisplayedFreehuntTaskSucceed()
        {
        }
    }

    public class SoundEvent_DisplayedFreehuntTaskFailed : GameEvent
    {
        public SoundEvent_DisplayedFreehuntTaskFailed()
        {
        }
    }
    //BUFFS
    public class SoundEvent_BuffStarted : GameEvent
    {
        public EquipmentBuff buff;
        public SoundEvent_BuffStarted()
        {
        }
    }

    public class SoundEvent_BuffFinished : GameEvent
    {
        public EquipmentBuff buff;
        public SoundEvent_BuffFinished()
        {
        }
    }

    public class TutorialSpecialSelectId : GameEvent
    {
        /// <summary>
        /// Starts null, so listeners need to handle an id that was never set.
        /// </summary>
        public string id = null;
        public TutorialSpecialSelectId()
        {
        }
    }

    /////////////////////////////////////
    /// Animal events
    /////////////////////////////////////
    public abstract class GameEvent_Animal : GameEvent
    {
        /// <summary>
        /// Shared by every animal event, so a listener can test for GameEvent_Animal once and read
        /// the behaviour without knowing the exact subtype.
        /// </summary>
        public AnimalBehaviour animalBehaviour;

        protected GameEvent_Animal()
        {
        }
    }

    public class GameEvent_AnimalSpawn : GameEvent_Animal
    {
        public GameEvent_AnimalSpawn()
        {
        }
    }

    public class GameEvent_AnimalDispose : GameEvent_Animal
    {
        public GameEvent_AnimalDispose()
        {
        }
    }

    /// <summary>
    /// Declares no constructor, so C# supplies a public parameterless one; location, notice and
    /// usedItem stay null until the sender assigns them.
    /// </summary>
    public class GameEvent_AnimalNotice : GameEvent_Animal
    {
        public Location location;
        public NoticeData notice;
        public UsedItemData usedItem;
    }

    public class GameEvent_AnimalHunted : GameEvent_Animal
    {
        public Location location;
        /// <summary>
        /// hunt starts as an empty list, but rewards starts null, so readers must check rewards
        /// before iterating it.
        /// </summary>
        public List<HuntData> hunt = new List<HuntData>();
        public List<ItemRef> rewards;
        public float weight;
        public float points;
        public int hitWeaponSlotId;
        public uint hitCount;
        public UsedItemData usedItem;
        public HuntedAnimalInfo huntedInfo;
    }

    /////////////////////////////////////
    /// Notification events
    /////////////////////////////////////
    public class GameEvent_InvasiveNotification : GameEvent
    {
        /// <summary>
        /// Base for notifications that carry a delay; the description and level-up events inherit
        /// it.
        /// </summary>
        public float delay;
    }

    public class GameEvent_InvasiveNotificationWithDescription : GameEvent_InvasiveNotification
    {
        public string title;
        public string description;
        public List<Item> items = new List<Item>();
    }

    public class GameEvent_InvasiveNotificationLevelUp : GameEvent_InvasiveNotification
    {
        /// <summary>
        /// The level before the change, held as uint so it cannot be negative.
        /// </summary>
        public uint previousLevel;
        public LevelUpNotification serverNotification;
    }

    public class GameEvent_DisplayedInvasiveNotificationLevelUp : GameEvent
    {
        public GameEvent_DisplayedInvasiveNotificationLevelUp()
        {
        }
    }

    public class GameEvent_DisplayedInvasiveNotificationRewards : GameEvent
    {
        public GameEvent_DisplayedInvasiveNotificationRewards()
        {
        }
    }

    /// <summary>
    /// Does not derive from GameEvent_InvasiveNotification and declares its own delay, so a
    /// listener testing for that type never receives mission notifications. All three lists start
    /// empty rather than null.
    /// </summary>
    public class GameEvent_MissionInvasiveNotification : GameEvent
    {
        public float delay;
        public Quest quest;
        public List<ItemRef> rewards = new List<ItemRef>();
        public List<HuntedAnimalForSummary> huntedAnimals = new List<HuntedAnimalForSummary>();
        public List<QuestRewardWithType> rewardsWithType = new List<QuestRewardWithType>();
    }

    /// <summary>
    /// The succeed, failed and time-expired outcomes differ only by type, and aside from offerHelp
    /// on the failed event they carry the same fields.
    /// </summary>
    public class GameEvent_QuestSucceedInvasiveNotification : GameEvent_MissionInvasiveNotification
    {
    }

    public class GameEvent_QuestFailedInvasiveNotification : GameEvent_MissionInvasiveNotification
    {
        public bool offerHelp;
    };

    public class GameEvent_HuntTimeExpiredInvasiveNotification : GameEvent_MissionInvasiveNotification
    {
    }

    /// <summary>
    /// These displayed-notification sound events carry almost no data, so their type alone tells
    /// listeners which notification was shown; only the quest-succeed event adds a flag.
    /// </summary>
    public class SoundEvent_DisplayedQuestSucceedInvasiveNotification : GameEvent
    {
        public bool finishedFinalQuest;
    }

    public class SoundEvent_DisplayedQuestFailedInvasiveNotification : GameEvent
    {
    }

    public class SoundEvent_DisplayedHuntTimeExpiredInvasiveNotification : GameEvent
    {
    }

    public class SoundEvent_DisplayedBuyEnergyInvasiveNotification : GameEvent
    {
    }
}
