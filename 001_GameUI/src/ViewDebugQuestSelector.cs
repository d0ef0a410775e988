/*
 * Shows a debug picker for region, location and adventure task, built from three scroll selectors
 * inside one view. The constructor wires each selector to a change handler, and refresh fills them
 * in the order regions, locations, tasks. The order matters because each list depends on the
 * choice made by the list before it. Picking a region rebuilds the locations and tasks, and
 * picking a location rebuilds only the tasks. Close and activate clicks are passed to the listener
 * as a UserAction.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Gui;
using System.Linq;
using ClientConnection;

public class ViewDebugQuestSelector : Gui.ViewBase<ViewConnectorDebugQuestSelector>
{
    public OnUserAction onUserAction;
    public class UserAction
    {
        public enum EAction
        {
            CLOSE_BUTTON_CLICKED,
            ACTIVATE_BUTTON_CLICKED
        }
        public EAction action;

        public UserAction(EAction action)
        {
            this.action = action;
        }
    }
    public delegate void OnUserAction(UserAction action);

    ViewScrollSelector regionsSelector;
    ViewScrollSelector locationsSelector;
    ViewScrollSelector questsSelector;

    Locations.Region m_currentRegion;
    Locations.Location m_currentLocation;
    Missions.Task m_currentTask;

    public ViewDebugQuestSelector(Locations.Region region, OnUserAction listener) : base("GUI/DebugQuestSelector/DebugQuestSelector", GuiUtils.SortLayer.MAIN)
    {
        m_currentRegion = region;
        this.onUserAction = listener;
        
        // Each selector is built on the connector found on an injected child, and its callback
        // receives the clicked ViewEntryButton.
        regionsSelector = new ViewScrollSelector(connector.regionsParent.injectedInstance.GetComponent<ViewConnectorScrollSelector>(), onRegionChange);
        regionsSelector.setText("Regions");

        locationsSelector = new ViewScrollSelector(connector.locationsParent.injectedInstance.GetComponent<ViewConnectorScrollSelector>(), onLocationChange);
        locationsSelector.setText("Locations");

        questsSelector = new ViewScrollSelector(connector.questsParent.injectedInstance.GetComponent<ViewConnectorScrollSelector>(), onQuestChange);
        questsSelector.setText("Adventure Tasks");

        connector.closeButton.onClick.AddListener(onClickClose);
        connector.activateButton.onClick.AddListener(onClickActivate);

        // This goes through the property setter, so the activate button starts out green.
        canActivate = true;
    }
    /// <summary>
    /// The last location chosen by initLocations is also stored here in a static field.
    /// onLocationChange does not update it.
    /// </summary>
    public static Locations.Location currentLocation = null;
    /// <summary>
    /// initLocations must run before initTasks, because it sets m_currentLocation, which initTasks
    /// reads.
    /// </summary>
    public void refresh() {
        
        initRegions();
        initLocations();
        initTasks();

    }

    public Locations.Region region
    {
        get { return m_currentRegion; }
    }
    public Locations.Location location
    {
        get { return m_currentLocation; }
    }
    public Missions.Task task
    {
        get { return m_currentTask; }
    }

    bool m_canActivate;
    /// <summary>
    /// Only controls the button colour (green when true, white when false) and whether
    /// onClickActivate notifies the listener.
    /// </summary>
    public bool canActivate
    {
        get { return m_canActivate; }
        set
        {
            m_canActivate = value;
            if (m_canActivate)
            {
                connector.activateButton.image.color = Color.green;
            }
            else
            {
                connector.activateButton.image.color = Color.white;
            }
        }
    }

    void initRegions()
    {
        regionsSelector.clear();
        
        List<Locations.Region> list = Locations.Region.Dictionary.Values.OrderBy(x => x.order).ToList();
        
        foreach (Locations.Region region in list)
        {
            bool enabled = false;
            // Regions are matched by Id, so a region has to be set before refresh runs.
            if (m_currentRegion.Id == region.Id)
            {
                enabled = true;
            }
            // The entry id is the region Id, which onRegionChange uses as the key into
            // Region.Dictionary.
            regionsSelector.addButton(createEntryButton(regionsSelector.getContentTransform(), createName(region.Name, (uint)region.order), region.Id), enabled);
            
        }
    }

    void initLocations()
    {
        locationsSelector.clear();
        // Cleared so that the loop below can pick the current location again from scratch.
        m_currentLocation = null;
        List<Locations.Location> list = m_currentRegion.Locations.Values.OrderBy(x => x.order).ToList();
        foreach (Locations.Location location in list)
        {
            // Locations with no adventure or no tasks get no button.
            if (location.adventure == null || location.adventure.tasksInOrder.Count == 0)
            {
                continue;
            }
            Debug.Log(location.order + " -location: " + location.Name);
            bool enabled = false;
            if (location.adventure.tasksAccomplished < location.adventure.tasksInOrder.Count)
            {
                enabled = true;
                // This is overwritten for every unfinished location, so the last one in order
                // wins. For example, with orders 1, 2 and 3 where only 3 is finished, location 2
                // is chosen.
                m_currentLocation = location;
            }

            locationsSelector.addButton(createEntryButton(locationsSelector.getContentTransform(), createName(location.Name, location.order), location.Id), enabled);
        }

        if (m_currentLocation == null)
        {
            if (m_currentRegion.Locations.Count > 0)
            {
                // The fallback takes the dictionary's first entry, not the lowest order. That
                // entry may have no adventure, and then initTasks shows nothing.
                if (m_currentRegion.Locations.FirstOrDefault().Value != null)
                {
                    m_currentLocation = m_currentRegion.Locations.FirstOrDefault().Value;
                }
            }           
        }

        currentLocation = m_currentLocation;
    }

    void initTasks()
    {
        questsSelector.clear();
        // A null m_currentLocation shows no tasks.
        if (m_currentLocation == null || m_currentLocation.adventure == null) return;

        for (int i = 0; i < m_currentLocation.adventure.tasksInOrder.Count; i++ )
        {
            Missions.Task task = m_currentLocation.adventure.tasksInOrder[i];
            if (task.state == ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED) {
                // Ends as the last accomplished task in order. It is not reset here, so when no
                // task is accomplished it keeps its earlier value.
                m_currentTask = task;
            }
            
            // Tasks are numbered from 1, but the entry id is the zero-based index that
            // onQuestChange uses for tasksInOrder.
            ViewEntryButton button = createEntryButton(questsSelector.getContentTransform(), (1+i).ToString() + ". " + task.Name, i);
            button.setBaseColor(taskStateToColor(task.state, true));
            questsSelector.addButton(button, false);
        }
    }

    void updateAccomplishedQuestsCount(Missions.Mission mission)
    {
        // Counts the quests in ACCOMPLISHED state and overwrites mission.questsAccomplished with
        // that count.
        uint count = 0;
        foreach (Missions.Quest quest in mission.questsInOrder)
        {
            if(quest.state == ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED)
            {
                count++;
            }
        }
        mission.questsAccomplished = count;
    }

    bool missionShouldBeActive(Missions.Mission mission)
    {
        // True only when the mission is started but not finished. With 2 of 5 done it returns
        // true; with 0 of 5 or 5 of 5 it returns false.
        return mission.questsAccomplished > 0 && mission.questsInOrder.Count != mission.questsAccomplished;
    }

    void onRegionChange(ViewEntryButton active)
    {
        m_currentRegion = Locations.Region.Dictionary[active.entryId];
        // Rebuilding the locations picks the current location again automatically, so tasks follow
        // the new region's default location.
        initLocations();
        initTasks();

    }
    void onLocationChange(ViewEntryButton active)
    {
        // The entry id is a location Id, looked up in the current region's Locations.
        m_currentLocation = m_currentRegion.Locations[active.entryId];
        initTasks();
    }
    void onQuestChange(ViewEntryButton active)
    {
        m_currentTask = m_currentLocation.adventure.tasksInOrder[active.entryId];

    }

    void onClickClose()
    {
        if (onUserAction != null)
        {
            onUserAction(new UserAction(UserAction.EAction.CLOSE_BUTTON_CLICKED));
        }
    }

    void onClickActivate()
    {
        // Clicks are ignored while canActivate is false.
        if (canActivate && onUserAction != null)
        {
            onUserAction(new UserAction(UserAction.EAction.ACTIVATE_BUTTON_CLICKED));
        }
    }

    Color taskStateToColor(ClientConnection.EnumTypes.MissionNodeState state, bool enabled)
    {
        // Disabled entries are always red, whatever their state.
        if (!enabled) return Color.red;
        switch (state)
        {
            case ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED: return Color.green;
            case ClientConnection.EnumTypes.MissionNodeState.ACTIVE: return Color.white;
            default: return Color.grey;
        }
    }

    string createName(string name, uint order)
    {
        // For example, "Forest" with order 3 becomes "Forest (3)".
        return name + " (" + order + ")";
    }

    ViewEntryButton createEntryButton(Transform parent, string text, int id)
    {
        ViewEntryButton tempButton = new ViewEntryButton("GUI/DebugQuestSelector/EntryButton", GuiUtils.SortLayer.MAIN, parent);
        tempButton.setText(text);
        tempButton.entryId = id;
        return tempButton;
    }
}
